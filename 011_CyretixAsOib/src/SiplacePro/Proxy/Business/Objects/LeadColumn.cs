/*
 * Keeps a local proxy for a lead-column object: a brightness flag, a diameter, a diameter
 * tolerance and a color, with every change forwarded to a remote service channel taken from the
 * session. Public constructors ask the service to create the object, optionally seeded with
 * initial values, and load the data contract it returns. Internal constructors build the proxy
 * from data or notifications already received under a parent object. Each remote call uses the
 * same retry loop: check that the session is alive, call the channel, mark the session alive, and
 * pass communication or socket failures to ReliableChannelHelper, which changes the shared retry
 * counter. Setters record old values through RollbackManager so that IUndo.Undo can restore them,
 * while server update notifications write the fields directly.
 */
using System;
using System.Collections.Generic;
using Cyretix.As.Oib.Common.Proxy.Logging;
#region userCodeUsings : Add your customized C# using directives here.
//------------------ userCodeUsings Start Section ------------------
//------------------    userCodeUsings End Section   ------------------
#endregion userCodeUsings
#pragma warning disable 1591
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	/// <summary>
	/// Sealed proxy built on NonServerObjectBase. It implements IDeserializationCallback so it can
	/// reconnect to a session after binary deserialization, IProxy so callers can get the raw
	/// service channel, and IUndo so the rollback machinery can restore individual fields by
	/// property id. Callers should read and write state through the public properties; the private
	/// fields are only set directly by LoadData, update notifications and Undo.
	/// </summary>
	[System.Serializable]
	public sealed class LeadColumn : Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.NonServerObjectBase, System.Runtime.Serialization.IDeserializationCallback, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IProxy, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IUndo
	{
        #region userCodeOutsideCompileRegions Start LeadColumn Section
        //------------------ userCodeOutsideCompileRegions Start Section ------------------
        //------------------ userCodeOutsideCompileRegions End Section ------------------
        #endregion userCodeOutsideCompileRegions End LeadColumn Section

		#region VariableDeclarations
		private System.Drawing.Color _fieldColor;
        /// <summary>
        /// Starts at true, which matches the DefaultValue(true) on FeatureIsBright, so an object
        /// whose data is never loaded still reports the declared default.
        /// </summary>
        private bool _fieldFeatureIsBright = true;
        /// <summary>
        /// Starts at 0.15, which matches the DefaultValue attribute on Diameter. LoadData
        /// overwrites it with whatever the service sends.
        /// </summary>
        private Double _fieldDiameter = 0.15;
        /// <summary>
        /// Starts at 0.005, which matches the DefaultValue attribute on DiameterTol. LoadData and
        /// update notifications replace it.
        /// </summary>
        private Double _fieldDiameterTol = 0.005;
		#endregion
		#region Constructors
        /// <summary>
        /// Creates the object on the service with optional initial values. It uses the default
        /// SessionInstance because no session is passed in. A null argument leaves that member of
        /// the data contract at whatever value the contract's own constructor gives it, so only the
        /// values the caller supplies are sent.
        /// </summary>
        [System.Obsolete("This constructor only works when connecting to one SPI adapter. Please use LeadColumn(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public LeadColumn(        		
		    System.Nullable<System.Boolean> bFeatureIsBright
            , System.Nullable<Double> dDiameter
            , System.Nullable<Double> dDiameterTol
            , System.Nullable<System.Drawing.Color> objColor
		)
		{			
			// The start message is only written when debug logging is on. The error log in the
			// catch block below is written regardless of this setting.
			if( Logger.IsDebugEnabled )				
			{
				Logger.DoLog( "Starting LeadColumn(bFeatureIsBright,dDiameter,dDiameterTol,objColor)" );				
			}			
            
            // The whole create runs inside a TransactionScope on the session. Commit is only
            // reached after the loop ends without an exception, so an exception that is rethrown
            // leaves the scope through Dispose without a commit.
            using(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope transactionScope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
            {            
		        // The for header has no increment. nRetryCounter only changes when ForceCheckAlive
		        // or HandleCommunicationError receive it by ref, so those helpers decide how many
		        // attempts happen before the loop gives up.
		        for( int nRetryCounter = 0;  nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts; )				
		        {					
			        try				
			        {					
                        // The service is called only when the session is marked alive or is still
                        // initializing. Otherwise ForceCheckAlive probes the connection and the
                        // loop tries again.
                        if( !( SessionInstance.IsServiceAlive || SessionInstance.IsInitializing ) )                        
                        {
                            // This path does not call the service on this pass. It gives the
                            // helper a chance to restore the connection and advance the retry
                            // counter, and then the loop tests the condition again.
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCounter);
                        }
                        else
                        {
                            // A fresh data contract carries the initial values to
                            // CreateWithInitialData. It is built inside the retry so that each
                            // attempt starts from a new instance.
                            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LeadColumn originalData = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LeadColumn();                            						            						
				            
                            // Each nullable argument is copied only when it has a value. For
                            // example, passing (null, 0.2, null, null) sends a contract with only
                            // Diameter set to 0.2.
                            if(bFeatureIsBright.HasValue)
                            {
                                originalData.FeatureIsBright = bFeatureIsBright.Value;                                
                            }
                            if(dDiameter.HasValue)
                            {
                                originalData.Diameter = dDiameter.Value;                                
                            }
                            if(dDiameterTol.HasValue)
                            {
                                originalData.DiameterTol = dDiameterTol.Value;                                
                            }
                            if(objColor.HasValue)
                            {
                                originalData.Color = objColor.Value;                                
                            }
                            
                            // The service returns the created object's data, and LoadData copies
                            // it into this proxy. That includes the OID, cache registration and
                            // the four fields, so the local state reflects what the server
                            // accepted rather than the arguments passed in.
                            LoadData( GetChannel().CreateWithInitialData(originalData) );
                            // A successful call marks the session alive, so later calls skip the
                            // ForceCheckAlive probe. The break then leaves the retry loop.
                            SessionInstance.IsServiceAlive = true;
                            break;
				        }					
			        }				
			        catch (System.ServiceModel.CommunicationException communicationException )
			        {
                        // try to re-new connection (re-init session) and if not succeed to many times throw exception
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, communicationException, SessionInstance);
			        }								
			        catch (System.Net.Sockets.SocketException socketException )			     
			        {       
                        // try to re-new connection (re-init session) and if not succeed to many times throw exception
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, socketException, SessionInstance);
			        }								
			        catch (Exception e)				
			        {					
				        // Errors other than communication and socket errors are not retried. They
				        // are logged with the constructor signature and rethrown unchanged, and
				        // the transaction scope is then disposed without a commit.
				        Logger.DoLog("LeadColumn(bool? bFeatureIsBright,double? dDiameter,double? dDiameterTol,System.Drawing.Color? objColor): Got exception!", Logger.LogLevel.Error, e);
				        throw;				
			        }					
		        }				
                
                // Reached once the retry loop has finished without throwing; it commits the
                // transaction opened above.
                transactionScope.Commit();
            }
        }

        /// <summary>
        /// Same creation flow as the obsolete overload, but the base constructor binds this
        /// instance to the given session. GetChannel, the retry limit and the object cache
        /// therefore all use that session instead of the default one.
        /// </summary>
        public LeadColumn(        		
		    System.Nullable<System.Boolean> bFeatureIsBright
            , System.Nullable<Double> dDiameter
            , System.Nullable<Double> dDiameterTol
            , System.Nullable<System.Drawing.Color> objColor
            , Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session
		): base (session)
		{			
			if( Logger.IsDebugEnabled )				
			{
				Logger.DoLog( "Starting LeadColumn(bFeatureIsBright,dDiameter,dDiameterTol,objColor)" );				
			}			
            
            // The transaction belongs to the session passed in, so commits and rollbacks stay
            // separate from those of other sessions.
            using(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope transactionScope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
            {            
		        for( int nRetryCounter = 0;  nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts; )				
		        {					
			        try				
			        {					
                        if( !( SessionInstance.IsServiceAlive || SessionInstance.IsInitializing ) )                        
                        {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCounter);
                        }
                        else
                        {
                            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LeadColumn originalData = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LeadColumn();                            						            						
				            
                            if(bFeatureIsBright.HasValue)
                            {
                                originalData.FeatureIsBright = bFeatureIsBright.Value;                                
                            }
                            if(dDiameter.HasValue)
                            {
                                originalData.Diameter = dDiameter.Value;                                
                            }
                            if(dDiameterTol.HasValue)
                            {
                                originalData.DiameterTol = dDiameterTol.Value;                                
                            }
                            if(objColor.HasValue)
                            {
                                originalData.Color = objColor.Value;                                
                            }
                            
                            // The created object's data is loaded through the same LoadData path
                            // used by Reload and the internal constructors.
                            LoadData( GetChannel().CreateWithInitialData(originalData) );
                            SessionInstance.IsServiceAlive = true;
                            break;
				        }					
			        }				
			        catch (System.ServiceModel.CommunicationException communicationException )
			        {
                        // try to re-new connection (re-init session) and if not succeed to many times throw exception
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, communicationException, SessionInstance);
			        }								
			        catch (System.Net.Sockets.SocketException socketException )			     
			        {       
                        // try to re-new connection (re-init session) and if not succeed to many times throw exception
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, socketException, SessionInstance);
			        }								
			        catch (Exception e)				
			        {					
				        Logger.DoLog("LeadColumn(bool? bFeatureIsBright,double? dDiameter,double? dDiameterTol,System.Drawing.Color? objColor, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, e);
				        throw;				
			        }					
		        }				
                
                transactionScope.Commit();
            }
        }
        
        /// <summary>
        /// Runs after the object graph has been deserialized. The session is not part of the
        /// serialized state, so it has to be attached again before the object can be cached or
        /// used.
        /// </summary>
        void System.Runtime.Serialization.IDeserializationCallback.OnDeserialization(Object sender) 
        {
            // Attaches the special deserialization session, because _session is needed for the
            // cache registration and the parent wiring that follow.
            SetSessionInstance(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session.InitializingSessionForDeserialization);
			// Only resource objects are added to the static non-server cache, which matches the
			// registration LoadData does for resource objects. The null check guards against the
			// session not being set.
			if(_session != null && IsResourceObject)
			{
				_session.ObjectCache.AddStaticNonServer(OID, this);
			}
            // Parent links are restored last, once the session and cache entry exist.
            SetParentsAfterDeserialization();
        }
        
        /// <summary>
        /// Parameterless creation on the default session. Unlike the initial-data constructors,
        /// there is no TransactionScope here, so the Create call is not wrapped in a commit.
        /// </summary>
        [System.Obsolete("This constructor only works when connecting to one SPI adapter. Please use LeadColumn(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public LeadColumn()			
		{			
			if( Logger.IsDebugEnabled )				
			{
				Logger.DoLog( "Starting LeadColumn()" );				
			}			
						
			for( int nRetryCounter = 0;  nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts; )				
			{					
				try				
				{					
                        if( !( SessionInstance.IsServiceAlive || SessionInstance.IsInitializing ) )                        
                        {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCounter);
                        }
                        else
                        {
                            // Create takes no arguments, so the server chooses all initial values.
                            // The returned data then replaces the field defaults declared above.
                            LoadData( GetChannel().Create() );	
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }					
				}				
				catch (System.ServiceModel.CommunicationException communicationException )
				{
                    // try to re-new connection (re-init session) and if not succeed to many times throw exception
                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, communicationException, SessionInstance);
				}								
			    catch (System.Net.Sockets.SocketException socketException )			     
			    {       
                    // try to re-new connection (re-init session) and if not succeed to many times throw exception
                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, socketException, SessionInstance);
			    }								
				catch (Exception e)				
				{					
					Logger.DoLog("LeadColumn(): Got exception!", Logger.LogLevel.Error, e);
					throw;				
				}					
			}				
		}
        
        /// <summary>
        /// Parameterless creation bound to an explicit session. The retry and load flow matches the
        /// obsolete overload, also without a transaction scope.
        /// </summary>
        public LeadColumn(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : base(session)			
		{			
			if( Logger.IsDebugEnabled )				
			{
				Logger.DoLog( "Starting LeadColumn()" );				
			}			
						
			for( int nRetryCounter = 0;  nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts; )				
			{					
				try				
				{					
                        if( !( SessionInstance.IsServiceAlive || SessionInstance.IsInitializing ) )                        
                        {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCounter);
                        }
                        else
                        {
                            LoadData( GetChannel().Create() );	
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }					
				}				
				catch (System.ServiceModel.CommunicationException communicationException )
				{
                    // try to re-new connection (re-init session) and if not succeed to many times throw exception
                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, communicationException, SessionInstance);
				}								
			    catch (System.Net.Sockets.SocketException socketException )			     
			    {       
                    // try to re-new connection (re-init session) and if not succeed to many times throw exception
                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, socketException, SessionInstance);
			    }								
				catch (Exception e)				
				{					
					Logger.DoLog("LeadColumn(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, e);
					throw;				
				}					
			}				
		}
		/// <summary>
		/// Wraps data that already came from the server as a sub-object of parent, without calling
		/// the service. Here SetParent receives true as its second argument, while the other
		/// internal constructors pass false.
		/// </summary>
		internal LeadColumn (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LeadColumn data, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : base(session)
		{			
			// The parent is set before LoadData, so any parent-dependent state, such as ParentId
			// used in later channel calls, is already in place when the data is loaded.
			SetParent( parent, true, true);
			LoadData( data );
            // Registers this proxy in the parent's sub-object cache only after loading, so the
            // cache entry carries the loaded OID.
            AddToServerObjectSubObjectCache(parent);
		}
		
		/// <summary>
		/// Same as the data constructor, but it also records the association id under which the
		/// parent holds this object. SetParent is called with false as its second argument.
		/// </summary>
		internal LeadColumn (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LeadColumn data, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, Types.AssociationId aid, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : base(session)
		{
			SetParent( parent, false, true);
			LoadData( data );
			// _aid is set after LoadData. OnUpdatedAssociation later sends this value to the
			// service as an int.
			_aid = aid;
            AddToServerObjectSubObjectCache(parent);
		}

		/// <summary>
		/// Builds the proxy from a create notification pushed by the server. The base constructor
		/// receives the notification, and any update packets attached to it are applied through the
		/// normal update path.
		/// </summary>
		internal LeadColumn (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : base(session, notificationCreate)
		{
			SetParent( parent, false, true);
			// The object type is set explicitly because this path never calls LoadData, which is
			// where the other constructors set it.
			UpdateObjectType(Types.ObjectType.LeadColumn);
            // A create notification may come without an update part. In that case the fields keep
            // their declared defaults, for example Diameter stays at 0.15.
            if (notificationCreate.NotificationUpdate != null)
            {
                ProcessUpdateNotification(notificationCreate.NotificationUpdate);
            }
			// The object is marked loaded even though no full data contract was read. It relies on
			// the notification contents instead.
			IsLoaded = true;
            AddToServerObjectSubObjectCache(parent);
		}
		
		/// <summary>
		/// Creates an empty sub-object under parent for a given association id without any data.
		/// The fields keep their declared defaults, and the object is still marked loaded.
		/// </summary>
		internal LeadColumn (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, Types.AssociationId aid, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : base(session)
		{
			SetParent( parent, false, true);
			UpdateObjectType(Types.ObjectType.LeadColumn);
			_aid = aid;
			IsLoaded = true;
            AddToServerObjectSubObjectCache(parent);
		}
		#endregion
		#region Methods Start Section
		/// <summary>
		/// Entry point used with a base-typed data contract. Data that is not a lead-column
		/// contract is ignored silently rather than raising an error.
		/// </summary>
		internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data)
		{
			var retData = data as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LeadColumn;
			if( retData != null)
			{
				LoadData( retData );
			}
		}
		
		/// <summary>
		/// Copies a server data contract into this proxy, and is the path every create, reload and
		/// data constructor goes through. The work is done under LockObject so that concurrent
		/// loads of the same instance do not interleave.
		/// </summary>
		internal void LoadData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LeadColumn data)
		{	
		    lock (LockObject) 
		    {	
			    // A resource object that is already loaded is never reloaded. Repeat loads of
			    // shared resource objects therefore leave the first loaded state in place.
			    if (IsLoaded && IsResourceObject) return;
				
			    Logger.DoLog("Loading LeadColumn with OID: {0}", data.OID);
			    // IsLoaded stays false for the rest of the copy and only becomes true at the end.
			    // If anything in between throws, the object stays marked unloaded.
			    IsLoaded = false;
                // Negative OIDs are looked up in the session's MapOids and replaced when a mapping
                // exists. For example, if data.OID is -3 and MapOids maps -3 to 42, the contract
                // and this proxy both end up with OID 42; a negative OID with no mapping is kept
                // as is.
                if(data.OID < 0)
                {
                    if(SessionInstance.MapOids.ContainsKey(data.OID))
                    {
                        data.OID = SessionInstance.MapOids[data.OID];
                    }
                }
			    // The OID is set before base.LoadData and before the cache registration, so both
			    // of those see the final, possibly remapped, id.
			    SetOid(data.OID);
			    base.LoadData( data );
                // Every loaded instance is added to the newly-created non-server cache under its
                // OID, whether or not it is a resource object.
                SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID,this);

                // The four values are copied straight into the fields, bypassing the property
                // setters. This avoids a round trip to the service and does not create rollback
                // entries.
                _fieldFeatureIsBright = data.FeatureIsBright;
                _fieldDiameter = data.Diameter;
                _fieldDiameterTol = data.DiameterTol;
                _fieldColor = data.Color;
															
				// Resource objects are also added to the static non-server cache, which is the
				// same cache OnDeserialization uses.
				if(IsResourceObject)
				{
					SessionInstance.ObjectCache.AddStaticNonServer(OID,this);
				}

			    UpdateObjectType(Types.ObjectType.LeadColumn);
				// The completion hook runs before IsLoaded is set to true, so code in the hook
				// still sees the object as not loaded.
				OnLoadDataComplete( data );
			    IsLoaded = true;
			}
		}

		#region Business Methods
		
		/// <summary>
		/// Fetches this object's current state from the service using OID, ParentId and
		/// ServerObjectId, and applies it through LoadData. It uses the same retry loop as the
		/// constructors but without a transaction scope.
		/// </summary>
		public override void Reload()
		{
			if( Logger.IsDebugEnabled )				
			{
				Logger.DoLog( "Starting LeadColumn.Reload()" );				
			}			
			
			for( int nRetryCounter = 0;  nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts; )				
			{					
				try				
				{					
                    if( !( SessionInstance.IsServiceAlive || SessionInstance.IsInitializing ) )                        
                    {
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCounter);
                    }
                    else
                    {
					    // Because LoadData returns early for an already-loaded resource object,
					    // calling Reload on a resource object still makes the service call but
					    // leaves the local fields unchanged.
					    var retVal = GetChannel().Reload(OID, ParentId, ServerObjectId);
					    LoadData(retVal);
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }					
				}				
				catch (System.ServiceModel.CommunicationException communicationException )
				{
                    // try to re-new connection (re-init session) and if not succeed to many times throw exception
                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, communicationException, SessionInstance);
				}								
			    catch (System.Net.Sockets.SocketException socketException )			     
			    {       
                    // try to re-new connection (re-init session) and if not succeed to many times throw exception
                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, socketException, SessionInstance);
			    }								
				catch (Exception e)				
				{					
					Logger.DoLog("LeadColumn.Reload(): Got exception!", Logger.LogLevel.Error, e);
					throw;				
				}					
			}				
		}

		#endregion
		#region Properties
		
		
		/// <summary>
		///     Specifies if lead is brighter than background (contrast)
		/// </summary>
		[System.ComponentModel.DefaultValue(true)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Specifies if lead is brighter than background (contrast)" )]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model( true  )]
		[Architecture.Attributes.PropertyStereoType(Architecture.Types.PropertyType.Primitive)]
		public bool FeatureIsBright
		{
			get	
			{
				return _fieldFeatureIsBright;
			}
			// Writes go to the service first and are then mirrored locally. Each change is
			// recorded with RollbackManager inside a TransactionScope so that it can be undone.
			set				
			{
				// Setting the current value again does nothing: there is no service call, no
				// transaction and no rollback entry.
				if( _fieldFeatureIsBright.Equals(value)) return;
                // Each property change opens its own transaction, which is committed once the
                // retry loop finishes without an exception.
                using(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope transactionScope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
                {
                    // Same retry pattern as the constructors; the counter only moves through the
                    // ReliableChannelHelper calls that receive it by ref.
                    for( int nRetryCounter = 0;  nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts; )						
                    {							
                        try						
                        {							
                            // The change is only sent while the session is marked alive or still
                            // initializing.
                            if( !( SessionInstance.IsServiceAlive || SessionInstance.IsInitializing ) )                                
                            {
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCounter);
                            }
                            else
                            {
						        // The service is updated before anything local. If this call
						        // throws, the field and the rollback log are left exactly as they
						        // were.
						        GetChannel().set_FeatureIsBright( OID, ParentId, ServerObjectId, value );
                                // The old value is recorded before the field is overwritten.
                                // IUndo.Undo later receives it as the property's original value
                                // and puts it back.
                                RollbackManager.Set(_fieldFeatureIsBright, Types.PropertyId.LeadColumn_FeatureIsBright, this);
                                // Only after the service accepted the change and the rollback
                                // entry exists is the local copy updated.
                                _fieldFeatureIsBright = value;
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }							
                        }						
                        catch (System.ServiceModel.CommunicationException communicationException )
                        {
                            // try to re-new connection (re-init session) and if not succeed to many times throw exception
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, communicationException, SessionInstance);
                        }								
                        catch (System.Net.Sockets.SocketException socketException )			     
                        {       
                            // try to re-new connection (re-init session) and if not succeed to many times throw exception
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, socketException, SessionInstance);
                        }								
                        catch (Exception e)						
                        {							
                            Logger.DoLog("LeadColumn:bool FeatureIsBright: Got exception!", Logger.LogLevel.Error, e);
                            throw;						
                        }							
                    }						
                    
                    // Commits the transaction that holds this property's rollback entry.
                    transactionScope.Commit();						
                }
			}
		}
		
		/// <summary>
		///     Diameter of the column.
		/// </summary>
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.RangeValue(0,1000)]		
		[System.ComponentModel.DefaultValue(0.15)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Diameter of the column." )]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model( true  )]
		[Architecture.Attributes.PropertyStereoType(Architecture.Types.PropertyType.Primitive)]
		public Double Diameter
		{
			get	
			{
				return _fieldDiameter;
			}
			// Same sequence as FeatureIsBright: service call, rollback record, field update, then
			// commit.
			set				
			{
				// Double.Equals is used here, so NaN counts as equal to NaN; assigning NaN when
				// the field is already NaN makes no service call.
				if( _fieldDiameter.Equals(value)) return;
                using(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope transactionScope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
                {
                    for( int nRetryCounter = 0;  nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts; )						
                    {							
                        try						
                        {							
                            if( !( SessionInstance.IsServiceAlive || SessionInstance.IsInitializing ) )                                
                            {
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCounter);
                            }
                            else
                            {
						        // The value goes to the service exactly as given.
						        GetChannel().set_Diameter( OID, ParentId, ServerObjectId, value );
                                // The previous diameter is stored under LeadColumn_Diameter, which
                                // is the key Undo switches on.
                                RollbackManager.Set(_fieldDiameter, Types.PropertyId.LeadColumn_Diameter, this);
                                _fieldDiameter = value;
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }							
                        }						
                        catch (System.ServiceModel.CommunicationException communicationException )
                        {
                            // try to re-new connection (re-init session) and if not succeed to many times throw exception
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, communicationException, SessionInstance);
                        }								
                        catch (System.Net.Sockets.SocketException socketException )			     
                        {       
                            // try to re-new connection (re-init session) and if not succeed to many times throw exception
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, socketException, SessionInstance);
                        }								
                        catch (Exception e)						
                        {							
                            Logger.DoLog("LeadColumn:double Diameter: Got exception!", Logger.LogLevel.Error, e);
                            throw;						
                        }							
                    }						
                    
                    transactionScope.Commit();						
                }
			}
		}
		
		/// <summary>
		///     Permissible diameter tolerance of a component's leads permitted by the vision system (in mm's).  Excessively small tolerances result in unusually high rejection rates while larger tolerances can result in skewing.
		/// </summary>
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.RangeValue(0,100)]		
		[System.ComponentModel.DefaultValue(0.005)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Permissible diameter tolerance of a component's leads permitted by the vision system (in mm's).  Excessively small tolerances result in unusually high rejection rates while larger tolerances can result in skewing." )]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model( true  )]
		[Architecture.Attributes.PropertyStereoType(Architecture.Types.PropertyType.Primitive)]
		public Double DiameterTol
		{
			get	
			{
				return _fieldDiameterTol;
			}
			// Same write sequence as Diameter, with a separate PropertyId so that undo can tell
			// the two doubles apart.
			set				
			{
				// An equal value returns early, so no transaction is opened.
				if( _fieldDiameterTol.Equals(value)) return;
                using(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope transactionScope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
                {
                    for( int nRetryCounter = 0;  nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts; )						
                    {							
                        try						
                        {							
                            if( !( SessionInstance.IsServiceAlive || SessionInstance.IsInitializing ) )                                
                            {
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCounter);
                            }
                            else
                            {
						        GetChannel().set_DiameterTol( OID, ParentId, ServerObjectId, value );
                                // The rollback entry is keyed by LeadColumn_DiameterTol; Undo
                                // casts the stored value back to Double.
                                RollbackManager.Set(_fieldDiameterTol, Types.PropertyId.LeadColumn_DiameterTol, this);
                                _fieldDiameterTol = value;
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }							
                        }						
                        catch (System.ServiceModel.CommunicationException communicationException )
                        {
                            // try to re-new connection (re-init session) and if not succeed to many times throw exception
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, communicationException, SessionInstance);
                        }								
                        catch (System.Net.Sockets.SocketException socketException )			     
                        {       
                            // try to re-new connection (re-init session) and if not succeed to many times throw exception
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, socketException, SessionInstance);
                        }								
                        catch (Exception e)						
                        {							
                            Logger.DoLog("LeadColumn:double DiameterTol: Got exception!", Logger.LogLevel.Error, e);
                            throw;						
                        }							
                    }						
                    
                    transactionScope.Commit();						
                }
			}
		}
		
		/// <summary>
		///     Color of the lead.
		/// </summary>
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Color of the lead." )]
		[System.ComponentModel.DefaultValue(null)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model( true  )]
		[Architecture.Attributes.PropertyStereoType(Architecture.Types.PropertyType.Primitive)]
		public System.Drawing.Color Color
		{
			get	
			{
				return _fieldColor;
			}
			// Same write sequence as the other properties. The comparison uses Color.Equals, which
			// compares the whole Color value and not only its ARGB components.
			set				
			{
				// Because Color.Equals compares more than the ARGB value, a named color and an
				// ARGB color with the same components count as different and trigger a service
				// call.
				if( _fieldColor.Equals(value)) return;
                using(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope transactionScope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
                {
                    for( int nRetryCounter = 0;  nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts; )						
                    {							
                        try						
                        {							
                            if( !( SessionInstance.IsServiceAlive || SessionInstance.IsInitializing ) )                                
                            {
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCounter);
                            }
                            else
                            {
						        GetChannel().set_Color( OID, ParentId, ServerObjectId, value );
                                // The previous Color is stored for undo; Undo casts it back to
                                // System.Drawing.Color.
                                RollbackManager.Set(_fieldColor, Types.PropertyId.LeadColumn_Color, this);
                                _fieldColor = value;
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }							
                        }						
                        catch (System.ServiceModel.CommunicationException communicationException )
                        {
                            // try to re-new connection (re-init session) and if not succeed to many times throw exception
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, communicationException, SessionInstance);
                        }								
                        catch (System.Net.Sockets.SocketException socketException )			     
                        {       
                            // try to re-new connection (re-init session) and if not succeed to many times throw exception
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, socketException, SessionInstance);
                        }								
                        catch (Exception e)						
                        {							
                            Logger.DoLog("LeadColumn:System.Drawing.Color Color: Got exception!", Logger.LogLevel.Error, e);
                            throw;						
                        }							
                    }						
                    
                    transactionScope.Commit();						
                }
			}
		}

		#endregion		
		#region Associations Code

        /// <summary>
        /// Tells the service that this object's association has changed. It sends ServerObjectId,
        /// ParentId, ServerObjectId again and the stored association id as an int, inside the usual
        /// retry loop.
        /// </summary>
        protected override void OnUpdatedAssociation()
        {
            if(Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting LeadColumn.OnUpdatedAssociation()");
            }

            for (var retryCounter = 0; retryCounter < SessionInstance.MaxNumberOfRetryAttempts; )
            {
                try
                {
                    if (!(SessionInstance.IsServiceAlive || SessionInstance.IsInitializing))
                    {
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCounter);
                    }
                    else
                    {
                        // _aid is the value set by the association-id constructors. The cast to
                        // int is what the channel operation expects.
                        GetChannel().AssociationChanged_Int(ServerObjectId, ParentId, ServerObjectId, (int)this._aid);
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                }
                catch (System.ServiceModel.CommunicationException communicationException)
                {
                    // try to re-new connection (re-init session) and if not succeed to many times throw exception
                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCounter, communicationException, SessionInstance);
                }
                catch (System.Net.Sockets.SocketException socketException)
                {
                    // try to re-new connection (re-init session) and if not succeed to many times throw exception
                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCounter, socketException, SessionInstance);
                }
                catch (Exception e)
                {
                    Logger.DoLog("LeadColumn.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, e);
                    throw;
                }
            }
        }
		#endregion	
		#region Protected and Private Methods
		
		/// <summary>
		/// Gets the typed service channel for the ILeadColumn contract from SessionManager for this
		/// instance's session. Every remote call in this class goes through it.
		/// </summary>
		private Contracts.Service.Business.Objects.ILeadColumn GetChannel()
		{
			return Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.SessionManager.GetChannel<Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.ILeadColumn>("ILeadColumn", SessionInstance);
		}
        
        /// <summary>
        /// Explicit IProxy implementation that hands out the same channel GetChannel returns, typed
        /// as object.
        /// </summary>
        object Architecture.Interfaces.IProxy.GetProxy()
        {
            return GetChannel();
        }                           

		/// <summary>
		/// Turns the notification's AID_Int into an AssociationId and passes the notification to
		/// the custom create hook. The converted id itself is not passed on.
		/// </summary>
		internal override void ProcessCreateNotification(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate)
		{
			var aid=(Types.AssociationId)notificationCreate.AID_Int;
			OnCustomProcessCreateNotification(notificationCreate);
		}
		
		/// <summary>
		/// This object has no generated sub-object lists, so deciding whether a deleted sub-object
		/// belonged here is left to the custom hook.
		/// </summary>
		internal override bool ProcessDeleteSubObjectNotification(int nDeleteSubObjectOid)
		{
			return OnCustomProcessDeleteSubObjectNotification( nDeleteSubObjectOid );
		}
		
		/// <summary>
		/// Applies server-pushed property changes to the local fields without calling the service
		/// or creating rollback entries. Each packet is handled on its own, in order.
		/// </summary>
		internal override void ProcessUpdateNotification(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdate notificationUpdate)
		{
            // A notification can carry several packets. For example, one packet for Diameter and
            // one for Color updates both fields in turn.
            foreach(var packet in notificationUpdate.Packets)
            {
                var version = packet.Version;
                // Packets are dispatched on the integer property id. Ids this class does not know
                // go to the custom hook.
                switch(packet.PropertyId_Int)
                {	
                    case (int)Types.PropertyId.LeadColumn_FeatureIsBright:
                        // The three primitive properties go through SetVersionAndUpdate together
                        // with the packet version, and the boxed NewValue is unboxed to the
                        // field's type.
                        SetVersionAndUpdate(Types.PropertyId.LeadColumn_FeatureIsBright, version, ref  _fieldFeatureIsBright, (System.Boolean)packet.NewValue);
                        break;
                    case (int)Types.PropertyId.LeadColumn_Diameter:
                        SetVersionAndUpdate(Types.PropertyId.LeadColumn_Diameter, version, ref  _fieldDiameter, (Double)packet.NewValue);
                        break;
                    case (int)Types.PropertyId.LeadColumn_DiameterTol:
                        SetVersionAndUpdate(Types.PropertyId.LeadColumn_DiameterTol, version, ref  _fieldDiameterTol, (Double)packet.NewValue);
                        break;
                    case (int)Types.PropertyId.LeadColumn_Color:
                        // Color is taken from the packet's dedicated ColorValue rather than
                        // NewValue, and it is assigned directly without passing the version on.
                        _fieldColor=packet.ColorValue;
                        break;
                    // Unknown property ids are handed to OnCustomProcessUpdateNotification rather
                    // than ignored.
                    default:
                        OnCustomProcessUpdateNotification(packet);
                        break;
                }
            }
		}
		#endregion
		#region FindObject Section
		
		/// <summary>
		/// Public lookup by OID that wraps InternalFindObject with logging. Any exception is logged
		/// and rethrown, and the finally block always logs whether an object was found.
		/// </summary>
		public override Architecture.Interfaces.IObject FindObject(int nOid)
		{
			Architecture.Interfaces.IObject internalObject = null;
			if( Logger.IsDebugEnabled )				
			{
				Logger.DoLog("Starting LeadColumn[{1}]:FindObject({0})" , nOid, OID);				
			}
			// If the internal lookup throws, internalObject is still null, so the finally block
			// logs "did not find Object" before the exception propagates.
			try				
            {                
			    internalObject = InternalFindObject(nOid);
            }				
			catch (Exception ex)				
			{					
				Logger.DoLog("LeadColumn.FindObject(): Got exception!", Logger.LogLevel.Error, ex);
				throw;				
			}					
			finally				
			{					
				// The found object is logged by its runtime type name, which shows which proxy
				// class answered the lookup.
				if (internalObject != null)					
				{						
					Logger.DoLog("LeadColumn[{2}].FindObject({0}) found object type: {1}", nOid, internalObject.GetType().Name, OID);					
				}					
				else					
				{						
					Logger.DoLog("LeadColumn[{1}].FindObject({0}) did not find Object", nOid, OID);					
				}					
			}						
			return internalObject;
		}
		
		/// <summary>
		/// Deep variant of FindObject with the same logging wrapper, delegating to
		/// InternalFindObjectDeep.
		/// </summary>
		public override Architecture.Interfaces.IObject FindObjectDeep(int nOid)
		{
			Architecture.Interfaces.IObject internalObject = null;
			if( Logger.IsDebugEnabled )				
			{
				Logger.DoLog("Starting LeadColumn[{1}]:FindObjectDeep({0})" , nOid, OID);				
			}
			try				
            {                
			    internalObject = InternalFindObjectDeep(nOid);
            }				
			catch (Exception ex)				
			{					
				Logger.DoLog("LeadColumn.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
				throw;				
			}					
			finally				
			{					
				if (internalObject != null)					
				{						
					Logger.DoLog("LeadColumn[{2}].FindObjectDeep({0}) found object type: {1}", nOid, internalObject.GetType().Name, OID);					
				}					
				else					
				{						
					Logger.DoLog("LeadColumn[{1}].FindObjectDeep({0}) did not find Object", nOid, OID);					
				}					
			}						
			return internalObject;
		}
		
		/// <summary>
		/// Collects server objects beneath this one into dictServerObjects, a map from server
		/// object to an int, at the given hierarchy level.
		/// </summary>
		public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, System.Collections.Generic.Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects)
		{
			// A null dictionary is rejected up front, because the finally block below reads
			// dictServerObjects.Count.
			if (dictServerObjects == null) throw new ArgumentNullException("dictServerObjects");
			if( Logger.IsDebugEnabled )				
			{
				Logger.DoLog("Starting LeadColumn[{2}]:GetChildServerObjects({0},{1})" , bOnlyIncludeLoaded, nHierarchyLevel, OID);				
			}
			
			try				
            {                
			    InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }				
			catch (Exception ex)				
			{					
				Logger.DoLog("LeadColumn.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
				throw;				
			}					
			finally				
			{					
						
					// This summary is written whenever the method exits, including when an
					// exception is thrown. It reports the dictionary's total count, which includes
					// entries the caller passed in.
					Logger.DoLog("LeadColumn[{2}]:GetChildServerObjects({0},{1}) returning {3} objects." , bOnlyIncludeLoaded, nHierarchyLevel, OID, dictServerObjects.Count);				
			}					
		}
		
		/// <summary>
		/// Fills childObjects with this object and its sub-objects via InternalGetChildSubObjects.
		/// A null list throws ArgumentNullException.
		/// </summary>
		public override void GetChildSubObjects(System.Collections.Generic.List<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject> childObjects)
		{	
			if (childObjects == null) throw new ArgumentNullException("childObjects");
			try				
            {                
			    InternalGetChildSubObjects(childObjects);
            }				
			catch (Exception ex)				
			{					
				Logger.DoLog("LeadColumn.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
				throw;				
			}					
		}
		
		/// <summary>
		/// Looks up a server object by server object id through InternalFindServerObject, with the
		/// same logging wrapper as FindObject.
		/// </summary>
		public override Architecture.Interfaces.IObject FindServerObject(int nServerObjectId)
		{
			Architecture.Interfaces.IObject internalObject = null;
			if( Logger.IsDebugEnabled )				
			{
				Logger.DoLog("Starting LeadColumn[{1}]:FindServerObject({0})" , nServerObjectId, OID);				
			}
			try				
            {                
			    internalObject = InternalFindServerObject(nServerObjectId);
            }				
			catch (Exception ex)				
			{					
				Logger.DoLog("LeadColumn.FindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
				throw;				
			}					
			finally				
			{					
				if (internalObject != null)					
				{						
					Logger.DoLog("LeadColumn[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, internalObject.GetType().Name, OID);					
				}					
				else					
				{						
					Logger.DoLog("LeadColumn[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID);					
				}					
			}						
			return internalObject;
		}
		
		/// <summary>
		/// Reports whether nOid is this object or is referenced beneath it. ret stays false if the
		/// internal check throws before it returns.
		/// </summary>
		public override bool IsReferencedInHierarchy(int nOid)
		{
			bool ret = false;
			if( Logger.IsDebugEnabled )				
			{
				Logger.DoLog("Starting LeadColumn[{1}]:IsReferencedInHierarchy({0})" , nOid, OID);				
			}
			try				
            {                
			    ret = InternalIsReferencedInHierarchy(nOid);
            }				
			catch (Exception ex)				
			{					
				Logger.DoLog("LeadColumn.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
				throw;				
			}					
			finally				
			{					
						
					// The result is logged at every exit; if an exception was thrown the logged
					// value is the initial false.
					Logger.DoLog("LeadColumn[{2}].IsReferencedInHierarchy({0}) returning: {1}" , nOid, ret, OID);				
			}						
			return ret;
		}
		#endregion	
		#region Undo
		
		/// <summary>
		/// Restores one property from a rollback entry. Only the first entry of the operation is
		/// read, and its Id selects which field to overwrite with the recorded value.
		/// </summary>
		void Architecture.Interfaces.IUndo.Undo(Architecture.Rollback.UndoOperation operation)
		{		
			// operation[0] holds the property id and the value that RollbackManager.Set recorded
			// before the change.
			var undoProperty = operation[0];
			var propertyId=undoProperty.Id;
			var origVal = undoProperty.Value;
			// Each known id writes the recorded value straight into its field, with no service
			// call. Undo therefore only changes the local proxy state.
			switch(propertyId)
			{
                case (Types.PropertyId.LeadColumn_FeatureIsBright):
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propertyId + "] Value ] [" + _fieldFeatureIsBright.ToString() +"] Orig Value = [" + origVal + "].","Undo");
                    var tempFeatureIsBright=_fieldFeatureIsBright;
                    // The recorded value is unboxed to the field's type. A value of another type
                    // would throw InvalidCastException here.
                    _fieldFeatureIsBright=(System.Boolean)origVal;
                    origVal=tempFeatureIsBright;
                    break;
                case (Types.PropertyId.LeadColumn_Diameter):
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propertyId + "] Value ] [" + _fieldDiameter +"] Orig Value = [" + origVal + "].","Undo");
                    var tempDiameter=_fieldDiameter;
                    _fieldDiameter=(Double)origVal;
                    origVal=tempDiameter;
                    break;
                case (Types.PropertyId.LeadColumn_DiameterTol):
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propertyId + "] Value ] [" + _fieldDiameterTol +"] Orig Value = [" + origVal + "].","Undo");
                    var tempDiameterTol=_fieldDiameterTol;
                    _fieldDiameterTol=(Double)origVal;
                    origVal=tempDiameterTol;
                    break;
                case (Types.PropertyId.LeadColumn_Color):
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propertyId + "] Value ] [" + _fieldColor +"] Orig Value = [" + origVal + "].","Undo");
                    var tempColor=_fieldColor;
                    _fieldColor=(System.Drawing.Color)origVal;
                    origVal=tempColor;
                    break;
                // Property ids not handled here go to OnCustomUndo.
                default:
                    origVal = OnCustomUndo(propertyId, origVal);
                    break;								
			}
		}
		#endregion

        #region Internal FindObject Section

        /// <summary>
        /// Returns this object when nOid matches its own OID. Otherwise it asks the
        /// OnInternalFindObject hook, and returns null if the hook finds nothing.
        /// </summary>
        override public Architecture.Interfaces.IObject InternalFindObject(int nOid)
        {
            try
            {
                // Matching the object's own OID ends the search at once, without calling the hook.
                if(this.OID == nOid)
                {
                    return this;
                }
                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject returnValue = null;
                returnValue = OnInternalFindObject( nOid );        			        
			    return returnValue;
            }
   			catch (Exception ex)				
			{					
				Logger.DoLog("LeadColumn.InternalFindObject(): Got exception!", Logger.LogLevel.Error, ex);
				throw;				
			}					
        }
        
        /// <summary>
        /// Same own-OID check as InternalFindObject, followed by the deep hook for everything else.
        /// </summary>
        override public Architecture.Interfaces.IObject InternalFindObjectDeep(int nOid)
        {
            try
            {
                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject returnValue = null;
                if(this.OID == nOid)
                {
                    return this;
                }
                returnValue = OnInternalFindObjectDeep( nOid );        			        
			    return returnValue;
            }
   			catch (Exception ex)				
			{					
				Logger.DoLog("LeadColumn.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
				throw;				
			}					
        }
        
        /// <summary>
        /// There is no own-id check here; the lookup by server object id is left entirely to the
        /// hook.
        /// </summary>
        override public Architecture.Interfaces.IObject InternalFindServerObject(int nServerObjectId)
        {
            try
            {
                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject returnValue = null;
                returnValue = OnInternalFindServerObject( nServerObjectId );        			        
			    return returnValue;
            }
   			catch (Exception ex)				
			{					
				Logger.DoLog("LeadColumn.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
				throw;				
			}					
        }
	    
        /// <summary>
        /// Passes the search one level deeper to the hook. nHierarchyLevel is a by-value parameter,
        /// so the increment only affects what the hook receives.
        /// </summary>
        override public void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, System.Collections.Generic.Dictionary<Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects)
        {
            try
            {
                // For example, a call with level 0 hands level 1 to
                // OnInternalGetChildServerObjects, while the caller's own value stays 0.
                nHierarchyLevel++;
                OnInternalGetChildServerObjects( bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects );        			        
            }
   			catch (Exception ex)				
			{					
				Logger.DoLog("LeadColumn.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
				throw;				
			}					
        }
	    
        /// <summary>
        /// Appends this object first and then lets the hook append anything beneath it, so the list
        /// starts with this object followed by its descendants.
        /// </summary>
        override public void InternalGetChildSubObjects(List<Architecture.Interfaces.IObject> childObjects)
        {
            try
            {
                // This object is always added, even when the hook adds nothing.
                childObjects.Add(this);
                OnInternalGetChildSubObjects( childObjects );        			        
            }
   			catch (Exception ex)				
			{					
				Logger.DoLog("LeadColumn.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
				throw;				
			}					
        }
        
        /// <summary>
        /// Returns true when nOid is this object's own OID. Otherwise the answer comes from
        /// OnInternalIsReferencedInHierarchy.
        /// </summary>
        override public bool InternalIsReferencedInHierarchy(int nOid)
        {
            try
            {
                if(this.OID == nOid)
                {
                    return true;
                }
                // The hook answers for every OID other than this object's own.
                return OnInternalIsReferencedInHierarchy( nOid );        			        
            }
   			catch (Exception ex)				
			{					
				Logger.DoLog("LeadColumn.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
				throw;				
			}					
        }
        

        #endregion
		#endregion Methods End Section
		
		#region userCode Start Section
		//------------------ userCode Start Section ------------------
		//------------------ userCode End Section ------------------	
		#endregion userCode End Section
	}		
}
#pragma warning restore 1591
