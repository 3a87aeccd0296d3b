using System;
using System.Collections.Generic;

using Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;

using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;

using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Notification;

using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using System.Runtime.Serialization;
using System.ComponentModel;

using ProxyBizTypes = Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
using ProxyArchTypes = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using ProxyTypes = Cyretix.As.Oib.SiplacePro.Proxy.Types;
using NotificationCreateSubObject = Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
  /// <summary>
  /// Proxy to interact with the Contracts.Data.Business.Objects.StationConveyorSystemSetup Data Contract class
  /// on the service. See the service documentation for more details on the Business layer.
  /// </summary>
  [Serializable]
  public sealed class StationConveyorSystemSetup : NonServerObjectBase, IDeserializationCallback, IProxy, IUndo  {
    /// <summary>
    /// Created either in a constructor taking a parent or in the first LoadData call. Until then it
    /// is null, and the notification handlers below must not run.
    /// </summary>
    private DictionaryProxy<int, double> _fieldFixedRailPositions;

    /// <summary>
    /// Keep in step with the DefaultValue(40) attribute on ConveyorClearanceUnderBoard.
    /// </summary>
    private double _fieldConveyorClearanceUnderBoard = 40;

    private ProxyBizTypes.StationPlacementMode _fieldPlacementMode;

		#region Serialization 
		/// <summary>
    /// Post-serialization cleanup
    /// </summary>
    /// <param name="sender"></param>
    void System.Runtime.Serialization.IDeserializationCallback.OnDeserialization(object sender) {
      // The session is set before anything else because the cache update below reads _session.
      SetSessionInstance(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session.InitializingSessionForDeserialization);

      
        //
        //  Update object in needing appropriate cache
        if (_session != null && IsResourceObject)
          _session.ObjectCache.AddStaticNonServer(base.OID, this);
        
        //
        //  we need to set the parents of all children after deserialization
        //  they have been serialized as standalone objects, so their _parents
        //  reference will be broken.
        SetParentsAfterDeserialization();
		}
    #endregion

		#region Constructors 

    /// <summary>
    /// Create a StationConveyorSystemSetup
    /// </summary>
    [Obsolete( "This constructor only works when connecting to one SPI adapter. Please use StationConveyorSystemSetup(ProxyArch.Session session) if you are connecting to more than one adapter." )]
    public StationConveyorSystemSetup(
        System.Nullable<System.Double> dConveyorClearanceUnderBoard,
        System.Nullable<ProxyBizTypes.StationPlacementMode> objPlacementMode
        )
    {
      if( Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled ) {
        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog( "Starting StationConveyorSystemSetup(dConveyorClearanceUnderBoard,(DataContractBizTypes.StationPlacementMode)(int)objPlacementMode)" );
      }
      // Creation and the initial values run in one transaction, committed only after the loop has
      // ended.
      using ( Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope transactionScope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope( base.SessionInstance ) ) {
        int r;
        // The loop header never advances r. It changes only through the ref argument of
        // ForceCheckAlive and HandleCommunicationError, so those calls alone decide how many
        // attempts run. The loop otherwise ends only on a successful call (break) or on a rethrown
        // non-communication exception.
        for (r = 0; r < SessionInstance.MaxNumberOfRetryAttempts; )
        {
          try {
            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
            {
              // While the service is marked not alive, this attempt only checks the connection.
              // The create call waits for a later pass of the loop.
              ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref r);
            }
            else
            {
              Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StationConveyorSystemSetup data = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StationConveyorSystemSetup(
              );

              // Only values that were supplied are copied onto the new data contract. A null
              // argument leaves that field as the data contract sets it, so the service decides
              // the initial value.
              if(dConveyorClearanceUnderBoard.HasValue) {
                data.ConveyorClearanceUnderBoard = dConveyorClearanceUnderBoard.Value;
              }

							if(objPlacementMode.HasValue) {
              	data.PlacementMode_Int = (int)objPlacementMode.Value;
							}

              // LoadData assigns the OID the service returned and fills the fields from the
              // created data contract.
              LoadData(GetChannel().CreateWithInitialData(data));

              // If we get to here we need to set the connection as alive and break out of the retry loop
              SessionInstance.IsServiceAlive = true;
              break;
            }
          }

          catch (System.ServiceModel.CommunicationException commEx)
          {
            // Communication and socket failures are retried through the helper. All other
            // exceptions are rethrown below.
            ReliableChannelHelper.HandleCommunicationError(ref r, commEx, SessionInstance);
          }
					catch (System.Net.Sockets.SocketException socketEx)
          {
            ReliableChannelHelper.HandleCommunicationError(ref r, socketEx, SessionInstance);
          }
					
          catch ( Exception ex ) {
            Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StationConveyorSystemSetup(double? dConveyorClearanceUnderBoard,ProxyBizTypes.StationPlacementMode? objPlacementMode): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex );
            // Any other exception leaves the using block before Commit, so the transaction scope
            // is disposed without being committed.
            throw;
          }
        }
        // Everything is committed at this point
        transactionScope.Commit();
      }
    }

    /// <summary>
    /// Create a StationConveyorSystemSetup
    /// </summary>
		public StationConveyorSystemSetup(
        System.Nullable<System.Double> dConveyorClearanceUnderBoard,
        System.Nullable<ProxyBizTypes.StationPlacementMode> objPlacementMode,
        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session ) : base( session )
    {
      if( Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled ) {
        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog( "Starting StationConveyorSystemSetup(dConveyorClearanceUnderBoard,(DataContractBizTypes.StationPlacementMode)(int)objPlacementMode)" );
      }
      // Same sequence as the obsolete constructor above, but bound to the given session.
      using ( Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope transactionScope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope( base.SessionInstance ) ) {
        int r;
        for (r = 0; r < SessionInstance.MaxNumberOfRetryAttempts; )
        {
          try {
            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
            {
              ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref r);
            }
            else
            {
              Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StationConveyorSystemSetup data = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StationConveyorSystemSetup(
              );
						
              if(dConveyorClearanceUnderBoard.HasValue) {
                data.ConveyorClearanceUnderBoard = dConveyorClearanceUnderBoard.Value;
              }

							if(objPlacementMode.HasValue) {
              	data.PlacementMode_Int = (int)objPlacementMode.Value;
							}

              LoadData(GetChannel().CreateWithInitialData(data));

              // If we get to here we need to set the connection as alive and break out of the retry loop
              SessionInstance.IsServiceAlive = true;
              break;
            }
          }

          catch (System.ServiceModel.CommunicationException commEx)
          {
            ReliableChannelHelper.HandleCommunicationError(ref r, commEx, SessionInstance);
          }
					catch (System.Net.Sockets.SocketException socketEx)
          {
            ReliableChannelHelper.HandleCommunicationError(ref r, socketEx, SessionInstance);
          }
					
          catch ( Exception ex ) {
            Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StationConveyorSystemSetup(double? dConveyorClearanceUnderBoard,ProxyBizTypes.StationPlacementMode? objPlacementMode, ProxyArch.Session session): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex );
            throw;
          }
        }
        // Everything is committed at this point
        transactionScope.Commit();
      }
    }


    /// <summary>
    /// Create a StationConveyorSystemSetup
    /// </summary>
    [Obsolete( "This constructor only works when connecting to one SPI adapter. Please use StationConveyorSystemSetup(ProxyArch.Session session) if you are connecting to more than one adapter." )]
    public StationConveyorSystemSetup()
    {
      if( Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled ) {
        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog( "Starting StationConveyorSystemSetup()" );
      }
      // Unlike the constructors taking initial values, this creation is not wrapped in a
      // transaction scope. Only HandleCommunicationError and ForceCheckAlive advance i.
      for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; )
      {
        try
        {
          if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
          {
            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
          }
          else
          {
            LoadData(GetChannel().Create());

            // If we get to here we need to set the connection as alive and break out of the retry loop
            SessionInstance.IsServiceAlive = true;
            break;
          }
        }

				catch ( System.ServiceModel.CommunicationException commEx ) {
          ReliableChannelHelper.HandleCommunicationError(ref i, commEx, SessionInstance );
        }
        catch ( System.Net.Sockets.SocketException socketEx ) {
          ReliableChannelHelper.HandleCommunicationError(ref i, socketEx, SessionInstance );
        }

        catch ( Exception ex ) {
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StationConveyorSystemSetup(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex );
          throw;
        }
      }
    }

    /// <summary>
    /// Create a StationConveyorSystemSetup
    /// </summary>
    public StationConveyorSystemSetup(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : base( session )
    {
      if( Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled ) {
        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog( "Starting StationConveyorSystemSetup()" );
      }
      // Same loop as the parameterless constructor, but for the given session and without a
      // transaction scope.
      for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; )
      {
        try
        {
          if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
          {
            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
          }
          else
          {
            LoadData(GetChannel().Create());

            // If we get to here we need to set the connection as alive and break out of the retry loop
            SessionInstance.IsServiceAlive = true;
            break;
          }
        }

				catch ( System.ServiceModel.CommunicationException commEx ) {
          ReliableChannelHelper.HandleCommunicationError(ref i, commEx, SessionInstance );
        }
        catch ( System.Net.Sockets.SocketException socketEx ) {
          ReliableChannelHelper.HandleCommunicationError(ref i, socketEx, SessionInstance );
        }

        catch ( Exception ex ) {
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StationConveyorSystemSetup(ProxyArch.Session session): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex );
          throw;
        }
      }
    }

    /// <summary>
    /// Create a StationConveyorSystemSetup from an existing StationConveyorSystemSetup Data Contract.
    /// Should only be called from a ProxyServices context.
    /// </summary>
    internal StationConveyorSystemSetup(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StationConveyorSystemSetup data, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject  parent, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session ) : base( session ){
			// The parent is set before LoadData so that loading and the cache registration below
			// see this relationship.
			SetParent(parent, true, true );
      LoadData( data );

      AddToServerObjectSubObjectCache ( parent );
    }

    /// <summary>
    /// Create a StationConveyorSystemSetup from an existing StationConveyorSystemSetup Data Contract with an existing AssociationId.
    /// Should only be called from a ProxyServices context.
    /// </summary>
    internal StationConveyorSystemSetup(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StationConveyorSystemSetup data, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject  parent, AssociationId aid, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session ) : base( session ){
			SetParent(parent, false, true );
      LoadData( data );
      _aid = aid; // This needs to be set here because LoadData can change the AssociationId
      AddToServerObjectSubObjectCache ( parent );
    }

    /// <summary>
    /// Create a <see cref="StationConveyorSystemSetup"/> when a <see cref="NotificationCreateSubObject"/> is passed to the grid by a the Form/remoting proxies.
    /// </summary>
    /// <param name="parent">The parent in which to make this subObject.</param>
    /// <param name="notificationCreate">The NotificationCreateSubObject used to create the <see cref="StationConveyorSystemSetup"/>.</param>
    /// <param name="session">The session for this object.</param>
    internal StationConveyorSystemSetup(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, NotificationCreateSubObject notificationCreate, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
      : base(session, notificationCreate)
    {
      // The parent and object type are set before the update is applied so that notification
      // handling sees the final identity.
      SetParent(parent, false, true );
      UpdateObjectType(ObjectType.StationConveyorSystemSetup);

      // The update is applied while _fieldFixedRailPositions is still null. The two properties
      // handled directly in ProcessUpdateNotification touch only scalar fields.
      if (notificationCreate.NotificationUpdate != null)
      {
        ProcessUpdateNotification(notificationCreate.NotificationUpdate);
      }

      _fieldFixedRailPositions = new DictionaryProxy<int, double>( this.SessionInstance, this, AssociationId.StationConveyorSystemSetup_m_spFixedRailPositions, false, new List<bool>( new bool[]{false} ) );
      _fieldFixedRailPositions.DictionaryAdding += new DictionaryChangeEvent( this.OnFixedRailPositionsAdding );
      _fieldFixedRailPositions.DictionaryRemoving += new DictionaryChangeEvent( this.OnFixedRailPositionsRemoving );
      _fieldFixedRailPositions.DictionaryClearing += new DictionaryChangeEvent( this.OnFixedRailPositionsClearing );

			// The object is marked loaded without a LoadData call. Fields not covered by the
			// update keep their initial values, for example a clearance of 40, until further
			// notifications arrive.
			IsLoaded = true;
      AddToServerObjectSubObjectCache ( parent );
    }

    /// <summary>
    /// Create a <see cref="StationConveyorSystemSetup"/> when an AssociationId is known  
    /// </summary>
    internal StationConveyorSystemSetup(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, AssociationId aid, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
      : base(session)
    {
			// The parent is set first; the association id is assigned after the dictionary exists.
			SetParent( parent, false, true );
      UpdateObjectType(ObjectType.StationConveyorSystemSetup);
      
      _fieldFixedRailPositions = new DictionaryProxy<int, double>( this.SessionInstance, this, AssociationId.StationConveyorSystemSetup_m_spFixedRailPositions, false, new List<bool>( new bool[]{false} ) );
      _fieldFixedRailPositions.DictionaryAdding += new DictionaryChangeEvent( this.OnFixedRailPositionsAdding );
      _fieldFixedRailPositions.DictionaryRemoving += new DictionaryChangeEvent( this.OnFixedRailPositionsRemoving );
      _fieldFixedRailPositions.DictionaryClearing += new DictionaryChangeEvent( this.OnFixedRailPositionsClearing );

      _aid = aid;

			// The object is marked loaded with only initial field values. Nothing has been fetched
			// from the service.
			IsLoaded = true;
      AddToServerObjectSubObjectCache ( parent );
    }

    /// <summary>
    /// This method loads the Base Data Contracts from the passed in Data Object.
    /// </summary>
    /// <remarks>
    /// Must call the Derived Class's LoadData method here.
    /// </remarks>
    internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data) {
      Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StationConveyorSystemSetup specializedDataObject = data as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StationConveyorSystemSetup;
      // A data contract of any other type is ignored silently. The if statement governs only the
      // LoadData call that follows the blank line.
      if (specializedDataObject != null)
      
      LoadData(specializedDataObject);
    }

    /// <summary>
    /// This method loads Data Contracts based on a StationConveyorSystemSetup Data Contract.
    /// </summary>
    internal void LoadData( Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StationConveyorSystemSetup data)
    {
      lock (LockObject)
      {
        // A resource object loads only once. Later LoadData calls, including the one from Reload,
        // return here without touching its fields.
        if (IsLoaded && IsResourceObject)
          return;

	      Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Loading StationConveyorSystemSetup with OID: {0}", data.OID);
	      // IsLoaded stays false for the whole load. If anything below throws, the object is left
	      // marked as not loaded.
	      IsLoaded = false;
	
	      // This object was created in the client proxy but needs its new proxyId
	      if (data.OID < 0)
	      {
					// Check the OID list for a match and update
					if (SessionInstance.MapOids.ContainsKey(data.OID))
					{
	          data.OID = SessionInstance.MapOids[data.OID];
	        }
	      }
	
	      SetOid(data.OID);
	
	      // Load base
	      base.LoadData(data);
        // This must follow SetOid so the cache entry is keyed by the mapped OID rather than the
        // temporary negative one.
        SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID, this);

        _fieldConveyorClearanceUnderBoard = data.ConveyorClearanceUnderBoard;
        // The integer is cast without a range check, so a value the enum does not define is kept
        // unchanged.
        _fieldPlacementMode = (ProxyBizTypes.StationPlacementMode)data.PlacementMode_Int;
        if( _fieldFixedRailPositions == null ) {
          // A resource object gets a dictionary with no association id and no change handlers.
          // Local edits to it are therefore never forwarded to the service by this class. Every
          // other object gets the handlers, which send each add, remove and clear to the service.
          if ( IsResourceObject )
            _fieldFixedRailPositions = new DictionaryProxy<int, double>( SessionInstance, this, false, new List<bool>(new bool[]{false}) );
          else {
            _fieldFixedRailPositions = new DictionaryProxy<int, double>( this.SessionInstance, this, AssociationId.StationConveyorSystemSetup_m_spFixedRailPositions, false, new List<bool>( new bool[]{false} ) );
            _fieldFixedRailPositions.DictionaryAdding += new DictionaryChangeEvent( this.OnFixedRailPositionsAdding );
            _fieldFixedRailPositions.DictionaryRemoving += new DictionaryChangeEvent( this.OnFixedRailPositionsRemoving );
            _fieldFixedRailPositions.DictionaryClearing += new DictionaryChangeEvent( this.OnFixedRailPositionsClearing );
          }

          // On first load every incoming entry is added. A null collection leaves the new
          // dictionary empty.
          if ( data.FixedRailPositions_CR != null ) {
              foreach ( KeyValuePair<int, KeyValuePair<int, double>> kvpair in data.FixedRailPositions_CR ) {
              int key = kvpair.Key;
              // Each entry of FixedRailPositions_CR has the form key -> (pid, value). The inner
              // Key is the record id and the inner Value is the offset. For example, 1 -> (17,
              // 2.5) adds lane key 1 with offset 2.5 under record id 17.
              int __optimized__k0 = key; KeyValuePair<int, double>  __optimized__v1 = kvpair.Value; double value = (double)__optimized__v1.Value;  __optimized__v1 = kvpair.Value; int pid = __optimized__v1.Key;
              double _value = (double)value;
              _fieldFixedRailPositions.AddInternal( __optimized__k0, _value, pid );
            }
          }
        } else {
          if( data.FixedRailPositions_CR != null ) {
              // removedItems starts as the list of candidate keys that the helper picks by
              // comparing the local dictionary with the incoming data. Whatever is still in it
              // after the loop below gets removed.
              List<Int32> removedItems = CollectionHelper.GetItemsToBeRemovedSimple<double, int, double, int>(ref _fieldFixedRailPositions, data.FixedRailPositions_CR);
              foreach ( KeyValuePair<int, KeyValuePair<int, double>> kvpair in data.FixedRailPositions_CR ) {
              int key = kvpair.Key;
              int __optimized__k2 = key; KeyValuePair<int, double>  __optimized__v3 = kvpair.Value; double value = (double)__optimized__v3.Value;  __optimized__v3 = kvpair.Value; int pid = __optimized__v3.Key;
              double _value = (double)value;
              // An entry whose key and record id both match is left alone. A key that is present
              // under a different record id is dropped and added again, so the incoming record id
              // always wins. For example, local 1 -> (17, 2.5) with incoming 1 -> (21, 4.0) ends
              // as 1 -> (21, 4.0).
              if ( !_fieldFixedRailPositions.ContainsCollectionRecord( __optimized__k2, pid ) ) {
                if ( _fieldFixedRailPositions.ContainsKey( __optimized__k2 ) ) {
                  _fieldFixedRailPositions.RemoveInternal( __optimized__k2 );
                  // The key has just been removed and re-added, so it is taken out of
                  // removedItems. Otherwise the loop below would delete the entry that was just
                  // added.
                  removedItems.Remove( __optimized__k2 );
                }
                _fieldFixedRailPositions.AddInternal( __optimized__k2, _value, pid );
              }
            }
            foreach ( int key in removedItems ) {
              _fieldFixedRailPositions.RemoveInternal( key );
            }
          } else {
            // A null collection from the service empties the local dictionary. A missing
            // collection therefore counts as "no fixed rail positions", not as "unchanged".
            _fieldFixedRailPositions.ClearInternal();
          }
        }

        // Resource objects also go into the static cache, after their fields are filled.
        if( this.IsResourceObject ) {
          SessionInstance.ObjectCache.AddStaticNonServer(base.OID, this);
        }

        UpdateObjectType(ObjectType.StationConveyorSystemSetup);
        // The completion hook runs before IsLoaded becomes true, so it still sees the object as
        // loading.
        OnLoadDataComplete( data );

        IsLoaded = true;
      }
    }

    /// <summary>
    /// Reload the object with all its properties and children.
    /// </summary>
    public override void Reload ()
    {
      if( Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled ) {
        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog( "Starting StationConveyorSystemSetup.Reload()" );
      }
      for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; )
      {
        try
        {
          if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
          {
            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
          }
          else
          {
            // The service is addressed by OID, parent id and server object id together.
            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StationConveyorSystemSetup data = GetChannel().Reload ( OID, ParentId, ServerObjectId );

            // For a resource object that is already loaded, LoadData returns at once, so the
            // reload changes nothing locally.
            LoadData(data);

            // If we get to here we need to set the connection as alive and break out of the retry loop
            SessionInstance.IsServiceAlive = true;
            break;
          }
        }

				catch ( System.ServiceModel.CommunicationException commEx ) {
          ReliableChannelHelper.HandleCommunicationError(ref i, commEx, SessionInstance );
        }
        catch ( System.Net.Sockets.SocketException socketEx ) {
          ReliableChannelHelper.HandleCommunicationError(ref i, socketEx, SessionInstance );
        }

        catch ( Exception ex ) {
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StationConveyorSystemSetup.Reload(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex );
          throw;
        }
      }
    }

		#endregion

		#region Non-virtual Overload 

    /// <summary>
    /// Each dictionary change runs in its own transaction scope with no retry loop. A communication
    /// error propagates to the code that changed the dictionary.
    /// </summary>
    private Int32 OnFixedRailPositionsAdding( object sender, DictionaryChangeArgs args ) {
      Int32 remoteObjectId = -1;
      using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope transactionScope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope( base.SessionInstance ) ) {
        // The returned id is the service-side id of the new entry. Remove and clear have none and
        // return -1.
        remoteObjectId = GetChannel().FixedRailPositionsAdd2( this.OID, this.ParentId, this.ServerObjectId , (Int32)args.Key, (System.Double)args.Value );
        transactionScope.Commit();
      }
      return remoteObjectId;
    }
    private Int32 OnFixedRailPositionsRemoving( object sender, DictionaryChangeArgs args ) {
      Int32 remoteObjectId = -1;
      using (TransactionScope transactionScope = new TransactionScope( base.SessionInstance ) ) {
        GetChannel().FixedRailPositionsRemove( this.OID, this.ParentId, this.ServerObjectId , (Int32)args.Key );
        transactionScope.Commit();
      }
      return remoteObjectId;
    }
    private Int32 OnFixedRailPositionsClearing( object sender, DictionaryChangeArgs args ) {
      Int32 remoteObjectId = -1;
      using (TransactionScope transactionScope = new TransactionScope( base.SessionInstance ) ) {
        GetChannel().FixedRailPositionsClear( this.OID, this.ParentId, this.ServerObjectId  );
        transactionScope.Commit();
      }
      return remoteObjectId;
    }
		#endregion

		#region Properties 
    
    /// <summary>
    /// Map which stores the positions for the fixed rail for each conveyor lane. Key: Lane Id; Value: Offset.
    /// </summary>
		[System.ComponentModel.TypeConverter( typeof(ExpandableObjectConverter) )]
		[Documentation("Map which stores the positions for the fixed rail for each conveyor lane. Key: Lane Id; Value: Offset.")]
		[Model(true)]
		[PropertyStereoType(ProxyArchTypes.PropertyType.Collection)]
		[CollectionType( "int", CollectionTypeAttribute.PartType.Key, 1, ProxyTypes.ObjectStereotype.Int )]
		[CollectionType( "double", CollectionTypeAttribute.PartType.Value, 1, ProxyTypes.ObjectStereotype.Double )]
		public DictionaryProxy<int, double> FixedRailPositions 
		{
		    get { return _fieldFixedRailPositions; }
		}
    
    /// <summary>
    /// Value for the Conveyor clearance under board, the former TransportSpace.
    /// </summary>
		[Documentation("Value for the Conveyor clearance under board, the former TransportSpace.")]
		[DefaultValue(40)]
		[Model(true)]
		[PropertyStereoType(ProxyArchTypes.PropertyType.Primitive)]
    public double ConveyorClearanceUnderBoard
    {
      get{
        return _fieldConveyorClearanceUnderBoard;
      }
      set{
        // An equal value skips the service call, the transaction and the rollback entry entirely.
        if (!_fieldConveyorClearanceUnderBoard.Equals( value )  )
        {
          using (TransactionScope transactionScope = new TransactionScope( base.SessionInstance ) ) {
            int i;
            for (i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; )
            {
              try
              {
                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                {
                  ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                }
                else
                {
                  GetChannel().set_ConveyorClearanceUnderBoard( OID, ParentId, ServerObjectId,(System.Double)value );
                  // The rollback entry is recorded only after the service call has returned, and
                  // before the field is overwritten so it captures the old value. If the call
                  // throws, neither the rollback entry nor the field changes.
                  RollbackManager.Set( (Object)_fieldConveyorClearanceUnderBoard, PropertyId.StationConveyorSystemSetup_ConveyorClearanceUnderBoard, this );
                  this._fieldConveyorClearanceUnderBoard = value;

                  // If we get to here we need to set the connection as alive and break out of the retry loop
                  SessionInstance.IsServiceAlive = true;
                  break;
                }
              }

		
              catch ( System.ServiceModel.CommunicationException commEx ) {
                ReliableChannelHelper.HandleCommunicationError(ref i, commEx, SessionInstance );
              }
              catch ( System.Net.Sockets.SocketException socketEx ) {
                ReliableChannelHelper.HandleCommunicationError(ref i, socketEx, SessionInstance );
              }

              catch ( Exception ex ) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StationConveyorSystemSetup:double ConveyorClearanceUnderBoard: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex );
                throw;
              }
            }
            // Everything is committed at this point
            transactionScope.Commit();
          }
        }
      }
    }
		/// <summary>
		/// Stored locally and included in the rollback and undo handling, unlike the two
		/// placing-area modes below.
		/// </summary>
		[Model(true)]
    public ProxyBizTypes.StationPlacementMode PlacementMode
    {
      get{
        return _fieldPlacementMode;
      }
      set{
        if (!_fieldPlacementMode.Equals( value )  )
        {
          using (TransactionScope transactionScope = new TransactionScope( base.SessionInstance ) ) {
            int i;
            for (i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; )
            {
              try
              {
                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                {
                  ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                }
                else
                {
                  GetChannel().set_PlacementMode_Int( OID, ParentId, ServerObjectId,(System.Int32)value );
                  // Same order as the clearance setter: service first, then the rollback record of
                  // the old mode, then the local field.
                  RollbackManager.Set( (Object)_fieldPlacementMode, PropertyId.StationConveyorSystemSetup_PlacementMode, this );
                  this._fieldPlacementMode = value;

                  // If we get to here we need to set the connection as alive and break out of the retry loop
                  SessionInstance.IsServiceAlive = true;
                  break;
                }
              }

		
              catch ( System.ServiceModel.CommunicationException commEx ) {
                ReliableChannelHelper.HandleCommunicationError(ref i, commEx, SessionInstance );
              }
              catch ( System.Net.Sockets.SocketException socketEx ) {
                ReliableChannelHelper.HandleCommunicationError(ref i, socketEx, SessionInstance );
              }

              catch ( Exception ex ) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StationConveyorSystemSetup:ProxyBizTypes.StationPlacementMode PlacementMode: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex );
                throw;
              }
            }
            // Everything is committed at this point
            transactionScope.Commit();
          }
        }
      }
    }
		/// <summary>
		/// Kept only on the service. There is no local field, rollback entry or notification case
		/// for it.
		/// </summary>
		[Model(false)]
    public ProxyBizTypes.PlacementAreaPlacementMode FrontPlacingAreaPlacementMode
    {
      get{
        // Undefined is what comes back when the retry loop runs out without a successful call.
        // Callers cannot tell that case apart from a real Undefined.
        ProxyBizTypes.PlacementAreaPlacementMode frontPlacingAreaPlacementMode = ProxyBizTypes.PlacementAreaPlacementMode.Undefined;
        for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; )
        {
          try
          {
            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
            {
              ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
            }
            else
            {
              // This mode is not cached. Every read is a round trip to the service.
              frontPlacingAreaPlacementMode =(ProxyBizTypes.PlacementAreaPlacementMode)GetChannel().get_FrontPlacingAreaPlacementMode_Int( OID, ParentId, ServerObjectId );

              // If we get to here we need to set the connection as alive and break out of the retry loop
              SessionInstance.IsServiceAlive = true;
              break;
            }
          }

		
          catch ( System.ServiceModel.CommunicationException commEx ) {
            ReliableChannelHelper.HandleCommunicationError(ref i, commEx, SessionInstance );
          }
          catch ( System.Net.Sockets.SocketException socketEx ) {
            ReliableChannelHelper.HandleCommunicationError(ref i, socketEx, SessionInstance );
          }

          catch ( Exception ex ) {
						Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StationConveyorSystemSetup:ProxyBizTypes.PlacementAreaPlacementMode FrontPlacingAreaPlacementMode: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex );
            throw;
          }
        }
        return frontPlacingAreaPlacementMode;
      }
      // Unlike PlacementMode, this setter has no equality check and records nothing with
      // RollbackManager. IUndo.Undo has no case for it, so undo does not restore it locally.
      set{
        using (TransactionScope transactionScope = new TransactionScope( base.SessionInstance ) ) {
          for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; )
          {
            try
            {
              if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
              {
                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
              }
              else
              {
                GetChannel().set_FrontPlacingAreaPlacementMode_Int( OID, ParentId, ServerObjectId,(System.Int32)value );

                // If we get to here we need to set the connection as alive and break out of the retry loop
                SessionInstance.IsServiceAlive = true;
                break;
              }
            }

		
            catch ( System.ServiceModel.CommunicationException commEx ) {
              ReliableChannelHelper.HandleCommunicationError(ref i, commEx, SessionInstance );
            }
            catch ( System.Net.Sockets.SocketException socketEx ) {
              ReliableChannelHelper.HandleCommunicationError(ref i, socketEx, SessionInstance );
            }

            catch ( Exception ex ) {
							Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StationConveyorSystemSetup:ProxyBizTypes.PlacementAreaPlacementMode FrontPlacingAreaPlacementMode: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex );
              throw;
            }
          }
          // Everything is committed at this point
          transactionScope.Commit();
        }
      }
    }
		/// <summary>
		/// Kept only on the service, like FrontPlacingAreaPlacementMode.
		/// </summary>
		[Model(false)]
    public ProxyBizTypes.PlacementAreaPlacementMode BackPlacingAreaPlacementMode
    {
      get{
        // Undefined is returned when the retries run out without a successful call.
        ProxyBizTypes.PlacementAreaPlacementMode backPlacingAreaPlacementMode = ProxyBizTypes.PlacementAreaPlacementMode.Undefined;
        for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; )
        {
          try
          {
            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
            {
              ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
            }
            else
            {
              // This mode is not cached. Every read is a round trip to the service.
              backPlacingAreaPlacementMode =(ProxyBizTypes.PlacementAreaPlacementMode)GetChannel().get_BackPlacingAreaPlacementMode_Int( OID, ParentId, ServerObjectId );

              // If we get to here we need to set the connection as alive and break out of the retry loop
              SessionInstance.IsServiceAlive = true;
              break;
            }
          }

		
          catch ( System.ServiceModel.CommunicationException commEx ) {
            ReliableChannelHelper.HandleCommunicationError(ref i, commEx, SessionInstance );
          }
          catch ( System.Net.Sockets.SocketException socketEx ) {
            ReliableChannelHelper.HandleCommunicationError(ref i, socketEx, SessionInstance );
          }

          catch ( Exception ex ) {
						Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StationConveyorSystemSetup:ProxyBizTypes.PlacementAreaPlacementMode BackPlacingAreaPlacementMode: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex );
            throw;
          }
        }
        return backPlacingAreaPlacementMode;
      }
      // Like the front setter, this always calls the service and records no rollback entry.
      set{
        using (TransactionScope transactionScope = new TransactionScope( base.SessionInstance ) ) {
          for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; )
          {
            try
            {
              if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
              {
                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
              }
              else
              {
                GetChannel().set_BackPlacingAreaPlacementMode_Int( OID, ParentId, ServerObjectId ,(System.Int32)value );

                // If we get to here we need to set the connection as alive and break out of the retry loop
                SessionInstance.IsServiceAlive = true;
                break;
              }
            }

		
            catch ( System.ServiceModel.CommunicationException commEx ) {
              ReliableChannelHelper.HandleCommunicationError(ref i, commEx, SessionInstance );
            }
            catch ( System.Net.Sockets.SocketException socketEx ) {
              ReliableChannelHelper.HandleCommunicationError(ref i, socketEx, SessionInstance );
            }

            catch ( Exception ex ) {
							Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StationConveyorSystemSetup:ProxyBizTypes.PlacementAreaPlacementMode BackPlacingAreaPlacementMode: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex );
              throw;
            }
          }
          // Everything is committed at this point
          transactionScope.Commit();
        }
      }
    }
		#endregion

    #region Methods

    /// <summary>
    /// Notify the object that it has been attached to a new parent and needs to update its relationship on the Service.
    /// </summary>
    protected override void OnUpdatedAssociation()
    {
      if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled) {
        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting StationConveyorSystemSetup.OnUpdatedAssociation()");
      }
      for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; )
      {
        try
        {
          if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
          {
            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
          }
          else
          {
            // The association id is sent as its integer value.
            GetChannel().AssociationChanged_Int(ServerObjectId, ParentId, ServerObjectId,(int)_aid);

            // If we get to here we need to set the connection as alive and break out of the retry loop
            SessionInstance.IsServiceAlive = true;
            break;
          }
        }

		
        catch ( System.ServiceModel.CommunicationException commEx ) {
          ReliableChannelHelper.HandleCommunicationError(ref i, commEx, SessionInstance );
        }
        catch ( System.Net.Sockets.SocketException socketEx ) {
          ReliableChannelHelper.HandleCommunicationError(ref i, socketEx, SessionInstance );
        }

        catch ( Exception ex ) {
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StationConveyorSystemSetup.OnUpdatedAssociation(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex );
          throw;
        }
      }
    }

    /// <summary>
    /// Get a reference to the Business layer's IStationConveyorSystemSetup service to perform service calls.
    /// </summary>
    private Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IStationConveyorSystemSetup GetChannel()
    {
      // A channel is requested on every call. The string name has to match the service interface
      // used as the type argument.
      return Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.SessionManager.GetChannel<Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IStationConveyorSystemSetup>("IStationConveyorSystemSetup", SessionInstance);
    }

    /// <summary>
    /// Get a reference to the Business layer's IStationConveyorSystemSetup service as an IProxy to perform actions relevant to proxy interfaces (e.g. reentrant calls).
    /// </summary>
    object IProxy.GetProxy()
    {
      // Returns the channel itself, not this proxy object.
      return this.GetChannel();
    }


    /// <summary>
    /// This method processes creation of sub objects and is called by a grid's Notification Update call when it encounters an assocation.
    /// </summary>
    /// <param name="notificationCreate">The notification create sub object that creates the subObject.</param>
    internal override void ProcessCreateNotification(NotificationCreateSubObject notificationCreate )
    {
			AssociationId aid = (AssociationId)notificationCreate.AID_Int;
			// Only the fixed rail association is handled here. Any other association id goes to
			// the custom hook.
			switch (aid)
      {
        case AssociationId.StationConveyorSystemSetup_m_spFixedRailPositions:
          // This dereferences _fieldFixedRailPositions without a null check. It relies on the
          // dictionary having been created by a constructor or by LoadData first.
          _fieldFixedRailPositions.ProcessCreateNotification( notificationCreate );
          return;
      }
			OnCustomProcessCreateNotification( notificationCreate );
    }

    /// <summary>
    /// Process delete sub object notification of a subObject <see cref="StationConveyorSystemSetup" />.
    /// </summary>
    internal override bool ProcessDeleteSubObjectNotification( int nDeleteSubObjectOid )
    {
      // A deletion handled by the dictionary ends here. Only deletions it does not recognise reach
      // the custom hook. This also requires a non-null _fieldFixedRailPositions.
      if( _fieldFixedRailPositions.ProcessDeleteSubObjectNotification (nDeleteSubObjectOid)) return true;
return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
    }

    /// <summary>
    /// Process update notifications from the service.
    /// </summary>
    internal override void ProcessUpdateNotification(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdate notificationUpdate)
    {
      foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdatePacket packet in notificationUpdate.Packets)
			{
				int version = packet.Version;
        switch ((PropertyId)packet.PropertyId_Int)
        {
          case PropertyId.StationConveyorSystemSetup_ConveyorClearanceUnderBoard:
            // packet.NewValue is unboxed directly. It must hold a boxed double; a boxed int or
            // float throws InvalidCastException.
            SetVersionAndUpdate(PropertyId.StationConveyorSystemSetup_ConveyorClearanceUnderBoard, version, ref _fieldConveyorClearanceUnderBoard, (System.Double)packet.NewValue);
            break;
          
          case PropertyId.StationConveyorSystemSetup_PlacementMode:
            // Unboxing to the enum accepts a boxed enum value or a boxed int of the same
            // underlying type.
            SetVersionAndUpdate(PropertyId.StationConveyorSystemSetup_PlacementMode, version, ref _fieldPlacementMode, (ProxyBizTypes.StationPlacementMode)packet.NewValue);
            break;
          default:
            // Any property not handled above, including changes to the fixed rail map, goes to the
            // custom hook.
            OnCustomProcessUpdateNotification( packet );
            break;
        }
      }
    }

    /// <summary>
    /// Find a specific child of this object or its children by OID (Object-Id).
    /// Only loaded children will be searched for a match (Only one level deep)!
    /// </summary>
    /// <param name="nOid">The object id to search for.</param>
    public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObject( int nOid )
    {
      Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject objectRet = null;
      if( Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled ) {
        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog( "Starting StationConveyorSystemSetup[{1}]:FindObject({0})", nOid, OID );
      }
      // The finally block logs even when an exception is thrown. In that case objectRet is still
      // null, so the "did not find" message is written as well.
      try {
		      objectRet = InternalFindObject( nOid );
		  } catch ( Exception ex ) {
        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StationConveyorSystemSetup.FindObject(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex );
        throw;
      } finally {
        if( objectRet != null ) {
          Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog( "StationConveyorSystemSetup[{2}].FindObject({0}) found object type: {1}", nOid, objectRet.GetType().Name, OID );
        } else {
          Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog( "StationConveyorSystemSetup[{1}].FindObject({0}) did not find Object", nOid, OID );
        }
      }
      return objectRet;
		}
    /// <summary>
    /// Find a specific child of this object or its children by OID (Object-Id).
    /// All children will be searched (Entire tree)!
    /// </summary>
    /// <param name="nOid">The object id to search for.</param>
    public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObjectDeep( int nOid )
    {
      Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject objectRet = null;
      if( Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled ) {
        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog( "Starting StationConveyorSystemSetup[{1}]:FindObjectDeep({0})", nOid, OID );
      }
      try {
		      objectRet = InternalFindObjectDeep( nOid );
		  } catch ( Exception ex ) {
        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StationConveyorSystemSetup.FindObjectDeep(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex );
        throw;
      } finally {
        if( objectRet != null ) {
          Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog( "StationConveyorSystemSetup[{2}].FindObjectDeep({0}) found object type: {1}", nOid, objectRet.GetType().Name, OID );
        } else {
          Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog( "StationConveyorSystemSetup[{1}].FindObjectDeep({0}) did not find Object", nOid, OID );
        }
      }
      return objectRet;
		}
    /// <summary>
    /// Get references to all loaded children of this object. This may include collections and
    /// dictionaries. However, it will not enter collections or dictionaries.
    /// </summary>
    /// <remarks>
    /// If, for example, a recipe has a loaded collection of product lists, these product lists
    /// would be returned, but not their subsidiary product list items.
    /// </remarks>
    /// <param name="bOnlyIncludeLoaded">Determines whether to only include loaded objects (true) or to include unloaded (false).</param>
    /// <param name="nHierarchyLevel">Is ignored by the proxy and takes care internally of recursion loops.</param>
    /// <param name="dictServerObjects">The list of loaded Server Objects</param>
    public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects )
    {
      // The null check must come before the try, because the finally block reads
      // dictServerObjects.Count.
      if( dictServerObjects == null ) throw new ArgumentNullException("dictServerObjects");
      if( Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled ) {
        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog( "Starting StationConveyorSystemSetup[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID );
      }
      try {
        InternalGetChildServerObjects( bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects );
      } catch ( Exception ex ) {
        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StationConveyorSystemSetup.GetChildServerObjects(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex );
        throw;
      } finally {
        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog( "StationConveyorSystemSetup[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID, dictServerObjects.Count );
      }
    }
    /// <summary>
    /// Get references to all loaded children of this object. This may include collections and
    /// dictionaries. However, it will not enter collections or dictionaries.
    /// </summary>
    /// <remarks>
    /// If this object contains a collection with unloaded children, only the collection
    /// object itself will be expanded (Collections are always loaded!).
    /// </remarks>
    /// <param name="childObjects">The list of loaded children objects.</param>
    public override void GetChildSubObjects(List<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject> childObjects )
    {
      // The argument is checked before the try, so a null list is reported as
      // ArgumentNullException rather than logged and rethrown.
      if( childObjects == null ) throw new ArgumentNullException("childObjects");
      try {
        InternalGetChildSubObjects( childObjects );
      } catch ( Exception ex ) {
        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StationConveyorSystemSetup.GetChildSubObjects(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex );
        throw;
      }
    }
    /// <summary>
    /// Find a specific child of this object or its children by its unique ServerObjectId.
    /// </summary>
    /// <param name="nServerObjectId">The server object id to search for.</param>
    public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindServerObject( int nServerObjectId )
    {
      Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject objectRet = null;
      if( Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled ) {
        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog( "Starting StationConveyorSystemSetup[{1}]:FindServerObject({0})", nServerObjectId, OID );
      }
      try {
		      objectRet = InternalFindServerObject( nServerObjectId );
		  } catch ( Exception ex ) {
        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StationConveyorSystemSetup.FindServerObject(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex );
        throw;
      } finally {
        if( objectRet != null ) {
          Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog( "StationConveyorSystemSetup[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, objectRet.GetType().Name, OID );
        } else {
          Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog( "StationConveyorSystemSetup[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID );
        }
      }
      return objectRet;
    }
    /// <summary>
    /// Check the entire hierarchy of the object for a specific object.
    /// </summary>
    /// <param name="nOid">The object id to search for.</param>
    /// <returns>True or False</returns>
    public override bool IsReferencedInHierarchy( int nOid )
    {
      bool bRet = false;
      if( Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled ) {
        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog( "Starting StationConveyorSystemSetup[{1}]:IsReferencedInHierarchy({0})", nOid, OID );
      }
      try {
        bRet = InternalIsReferencedInHierarchy( nOid );
      } catch ( Exception ex ) {
        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StationConveyorSystemSetup.IsReferencedInHierarchy(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex );
        throw;
      } finally {
        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog( "StationConveyorSystemSetup[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, bRet, OID );
      }
      return bRet;
    }
    /// <summary>
    /// This method handles undo operations for the StationConveyorSystemSetup DataContract
    /// </summary>
    /// <remarks>
    /// You shouldn't perform an action that causes any communication with the adapter here!
    /// </remarks>
    void IUndo.Undo(UndoOperation operation)
    {
			// Only the first property of the operation is undone.
			UndoProperty property = operation[0];
			PropertyId propertyId = property.Id;
			object origValue = property.Value;

      // Only the local field is restored here; no service call is made. Property ids without a
      // case fall to OnCustomUndo.
      switch (propertyId) {
				case PropertyId.StationConveyorSystemSetup_ConveyorClearanceUnderBoard:
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propertyId + "] Value ] [" + this._fieldConveyorClearanceUnderBoard + "] Orig Value = [" + origValue + "].", "Undo");
					// The current value is swapped with the stored one, so the field ends holding
					// the value from before the change.
					object tempConveyorClearanceUnderBoard = this._fieldConveyorClearanceUnderBoard;
					this._fieldConveyorClearanceUnderBoard = (System.Double)origValue;
					origValue = tempConveyorClearanceUnderBoard;
				break;

				case PropertyId.StationConveyorSystemSetup_PlacementMode:
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propertyId + "] Value ] [" + this._fieldPlacementMode + "] Orig Value = [" + origValue + "].", "Undo");
					object tempPlacementMode = this._fieldPlacementMode;
					this._fieldPlacementMode = (ProxyBizTypes.StationPlacementMode)origValue;
					origValue = tempPlacementMode;
				break;

				default:
				{
					origValue = OnCustomUndo(propertyId, origValue);
				} break;
	    }
    }

    #region Internal Overrides 

    /// <summary>
    /// Internal recursive programming interface - See <see cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject.InternalFindObject(Int32)" />.
    /// </summary>
    public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObject( Int32 nOid )
    {
      try {
        if (base.OID == nOid ) {
          return this;
        }

        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject objectRet = null;



		    // The dictionary's contents are searched before the dictionary's own OID, and the
		    // custom hook only after both.
		    if( _fieldFixedRailPositions != null ) {
		      objectRet = ((InternalIObject)_fieldFixedRailPositions).InternalFindObject( nOid );
		      if( objectRet != null )
		        return objectRet;

		      if( ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject)_fieldFixedRailPositions).OID == nOid ) {
		        return _fieldFixedRailPositions;
		      }
		    }
		    
		    objectRet = OnInternalFindObject(nOid);
		    return objectRet;
      } catch ( Exception ex ) {
        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StationConveyorSystemSetup.InternalFindObject(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex );
        throw;
      }
    }

    /// <summary>
    /// Internal recursive programming interface - See <see cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject.InternalFindObjectDeep(Int32)" />.
    /// </summary>
    public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObjectDeep( Int32 nOid )
    {
      try {
        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject objectRet = null;
        if (base.OID == nOid ) {
          return this;
        }
        // Same order as InternalFindObject, but the dictionary searches its whole subtree.
        if( _fieldFixedRailPositions != null ) {
		      objectRet = ((InternalIObject)_fieldFixedRailPositions).InternalFindObjectDeep( nOid );
		      if( objectRet != null )
		        return objectRet;

		      if( ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject)_fieldFixedRailPositions).OID == nOid ) {
		        return _fieldFixedRailPositions;
		      }
		    }
		    objectRet = OnInternalFindObjectDeep(nOid);
		    return objectRet;
      } catch ( Exception ex ) {
        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StationConveyorSystemSetup.InternalFindObjectDeep(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex );
        throw;
      }
    }

    /// <summary>
    /// Internal recursive programming interface - See <see cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject.InternalFindServerObject(Int32)" />.
    /// </summary>
    public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindServerObject(Int32 nServerObjectId)
    {
      try {
        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject objectRet = null;
        // This object's own id is never compared here; only the dictionary and the custom hook are
        // searched.
        if (_fieldFixedRailPositions != null) {
	        objectRet = ((InternalIObject)_fieldFixedRailPositions).InternalFindServerObject(nServerObjectId);
	        if (objectRet != null)
  	        return objectRet;
	      }

		    objectRet = OnInternalFindServerObject(nServerObjectId);
        return objectRet;
      } catch ( Exception ex ) {
        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StationConveyorSystemSetup.InternalFindServerObject(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex );
        throw;
      }
    }

    /// <summary>
    /// Internal recursive programming interface - See <see cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject.InternalGetChildServerObjects(Boolean,Int32,Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase,Int32>)" />.
    /// </summary>
    public override void InternalGetChildServerObjects(Boolean bOnlyIncludeLoaded, Int32 nHierarchyLevel, Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, Int32> dictServerObjects )
    {
      try {
		    // Children receive the level one deeper than this object.
		    ++nHierarchyLevel;

			  //
			  // Add Children here
		    if( _fieldFixedRailPositions != null && !((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject)_fieldFixedRailPositions).IsResourceObject ) {
          ((InternalIObject)_fieldFixedRailPositions).InternalGetChildServerObjects( bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects );
        }

		    //
		    // call to allow custom override classes to add to the hierarchy
		    OnInternalGetChildServerObjects( bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects );
      } catch ( Exception ex ) {
        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StationConveyorSystemSetup.InternalGetChildServerObjects(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex );
        throw;
      }
    }

    /// <summary>
    /// Internal recursive programming interface - See <see cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject.InternalGetChildSubObjects(List<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject>)" />.
    /// </summary>
    public override void InternalGetChildSubObjects(List<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject> childObjects )
    {
      try {
        // This object is added first, so it always comes before its children in the list.
        childObjects.Add(this);

			  //
			  // Add Children here
				if( _fieldFixedRailPositions != null ) {
	        // Resource and named dictionaries are listed neither here nor with their contents.
	        if ( !((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject)_fieldFixedRailPositions).IsResourceObject && ! ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject)_fieldFixedRailPositions).IsNamedObject ) { // shouldn't try to explode NamedObjects.
            ((InternalIObject)_fieldFixedRailPositions).InternalGetChildSubObjects( childObjects );
	        }
	      }

			  //
			  // call to allow custom override classes to add to the hierarchy
			  OnInternalGetChildSubObjects( childObjects );
      } catch ( Exception ex ) {
        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StationConveyorSystemSetup.InternalGetChildSubObjects(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex );
        throw;
      }
    }

    /// <summary>
    /// Internal recursive programming interface - See <see cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject.InternalIsReferencedInHierarchy(Int32)" />.
    /// </summary>
    public override bool InternalIsReferencedInHierarchy( Int32 nOid )
    {
      try {
        if (base.OID == nOid ) {
          return true;
        }
        // The dictionary's contents are checked before its own OID, then the custom hook.
        if( _fieldFixedRailPositions != null ) {
		      if( ((InternalIObject)_fieldFixedRailPositions).InternalIsReferencedInHierarchy( nOid ) )
		        return true;

		     if( ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject)_fieldFixedRailPositions).OID == nOid ) {
		        return true;
		     }
		   }
      return OnInternalIsReferencedInHierarchy(nOid);
      } catch ( Exception ex ) {
        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StationConveyorSystemSetup.InternalIsReferencedInHierarchy(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex );
        throw;
      }
    }


		#endregion

		#endregion
	}
}
