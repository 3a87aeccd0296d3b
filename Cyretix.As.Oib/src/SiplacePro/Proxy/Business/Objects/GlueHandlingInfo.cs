using System;
using System.Collections.Generic;
using System.Runtime.Serialization;


namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    /// <summary>
    /// Configuration of the gluing process
    /// </summary>
    [Serializable]
    public sealed class GlueHandlingInfo : Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.NonServerObjectBase, System.Runtime.Serialization.IDeserializationCallback, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IProxy, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IUndo
    {
        private Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListProxy<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.GlueDot> _fieldGlueDots;
        /// <summary>
        /// This default of true matches the DefaultValue(true) attribute on DoInspection.
        /// </summary>
        private System.Boolean _fieldDoInspection = true;


        #region Constructors
        /// <summary>
        /// The constructor Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.GlueHandlingInfo()
        /// creates the object within the server and returns a proxy representing the created object.
        /// </summary>
        /// <param name="bDoInspection">If no value is provided the default value will be set.</param>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use GlueHandlingInfo(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public GlueHandlingInfo( System.Nullable<System.Boolean> bDoInspection )
        {
            if ( Common.Proxy.Logging.Logger.IsDebugEnabled )
            {
                Common.Proxy.Logging.Logger.DoLog( "Starting GlueHandlingInfo(bDoInspection)" );
            }

            // Creation is wrapped in a TransactionScope in this overload. The parameterless
            // overloads below create the object without one.
            using ( Architecture.Objects.TransactionScope transactionScope = new Architecture.Objects.TransactionScope( SessionInstance ) )
            {
                int counter = 0;
                lock ( LockObject )
                {
                    while ( counter < SessionInstance.MaxNumberOfRetryAttempts )
                    {
                        try
                        {
							// Each attempt first checks whether the session is marked dead. While
							// the session is initializing, the check is skipped and the call is
							// tried directly. ForceCheckAlive receives counter by ref and may
							// advance it, so it counts toward MaxNumberOfRetryAttempts.
							if((SessionInstance.IsServiceAlive == false) && (!SessionInstance.IsInitializing))
							{
								Architecture.Objects.ReliableChannelHelper.ForceCheckAlive( SessionInstance, ref counter );
							}
							else
							{
								SiplacePro.Contracts.Data.Business.Objects.GlueHandlingInfo data = new Contracts.Data.Business.Objects.GlueHandlingInfo();

								// A null argument leaves DoInspection at whatever the new contract
								// object starts with.
								if (bDoInspection.HasValue)
									data.DoInspection = bDoInspection.Value;

								LoadData(
									GetChannel().CreateWithInitialData(
									data
									)
								);
								// The session is marked alive only after a call succeeds, so later
								// calls go straight to the server.
								SessionInstance.IsServiceAlive = true;

								// The loop ends either here, after a successful call, or when
								// counter reaches MaxNumberOfRetryAttempts.
								break;
							}
                        }
                        catch ( System.ServiceModel.CommunicationException comEx )
                        {
							// Communication and socket faults are handed to
							// HandleCommunicationError, which updates counter by ref. Any other
							// exception is logged and rethrown.
							Architecture.Objects.ReliableChannelHelper.HandleCommunicationError( ref counter, comEx, SessionInstance );
                        }
						catch ( System.Net.Sockets.SocketException socketEx )
						{
							Architecture.Objects.ReliableChannelHelper.HandleCommunicationError( ref counter, socketEx, SessionInstance );
						}
                        catch(Exception ex)
                        {
                            Common.Proxy.Logging.Logger.DoLog( "GlueHandlingInfo(bool? bDoInspection): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex  );
                            throw;
                        }
                    }
                }
				// Commit is reached only when no exception escaped the loop. A rethrown exception
				// leaves the using block without committing.
				transactionScope.Commit();
            }
        }


        /// <summary>
        /// The constructor Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.GlueHandlingInfo()
        /// creates the object within the server and returns a proxy representing the created object.
        /// </summary>
        /// <param name="bDoInspection">If no value is provided the default value will be set.</param>
        public GlueHandlingInfo( System.Nullable<System.Boolean> bDoInspection, Architecture.Objects.Session session)
		    :
		        base (session)
		    
        {
            if ( Common.Proxy.Logging.Logger.IsDebugEnabled )
            {
                Common.Proxy.Logging.Logger.DoLog( "Starting GlueHandlingInfo(bDoInspection)" );
            }

            // Same retry and commit sequence as the single-session overload, but it uses the
            // session passed to the base constructor.
            using ( Architecture.Objects.TransactionScope transactionScope = new Architecture.Objects.TransactionScope( SessionInstance ) )
            {
                int counter = 0;
                lock ( LockObject )
                {
                    while ( counter < SessionInstance.MaxNumberOfRetryAttempts )
                    {
                        try
                        {
							if((SessionInstance.IsServiceAlive == false) && (!SessionInstance.IsInitializing))
							{
								Architecture.Objects.ReliableChannelHelper.ForceCheckAlive( SessionInstance, ref counter );
							}
							else
							{
								SiplacePro.Contracts.Data.Business.Objects.GlueHandlingInfo data  = 
									new Contracts.Data.Business.Objects.GlueHandlingInfo();

								if (bDoInspection.HasValue)
									data.DoInspection = bDoInspection.Value;

								LoadData(
									GetChannel().CreateWithInitialData(
									data
									)
								);
								SessionInstance.IsServiceAlive = true;

								break;
							}
                        }
                        catch ( System.ServiceModel.CommunicationException comEx )
                        {
							Architecture.Objects.ReliableChannelHelper.HandleCommunicationError( ref counter, comEx, SessionInstance );
                        }
						catch ( System.Net.Sockets.SocketException socketEx )
						{
							Architecture.Objects.ReliableChannelHelper.HandleCommunicationError( ref counter, socketEx, SessionInstance );
						}
                        catch(Exception ex)
                        {
                            Common.Proxy.Logging.Logger.DoLog( "GlueHandlingInfo(bool? bDoInspection, ProxyArch.Session session): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex  );
                            throw;
                        }
                    }
                }
				transactionScope.Commit();
            }
        }

        void System.Runtime.Serialization.IDeserializationCallback.OnDeserialization(Object sender)
        {
			// The session is set before the cache check below, because that check reads _session.
			SetSessionInstance( Architecture.Objects.Session.InitializingSessionForDeserialization );
		    if(_session != null && IsResourceObject)
            {
                _session.ObjectCache.AddStaticNonServer( OID_Long, this ); 
            }
            // Parent links are restored after the object has been registered in the cache.
            SetParentsAfterDeserialization();
        }


        /// <summary>
        /// The constructor Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.GlueHandlingInfo()
        /// creates the object within the server and returns a proxy representing the created object.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use GlueHandlingInfo(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public GlueHandlingInfo()
        {
            if ( Common.Proxy.Logging.Logger.IsDebugEnabled )
            {
                Common.Proxy.Logging.Logger.DoLog( "Starting GlueHandlingInfo()" );
            }
            int counter = 0;
            lock ( LockObject )
            {
                // Same retry loop as the other constructors, but with a plain Create and no
                // transaction scope.
                while ( counter < SessionInstance.MaxNumberOfRetryAttempts )
                {
                    try
                    {
						if((SessionInstance.IsServiceAlive == false) && (!SessionInstance.IsInitializing))
						{
							Architecture.Objects.ReliableChannelHelper.ForceCheckAlive( SessionInstance, ref counter );
						}
						else
						{
							LoadData(
                            GetChannel().Create()                            );
							SessionInstance.IsServiceAlive = true;
							break;
						}
                    }
                    catch ( System.ServiceModel.CommunicationException comEx )
                    {
						Architecture.Objects.ReliableChannelHelper.HandleCommunicationError( ref counter, comEx, SessionInstance );
                    }
					catch ( System.Net.Sockets.SocketException socketEx )
					{
						Architecture.Objects.ReliableChannelHelper.HandleCommunicationError( ref counter, socketEx, SessionInstance );
					}
                    catch(Exception ex)
                    {
                        Common.Proxy.Logging.Logger.DoLog( "GlueHandlingInfo(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex  );
                        throw;
                    }
                }
            }
		}


        /// <summary>
        /// The constructor Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.GlueHandlingInfo()
        /// creates the object within the server and returns a proxy representing the created object.
        /// </summary>
        public GlueHandlingInfo(Architecture.Objects.Session session)
		    :
		        base (session)
		    
        {
            if ( Common.Proxy.Logging.Logger.IsDebugEnabled )
            {
                Common.Proxy.Logging.Logger.DoLog( "Starting GlueHandlingInfo()" );
            }
            int counter = 0;
            lock ( LockObject )
            {
                while ( counter < SessionInstance.MaxNumberOfRetryAttempts )
                {
                    try
                    {
						if((SessionInstance.IsServiceAlive == false) && (!SessionInstance.IsInitializing))
						{
							Architecture.Objects.ReliableChannelHelper.ForceCheckAlive( SessionInstance, ref counter );
						}
						else
						{
							LoadData(
                            GetChannel().Create()                            );
							SessionInstance.IsServiceAlive = true;
							break;
						}
                    }
                    catch ( System.ServiceModel.CommunicationException comEx )
                    {
						Architecture.Objects.ReliableChannelHelper.HandleCommunicationError( ref counter, comEx, SessionInstance );
                    }
					catch ( System.Net.Sockets.SocketException socketEx )
					{
						Architecture.Objects.ReliableChannelHelper.HandleCommunicationError( ref counter, socketEx, SessionInstance );
					}
                    catch(Exception ex)
                    {
                        Common.Proxy.Logging.Logger.DoLog( "GlueHandlingInfo(ProxyArch.Session session): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex  );
                        throw;
                    }
                }
            }
		}

        #endregion Constructors

        #region Internal


        #region Constructors

        /// <summary>
        /// The constructor Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.GlueHandlingInfo() which uses data received from the server.
        /// </summary>
        /// <param name="data"> The data of the server.</param>
        /// <param name="parent"> Parent object of the server object.</param>
        internal GlueHandlingInfo( Contracts.Data.Business.Objects.GlueHandlingInfo data, Architecture.Interfaces.IObject parent , Architecture.Objects.Session session) : base (session)
        {
			SetParent(parent, true, true);

            LoadData( data );
			
			AddToServerObjectSubObjectCache(parent);
		}

        /// <summary>
        /// The constructor Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.GlueHandlingInfo() which uses data received from the server.
        /// </summary>
        /// <param name="data"> The data of the server.</param>
        /// <param name="parent"> Parent object of the server object.</param>
        /// <param name="aid"> AssociationId of the server object.      </param>
        internal GlueHandlingInfo( 
            Contracts.Data.Business.Objects.GlueHandlingInfo data, 
            Architecture.Interfaces.IObject parent,
            Proxy.Types.AssociationId aid ,  Architecture.Objects.Session session
 ) : base (session)
        {
			SetParent(parent, false, true);

            LoadData( data );
            _aid = aid;
				
			AddToServerObjectSubObjectCache(parent);
		}


        internal GlueHandlingInfo(Architecture.Interfaces.IObject parent, Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate, Architecture.Objects.Session session)
            : base(session, notificationCreate)
        {
            // The update notification is applied before _fieldGlueDots exists. Any packet passed
            // on to OnCustomProcessUpdateNotification therefore runs while the list is still null.
            SetParent(parent, false, true);

            UpdateObjectType(SiplacePro.Proxy.Types.ObjectType.GlueHandlingInfo);
            if (notificationCreate.NotificationUpdate != null)
            {
                ProcessUpdateNotification(notificationCreate.NotificationUpdate);
            }

            // The list is built here rather than through LoadData, because this constructor
            // receives no contract data.
            _fieldGlueDots = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListProxy<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.GlueDot>(this.SessionInstance, this, Proxy.Types.AssociationId.GlueHandlingInfo_m_spGlueDots, false, false);
            _fieldGlueDots.ListAdding += new Architecture.Collections.ListChangeEvent(this.OnGlueDotsAdding);
            _fieldGlueDots.ListRemoving += new Architecture.Collections.ListChangeEvent(this.OnGlueDotsRemoving);
            _fieldGlueDots.ListClearing += new Architecture.Collections.ListChangeEvent(this.OnGlueDotsClearing);
            _fieldGlueDots.ListSwapping += new Architecture.Collections.ListChangeEvent(this.OnGlueDotsSwapping);
            _fieldGlueDots.ListMoving += new Architecture.Collections.ListChangeEvent(this.OnGlueDotsMoving);
            // The object counts as loaded even though the list starts out empty.
            IsLoaded = true;

            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// The constructor Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.GlueHandlingInfo() which does NOT use data from the server.
        /// Only used for sub-objects.
        /// </summary>
        /// <param name="parent"> Parent object of the server object.</param>
        /// <param name="aid"> AssociationId of the server object.      </param>
        internal GlueHandlingInfo(
            Architecture.Interfaces.IObject parent,
            Proxy.Types.AssociationId aid , Architecture.Objects.Session session) : base (session)
        {
			SetParent(parent, false, true);

            UpdateObjectType(SiplacePro.Proxy.Types.ObjectType.GlueHandlingInfo);

            _fieldGlueDots = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListProxy<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.GlueDot>(this.SessionInstance, this,  Proxy.Types.AssociationId.GlueHandlingInfo_m_spGlueDots, false, false);
            _fieldGlueDots.ListAdding += new Architecture.Collections.ListChangeEvent(this.OnGlueDotsAdding);
            _fieldGlueDots.ListRemoving += new Architecture.Collections.ListChangeEvent(this.OnGlueDotsRemoving);
            _fieldGlueDots.ListClearing += new Architecture.Collections.ListChangeEvent(this.OnGlueDotsClearing);
            _fieldGlueDots.ListSwapping += new Architecture.Collections.ListChangeEvent(this.OnGlueDotsSwapping);
            _fieldGlueDots.ListMoving += new Architecture.Collections.ListChangeEvent(this.OnGlueDotsMoving);
            // _aid is set before the object is added to the parent's sub-object cache.
            _aid = aid;
            IsLoaded = true;

			AddToServerObjectSubObjectCache(parent);
		}

        #endregion Constructors





        internal override void LoadDataFromBase( Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data )
        {
            Contracts.Data.Business.Objects.GlueHandlingInfo newData = data as Contracts.Data.Business.Objects.GlueHandlingInfo;
            // Data of any other contract type is silently ignored.
            if( newData != null )
            {
                LoadData( newData );
            }
        }

        /// <summary>
        /// Loads the object with the data which was serialized from the middleware.
        /// </summary>
        /// <param name="data">Data which will be loaded into the object.</param>
        internal void LoadData(Contracts.Data.Business.Objects.GlueHandlingInfo data)
        {


            lock(LockObject)
            {
                // A resource object that has already loaded ignores any later data. Its state is
                // fixed after the first load, and reloads or notifications that come through here
                // do not change it.
                if(IsLoaded && IsResourceObject)
                {                    
                    return;
                }

                Common.Proxy.Logging.Logger.DoLog("Loading GlueHandlingInfo with OID: {0}", data.OID_Long);
                // IsLoaded stays false for the whole load and becomes true only as the last step.
                // If any step below throws, the object is left marked as not loaded.
                IsLoaded = false;

                // A negative OID that the session's map knows is replaced by its mapped value
                // before SetOid, so the proxy and the object cache are keyed by the mapped id. A
                // negative OID that is not in the map is kept unchanged.
                if(data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey(data.OID_Long))
                {
                    data.OID_Long = SessionInstance.MapOids[data.OID_Long];

                }
                SetOid( data.OID_Long );

                base.LoadData( data );

                // Add the object to the Cache
                SessionInstance.ObjectCache.AddNonServerNewlyCreated( OID_Long, this );

                _fieldDoInspection = data.DoInspection;
            
                #region _fieldGlueDots
                // The first load builds the list. Later loads reconcile the existing list instead,
                // so callers that hold a reference to GlueDots keep seeing the same list instance.
                if ( _fieldGlueDots == null)
                {
                    // A resource object's list gets no association id and no change handlers.
                    // Edits to that list are therefore never forwarded to the server by this
                    // class.
                    if (this.IsResourceObject)
                    {
                        _fieldGlueDots = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListProxy<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.GlueDot>(this.SessionInstance, this,  false, false);
                    }
                    else
                    {
                        // Every other list is wired to the On*GlueDots* handlers, so each add,
                        // remove, clear, swap or move on it becomes a server call.
                        _fieldGlueDots = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListProxy<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.GlueDot>(this.SessionInstance, this, Proxy.Types.AssociationId.GlueHandlingInfo_m_spGlueDots, false, false);
                        _fieldGlueDots.ListAdding += new Architecture.Collections.ListChangeEvent(this.OnGlueDotsAdding);
                        _fieldGlueDots.ListRemoving += new Architecture.Collections.ListChangeEvent(this.OnGlueDotsRemoving);
                        _fieldGlueDots.ListClearing += new Architecture.Collections.ListChangeEvent(this.OnGlueDotsClearing);
                        _fieldGlueDots.ListSwapping += new Architecture.Collections.ListChangeEvent(this.OnGlueDotsSwapping);
                        _fieldGlueDots.ListMoving += new Architecture.Collections.ListChangeEvent(this.OnGlueDotsMoving);

                    }


                    // A null GlueDots collection from the server leaves the new list empty.
                    if ( data.GlueDots != null )
                    {
                        foreach ( Contracts.Data.Business.Objects.GlueDot item in data.GlueDots)
                        {
                            GlueDot obj = Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserver<Contracts.Data.Business.Objects.GlueDot, GlueDot>(SessionInstance, item, this._fieldGlueDots, Proxy.Types.AssociationId.GlueHandlingInfo_m_spGlueDots, false);
                            _fieldGlueDots.AddInternal(obj, -1);
                        }
                    }
                }
                else
                {
                    if ( data.GlueDots != null)
                    {
                        
                        // Existing proxies are reused by position. For example, if the list held 3
                        // dots and the server sends 4, each index found in the returned map
                        // reloads its current proxy in place, and the other indexes get a proxy
                        // from GetOrCreateNonserver. References to reused dots stay valid.
                        System.Collections.Generic.Dictionary<long, GlueDot> indexesAndObjects =
                            Architecture.Collections.CollectionHelper.GetNewIndexesAndObjects<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GlueDot, GlueDot>(this._fieldGlueDots, data.GlueDots);

                        System.Collections.Generic.List<GlueDot> newList = 
                            new System.Collections.Generic.List<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.GlueDot>(data.GlueDots.Count);

                        int counter = 0;
                        foreach (Contracts.Data.Business.Objects.GlueDot item in data.GlueDots)
                        {
                            GlueDot obj = null;

                            // The counter is the position in the server's list, and it is the key
                            // looked up in indexesAndObjects.
                            if (indexesAndObjects.ContainsKey(counter))
                            {
                                obj = indexesAndObjects[counter];

                                obj.LoadData(item);
                            }
                            else
                            {
                                obj = Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserver<Contracts.Data.Business.Objects.GlueDot, GlueDot>(SessionInstance, item, this._fieldGlueDots, Proxy.Types.AssociationId.GlueHandlingInfo_m_spGlueDots, false);
                            }

                            newList.Add(obj);

                            counter++;
                        }

                        // SyncInternal receives the complete list in server order, so the local
                        // order always follows the server's order after a load.
                        _fieldGlueDots.SyncInternal(newList);
                    }
                    else
                    {
                        // When the server sends no collection at all, the existing local list is
                        // emptied.
                        _fieldGlueDots.ClearInternal();
                    }
                }
                #endregion _fieldGlueDots
            
                // Resource objects are registered a second time as static entries, once their
                // contents are filled in.
                if(IsResourceObject)
                {
                    SessionInstance.ObjectCache.AddStaticNonServer( OID_Long, this ); 
                }
                UpdateObjectType(SiplacePro.Proxy.Types.ObjectType.GlueHandlingInfo);
                // The completion hook runs while IsLoaded is still false.
                OnLoadDataComplete(data);
                IsLoaded = true;
            }
        }
        #endregion Internal

        #region Public


        /// <summary>
        /// Reloads the state of the object from the server.
        /// </summary>
        public override void Reload()
        {
            
            if ( Common.Proxy.Logging.Logger.IsDebugEnabled )
            {
                Common.Proxy.Logging.Logger.DoLog( "Starting GlueHandlingInfo.Reload()" );
            }
            int counter = 0;
            lock ( LockObject )
            {
                while ( counter < SessionInstance.MaxNumberOfRetryAttempts )
                {
                    try
                    {
						if((SessionInstance.IsServiceAlive == false) && (!SessionInstance.IsInitializing))
						{
							Architecture.Objects.ReliableChannelHelper.ForceCheckAlive( SessionInstance, ref counter );
						}
						else
						{
							Contracts.Data.Business.Objects.GlueHandlingInfo data =
                            GetChannel().Reload_Long(OID_Long, ParentId_Long, ServerObjectId);
				            LoadData(data);
							SessionInstance.IsServiceAlive = true;

							break;
                        }
                    }
                    catch ( System.ServiceModel.CommunicationException comEx )
                    {
						Architecture.Objects.ReliableChannelHelper.HandleCommunicationError( ref counter, comEx, SessionInstance );
                    }
					catch ( System.Net.Sockets.SocketException socketEx )
					{
						Architecture.Objects.ReliableChannelHelper.HandleCommunicationError( ref counter, socketEx, SessionInstance );
					}
                    catch(Exception ex)
                    {
                        Common.Proxy.Logging.Logger.DoLog( "GlueHandlingInfo.Reload(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex  );
                        throw;
                    }
                }
            }
        }


        #region Collection Events and Methods


        /// <summary>
        /// Eventhandler to be called when an item is added to <see cref="GlueDots"> </see> collection.
        /// </summary>
        /// <param name="sender">The object raising the event.</param>
        /// <param name="args">Event arguments.</param>
        private Int64 OnGlueDotsAdding(object sender, Architecture.Collections.ListChangeArgs args)
        {
            System.Int64 result = -1;
            using(Architecture.Objects.TransactionScope transactionScope = new Architecture.Objects.TransactionScope( SessionInstance ))
            {
                // The dot's session is checked before anything is sent to the server.
                ValidateObjectSessionInstances(args.Item);
                lock ( LockObject )
                {
                    // These handlers make a single server call inside a transaction and have no
                    // retry loop. A communication fault propagates to the code that changed the
                    // list.
                    GetChannel().GlueDotsAdd_Long( OID_Long, ParentId_Long, ServerObjectId,new Nullable<long>(((Business.Objects.GlueDot)(args.Item)).OID_Long));
                }
                transactionScope.Commit();
            }

            return result;
        }

        /// <summary>
        /// Eventhandler to be called when an item is removed from <see cref="GlueDots"> </see> collection.
        /// </summary>
        /// <param name="sender">The object raising the event.</param>
        /// <param name="args">Event arguments.</param>
        private Int64 OnGlueDotsRemoving(object sender, Architecture.Collections.ListChangeArgs args)
        {
            System.Int64 result = -1;
            using(Architecture.Objects.TransactionScope transactionScope = new Architecture.Objects.TransactionScope( SessionInstance ))
            {
                lock ( LockObject )
                {
                    // The index is taken from the list as it is now, so this handler relies on the
                    // item still being in GlueDots. An item that is not found gives an index of
                    // -1.
                    GetChannel().GlueDotsRemove_Long( OID_Long, ParentId_Long, ServerObjectId, this.GlueDots.IndexOf((Business.Objects.GlueDot)(args.Item)) );
                }
                transactionScope.Commit();
            }

            return result;
        }

        /// <summary>
        /// Eventhandler to be called when all items are removed from <see cref="GlueDots"> </see> collection.
        /// </summary>
        /// <param name="sender">The object raising the event.</param>
        /// <param name="args">Event arguments.</param>
        private Int64 OnGlueDotsClearing(object sender, Architecture.Collections.ListChangeArgs args)
        {
            System.Int64 result = -1;
            using(Architecture.Objects.TransactionScope transactionScope = new Architecture.Objects.TransactionScope( SessionInstance ))
            {
                lock ( LockObject )
                {
                    GetChannel().GlueDotsClear_Long( OID_Long, ParentId_Long, ServerObjectId );
                }
                transactionScope.Commit();
            }

            return result;
        }

        /// <summary>
        /// Eventhandler to be called when two items are swapped <see cref="GlueDots"> </see> collection.
        /// </summary>
        /// <param name="sender">The object raising the event.</param>
        /// <param name="args">Event arguments.</param>
        private Int64 OnGlueDotsSwapping(object sender, Architecture.Collections.ListChangeArgs args)
        {
            System.Int64 result = -1;
            using(Architecture.Objects.TransactionScope transactionScope = new Architecture.Objects.TransactionScope( SessionInstance ))
            {
                lock ( LockObject )
                {
                    // Value1 and Value2 are passed on exactly as the list supplied them. Their
                    // meaning is set by ListChangeArgs.
                    GetChannel().GlueDotsSwap_Long( OID_Long, ParentId_Long, ServerObjectId, args.Value1, args.Value2 );
                }
                transactionScope.Commit();
            }
            return result;
        }

        /// <summary>
        /// Eventhandler to be called when an item is moved <see cref="GlueDots"> </see> collection.
        /// </summary>
        /// <param name="sender">The object raising the event.</param>
        /// <param name="args">Event arguments.</param>
        private Int64 OnGlueDotsMoving(object sender, Architecture.Collections.ListChangeArgs args)
        {
            System.Int64 result = -1;
            using(Architecture.Objects.TransactionScope transactionScope = new Architecture.Objects.TransactionScope( SessionInstance ))
            {
                lock ( LockObject )
                {
                    GetChannel().GlueDotsMove_Long( OID_Long, ParentId_Long, ServerObjectId, args.Value1, args.Value2 );
                }
                transactionScope.Commit();
            }

            return result;
        }

        #endregion Collection Events and Methods

        #region Properties

        /// <summary>
        /// If true the vision system inspects the glue dots
        /// </summary>
        [System.ComponentModel.DefaultValue( true )]
        [Proxy.Architecture.Attributes.Documentation( "If true the vision system inspects the glue dots" )] 
        [Proxy.Architecture.Attributes.PropertyStereoType( Proxy.Architecture.Types.PropertyType.Primitive )]
        [Proxy.Architecture.Attributes.Model( true )]
        public System.Boolean DoInspection 
        {
            get
            {
                return _fieldDoInspection;
            }
            set
            {
                // Assigning the current value returns at once. No server call is made and no undo
                // entry is recorded.
                if( _fieldDoInspection.Equals(value))
                {
                    return;
                }
                using(Architecture.Objects.TransactionScope transactionScope = new Architecture.Objects.TransactionScope( SessionInstance ))
                {
					int counter = 0;
			        lock ( LockObject )
			        {
				        while ( counter < SessionInstance.MaxNumberOfRetryAttempts )
				        {
					        try
					        {
								if((SessionInstance.IsServiceAlive == false) && (!SessionInstance.IsInitializing))
								{
									Architecture.Objects.ReliableChannelHelper.ForceCheckAlive( SessionInstance, ref counter );
								}
								else
								{
									// The server is updated first. If the call throws, neither the
									// undo record nor the field has been changed.
									GetChannel().set_DoInspection_Long( OID_Long, ParentId_Long, ServerObjectId, value );
									// The old value must be recorded before the field is
									// overwritten, so that an undo restores it.
									RollbackManager.Set( _fieldDoInspection, Proxy.Types.PropertyId.GlueHandlingInfo_DoInspection, this);
									_fieldDoInspection = value;
									SessionInstance.IsServiceAlive = true;

									break;
								}
                            }
					        catch ( System.ServiceModel.CommunicationException comEx )
					        {
								Architecture.Objects.ReliableChannelHelper.HandleCommunicationError( ref counter, comEx, SessionInstance );
					        }
							catch ( System.Net.Sockets.SocketException socketEx )
							{
								Architecture.Objects.ReliableChannelHelper.HandleCommunicationError( ref counter, socketEx, SessionInstance );
							}
					        catch(Exception ex)
					        {
						        Common.Proxy.Logging.Logger.DoLog( "GlueHandlingInfo:bool DoInspection: Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex  );
						        throw;
					        }
				        }
			        }
			        transactionScope.Commit();
			    }
            }
        }

        /// <summary>
        /// Collection of all glue dots, which have to be applied.
        /// </summary>
        [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
        [Proxy.Architecture.Attributes.PropertyStereoType( Proxy.Architecture.Types.PropertyType.Collection )] 
        [Proxy.Architecture.Attributes.CollectionType( "GlueDot",  
			Proxy.Architecture.Attributes.CollectionTypeAttribute.PartType.Key, 
			1, Proxy.Types.ObjectStereotype.Object, 
			Proxy.Types.PropertyId.GlueDotCollection_Token1 )]  
        [Proxy.Architecture.Attributes.Documentation( "Collection of all glue dots, which have to be applied." )]
        [Proxy.Architecture.Attributes.Model( true )]
        public Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListProxy<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.GlueDot> GlueDots
        {
            get 
            {
                return _fieldGlueDots;
            }
        }

        #endregion Properties



        #region Overrides

        /// <summary>
        /// Called when the server object changes something via updated associations.
        /// Must be called to inform the server object of the changes made.
        /// </summary>
        protected override void OnUpdatedAssociation()
        {
            if ( Common.Proxy.Logging.Logger.IsDebugEnabled )
            {
                Common.Proxy.Logging.Logger.DoLog( "Starting GlueHandlingInfo.OnUpdatedAssociation()" );
            }
            int counter = 0;
            lock ( LockObject )
            {
                while ( counter < SessionInstance.MaxNumberOfRetryAttempts )
                {
                    try
                    {
						if((SessionInstance.IsServiceAlive == false) && (!SessionInstance.IsInitializing))
						{
							Architecture.Objects.ReliableChannelHelper.ForceCheckAlive( SessionInstance, ref counter );
						}
						else
						{
							GetChannel().AssociationChanged_Int_Long(ServerObjectId, ParentId_Long, ServerObjectId, (int)_aid);
							SessionInstance.IsServiceAlive = true;

							break;
						}
                    }
					catch ( System.ServiceModel.CommunicationException comEx )
					{
						Architecture.Objects.ReliableChannelHelper.HandleCommunicationError( ref counter, comEx, SessionInstance );
					}
					catch ( System.Net.Sockets.SocketException socketEx )
					{
						Architecture.Objects.ReliableChannelHelper.HandleCommunicationError( ref counter, socketEx, SessionInstance );
					}
                    catch(Exception ex)
                    {
                        Common.Proxy.Logging.Logger.DoLog( "GlueHandlingInfo.OnUpdatedAssociation(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex  );
                        throw;
                    }
                }
            }
        }

        private Contracts.Service.Business.Objects.IGlueHandlingInfo GetChannel()
        {
            // The channel is looked up again from the session on every call, using the contract
            // name.
            return Architecture.Objects.SessionManager.GetChannel
					<Contracts.Service.Business.Objects.IGlueHandlingInfo>(
						"IGlueHandlingInfo", SessionInstance);
        }        
        
        object Proxy.Architecture.Interfaces.IProxy.GetProxy()
        {
            return GetChannel();
        }

        #endregion Overrides


        #region Notifications
        /// <summary>
        /// Processes the create notifications which are received from the server.
        /// </summary>
        /// <param name="notificationCreate">Notification received from the server.</param>
        internal override void ProcessCreateNotification(Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate)
        {
            // Create notifications carrying this association id go to the glue dot list. Every
            // other id goes to the custom hook.
            if( notificationCreate.AID_Int == 568 )
            {
                _fieldGlueDots.ProcessCreateNotification(notificationCreate);
            }
            else
            {
                this.OnCustomProcessCreateNotification(notificationCreate);
            }
        }
        
        /// <summary>
        /// Processes the deletesubobject notifications which are received from the server.
        /// </summary>
        /// <param name="nDeleteSubObjectOid">Oid of the sub object which has to be removed.</param>
        internal override bool ProcessDeleteSubObjectNotification( System.Int64 nDeleteSubObjectOid )
        {
            // The glue dot list is tried first. The custom hook is asked only when the list does
            // not own the deleted OID.
            if ( _fieldGlueDots.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid) )
            {
                return true;
            }
            else
            {
                return this.OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
            }
        }

        /// <summary>
        /// Processes the update notifications which are received from the server.
        /// </summary>
        /// <param name="notificationUpdate">Notification received from the server.</param>
        internal override void ProcessUpdateNotification(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdate notificationUpdate)
        {
            foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdatePacket packet in notificationUpdate.Packets)
            {
                // The packet's version is passed along with the new value to SetVersionAndUpdate.
                int nVersion = packet.Version;

                switch (packet.PropertyId_Int)
                {
                    case (int)Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.GlueHandlingInfo_DoInspection:
                    // NewValue must be a boxed bool, or this cast throws.
                    SetVersionAndUpdate(Proxy.Types.PropertyId.GlueHandlingInfo_DoInspection, nVersion, ref _fieldDoInspection, (System.Boolean)packet.NewValue);
                    break;
                    default:
                        // Unknown property ids go to the custom hook instead of being dropped.
                        this.OnCustomProcessUpdateNotification(packet);
                        break;
                }
            }
        }



        #endregion Notifications

        #region Framework
        #region InternalFind
        /// <summary>
        /// Searches itself and all contained objects recursively for the specified server object.
        /// </summary>
        /// <param name="nOid">The OID of the server object for which to search.  Must not be null.</param> 
        /// <returns>Object matching the input oid, null if no object can be found.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObject(System.Int32 nOid)
        {
            // Widening int to long loses nothing, so the int overloads behave exactly like the
            // long ones.
            return FindObject((System.Int64)nOid);
        }

        /// <summary>
        /// Searches itself and all contained objects recursively for the specified server object.
        /// </summary>
        /// <param name="nOid">The OID of the server object for which to search. Must not be null.</param> 
        /// <returns>Object matching the input oid, null if no object can be found.</returns>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObject(System.Int64 nOid)
        {
            Architecture.Interfaces.IObject result = null;
            if ( Common.Proxy.Logging.Logger.IsDebugEnabled )
            {
                Common.Proxy.Logging.Logger.DoLog( "Starting GlueHandlingInfo[{1}]:FindObject({0})", nOid, OID_Long);
            }
            try
            {

                // Only InternalFindObject is called here. This wrapper adds logging and rethrows
                // after logging an exception.
                result = InternalFindObject(nOid);
            }
            catch(Exception ex)
            {
                Common.Proxy.Logging.Logger.DoLog( "GlueHandlingInfo.FindObject(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex  );
                throw;
            }
            finally
            {
                // The outcome is logged in finally, so it is written even when the search threw.
                if ( result != null )
                {                    
                    Common.Proxy.Logging.Logger.DoLog("GlueHandlingInfo[{2}].FindObject({0}) found object type: {1}", nOid, result.GetType().Name, OID_Long);
                }
                else
                {
                    Common.Proxy.Logging.Logger.DoLog("GlueHandlingInfo[{1}].FindObject({0}) did not find Object", nOid, OID_Long);
                }
            }

            return result;
        }

        /// <summary>
        /// Searches itself and all contained objects recursively for the specified server object. ALL sub objects will be recursivly searched even if a sub object is NOT LOADED.
        /// WARNING! This method may cause many many many many many calls to the middleware as each sub object which is NOT loaded will be expanded to search for server objects within.
        /// </summary>
        /// <param name="nOid">The OID of the server object for which to search.</param> 
        /// <returns>Object matching the input oid, null if no object can be found.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObjectDeep(System.Int32 nOid)
        {
            return FindObjectDeep((System.Int64)nOid);
        }

        /// <summary>
        /// Searches itself and all contained objects recursively for the specified server object. ALL sub objects will be recursivly searched even if a sub object is NOT LOADED.
        /// WARNING! This method may cause many many many many many calls to the middleware as each sub object which is NOT loaded will be expanded to search for server objects within.
        /// </summary>
        /// <param name="nOid">The OID of the server object for which to search.</param> 
        /// <returns>Object matching the input oid, null if no object can be found.</returns>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObjectDeep(System.Int64 nOid)
        {
            Architecture.Interfaces.IObject result = null;
            if ( Common.Proxy.Logging.Logger.IsDebugEnabled )
            {
                Common.Proxy.Logging.Logger.DoLog( "Starting GlueHandlingInfo[{1}]:FindObjectDeep({0})", nOid, OID_Long);
            }
            try
            {

                result = InternalFindObjectDeep(nOid);
            }
            catch(Exception ex)
            {
                Common.Proxy.Logging.Logger.DoLog( "GlueHandlingInfo.FindObjectDeep(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex  );
                throw;
            }
            finally
            {
                if ( result != null )
                {                    
                    Common.Proxy.Logging.Logger.DoLog("GlueHandlingInfo[{2}].FindObjectDeep({0}) found object type: {1}", nOid, result.GetType().Name, OID_Long);
                }
                else
                {
                    Common.Proxy.Logging.Logger.DoLog("GlueHandlingInfo[{1}].FindObjectDeep({0}) did not find Object", nOid, OID_Long);
                }
            }

            return result;
        }

        /// <summary>
        /// Searches itself and all contained objects recursively for the specified object returning the server object this object is contained within.
        /// </summary>
        /// <param name="nServerObjectId">The OID of the object for which to search. Must not be null.</param> 
        /// <returns>Object matching the input oid, null if no object can be found.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindServerObject(System.Int32 nServerObjectId)
        {
            return FindServerObject((System.Int64)nServerObjectId);
        }

        /// <summary>
        /// Searches itself and all contained objects recursively for the specified object returning the server object this object is contained within.
        /// </summary>
        /// <param name="nServerObjectId">The OID of the object for which to search. Must not be null.</param> 
        /// <returns>Object matching the input oid, null if no object can be found.</returns>
        public override Architecture.Interfaces.IObject FindServerObject(System.Int64 nServerObjectId)
        {
            Architecture.Interfaces.IObject result = null;
            if ( Common.Proxy.Logging.Logger.IsDebugEnabled )
            {
                Common.Proxy.Logging.Logger.DoLog( "Starting GlueHandlingInfo[{1}]:FindServerObject({0})", nServerObjectId, OID_Long);
            }
            try
            {

                result = InternalFindServerObject(nServerObjectId);
            }
            catch(Exception ex)
            {
                Common.Proxy.Logging.Logger.DoLog( "GlueHandlingInfo.FindServerObject(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex  );
                throw;
            }
            finally
            {
                if ( result != null )
                {                    
                    Common.Proxy.Logging.Logger.DoLog("GlueHandlingInfo[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, result.GetType().Name, OID_Long);
                }
                else
                {
                    Common.Proxy.Logging.Logger.DoLog("GlueHandlingInfo[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID_Long);
                }
            }

            return result;
        }

        /// <summary>
        /// Searches itself and all contained objects recursively to determine if the specified object is referenced by this object anywhere within its hierarchy.
        /// </summary>
        /// <param name="nOid">The OID of the server object for which to search. Must not be null.</param> 
        /// <returns>True if object matching the input oid is referenced by this object. False if the referenced object cannot be found.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override System.Boolean IsReferencedInHierarchy(System.Int32 nOid)
        {
            return IsReferencedInHierarchy((System.Int64)nOid);
        }

        /// <summary>
        /// Searches itself and all contained objects recursively to determine if the specified object is referenced by this object anywhere within its hierarchy.
        /// </summary>
        /// <param name="nOid">The OID of the server object for which to search. Must not be null.</param> 
        /// <returns>True if object matching the input oid is referenced by this object. False if the referenced object cannot be found.</returns>
        public override System.Boolean IsReferencedInHierarchy(System.Int64 nOid)
        {
            System.Boolean result = false;
            if ( Common.Proxy.Logging.Logger.IsDebugEnabled )
            {
                Common.Proxy.Logging.Logger.DoLog( "Starting GlueHandlingInfo[{1}]:IsReferencedInHierarchy({0})", nOid, OID_Long);
            }
            try
            {
                result = InternalIsReferencedInHierarchy(nOid);
            }
            catch(Exception ex)
            {
                Common.Proxy.Logging.Logger.DoLog( "GlueHandlingInfo.IsReferencedInHierarchy(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex  );
                throw;
            }
            finally
            {
                Common.Proxy.Logging.Logger.DoLog("GlueHandlingInfo[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, result, OID_Long);
            }

            return result;
        }

        /// <summary>
        /// Gets all child server objects.
        /// </summary>
        /// <param name="bOnlyIncludeLoaded">Indicates whether the method will only search children in the cache, or if the full child object will be searched even if its not already loaded.</param>
        /// <param name="nHierarchyLevel">The hierarchy level from the root object.</param>
        /// <param name="dictServerObjects">Dictionary containing a list of all server objects and their hierarchy level from the root object.</param>
        public override void GetChildServerObjects(
            System.Boolean bOnlyIncludeLoaded, 
            System.Int32 nHierarchyLevel, 
            System.Collections.Generic.Dictionary<Architecture.BaseClasses.ServerObjectBase, System.Int32> dictServerObjects)
        {
            if ( dictServerObjects == null)
            {
                // A null dictionary is rejected before any logging or search.
                throw new System.ArgumentNullException("dictServerObjects");
            }

            if ( Common.Proxy.Logging.Logger.IsDebugEnabled )
            {
                Common.Proxy.Logging.Logger.DoLog( "Starting GlueHandlingInfo[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long);
            }
            try
            {
                InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch(Exception ex)
            {
                Common.Proxy.Logging.Logger.DoLog( "GlueHandlingInfo.GetChildServerObjects(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex  );
                throw;
            }
            finally
            {
                // This runs in finally as well, so the count is logged even after an exception.
                Common.Proxy.Logging.Logger.DoLog("GlueHandlingInfo[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long, dictServerObjects.Count);

            }
        }

        /// <summary>
        /// Gets all child sub objects.
        /// </summary>
        /// <param name="childObjects">List containing a list of all server objects and their hierarchy level from the root object.</param>
        public override void GetChildSubObjects(System.Collections.Generic.List<Architecture.Interfaces.IObject> childObjects)
        {
            if ( childObjects == null)
            {
                throw new System.ArgumentNullException("childObjects");
            }
            try
            {
                InternalGetChildSubObjects(childObjects);
            }
            catch(Exception ex)
            {
                Common.Proxy.Logging.Logger.DoLog( "GlueHandlingInfo.GetChildSubObjects(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex  );
                throw;
            }

        }

        /// <summary>
        /// Searches itself and the glue dots for the object with the specified OID.
        /// </summary>
        /// <param name="nOid">The OID of the object for which to search.</param>
        /// <returns>Object matching the input oid, null if no object can be found.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObject(System.Int32 nOid)
        {
            return InternalFindObject((System.Int64)nOid);
        }

        /// <summary>
        /// Searches itself and the glue dots for the object with the specified OID.
        /// </summary>
        /// <param name="nOid">The OID of the object for which to search.</param>
        /// <returns>Object matching the input oid, null if no object can be found.</returns>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObject(System.Int64 nOid)
        {
            try
            {
                if ( OID_Long == nOid )
                {
                    return this;
                }

                Architecture.Interfaces.IObject result = null;
                // _fieldGlueDots may still be null before the first load, so each search checks it
                // first.
                if ( _fieldGlueDots != null )
                {
                    // The list itself has an OID and can be the match.
                    if ( _fieldGlueDots.OID_Long == nOid )
                    {
                        return _fieldGlueDots;
                    }
                    result = ((Architecture.Interfaces.InternalIObject)_fieldGlueDots).InternalFindObject(nOid);
                    if ( result != null )
                    {
                        return result;
                    }
                }

                // When neither this object nor the list matches, the custom hook decides, and it
                // may return null.
                return OnInternalFindObject(nOid);
            }
            catch(Exception ex)
            {
                Common.Proxy.Logging.Logger.DoLog( "GlueHandlingInfo.InternalFindObject(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex  );
                throw;
            }
        }

        /// <summary>
        /// Searches itself and the glue dots for the object with the specified OID, expanding objects which are not loaded.
        /// </summary>
        /// <param name="nOid">The OID of the object for which to search.</param>
        /// <returns>Object matching the input oid, null if no object can be found.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObjectDeep(System.Int32 nOid)
        {
            return InternalFindObjectDeep((System.Int64)nOid);
        }

        /// <summary>
        /// Searches itself and the glue dots for the object with the specified OID, expanding objects which are not loaded.
        /// </summary>
        /// <param name="nOid">The OID of the object for which to search.</param>
        /// <returns>Object matching the input oid, null if no object can be found.</returns>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObjectDeep(System.Int64 nOid)
        {
            try
            {
                Architecture.Interfaces.IObject result = null;
                if ( OID_Long == nOid )
                {
                    return this;
                }
                if ( _fieldGlueDots != null )
                {
                    if ( _fieldGlueDots.OID_Long == nOid )
                    {
                        return _fieldGlueDots;
                    }
                    result = ((Architecture.Interfaces.InternalIObject)_fieldGlueDots).InternalFindObjectDeep(nOid);
                    if ( result != null )
                    {
                        return result;
                    }
                }

                // In the deep search, the list's own deep search may expand dots that are not
                // loaded, which costs server calls.
                result = OnInternalFindObjectDeep(nOid);
                return result;
            }
            catch(Exception ex)
            {
                Common.Proxy.Logging.Logger.DoLog( "GlueHandlingInfo.InternalFindObjectDeep(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex  );
                throw;
            }
        }

        /// <summary>
        /// Searches the glue dots for the server object containing the specified object.
        /// </summary>
        /// <param name="nServerObjectId">The OID of the object for which to search.</param>
        /// <returns>Object matching the input oid, null if no object can be found.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindServerObject(System.Int32 nServerObjectId)
        {
            return InternalFindServerObject((System.Int64)nServerObjectId);
        }

        /// <summary>
        /// Searches the glue dots for the server object containing the specified object.
        /// </summary>
        /// <param name="nServerObjectId">The OID of the object for which to search.</param>
        /// <returns>Object matching the input oid, null if no object can be found.</returns>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindServerObject(System.Int64 nServerObjectId)
        {
            try
            {
                Architecture.Interfaces.IObject result = null;
                // Unlike the other searches, this one never matches its own OID. Only the list and
                // the custom hook are consulted.
                if ( _fieldGlueDots != null )
                {
                    result = ((Architecture.Interfaces.InternalIObject)_fieldGlueDots).InternalFindServerObject(nServerObjectId);
                    if ( result != null )
                    {
                        return result;
                    }
                }

                result = OnInternalFindServerObject(nServerObjectId);
                return result;
            }
            catch(Exception ex)
            {
                Common.Proxy.Logging.Logger.DoLog( "GlueHandlingInfo.InternalFindServerObject(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex  );
                throw;
            }
        }

        /// <summary>
        /// Collects the child server objects of the glue dots.
        /// </summary>
        /// <param name="bOnlyIncludeLoaded">Indicates whether only loaded children are searched.</param>
        /// <param name="nHierarchyLevel">The hierarchy level from the root object.</param>
        /// <param name="dictServerObjects">Dictionary receiving the server objects and their hierarchy level.</param>
        public override void InternalGetChildServerObjects(
            System.Boolean bOnlyIncludeLoaded, 
            System.Int32 nHierarchyLevel, 
            System.Collections.Generic.Dictionary<Architecture.BaseClasses.ServerObjectBase, System.Int32> dictServerObjects)
        {
            try
            {
                // Children are recorded one level deeper than this object. For example, called
                // with level 2, the dots' server objects are stored with level 3.
                nHierarchyLevel++;
                // Resource lists are not descended into.
                if ( _fieldGlueDots != null && !_fieldGlueDots.IsResourceObject )
                {
                    ((Architecture.Interfaces.InternalIObject)_fieldGlueDots).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }

                OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch(Exception ex)
            {
                Common.Proxy.Logging.Logger.DoLog( "GlueHandlingInfo.InternalGetChildServerObjects(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex  );
                throw;
            }
        }

        /// <summary>
        /// Adds itself and the sub objects of the glue dots to the list.
        /// </summary>
        /// <param name="childObjects">List receiving the sub objects.</param>
        public override void InternalGetChildSubObjects(System.Collections.Generic.List<Architecture.Interfaces.IObject> childObjects)
        {
            try
            {
                // This object is always added first, before its dots.
                childObjects.Add(this);
                // Resource lists and named lists are skipped, so their dots are not collected.
                if ( _fieldGlueDots != null && !_fieldGlueDots.IsResourceObject && !_fieldGlueDots.IsNamedObject )
                {
                    ((Architecture.Interfaces.InternalIObject)_fieldGlueDots).InternalGetChildSubObjects(childObjects);
                }

                OnInternalGetChildSubObjects(childObjects);
            }
            catch(Exception ex)
            {
                Common.Proxy.Logging.Logger.DoLog( "GlueHandlingInfo.InternalGetChildSubObjects(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex  );
                throw;
            }
        }

        /// <summary>
        /// Determines whether the specified object is itself or referenced by the glue dots.
        /// </summary>
        /// <param name="nOid">The OID of the object for which to search.</param>
        /// <returns>True if the object is referenced, otherwise false.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override System.Boolean InternalIsReferencedInHierarchy(System.Int32 nOid)
        {
            return InternalIsReferencedInHierarchy((System.Int64)nOid);
        }

        /// <summary>
        /// Determines whether the specified object is itself or referenced by the glue dots.
        /// </summary>
        /// <param name="nOid">The OID of the object for which to search.</param>
        /// <returns>True if the object is referenced, otherwise false.</returns>
        public override System.Boolean InternalIsReferencedInHierarchy(System.Int64 nOid)
        {
            try
            {
                // An OID equal to this object's own id counts as referenced.
                if ( OID_Long == nOid )
                {
                    return true;
                }
                if ( _fieldGlueDots != null )
                {
                    if ( _fieldGlueDots.OID_Long == nOid )
                    {
                        return true;
                    }
                    if ( ((Architecture.Interfaces.InternalIObject)_fieldGlueDots).InternalIsReferencedInHierarchy(nOid) )
                    {
                        return true;
                    }
                }

                return OnInternalIsReferencedInHierarchy(nOid);
            }
            catch(Exception ex)
            {
                Common.Proxy.Logging.Logger.DoLog( "GlueHandlingInfo.InternalIsReferencedInHierarchy(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex  );
                throw;
            }
        }


        #endregion InternalFind

        #region IUndo Members

        void Architecture.Interfaces.IUndo.Undo(Architecture.Rollback.UndoOperation operation)
        {
            // Only the first property of the undo operation is used.
            Architecture.Rollback.UndoProperty undoProperty = operation[0];
            Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId propId = undoProperty.Id;
            System.Object origValue = undoProperty.Value;
            switch(propId)
            {
                case Proxy.Types.PropertyId.GlueHandlingInfo_DoInspection:
                {
                    Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propId.ToString() + "] Value ] [" + _fieldDoInspection.ToString() + "] Orig Value = [" + (origValue != null ? origValue.ToString() : null) + "].", "Undo");
                    System.Object temp = _fieldDoInspection;
                    // The recorded value must be a bool. Undo writes the field directly and makes
                    // no server call.
                    _fieldDoInspection = (bool)origValue;
                    origValue = temp;
                }
                break;

                default:
                    // Property ids this class does not handle are passed to OnCustomUndo.
                    origValue = OnCustomUndo(propId, origValue);
                break;
            }
        }

        #endregion
                
        #endregion Framework
        #endregion Public

    }

}
