/*
 * Client-side proxy for one device in a line. It holds the device kind, four lazily resolved
 * references (station, printer, generic device, inspection system) and a list of conveyor lane
 * assignments, and it sends property and list changes to a remote service through the ILineDevice
 * channel. State arrives through LoadData, which the creating constructors, Reload,
 * LoadDataFromBase and the data-based internal constructors all feed with a service data object;
 * after that it arrives through create, update and delete notifications. Writes open a
 * TransactionScope, lock LockObject, call the service inside a bounded retry loop, record the old
 * value with RollbackManager and then change the local field, which IUndo.Undo can later swap
 * back. Lookups and hierarchy walks visit the list and the four reference fields in a fixed order
 * and finish in On... hooks.
 */
using System;
using System.Collections.Generic;
using ProxySvc = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using ProxySvcContracts = Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
using ProxyBiz = Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects;
using ProxyBizTypes = Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
using ProxyArch = Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
using ProxyTypes = Cyretix.As.Oib.SiplacePro.Proxy.Types;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    /// <summary>
    /// Reference to a device in line.  This reference also defines its location
    /// within a line.
    /// </summary>
    [Serializable]
    public sealed partial class LineDevice : ProxyArch.BaseClasses.NonServerObjectBase, System.Runtime.Serialization.IDeserializationCallback, ProxyArch.Interfaces.IProxy, ProxyArch.Interfaces.IUndo
    {
        #region Private Fields

        /// <summary>
        /// Conveyor lane assignments of this device. LoadData or the internal constructors create
        /// this list. When it is created with the association id, its Adding, Removing, Clearing,
        /// Swapping and Moving events are wired to handlers that send each change to the service.
        /// </summary>
        private ProxyArch.Collections.ListProxy<ProxyBiz.ConveyorLaneAssignment> _fieldConveyorLaneAssignments;
        /// <summary>
        /// Device kind. It is copied from the integer in the service data during LoadData, changed
        /// by the property setter and by update notifications, and swapped back by Undo.
        /// </summary>
        private ProxyBizTypes.DeviceInLineSpecies _fieldDeviceInLineSpecies;
        /// <summary>
        /// Cached proxy for the referenced station. Null means it has not been resolved yet or
        /// there is no reference; the getter fills it on demand using the OID kept in
        /// _fieldStationInLineRefId.
        /// </summary>
        private ProxyBiz.StationInLine _fieldStationInLineRef;
        private ProxyBiz.PrinterInLine _fieldPrinterInLineRef;
        private ProxyBiz.GenericDeviceInLine _fieldGenericDeviceInLineRef;
        private ProxyBiz.InspectionSystemInLine _fieldInspectionSystemInLineRef;
        /// <summary>
        /// Coupler objects keep the OID of each reference separately from the cached proxy.
        /// LoadData can then record the id while setting the proxy field to null, and the getter
        /// can resolve the proxy later from the object cache or the service.
        /// </summary>
        private readonly ProxyArch.Objects.Coupler _fieldStationInLineRefId = new ProxyArch.Objects.Coupler();
        private readonly ProxyArch.Objects.Coupler _fieldPrinterInLineRefId = new ProxyArch.Objects.Coupler();
        private readonly ProxyArch.Objects.Coupler _fieldGenericDeviceInLineRefId = new ProxyArch.Objects.Coupler();
        private readonly ProxyArch.Objects.Coupler _fieldInspectionSystemInLineRefId = new ProxyArch.Objects.Coupler();

        #endregion Private Fields
        
        #region Public Constructors 
        
        /// <summary>
        /// Use this constructor if you are connected only to one SPI Adapter
        /// If you are connected to more than one, use LineDevice(ProxyArch.Session session), 
        /// otherwise the object will not be kept properly separated on 
        /// various sessions and will cause problems.
        /// </summary>
        /// 
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use LineDevice(ProxyArch.Session session) if you are connecting to more than one adapter.")]        
        public LineDevice( ProxyBizTypes.DeviceInLineSpecies? objDeviceInLineSpecies, ProxyBiz.StationInLine objStationInLineRef, ProxyBiz.PrinterInLine objPrinterInLineRef, ProxyBiz.GenericDeviceInLine objGenericDeviceInLineRef )
        {
		// The first creating constructor uses the session the base class supplies by default. The
		// overload that takes a session does the same steps against the session passed in.
		using (new Log4NetRuntimeContextScope("LineDevice"))
            {
            if( Logger.IsDebugEnabled )   
            Logger.DoLog( "Starting LineDevice((DataContractBizTypes.DeviceInLineSpecies)(int)objDeviceInLineSpecies,objStationInLineRef==null?0:objStationInLineRef.OID,objPrinterInLineRef==null?0:objPrinterInLineRef.OID,objGenericDeviceInLineRef==null?0:objGenericDeviceInLineRef.OID)" );
            // The create call runs inside a TransactionScope, and Commit is called only after the
            // retry loop has ended. An exception that is rethrown from the loop leaves the scope
            // without Commit.
            using( ProxyArch.Objects.TransactionScope oScope = new ProxyArch.Objects.TransactionScope( this.SessionInstance ))
            {
                // Only ReliableChannelHelper advances this retry counter, through the ref
                // arguments below. The loop therefore ends either on a successful break or when
                // the helpers push the counter up to MaxNumberOfRetryAttempts.
                int nRetryCount = 0;
                lock( LockObject ) 
                {
                    while( nRetryCount < this.SessionInstance.MaxNumberOfRetryAttempts )
                    {
                        try
                        {
                            // When the session is marked as not alive and is not still
                            // initializing, no service call is attempted. ForceCheckAlive probes
                            // the connection and may raise the counter, and continue starts the
                            // next pass of the loop.
                            if( !this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing )
                            {
                                ReliableChannelHelper.ForceCheckAlive( this.SessionInstance, ref nRetryCount );
                                continue;
                            }
            
                            // Builds the initial service data from the arguments. A null kind or a
                            // null reference leaves that field at its default. A reference with no
                            // ServerParent sends 0 as its server OID, so a station with OID 42 and
                            // no server parent is sent as 42 and 0.
                            ProxySvc.LineDevice oData = new ProxySvc.LineDevice();
                            if( objDeviceInLineSpecies.HasValue ){
								oData.DeviceInLineSpecies_Int = (int)objDeviceInLineSpecies.Value;
                            }
                            if( objStationInLineRef != null)
                            {
                                oData.StationInLineRef_Long = objStationInLineRef.OID_Long;
                                oData.StationInLineRef_ServerOID_Long = objStationInLineRef.ServerParent != null ? objStationInLineRef.ServerParent.OID_Long : 0;
                            }
                            if( objPrinterInLineRef != null)
                            {
                                oData.PrinterInLineRef_Long = objPrinterInLineRef.OID_Long;
                                oData.PrinterInLineRef_ServerOID_Long = objPrinterInLineRef.ServerParent != null ? objPrinterInLineRef.ServerParent.OID_Long : 0;
                            }
                            if( objGenericDeviceInLineRef != null)
                            {
                                oData.GenericDeviceInLineRef_Long = objGenericDeviceInLineRef.OID_Long;
                                oData.GenericDeviceInLineRef_ServerOID_Long = objGenericDeviceInLineRef.ServerParent != null ? objGenericDeviceInLineRef.ServerParent.OID_Long : 0;
                            }

                            // The service creates the object and returns its data. LoadData then
                            // fills OID, kind, lane list and reference ids from that result, so
                            // the local fields come from the service rather than from the
                            // arguments.
                            LoadData( GetChannel().CreateWithInitialData( oData ));
                                                    // A successful call marks the session alive and
                                                    // leaves the loop. CommunicationException and
                                                    // SocketException go to HandleCommunicationError and
                                                    // the loop is retried. Any other exception is logged
                                                    // and rethrown, which ends construction.
                                                    this.SessionInstance.IsServiceAlive = true; break;}
                        catch( System.ServiceModel.CommunicationException oCommEx ) 
                        { ReliableChannelHelper.HandleCommunicationError( ref nRetryCount, oCommEx, this.SessionInstance ); }
                        catch (System.Net.Sockets.SocketException oCommEx)
                        { ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, oCommEx, this.SessionInstance); }
                        catch( Exception ex )  {  
                            Logger.DoLog( "LineDevice(ProxyBizTypes.DeviceInLineSpecies? objDeviceInLineSpecies,ProxyBiz.StationInLine objStationInLineRef,ProxyBiz.PrinterInLine objPrinterInLineRef,ProxyBiz.GenericDeviceInLine objGenericDeviceInLineRef): Got exception!", Logger.LogLevel.Error, ex );
                            throw;
                        }
                    }
                }
                oScope.Commit();
            }
	}
        }

        /// <summary>
        /// Constructor for external sessions
        /// </summary>
        /// 
        public LineDevice(ProxyBizTypes.DeviceInLineSpecies? objDeviceInLineSpecies, ProxyBiz.StationInLine objStationInLineRef, ProxyBiz.PrinterInLine objPrinterInLineRef, ProxyBiz.GenericDeviceInLine objGenericDeviceInLineRef, ProxyArch.Objects.Session session)
            : base(session) 		
	{
		// Same creation flow as the obsolete constructor, but bound through base(session) to the
		// session the caller passes in.
		using (new Log4NetRuntimeContextScope("LineDevice"))
            {
            if( Logger.IsDebugEnabled )   
            Logger.DoLog( "Starting LineDevice((DataContractBizTypes.DeviceInLineSpecies)(int)objDeviceInLineSpecies,objStationInLineRef==null?0:objStationInLineRef.OID,objPrinterInLineRef==null?0:objPrinterInLineRef.OID,objGenericDeviceInLineRef==null?0:objGenericDeviceInLineRef.OID)" );
            using( ProxyArch.Objects.TransactionScope oScope = new ProxyArch.Objects.TransactionScope( this.SessionInstance ))
            {
                int nRetryCount = 0;
                lock( LockObject ) 
                {
                    while( nRetryCount < this.SessionInstance.MaxNumberOfRetryAttempts )
                    {
                        try
                        {
                            if( !this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing )
                            {
                                ReliableChannelHelper.ForceCheckAlive( this.SessionInstance, ref nRetryCount );
                                continue;
                            }
            
                            // Fills the create request the same way as the default-session
                            // constructor. The inspection system reference cannot be given here;
                            // it is set afterwards through InspectionSystemInLineRef.
                            ProxySvc.LineDevice oData = new ProxySvc.LineDevice();
                            if( objDeviceInLineSpecies.HasValue ){
								oData.DeviceInLineSpecies_Int = (int)objDeviceInLineSpecies.Value;
                            }
                            if( objStationInLineRef != null)
                            {
                                oData.StationInLineRef_Long = objStationInLineRef.OID_Long;
                                oData.StationInLineRef_ServerOID_Long = objStationInLineRef.ServerParent != null ? objStationInLineRef.ServerParent.OID_Long : 0;
                            }
                            if( objPrinterInLineRef != null)
                            {
                                oData.PrinterInLineRef_Long = objPrinterInLineRef.OID_Long;
                                oData.PrinterInLineRef_ServerOID_Long = objPrinterInLineRef.ServerParent != null ? objPrinterInLineRef.ServerParent.OID_Long : 0;
                            }
                            if( objGenericDeviceInLineRef != null)
                            {
                                oData.GenericDeviceInLineRef_Long = objGenericDeviceInLineRef.OID_Long;
                                oData.GenericDeviceInLineRef_ServerOID_Long = objGenericDeviceInLineRef.ServerParent != null ? objGenericDeviceInLineRef.ServerParent.OID_Long : 0;
                            }

                            LoadData( GetChannel().CreateWithInitialData( oData ));
                                                    this.SessionInstance.IsServiceAlive = true; break;}
                        catch( System.ServiceModel.CommunicationException oCommEx ) 
                        { ReliableChannelHelper.HandleCommunicationError( ref nRetryCount, oCommEx, this.SessionInstance ); }
                        catch (System.Net.Sockets.SocketException oCommEx)
                        { ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, oCommEx, this.SessionInstance); }
                        catch( Exception ex )
                        {  
                            Logger.DoLog( "LineDevice(ProxyBizTypes.DeviceInLineSpecies? objDeviceInLineSpecies,ProxyBiz.StationInLine objStationInLineRef,ProxyBiz.PrinterInLine objPrinterInLineRef,ProxyBiz.GenericDeviceInLine objGenericDeviceInLineRef, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex );
                            throw;
                        }
                    }
                }
                oScope.Commit();
            }
	}
        }


		/// <summary>
		/// Runs BusinessRuleReload after a successful SetLaneAssignmentOfFirstDeviceLane call. It
		/// is called after that method's transaction scope has been disposed, so the reload happens
		/// outside the transaction.
		/// </summary>
		private void OnSetLaneAssignmentOfFirstDeviceLaneBusinessRuleCheck(int sectionLaneId) 
        {
                BusinessRuleReload();
        }
         
		#endregion Public Constructors 

		#region IDeserializationCallback Methods 

		/// <summary>
		/// Called by the runtime once binary deserialization of the object graph has finished. The
		/// session is set first, because the cache registration and SetParentsAfterDeserialization
		/// below depend on it.
		/// </summary>
		void System.Runtime.Serialization.IDeserializationCallback.OnDeserialization( Object sender )
		{
			this.SetSessionInstance( ProxyArch.Objects.Session.InitializingSessionForDeserialization );

			// Only resource objects go into the session's static non-server cache. Other
			// deserialized instances are left out of that cache.
			if( _session != null && this.IsResourceObject )
			{
				_session.ObjectCache.AddStaticNonServer(this.OID_Long, this );
			}

			this.SetParentsAfterDeserialization();
		}
		#endregion IDeserializationCallback Methods 

		#region Public Constructors 
        
        /// <summary>
        /// Use this constructor if you are connected only to one SPI Adapter
        /// If you are connected to more than one, use LineDevice(ProxyArch.Session session), 
        /// otherwise the object will not be kept properly separated on 
        /// various sessions and will cause problems.
        /// </summary>
        /// 
       
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use LineDevice(ProxyArch.Session session) if you are connecting to more than one adapter.")]        
		public LineDevice()
		{
			// Default-session constructor with no initial data. The service creates an empty
			// object through Create() and LoadData fills the fields. Unlike the initial-data
			// constructors, no TransactionScope wraps this call.
			using (new Log4NetRuntimeContextScope("LineDevice()"))
			{
				if( Logger.IsDebugEnabled )   Logger.DoLog( "Starting LineDevice()" );
				int nRetryCount = 0;
				lock( LockObject ) 
				{
					while( nRetryCount < this.SessionInstance.MaxNumberOfRetryAttempts )
					{
						try
						{
							if( !this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing )
							{
								ReliableChannelHelper.ForceCheckAlive( this.SessionInstance, ref nRetryCount );
								continue;
							}
            
							LoadData( GetChannel().Create() );
							this.SessionInstance.IsServiceAlive = true; break;}
						catch( System.ServiceModel.CommunicationException oCommEx ) 
						{ ReliableChannelHelper.HandleCommunicationError( ref nRetryCount, oCommEx, this.SessionInstance ); }
						catch( System.Net.Sockets.SocketException oCommEx ) 
						{ ReliableChannelHelper.HandleCommunicationError( ref nRetryCount, oCommEx, this.SessionInstance ); }
						catch( Exception ex )  {
							Logger.DoLog( "LineDevice(): Got exception!", Logger.LogLevel.Error, ex );
							throw;
						}
					}
				}
			}
		}

		/// <summary>
		/// Constructor for external sessions
		/// </summary>
		/// 
		public LineDevice(ProxyArch.Objects.Session session)
			: base(session) 		
		{
			// Same as the parameterless constructor, but against the given session. The log line
			// reuses the parameterless constructor's text.
			using (new Log4NetRuntimeContextScope("LineDevice(ProxyArch.Session session)"))
			{
				if( Logger.IsDebugEnabled )   Logger.DoLog( "Starting LineDevice()" );
				int nRetryCount = 0;
				lock( LockObject ) 
				{
					while( nRetryCount < this.SessionInstance.MaxNumberOfRetryAttempts )
					{
						try
						{
							if( !this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing )
							{
								ReliableChannelHelper.ForceCheckAlive( this.SessionInstance, ref nRetryCount );
								continue;
							}
            
							LoadData( GetChannel().Create() );
							this.SessionInstance.IsServiceAlive = true; break;}
						catch( System.ServiceModel.CommunicationException oCommEx ) 
						{ ReliableChannelHelper.HandleCommunicationError( ref nRetryCount, oCommEx, this.SessionInstance ); }
						catch( System.Net.Sockets.SocketException oCommEx ) 
						{ ReliableChannelHelper.HandleCommunicationError( ref nRetryCount, oCommEx, this.SessionInstance ); }
						catch( Exception ex )  {
							Logger.DoLog( "LineDevice(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex );
							throw;
						}
					}
				}
			}
		}

		/// <summary>
		/// Wraps service data received for a sub-object of parent. Parent is set before LoadData so
		/// the loaded object already belongs to it, and it is added to the parent's sub-object
		/// cache last, once it holds its OID.
		/// </summary>
		internal LineDevice( ProxySvc.LineDevice data, ProxyArch.Interfaces.IObject parent, ProxyArch.Objects.Session session): base( session )
		{
			this.SetParent( parent, true, true );
			LoadData( data );
			AddToServerObjectSubObjectCache( parent );
		}

		/// <summary>
		/// Same as the constructor above, but passes false as the second SetParent argument and
		/// records which association of the parent holds this object in _aid.
		/// </summary>
		internal LineDevice( ProxySvc.LineDevice data, ProxyArch.Interfaces.IObject parent, ProxyTypes.AssociationId aid, ProxyArch.Objects.Session session): base( session )
		{
			this.SetParent( parent, false, true );
			LoadData( data );
			_aid = aid;
			AddToServerObjectSubObjectCache( parent );
		}

		/// <summary>
		/// Builds the object from a create notification. Any update packets in the notification are
		/// applied first; those only touch the kind and the reference fields. An empty lane list
		/// with handlers is then created, the object is marked loaded, and it is added to the
		/// parent's cache.
		/// </summary>
		internal LineDevice( ProxyArch.Interfaces.IObject parent, Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate, ProxyArch.Objects.Session session): base( session, notificationCreate )
		{
			this.SetParent( parent, false, true );

			this.UpdateObjectType( ProxyTypes.ObjectType.LineDevice );

			if( notificationCreate.NotificationUpdate != null )
			{
				ProcessUpdateNotification(notificationCreate.NotificationUpdate);
			}



			// Create list here if collectiontype
			_fieldConveyorLaneAssignments = new ProxyArch.Collections.ListProxy<ProxyBiz.ConveyorLaneAssignment>( this.SessionInstance, this, ProxyTypes.AssociationId.LineDevice_m_spConveyorLaneAssignments, false, false );
			_fieldConveyorLaneAssignments.ListAdding += new ProxyArch.Collections.ListChangeEvent(this.OnConveyorLaneAssignmentsAdding);
			_fieldConveyorLaneAssignments.ListRemoving += new ProxyArch.Collections.ListChangeEvent(this.OnConveyorLaneAssignmentsRemoving);
			_fieldConveyorLaneAssignments.ListClearing += new ProxyArch.Collections.ListChangeEvent(this.OnConveyorLaneAssignmentsClearing);
			_fieldConveyorLaneAssignments.ListSwapping += new ProxyArch.Collections.ListChangeEvent(this.OnConveyorLaneAssignmentsSwapping);
			_fieldConveyorLaneAssignments.ListMoving += new ProxyArch.Collections.ListChangeEvent(this.OnConveyorLaneAssignmentsMoving);


			IsLoaded = true;

			AddToServerObjectSubObjectCache( parent );
		}

		/// <summary>
		/// Builds an empty, loaded instance for a parent association without contacting the
		/// service. The lane list gets the same change handlers as in the notification constructor,
		/// and _aid records the association.
		/// </summary>
		internal LineDevice( ProxyArch.Interfaces.IObject parent, ProxyTypes.AssociationId aid, ProxyArch.Objects.Session session): base( session )
		{
			this.SetParent( parent, false, true );

			this.UpdateObjectType( ProxyTypes.ObjectType.LineDevice );



			// Create list here if collectiontype
			_fieldConveyorLaneAssignments = new ProxyArch.Collections.ListProxy<ProxyBiz.ConveyorLaneAssignment>( this.SessionInstance, this, ProxyTypes.AssociationId.LineDevice_m_spConveyorLaneAssignments, false, false );
			_fieldConveyorLaneAssignments.ListAdding += new ProxyArch.Collections.ListChangeEvent(this.OnConveyorLaneAssignmentsAdding);
			_fieldConveyorLaneAssignments.ListRemoving += new ProxyArch.Collections.ListChangeEvent(this.OnConveyorLaneAssignmentsRemoving);
			_fieldConveyorLaneAssignments.ListClearing += new ProxyArch.Collections.ListChangeEvent(this.OnConveyorLaneAssignmentsClearing);
			_fieldConveyorLaneAssignments.ListSwapping += new ProxyArch.Collections.ListChangeEvent(this.OnConveyorLaneAssignmentsSwapping);
			_fieldConveyorLaneAssignments.ListMoving += new ProxyArch.Collections.ListChangeEvent(this.OnConveyorLaneAssignmentsMoving);


			_aid = aid;
			IsLoaded = true;

			AddToServerObjectSubObjectCache( parent );
		}

		#endregion Public Constructors 

		#region Constructors, Called by LoadFrom, Load 

		/// <summary>
		/// Accepts only ProxySvc.LineDevice data. Any other ObjectBase subtype, or null, is
		/// silently ignored and the object stays as it was.
		/// </summary>
		internal override void LoadDataFromBase( Contracts.Data.Architecture.BaseClasses.ObjectBase data )
		{
			ProxySvc.LineDevice oData = data as ProxySvc.LineDevice;
			if( oData != null )
			{
				LoadData( oData );
			}
		}

		/// <summary>
		/// Central loader used by constructors, Reload and notifications. It runs under LockObject
		/// and clears IsLoaded while it works, so IsLoaded becomes true again only after
		/// OnLoadDataComplete has run. If an exception occurs partway, IsLoaded stays false.
		/// </summary>
		internal void LoadData( ProxySvc.LineDevice data )
		{
			lock( LockObject )
			{
				// A resource object is loaded only once. Later LoadData calls return at once and
				// leave all fields unchanged.
				if( this.IsLoaded && this.IsResourceObject ) return;

				Logger.DoLog( "Loading LineDevice with OID: {0}", data.OID_Long );
				// Negative OIDs mark objects that were created locally. If the session has since
				// mapped that temporary id, the mapped id replaces it in the data itself before
				// SetOid. For example, data with OID -5 and MapOids[-5] = 1234 ends up with OID
				// 1234, and the cache entry below uses 1234.
				this.IsLoaded = false;

				// If the object is new, use the OID it has been mapped to
				if( data.OID_Long < 0 && this.SessionInstance.MapOids.ContainsKey(data.OID_Long))
				{
					data.OID_Long = this.SessionInstance.MapOids[data.OID_Long];
				}

				this.SetOid( data.OID_Long );
				
				base.LoadData( data );
				// The object is registered in the session cache under its final OID before the
				// fields are loaded, so lookups during the nested loads below can already find it.
				this.SessionInstance.ObjectCache.AddNonServerNewlyCreated(this.OID_Long, this );

				
				// Load fields


       
				_fieldDeviceInLineSpecies = (ProxyBizTypes.DeviceInLineSpecies)data.DeviceInLineSpecies_Int;



                    // First load: the lane list does not exist yet. Resource objects get a list
                    // without an association id and without change handlers, so list edits on them
                    // send nothing to the service through this class. Others get a list with all
                    // five handlers wired.
                    if ( _fieldConveyorLaneAssignments == null)
                    {
                        if( this.IsResourceObject )
                        {
                            _fieldConveyorLaneAssignments = new ProxyArch.Collections.ListProxy<ProxyBiz.ConveyorLaneAssignment>( this.SessionInstance, this, false, false );
                        }
                        else
                        {
                            _fieldConveyorLaneAssignments = new ProxyArch.Collections.ListProxy<ProxyBiz.ConveyorLaneAssignment>( this.SessionInstance, this, ProxyTypes.AssociationId.LineDevice_m_spConveyorLaneAssignments, false, false );
                            _fieldConveyorLaneAssignments.ListAdding += new ProxyArch.Collections.ListChangeEvent(this.OnConveyorLaneAssignmentsAdding);
                            _fieldConveyorLaneAssignments.ListRemoving += new ProxyArch.Collections.ListChangeEvent(this.OnConveyorLaneAssignmentsRemoving);
                            _fieldConveyorLaneAssignments.ListClearing += new ProxyArch.Collections.ListChangeEvent(this.OnConveyorLaneAssignmentsClearing);
                            _fieldConveyorLaneAssignments.ListSwapping += new ProxyArch.Collections.ListChangeEvent(this.OnConveyorLaneAssignmentsSwapping);
                            _fieldConveyorLaneAssignments.ListMoving += new ProxyArch.Collections.ListChangeEvent(this.OnConveyorLaneAssignmentsMoving);
                        }

                        if( data.ConveyorLaneAssignments != null )
                        {
						    // Each item is resolved through the session, which returns an existing
						    // proxy or creates one, and is then appended with AddInternal at index
						    // -1. AddInternal is used here rather than Add, and the adding handler
						    // sends the service call on Add.
						    foreach( ProxySvc.ConveyorLaneAssignment dataItem in data.ConveyorLaneAssignments )
						    {
							    ProxyBiz.ConveyorLaneAssignment o = ProxyArch.Objects.ObjectInstanceHelper.GetOrCreateNonserver<ProxySvc.ConveyorLaneAssignment, ProxyBiz.ConveyorLaneAssignment>( this.SessionInstance, dataItem, _fieldConveyorLaneAssignments, ProxyTypes.AssociationId.LineDevice_m_spConveyorLaneAssignments, false );
							_fieldConveyorLaneAssignments.AddInternal( o, -1 );
						    }
					    }
                    }
                    else if( data.ConveyorLaneAssignments != null )
                    {
                        // Copy new index information.  
					    Dictionary<long, ProxyBiz.ConveyorLaneAssignment> dicNewIndexes = ProxyArch.Collections.CollectionHelper.GetNewIndexesAndObjects<ProxySvc.ConveyorLaneAssignment, ProxyBiz.ConveyorLaneAssignment>( _fieldConveyorLaneAssignments, data.ConveyorLaneAssignments );
					    // Reload: GetNewIndexesAndObjects maps positions in the incoming data to
					    // proxies that already exist. The loop reuses and reloads those proxies
					    // and creates only the missing ones. For example, incoming items [a, b, c]
					    // with the map holding positions 0 and 2 yield [existing a reloaded, new
					    // b, existing c reloaded].
					    List<ProxyBiz.ConveyorLaneAssignment> fieldDataList = new List<ProxyBiz.ConveyorLaneAssignment>( data.ConveyorLaneAssignments.Count );

					    // The position counter must move in step with the foreach over
					    // data.ConveyorLaneAssignments, because the dictionary keys are positions
					    // in that incoming list.
					    int key = 0;
					    foreach( ProxySvc.ConveyorLaneAssignment dataItem in data.ConveyorLaneAssignments )
					    {
						    ProxyBiz.ConveyorLaneAssignment fieldDataItem = null;
						    if ( dicNewIndexes.ContainsKey( key ) )
						    {
							    fieldDataItem = dicNewIndexes[key];
							    fieldDataItem.LoadData( dataItem );
						    }
						    else
						    {
							    fieldDataItem = ProxyArch.Objects.ObjectInstanceHelper.GetOrCreateNonserver<ProxySvc.ConveyorLaneAssignment, ProxyBiz.ConveyorLaneAssignment>( this.SessionInstance, dataItem, _fieldConveyorLaneAssignments, ProxyTypes.AssociationId.LineDevice_m_spConveyorLaneAssignments, false );
						    }
						    fieldDataList.Add( fieldDataItem );
						    key++;
					    }

						//set the list of already created non-server
						_fieldConveyorLaneAssignments.SyncInternal(fieldDataList);
                    }
                    else
                    {
                        // The list exists but the service sent null, so the local list is emptied
                        // with ClearInternal.
                        _fieldConveyorLaneAssignments.ClearInternal();
                    }

				// Only the referenced OIDs are stored. Each cached proxy is set to null so the
				// next getter call resolves it again from the new id instead of returning a stale
				// object.
				_fieldStationInLineRefId.SetOID( data.StationInLineRef_Long, this.SessionInstance );
				_fieldStationInLineRef = null;


				_fieldPrinterInLineRefId.SetOID( data.PrinterInLineRef_Long, this.SessionInstance );
				_fieldPrinterInLineRef = null;


				_fieldGenericDeviceInLineRefId.SetOID( data.GenericDeviceInLineRef_Long, this.SessionInstance );
				_fieldGenericDeviceInLineRef = null;


				_fieldInspectionSystemInLineRefId.SetOID( data.InspectionSystemInLineRef_Long, this.SessionInstance );
				_fieldInspectionSystemInLineRef = null;

				
				// Resource objects are also put into the static non-server cache under their OID
				// once loading is done.
				if( this.IsResourceObject )
				{
					this.SessionInstance.ObjectCache.AddStaticNonServer(this.OID_Long, this );
				}

				this.UpdateObjectType( ProxyTypes.ObjectType.LineDevice );

				OnLoadDataComplete( data ); 

				IsLoaded = true;
			}
		}
		#endregion Constructors, Called by LoadFrom, Load 

		#region Public Methods 

		/// <summary>
		/// Reloads the data of this object from the service.
		/// </summary>
        public override void Reload(  )
        {
            // Fetches fresh data for this OID, parent and server object from the service and
            // passes it to LoadData. The reload uses the same retry loop but no TransactionScope.
            // For a resource object that is already loaded, LoadData ignores the result.
            using (new Log4NetRuntimeContextScope("Reload"))
            {
                if( Logger.IsDebugEnabled )   
                    Logger.DoLog( "Starting LineDevice.Reload()" );
                int nRetryCount = 0;
                lock( LockObject ) 
                {
                    while( nRetryCount < this.SessionInstance.MaxNumberOfRetryAttempts )
                    {
                        try
                        {
                            if( !this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing )
                            {
                                ReliableChannelHelper.ForceCheckAlive( this.SessionInstance, ref nRetryCount );
                                continue;
                            }
            
                            ProxySvc.LineDevice oData = GetChannel().Reload_Long( OID_Long, ParentId_Long, ServerObjectId );

                            LoadData( oData );

                            this.SessionInstance.IsServiceAlive = true; break;}
                        catch( System.ServiceModel.CommunicationException oCommEx ) 
                        { ReliableChannelHelper.HandleCommunicationError( ref nRetryCount, oCommEx, this.SessionInstance ); }
                        catch (System.Net.Sockets.SocketException oCommEx)
      					{ ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, oCommEx, this.SessionInstance); }
                        catch( Exception ex )  {
                            Logger.DoLog( "LineDevice.Reload(): Got exception!", Logger.LogLevel.Error, ex );
                            throw;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Handler for ListAdding on the lane list. It checks that the added item belongs to this
        /// session, then sends the item's OID to the service inside a transaction. The returned
        /// transaction id is -1 on every path in this method.
        /// </summary>
        private long OnConveyorLaneAssignmentsAdding( object sender, ProxyArch.Collections.ListChangeArgs args )
        {
            using (new Log4NetRuntimeContextScope("OnConveyorLaneAssignmentsAdding"))
            {
                long nTransactionId = -1;
                
                using( ProxyArch.Objects.TransactionScope oScope = new ProxyArch.Objects.TransactionScope( this.SessionInstance ))
                {
                    ValidateObjectSessionInstances( args.Item );

                    lock( LockObject ) 
                    {

                        GetChannel().ConveyorLaneAssignmentsAdd_Long( 
                            OID_Long
                            , ParentId_Long
                            , ServerObjectId
                            , ((ProxyBiz.ConveyorLaneAssignment)args.Item).OID_Long
                            );
                    }
                    oScope.Commit();
                }
                return nTransactionId;
            }
        }
        
        /// <summary>
        /// Handler for ListRemoving. The service receives the item's position, found with IndexOf
        /// on ConveyorLaneAssignments when the event fires, not its OID. Unlike the adding handler,
        /// it runs no session check and no retry loop.
        /// </summary>
        private long OnConveyorLaneAssignmentsRemoving( object sender, ProxyArch.Collections.ListChangeArgs args )
        {
            using (new Log4NetRuntimeContextScope("OnConveyorLaneAssignmentsRemoving"))
            {
                long nTransactionId = -1;
                
                using( ProxyArch.Objects.TransactionScope oScope = new ProxyArch.Objects.TransactionScope( this.SessionInstance ))
                {
                    lock( LockObject ) 
                    {
                        GetChannel().ConveyorLaneAssignmentsRemove_Long( 
                                OID_Long
                                , ParentId_Long
                                , ServerObjectId
                                , ConveyorLaneAssignments.IndexOf(((ProxyBiz.ConveyorLaneAssignment)args.Item))
                            );
                    }
                    oScope.Commit();
                }            
                return nTransactionId;
            }
        }
        
        /// <summary>
        /// Handler for ListClearing. It asks the service to empty the whole collection of this
        /// object inside a transaction.
        /// </summary>
        private long OnConveyorLaneAssignmentsClearing( object sender, ProxyArch.Collections.ListChangeArgs args )
        {
            using (new Log4NetRuntimeContextScope("OnConveyorLaneAssignmentsClearing"))
            {
                long nTransactionId = -1;
                using( ProxyArch.Objects.TransactionScope oScope = new ProxyArch.Objects.TransactionScope( this.SessionInstance ))
                {
                    lock( LockObject ) 
                    {
                        GetChannel().ConveyorLaneAssignmentsClear_Long( 
                            OID_Long
                            , ParentId_Long
                            , ServerObjectId
                            );
                    }
                    oScope.Commit();
                }
                return nTransactionId;
            }
        }
        
        /// <summary>
        /// Handler for ListSwapping. It sends the two positions carried in args.Value1 and
        /// args.Value2 to the service without changing them.
        /// </summary>
        private long OnConveyorLaneAssignmentsSwapping( object sender, ProxyArch.Collections.ListChangeArgs args )
        {
            using (new Log4NetRuntimeContextScope("OnConveyorLaneAssignmentsSwapping"))
            {
                long nTransactionId = -1;
                
                using( ProxyArch.Objects.TransactionScope oScope = new ProxyArch.Objects.TransactionScope( this.SessionInstance ))
                {
                    lock( LockObject ) 
                    {
                        GetChannel().ConveyorLaneAssignmentsSwap_Long( 
                                OID_Long
                                , ParentId_Long
                                , ServerObjectId
                                , args.Value1
                                , args.Value2
                            );
                    }
                    oScope.Commit();
                }
                return nTransactionId;
            }
        }

        /// <summary>
        /// Handler for ListMoving. It sends the source and target values from args.Value1 and
        /// args.Value2 to the service.
        /// </summary>
        private long OnConveyorLaneAssignmentsMoving( object sender, ProxyArch.Collections.ListChangeArgs args )
        {
            using (new Log4NetRuntimeContextScope("OnConveyorLaneAssignmentsMoving"))
            {
                long nTransactionId = -1;
                
                using( ProxyArch.Objects.TransactionScope oScope = new ProxyArch.Objects.TransactionScope( this.SessionInstance ))
                {
                    lock( LockObject ) 
                    {
                        GetChannel().ConveyorLaneAssignmentsMove_Long( 
                                OID_Long
                                , ParentId_Long
                                , ServerObjectId
                                , args.Value1
                                , args.Value2
                            );
                    }
                    oScope.Commit();
                }
                return nTransactionId;
            }
        }
		#endregion 

		#region Public Properties 
		/// <summary>
		/// Mapping of conveyor lanes of the device to the line conveyor lanes
		/// </summary>		
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model( true )]
        [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]    
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Mapping of conveyor lanes of the device to the line conveyor lanes")]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType( Architecture.Types.PropertyType.Collection )]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionType("ConveyorLaneAssignment", Architecture.Attributes.CollectionTypeAttribute.PartType.Key, 1, ProxyTypes.ObjectStereotype.Object, ProxyTypes.PropertyId.ConveyorLaneAssignmentCollection_Token1)]
		public Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListProxy<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ConveyorLaneAssignment> ConveyorLaneAssignments
		{
			// Returns the list instance without a service call. The list can be null only before
			// LoadData or one of the internal constructors has created it.
			get 
			{
				return _fieldConveyorLaneAssignments;
        	}
		}


		/// <summary>
        /// Defines whether the device is one station, a printer or any other
        /// device within the line.
		/// </summary>
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType( Architecture.Types.PropertyType.Primitive )]
		[System.ComponentModel.DefaultValue(Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.DeviceInLineSpecies.Undefined)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Specifies which kind of device is referenced")]
		public Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.DeviceInLineSpecies DeviceInLineSpecies
		{
			// Returns the locally held kind without contacting the service.
			get 
			{
				return _fieldDeviceInLineSpecies;
			}
			set 
			{
				using (new Log4NetRuntimeContextScope("set_ProxyBizTypes.DeviceInLineSpecies DeviceInLineSpecies"))
				{
					// Setting the same value returns at once, with no transaction, service call or
					// rollback entry.
					if( _fieldDeviceInLineSpecies.Equals(value) ) return;
					using( ProxyArch.Objects.TransactionScope oScope = new ProxyArch.Objects.TransactionScope( this.SessionInstance ))
					{
						int nRetryCount = 0;
						lock( LockObject ) 
						{
							while( nRetryCount < this.SessionInstance.MaxNumberOfRetryAttempts )
							{
								try
								{
									if( !this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing )
									{
										ReliableChannelHelper.ForceCheckAlive( this.SessionInstance, ref nRetryCount );
										continue;
									}
            
									// The service is updated before the local field. If the call
									// throws, neither the field nor RollbackManager changes. The
									// old value is recorded before the assignment so that an undo
									// can put it back.
									GetChannel().set_DeviceInLineSpecies_Int_Long( OID_Long, ParentId_Long, ServerObjectId,(int) value );
								// Setting field 
								RollbackManager.Set(_fieldDeviceInLineSpecies, ProxyTypes.PropertyId.LineDevice_DeviceInLineSpecies, this);


								_fieldDeviceInLineSpecies = value;
								this.SessionInstance.IsServiceAlive = true; break;}
								catch( System.ServiceModel.CommunicationException oCommEx ) 
								{ ReliableChannelHelper.HandleCommunicationError( ref nRetryCount, oCommEx, this.SessionInstance ); }
                                catch (System.Net.Sockets.SocketException oCommEx)
				    { ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, oCommEx, this.SessionInstance); }
								catch( Exception ex )  {
									Logger.DoLog( "LineDevice:ProxyBizTypes.DeviceInLineSpecies DeviceInLineSpecies: Got exception!", Logger.LogLevel.Error, ex );
									throw;
								}
							}
						}
						oScope.Commit();
					}
				}
			}
		}


		/// <summary>
		/// Reference to a station in line.
		/// </summary>		
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model( true )]
        [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]    
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Reference to a station in line.")]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType( Architecture.Types.PropertyType.Reference )]
		// Get property explicitly defined
		public Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.StationInLine StationInLineRef
		{
			// Resolves the station reference lazily. It returns the cached proxy if one exists.
			// Otherwise it tries the session object cache by the stored OID, and if that fails or
			// no OID is stored, it asks the service. A null service result leaves the getter
			// returning null.
			get
			{
				using (new Log4NetRuntimeContextScope("get_ProxyBiz.StationInLine StationInLineRef"))
				{
					int nRetryCount = 0;
					lock( LockObject ) 
					{
						while( nRetryCount < this.SessionInstance.MaxNumberOfRetryAttempts )
						{
							try
							{
								if( !this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing )
								{
									ReliableChannelHelper.ForceCheckAlive( this.SessionInstance, ref nRetryCount );
									continue;
								}

								// A cached proxy ends the loop at once. This happens after the
								// alive check, so even a cached read can trigger ForceCheckAlive
								// when the session is marked not alive.
								if (_fieldStationInLineRef != null) break;
						
								if( _fieldStationInLineRefId.IsLoaded )
									_fieldStationInLineRef = this.SessionInstance.ObjectCache.GetSubObject<ProxyBiz.StationInLine>( _fieldStationInLineRefId.OID, false );

								if( _fieldStationInLineRefId.IsEmpty || _fieldStationInLineRef == null )
								{
        
        
									ProxySvc.StationInLine oData;
									oData = GetChannel().get_StationInLineRefNi_Long( OID_Long, ParentId_Long, ServerObjectId );
									this.SessionInstance.IsServiceAlive = true;
									if( oData != null )
									{
										_fieldStationInLineRefId.SetOID( oData.OID_Long, this.SessionInstance );
										// GetOrCreateNonserverReference gives back the session's
										// proxy for the returned data, with this object and
										// ServerParentNamed passed along. The coupler gets the
										// same OID so later reads can use the cache path.
										_fieldStationInLineRef = ProxyArch.Objects.ObjectInstanceHelper.GetOrCreateNonserverReference<ProxySvc.StationInLine, ProxyBiz.StationInLine>( this.SessionInstance, oData, this, this.ServerParentNamed );
										}
									}
							this.SessionInstance.IsServiceAlive = true; break;}
							catch( System.ServiceModel.CommunicationException oCommEx ) 
							{ ReliableChannelHelper.HandleCommunicationError( ref nRetryCount, oCommEx, this.SessionInstance ); }
                            catch (System.Net.Sockets.SocketException oCommEx)
						    { ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, oCommEx, this.SessionInstance); }
							catch( Exception ex )  {
								Logger.DoLog( "LineDevice:ProxyBiz.StationInLine StationInLineRef: Got exception!", Logger.LogLevel.Error, ex );
								throw;
							}
						}
					}
					return  _fieldStationInLineRef as ProxyBiz.StationInLine;
				}

			}
			set
			{
				using (new Log4NetRuntimeContextScope("set_ProxyBiz.StationInLine StationInLineRef"))
				{
					// Nothing happens when the new value equals the cached proxy, or when null is
					// set while no reference id is loaded. Comparing with the cached proxy means
					// an unresolved current reference always leads to a service call.
					if( (_fieldStationInLineRef != null && _fieldStationInLineRef.Equals(value)) ||
						(!_fieldStationInLineRefId.IsLoaded && value == null) ) return;

					this.ValidateObjectSessionInstances( value );

					using( ProxyArch.Objects.TransactionScope oScope = new ProxyArch.Objects.TransactionScope( this.SessionInstance ))
					{
						int nRetryCount = 0;
						lock( LockObject ) 
						{
							while( nRetryCount < this.SessionInstance.MaxNumberOfRetryAttempts )
							{
								try
								{
									if( !this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing )
									{
										ReliableChannelHelper.ForceCheckAlive( this.SessionInstance, ref nRetryCount );
										continue;
									}
        
									if( value != null )
									{
	                                    // fix OID from 0 to <0 if needed
										if (this.OID_Long < 0 && this.ServerObjectId == 0)
										{
											GetChannel().set_StationInLineRefRef_Long( OID_Long, ParentId_Long, value.ServerObjectId, value.OID_Long );
										}
										else
										{
											GetChannel().set_StationInLineRefRef_Long( OID_Long, ParentId_Long, ServerObjectId, value.OID_Long );
										}
										// After the service accepts the new reference, the coupler
										// gets its OID, the previous proxy goes to
										// RollbackManager, and the cache field takes the new
										// value.
										_fieldStationInLineRefId.SetOID( value.OID_Long, this.SessionInstance );

										RollbackManager.Set( _fieldStationInLineRef, ProxyTypes.PropertyId.LineDevice_StationInLineRef, this );
										_fieldStationInLineRef = value;
									}
									else
									{
										// Clearing uses a separate service method that takes null.
										// The coupler is reset to OID 0, the old proxy is recorded
										// for undo and removed from the named server parent's
										// sub-objects if there is such a parent, and the cache
										// field becomes null.
										GetChannel().set_StationInLineRef_Long( OID_Long, ParentId_Long, ServerObjectId, null );

										_fieldStationInLineRefId.SetOID( 0, this.SessionInstance );

										RollbackManager.Set( _fieldStationInLineRef, ProxyTypes.PropertyId.LineDevice_StationInLineRef, this );
										if( this.ServerParentNamed != null )
										{
											this.ServerParentNamed.RemoveSubObject( _fieldStationInLineRef );
										}
										_fieldStationInLineRef = null;
									}
									this.SessionInstance.IsServiceAlive = true; break;}
								catch( System.ServiceModel.CommunicationException oCommEx ) 
								{ ReliableChannelHelper.HandleCommunicationError( ref nRetryCount, oCommEx, this.SessionInstance ); }
                                catch (System.Net.Sockets.SocketException oCommEx)
				    { ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, oCommEx, this.SessionInstance); }
								catch( Exception ex )  {
									Logger.DoLog( "LineDevice:ProxyBiz.StationInLine StationInLineRef: Got exception!", Logger.LogLevel.Error, ex );
									throw;
								}
							}
						}
						oScope.Commit();
					}
				}
			}

		}



		/// <summary>
		/// Reference to a printer in line.
		/// </summary>		
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model( true )]
        [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]    
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Reference to a printer in line.")]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType( Architecture.Types.PropertyType.Reference )]
		// Get property explicitly defined
		public Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.PrinterInLine PrinterInLineRef
		{
			// Same lazy resolution as StationInLineRef: cached proxy first, then the object cache
			// by stored OID, then the service. A null service result returns null.
			get
			{
				using (new Log4NetRuntimeContextScope("get_ProxyBiz.PrinterInLine PrinterInLineRef"))
				{
					int nRetryCount = 0;
					lock( LockObject ) 
					{
						while( nRetryCount < this.SessionInstance.MaxNumberOfRetryAttempts )
						{
							try
							{
								if( !this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing )
								{
									ReliableChannelHelper.ForceCheckAlive( this.SessionInstance, ref nRetryCount );
									continue;
								}

								if (_fieldPrinterInLineRef != null) break;
						
								if( _fieldPrinterInLineRefId.IsLoaded )
									_fieldPrinterInLineRef = this.SessionInstance.ObjectCache.GetSubObject<ProxyBiz.PrinterInLine>( _fieldPrinterInLineRefId.OID, false );

								if( _fieldPrinterInLineRefId.IsEmpty || _fieldPrinterInLineRef == null )
								{
        
        
									ProxySvc.PrinterInLine oData;
									oData = GetChannel().get_PrinterInLineRefNi_Long( OID_Long, ParentId_Long, ServerObjectId );
									this.SessionInstance.IsServiceAlive = true;
									if( oData != null )
									{
										_fieldPrinterInLineRefId.SetOID( oData.OID_Long, this.SessionInstance );
										_fieldPrinterInLineRef = ProxyArch.Objects.ObjectInstanceHelper.GetOrCreateNonserverReference<ProxySvc.PrinterInLine, ProxyBiz.PrinterInLine>( this.SessionInstance, oData, this, this.ServerParentNamed );
										}
									}
							this.SessionInstance.IsServiceAlive = true; break;}
							catch( System.ServiceModel.CommunicationException oCommEx ) 
							{ ReliableChannelHelper.HandleCommunicationError( ref nRetryCount, oCommEx, this.SessionInstance ); }
                            catch (System.Net.Sockets.SocketException oCommEx)
						    { ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, oCommEx, this.SessionInstance); }
							catch( Exception ex )  {
								Logger.DoLog( "LineDevice:ProxyBiz.PrinterInLine PrinterInLineRef: Got exception!", Logger.LogLevel.Error, ex );
								throw;
							}
						}
					}
					return  _fieldPrinterInLineRef as ProxyBiz.PrinterInLine;
				}

			}
			set
			{
				using (new Log4NetRuntimeContextScope("set_ProxyBiz.PrinterInLine PrinterInLineRef"))
				{
					// Same guard as the station setter: equal value, or null with no loaded id,
					// returns without a service call.
					if( (_fieldPrinterInLineRef != null && _fieldPrinterInLineRef.Equals(value)) ||
						(!_fieldPrinterInLineRefId.IsLoaded && value == null) ) return;

					this.ValidateObjectSessionInstances( value );

					using( ProxyArch.Objects.TransactionScope oScope = new ProxyArch.Objects.TransactionScope( this.SessionInstance ))
					{
						int nRetryCount = 0;
						lock( LockObject ) 
						{
							while( nRetryCount < this.SessionInstance.MaxNumberOfRetryAttempts )
							{
								try
								{
									if( !this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing )
									{
										ReliableChannelHelper.ForceCheckAlive( this.SessionInstance, ref nRetryCount );
										continue;
									}
        
									if( value != null )
									{
	                                    // fix OID from 0 to <0 if needed
										if (this.OID_Long < 0 && this.ServerObjectId == 0)
										{
											GetChannel().set_PrinterInLineRefRef_Long( OID_Long, ParentId_Long, value.ServerObjectId, value.OID_Long );
										}
										else
										{
											GetChannel().set_PrinterInLineRefRef_Long( OID_Long, ParentId_Long, ServerObjectId, value.OID_Long );
										}
										_fieldPrinterInLineRefId.SetOID( value.OID_Long, this.SessionInstance );

										RollbackManager.Set( _fieldPrinterInLineRef, ProxyTypes.PropertyId.LineDevice_PrinterInLineRef, this );
										_fieldPrinterInLineRef = value;
									}
									else
									{
										// Clearing the printer reference resets the coupler to 0,
										// records the old proxy for undo and detaches it from the
										// named server parent when one exists.
										GetChannel().set_PrinterInLineRef_Long( OID_Long, ParentId_Long, ServerObjectId, null );

										_fieldPrinterInLineRefId.SetOID( 0, this.SessionInstance );

										RollbackManager.Set( _fieldPrinterInLineRef, ProxyTypes.PropertyId.LineDevice_PrinterInLineRef, this );
										if( this.ServerParentNamed != null )
										{
											this.ServerParentNamed.RemoveSubObject( _fieldPrinterInLineRef );
										}
										_fieldPrinterInLineRef = null;
									}
									this.SessionInstance.IsServiceAlive = true; break;}
								catch( System.ServiceModel.CommunicationException oCommEx ) 
								{ ReliableChannelHelper.HandleCommunicationError( ref nRetryCount, oCommEx, this.SessionInstance ); }
                                catch (System.Net.Sockets.SocketException oCommEx)
				    { ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, oCommEx, this.SessionInstance); }
								catch( Exception ex )  {
									Logger.DoLog( "LineDevice:ProxyBiz.PrinterInLine PrinterInLineRef: Got exception!", Logger.LogLevel.Error, ex );
									throw;
								}
							}
						}
						oScope.Commit();
					}
				}
			}

		}



		/// <summary>
		/// Reference to a generic device in line.
		/// </summary>		
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model( true )]
        [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]    
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Reference to a generic device in line.")]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType( Architecture.Types.PropertyType.Reference )]
		// Get property explicitly defined
		public Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.GenericDeviceInLine GenericDeviceInLineRef
		{
			// Same lazy resolution as the other reference getters, for the generic device: cached
			// proxy, then object cache by stored OID, then the service.
			get
			{
				using (new Log4NetRuntimeContextScope("get_ProxyBiz.GenericDeviceInLine GenericDeviceInLineRef"))
				{
					int nRetryCount = 0;
					lock( LockObject ) 
					{
						while( nRetryCount < this.SessionInstance.MaxNumberOfRetryAttempts )
						{
							try
							{
								if( !this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing )
								{
									ReliableChannelHelper.ForceCheckAlive( this.SessionInstance, ref nRetryCount );
									continue;
								}

								if (_fieldGenericDeviceInLineRef != null) break;
						
								if( _fieldGenericDeviceInLineRefId.IsLoaded )
									_fieldGenericDeviceInLineRef = this.SessionInstance.ObjectCache.GetSubObject<ProxyBiz.GenericDeviceInLine>( _fieldGenericDeviceInLineRefId.OID, false );

								if( _fieldGenericDeviceInLineRefId.IsEmpty || _fieldGenericDeviceInLineRef == null )
								{
        
        
									ProxySvc.GenericDeviceInLine oData;
									oData = GetChannel().get_GenericDeviceInLineRefNi_Long( OID_Long, ParentId_Long, ServerObjectId );
									this.SessionInstance.IsServiceAlive = true;
									if( oData != null )
									{
										_fieldGenericDeviceInLineRefId.SetOID( oData.OID_Long, this.SessionInstance );
										_fieldGenericDeviceInLineRef = ProxyArch.Objects.ObjectInstanceHelper.GetOrCreateNonserverReference<ProxySvc.GenericDeviceInLine, ProxyBiz.GenericDeviceInLine>( this.SessionInstance, oData, this, this.ServerParentNamed );
										}
									}
							this.SessionInstance.IsServiceAlive = true; break;}
							catch( System.ServiceModel.CommunicationException oCommEx ) 
							{ ReliableChannelHelper.HandleCommunicationError( ref nRetryCount, oCommEx, this.SessionInstance ); }
                            catch (System.Net.Sockets.SocketException oCommEx)
						    { ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, oCommEx, this.SessionInstance); }
							catch( Exception ex )  {
								Logger.DoLog( "LineDevice:ProxyBiz.GenericDeviceInLine GenericDeviceInLineRef: Got exception!", Logger.LogLevel.Error, ex );
								throw;
							}
						}
					}
					return  _fieldGenericDeviceInLineRef as ProxyBiz.GenericDeviceInLine;
				}

			}
			set
			{
				using (new Log4NetRuntimeContextScope("set_ProxyBiz.GenericDeviceInLine GenericDeviceInLineRef"))
				{
					// Same guard and service-first order as the other reference setters. Only a
					// real change opens a transaction.
					if( (_fieldGenericDeviceInLineRef != null && _fieldGenericDeviceInLineRef.Equals(value)) ||
						(!_fieldGenericDeviceInLineRefId.IsLoaded && value == null) ) return;

					this.ValidateObjectSessionInstances( value );

					using( ProxyArch.Objects.TransactionScope oScope = new ProxyArch.Objects.TransactionScope( this.SessionInstance ))
					{
						int nRetryCount = 0;
						lock( LockObject ) 
						{
							while( nRetryCount < this.SessionInstance.MaxNumberOfRetryAttempts )
							{
								try
								{
									if( !this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing )
									{
										ReliableChannelHelper.ForceCheckAlive( this.SessionInstance, ref nRetryCount );
										continue;
									}
        
									if( value != null )
									{
	                                    // fix OID from 0 to <0 if needed
										if (this.OID_Long < 0 && this.ServerObjectId == 0)
										{
											GetChannel().set_GenericDeviceInLineRefRef_Long( OID_Long, ParentId_Long, value.ServerObjectId, value.OID_Long );
										}
										else
										{
											GetChannel().set_GenericDeviceInLineRefRef_Long( OID_Long, ParentId_Long, ServerObjectId, value.OID_Long );
										}
										_fieldGenericDeviceInLineRefId.SetOID( value.OID_Long, this.SessionInstance );

										RollbackManager.Set( _fieldGenericDeviceInLineRef, ProxyTypes.PropertyId.LineDevice_GenericDeviceInLineRef, this );
										_fieldGenericDeviceInLineRef = value;
									}
									else
									{
										// Clearing resets the coupler to 0, records the old proxy
										// for undo and removes it from the named server parent's
										// sub-objects if present.
										GetChannel().set_GenericDeviceInLineRef_Long( OID_Long, ParentId_Long, ServerObjectId, null );

										_fieldGenericDeviceInLineRefId.SetOID( 0, this.SessionInstance );

										RollbackManager.Set( _fieldGenericDeviceInLineRef, ProxyTypes.PropertyId.LineDevice_GenericDeviceInLineRef, this );
										if( this.ServerParentNamed != null )
										{
											this.ServerParentNamed.RemoveSubObject( _fieldGenericDeviceInLineRef );
										}
										_fieldGenericDeviceInLineRef = null;
									}
									this.SessionInstance.IsServiceAlive = true; break;}
								catch( System.ServiceModel.CommunicationException oCommEx ) 
								{ ReliableChannelHelper.HandleCommunicationError( ref nRetryCount, oCommEx, this.SessionInstance ); }
                                catch (System.Net.Sockets.SocketException oCommEx)
				    { ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, oCommEx, this.SessionInstance); }
								catch( Exception ex )  {
									Logger.DoLog( "LineDevice:ProxyBiz.GenericDeviceInLine GenericDeviceInLineRef: Got exception!", Logger.LogLevel.Error, ex );
									throw;
								}
							}
						}
						oScope.Commit();
					}
				}
			}

		}



		/// <summary>
		/// Reference to an inspection system in line.
		/// </summary>		
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model( true )]
        [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]    
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Reference to an inspection system in line.")]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType( Architecture.Types.PropertyType.Reference )]
		// Get property explicitly defined
		public Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.InspectionSystemInLine InspectionSystemInLineRef
		{
			// Lazy resolution for the inspection system reference. This is the only reference the
			// creating constructors do not accept, so it is usually first set through this
			// property's setter.
			get
			{
				using (new Log4NetRuntimeContextScope("get_ProxyBiz.InspectionSystemInLine InspectionSystemInLineRef"))
				{
					int nRetryCount = 0;
					lock( LockObject ) 
					{
						while( nRetryCount < this.SessionInstance.MaxNumberOfRetryAttempts )
						{
							try
							{
								if( !this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing )
								{
									ReliableChannelHelper.ForceCheckAlive( this.SessionInstance, ref nRetryCount );
									continue;
								}

								if (_fieldInspectionSystemInLineRef != null) break;
						
								if( _fieldInspectionSystemInLineRefId.IsLoaded )
									_fieldInspectionSystemInLineRef = this.SessionInstance.ObjectCache.GetSubObject<ProxyBiz.InspectionSystemInLine>( _fieldInspectionSystemInLineRefId.OID, false );

								if( _fieldInspectionSystemInLineRefId.IsEmpty || _fieldInspectionSystemInLineRef == null )
								{
        
        
									ProxySvc.InspectionSystemInLine oData;
									oData = GetChannel().get_InspectionSystemInLineRefNi_Long( OID_Long, ParentId_Long, ServerObjectId );
									this.SessionInstance.IsServiceAlive = true;
									if( oData != null )
									{
										_fieldInspectionSystemInLineRefId.SetOID( oData.OID_Long, this.SessionInstance );
										_fieldInspectionSystemInLineRef = ProxyArch.Objects.ObjectInstanceHelper.GetOrCreateNonserverReference<ProxySvc.InspectionSystemInLine, ProxyBiz.InspectionSystemInLine>( this.SessionInstance, oData, this, this.ServerParentNamed );
										}
									}
							this.SessionInstance.IsServiceAlive = true; break;}
							catch( System.ServiceModel.CommunicationException oCommEx ) 
							{ ReliableChannelHelper.HandleCommunicationError( ref nRetryCount, oCommEx, this.SessionInstance ); }
                            catch (System.Net.Sockets.SocketException oCommEx)
						    { ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, oCommEx, this.SessionInstance); }
							catch( Exception ex )  {
								Logger.DoLog( "LineDevice:ProxyBiz.InspectionSystemInLine InspectionSystemInLineRef: Got exception!", Logger.LogLevel.Error, ex );
								throw;
							}
						}
					}
					return  _fieldInspectionSystemInLineRef as ProxyBiz.InspectionSystemInLine;
				}

			}
			set
			{
				using (new Log4NetRuntimeContextScope("set_ProxyBiz.InspectionSystemInLine InspectionSystemInLineRef"))
				{
					// Same guard as the other reference setters: equal value, or null while no id
					// is loaded, means no call.
					if( (_fieldInspectionSystemInLineRef != null && _fieldInspectionSystemInLineRef.Equals(value)) ||
						(!_fieldInspectionSystemInLineRefId.IsLoaded && value == null) ) return;

					this.ValidateObjectSessionInstances( value );

					using( ProxyArch.Objects.TransactionScope oScope = new ProxyArch.Objects.TransactionScope( this.SessionInstance ))
					{
						int nRetryCount = 0;
						lock( LockObject ) 
						{
							while( nRetryCount < this.SessionInstance.MaxNumberOfRetryAttempts )
							{
								try
								{
									if( !this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing )
									{
										ReliableChannelHelper.ForceCheckAlive( this.SessionInstance, ref nRetryCount );
										continue;
									}
        
									if( value != null )
									{
	                                    // fix OID from 0 to <0 if needed
										if (this.OID_Long < 0 && this.ServerObjectId == 0)
										{
											GetChannel().set_InspectionSystemInLineRefRef_Long( OID_Long, ParentId_Long, value.ServerObjectId, value.OID_Long );
										}
										else
										{
											GetChannel().set_InspectionSystemInLineRefRef_Long( OID_Long, ParentId_Long, ServerObjectId, value.OID_Long );
										}
										_fieldInspectionSystemInLineRefId.SetOID( value.OID_Long, this.SessionInstance );

										RollbackManager.Set( _fieldInspectionSystemInLineRef, ProxyTypes.PropertyId.LineDevice_InspectionSystemInLineRef, this );
										_fieldInspectionSystemInLineRef = value;
									}
									else
									{
										// Clearing resets the coupler to 0, records the old proxy
										// for undo and removes it from the named server parent's
										// sub-objects when one exists.
										GetChannel().set_InspectionSystemInLineRef_Long( OID_Long, ParentId_Long, ServerObjectId, null );

										_fieldInspectionSystemInLineRefId.SetOID( 0, this.SessionInstance );

										RollbackManager.Set( _fieldInspectionSystemInLineRef, ProxyTypes.PropertyId.LineDevice_InspectionSystemInLineRef, this );
										if( this.ServerParentNamed != null )
										{
											this.ServerParentNamed.RemoveSubObject( _fieldInspectionSystemInLineRef );
										}
										_fieldInspectionSystemInLineRef = null;
									}
									this.SessionInstance.IsServiceAlive = true; break;}
								catch( System.ServiceModel.CommunicationException oCommEx ) 
								{ ReliableChannelHelper.HandleCommunicationError( ref nRetryCount, oCommEx, this.SessionInstance ); }
                                catch (System.Net.Sockets.SocketException oCommEx)
				    { ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, oCommEx, this.SessionInstance); }
								catch( Exception ex )  {
									Logger.DoLog( "LineDevice:ProxyBiz.InspectionSystemInLine InspectionSystemInLineRef: Got exception!", Logger.LogLevel.Error, ex );
									throw;
								}
							}
						}
						oScope.Commit();
					}
				}
			}

		}



		/// <summary>
		/// Reference to related LineSlot
		/// NOTE: This obsolete and only kept for backward compatibility
		/// use restructured sections instead
		/// </summary>
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model( false )]
		// Get property explicitly defined
		public Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.LineSlot ParentSlot
		{
			// Not cached: every read asks the service. A null session or a null service result
			// gives null. Otherwise the slot proxy is obtained through GetOrCreateNonserver with
			// this object as parent.
			get
			{
				using (new Log4NetRuntimeContextScope("get_ProxyBiz.LineSlot ParentSlot"))
				{
					ProxyBiz.LineSlot value = null;
					ProxySvc.LineSlot oData = null;
					int nRetryCount = 0;
					if ( this.SessionInstance != null )
					{
						lock( LockObject ) 
						{
							while( nRetryCount < this.SessionInstance.MaxNumberOfRetryAttempts )
							{
								try
								{
									if( !this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing )
									{
										ReliableChannelHelper.ForceCheckAlive( this.SessionInstance, ref nRetryCount );
										continue;
									}
        
									oData = GetChannel().get_ParentSlotNi_Long( OID_Long, ParentId_Long, ServerObjectId );
									this.SessionInstance.IsServiceAlive = true; break;}
								catch( System.ServiceModel.CommunicationException oCommEx ) 
								{ ReliableChannelHelper.HandleCommunicationError( ref nRetryCount, oCommEx, this.SessionInstance ); }
                                catch (System.Net.Sockets.SocketException oCommEx)
				    { ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, oCommEx, this.SessionInstance); }
								catch( Exception ex )  {
									Logger.DoLog( "LineDevice:ProxyBiz.LineSlot ParentSlot: Got exception!", Logger.LogLevel.Error, ex );
									throw;
								}
							}
						}
					}
					if( oData != null )
					{
						value = ProxyArch.Objects.ObjectInstanceHelper.GetOrCreateNonserver<ProxySvc.LineSlot, ProxyBiz.LineSlot>( this.SessionInstance, oData, this, true);
					}

					return value;		 
				}
			}
		}
		/// <summary>
		/// Represents the lowest lane id which is mapped to this device.
		/// </summary>
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model( false )]
		public int LowestLaneID
		{
			// Read from the service on each access and never stored locally. It returns 0 when
			// there is no session, or when the retry loop ends without a successful call.
			get
			{
				using (new Log4NetRuntimeContextScope("get_int LowestLaneID"))
				{
					int value = 0;
					int nRetryCount = 0;
					if ( this.SessionInstance != null )
					{
						lock( LockObject ) 
						{
							while( nRetryCount < this.SessionInstance.MaxNumberOfRetryAttempts )
							{
								try
								{
									if( !this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing )
									{
										ReliableChannelHelper.ForceCheckAlive( this.SessionInstance, ref nRetryCount );
										continue;
									}
        
									value = GetChannel().get_LowestLaneID_Long( OID_Long, ParentId_Long, ServerObjectId );
									this.SessionInstance.IsServiceAlive = true; break;}
								catch( System.ServiceModel.CommunicationException oCommEx ) 
								{ ReliableChannelHelper.HandleCommunicationError( ref nRetryCount, oCommEx, this.SessionInstance ); }
                                catch (System.Net.Sockets.SocketException oCommEx)
				    { ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, oCommEx, this.SessionInstance); }
								catch( Exception ex )  {
									Logger.DoLog( "LineDevice:int LowestLaneID: Got exception!", Logger.LogLevel.Error, ex );
									throw;
								}
							}
						}
					}
					return value;		 
				}
			}
		}
		/// <summary>
		/// Sets the section lane which has to be assigned to the first device lane
		/// (and other device lanes accordingly the device's width).
		/// </summary>
		/// <param name="sectionLaneId">lane id</param>
		public void SetLaneAssignmentOfFirstDeviceLane( int sectionLaneId )
		{
			// The service call runs in its own transaction with the retry loop, and the
			// business-rule reload follows only after that transaction has been disposed. The
			// outer catch logs and rethrows anything the inner catches let through, including
			// exceptions from the reload.
			using (new Log4NetRuntimeContextScope("SetLaneAssignmentOfFirstDeviceLane_Long"))
			{
				try
				{
					int nSectionLaneIdTemp = sectionLaneId;

						using( ProxyArch.Objects.TransactionScope oScope = new ProxyArch.Objects.TransactionScope( this.SessionInstance ))
						{
							int nRetryCount = 0;
							lock( LockObject ) 
							{
								while( nRetryCount < this.SessionInstance.MaxNumberOfRetryAttempts )
								{
									// The inner try catches only communication and socket errors,
									// which feed the retry counter. Any other exception leaves the
									// loop and the transaction scope without Commit and reaches
									// the outer catch.
									try
									{
										if( !this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing )
										{
											ReliableChannelHelper.ForceCheckAlive( this.SessionInstance, ref nRetryCount );
											continue;
										}
            
										GetChannel().SetLaneAssignmentOfFirstDeviceLane_Long( OID_Long, ParentId_Long, ServerObjectId, nSectionLaneIdTemp);
										this.SessionInstance.IsServiceAlive = true; break;}
									catch( System.ServiceModel.CommunicationException oCommEx ) 
									{ ReliableChannelHelper.HandleCommunicationError( ref nRetryCount, oCommEx, this.SessionInstance ); }
            				catch (System.Net.Sockets.SocketException oCommEx)
						    { ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, oCommEx, this.SessionInstance); }
								}
							}
							oScope.Commit();
						}

					OnSetLaneAssignmentOfFirstDeviceLaneBusinessRuleCheck(sectionLaneId );

					return ;
				}
				catch( Exception ex )
				{
					Logger.DoLog( "LineDevice.SetLaneAssignmentOfFirstDeviceLane(): Got exception!", Logger.LogLevel.Error, ex );
					throw;
				}
			}
		}

		#endregion 

		#region Public Associations 

		/// <summary>
		/// Callback for updates of the association itself						
		/// </summary>
		protected override void OnUpdatedAssociation( )
		{
			// Tells the service that the association holding this object changed. The association
			// id _aid, set by the internal constructors, is sent as an int, and ServerObjectId is
			// passed in the first argument.
			using (new Log4NetRuntimeContextScope("OnUpdatedAssociation"))
			{
				if( Logger.IsDebugEnabled )   Logger.DoLog( "Starting LineDevice.OnUpdatedAssociation()" );
				int nRetryCount = 0;
				lock( LockObject ) 
				{
					while( nRetryCount < this.SessionInstance.MaxNumberOfRetryAttempts )
					{
						try
						{
							if( !this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing )
							{
								ReliableChannelHelper.ForceCheckAlive( this.SessionInstance, ref nRetryCount );
								continue;
							}
            
							GetChannel().AssociationChanged_Int_Long( this.ServerObjectId, ParentId_Long, ServerObjectId, (int) _aid );
							this.SessionInstance.IsServiceAlive = true; break;}
						catch( System.ServiceModel.CommunicationException oCommEx ) 
						{ ReliableChannelHelper.HandleCommunicationError( ref nRetryCount, oCommEx, this.SessionInstance ); }
                        catch (System.Net.Sockets.SocketException oCommEx)
					    { ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, oCommEx, this.SessionInstance); }
						catch( Exception ex )  {
							Logger.DoLog( "LineDevice.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, ex );
							throw;
						}
					}
				}
			}
		}
		#endregion

		#region Service Channel

		/// <summary>
		/// Gets a Service Channel
		/// </summary>		
		private ProxySvcContracts.ILineDevice GetChannel()
		{
			// A channel is obtained on every call from SessionManager by the contract name and
			// this object's session, and no channel is kept in a field.
			return ProxyArch.Objects.SessionManager.GetChannel< ProxySvcContracts.ILineDevice>( "ILineDevice" , this.SessionInstance);
		}
		#endregion Service Channel

		#region IProxy Methods 

		/// <summary>
		/// Gives callers the raw service channel for this object's session.
		/// </summary>
		object ProxyArch.Interfaces.IProxy.GetProxy()
		{
			return GetChannel();
		}

		internal override void ProcessCreateNotification( Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate )
		{
			// Create notifications whose AID_Int is 686 go to the lane list. Every other create
			// notification goes to the OnCustomProcessCreateNotification hook.
			if( notificationCreate.AID_Int == 686)
			{
				_fieldConveyorLaneAssignments.ProcessCreateNotification(notificationCreate);
				return;
			}

			OnCustomProcessCreateNotification( notificationCreate );
		}

		internal override bool ProcessDeleteSubObjectNotification( long nDeleteSubObjectOid )
		{

			// The lane list is tried first. If it does not own the deleted OID, the custom hook
			// decides and its result is returned.
			if (_fieldConveyorLaneAssignments.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
			{
				return true;
			}

            return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
		}

		internal override void ProcessUpdateNotification( Contracts.Data.Architecture.Notifications.NotificationUpdate notificationUpdate )
		{
			// Each packet is applied by property id and carries a version for SetVersionAndUpdate.
			// Kind packets supply the enum value. Reference packets supply an Int64 OID together
			// with the matching coupler, and the update helper works on the cached proxy through
			// ref. Unknown ids go to OnCustomProcessUpdateNotification.
			foreach( Contracts.Data.Architecture.Notifications.NotificationUpdatePacket packet in notificationUpdate.Packets )
			{
                int nVersion = packet.Version;
				switch( (ProxyTypes.PropertyId)packet.PropertyId_Int)
				{
					case ProxyTypes.PropertyId.LineDevice_DeviceInLineSpecies:
						this.SetVersionAndUpdate<ProxyBizTypes.DeviceInLineSpecies>( ProxyTypes.PropertyId.LineDevice_DeviceInLineSpecies, nVersion, ref _fieldDeviceInLineSpecies, (ProxyBizTypes.DeviceInLineSpecies)packet.NewValue );
						break;
					case ProxyTypes.PropertyId.LineDevice_StationInLineRef:
						this.SetVersionAndUpdateReference<ProxyBiz.StationInLine>( ProxyTypes.PropertyId.LineDevice_StationInLineRef, nVersion, ref _fieldStationInLineRef, _fieldStationInLineRefId, (System.Int64)packet.NewValue );
						break;
					case ProxyTypes.PropertyId.LineDevice_PrinterInLineRef:
						this.SetVersionAndUpdateReference<ProxyBiz.PrinterInLine>( ProxyTypes.PropertyId.LineDevice_PrinterInLineRef, nVersion, ref _fieldPrinterInLineRef, _fieldPrinterInLineRefId, (System.Int64)packet.NewValue );
						break;
					case ProxyTypes.PropertyId.LineDevice_GenericDeviceInLineRef:
						this.SetVersionAndUpdateReference<ProxyBiz.GenericDeviceInLine>( ProxyTypes.PropertyId.LineDevice_GenericDeviceInLineRef, nVersion, ref _fieldGenericDeviceInLineRef, _fieldGenericDeviceInLineRefId, (System.Int64)packet.NewValue );
						break;
					case ProxyTypes.PropertyId.LineDevice_InspectionSystemInLineRef:
						this.SetVersionAndUpdateReference<ProxyBiz.InspectionSystemInLine>( ProxyTypes.PropertyId.LineDevice_InspectionSystemInLineRef, nVersion, ref _fieldInspectionSystemInLineRef, _fieldInspectionSystemInLineRefId, (System.Int64)packet.NewValue );
						break;
					default:
						OnCustomProcessUpdateNotification( packet );
						break;
				}
			}
		}

		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		        public override ProxyArch.Interfaces.IObject FindObject(int nOid)
        {
            // The int overloads widen the id to Int64 and delegate, so the int and long versions
            // behave the same.
            return FindObject((Int64)nOid);
        }

		/// <summary>
		/// Public entry that wraps InternalFindObject with logging. The finally block logs the
		/// result, whether found or not, on every call, including when an exception is rethrown.
		/// </summary>
		public override ProxyArch.Interfaces.IObject FindObject( Int64 nOid )
		{
			ProxyArch.Interfaces.IObject o = null;
            if (Logger.IsDebugEnabled) Logger.DoLog("Starting LineDevice[{1}]:FindObject({0})", nOid, this.OID_Long);
            try
			{
                o = InternalFindObject(nOid);
			}
			catch( Exception ex )
			{
				Logger.DoLog( "LineDevice.FindObject(): Got exception!", Logger.LogLevel.Error, ex );
				throw;
			}
			finally
			{
				if (o != null) Logger.DoLog("LineDevice[{2}].FindObject({0}) found object type: {1}", nOid, o.GetType().Name, this.OID_Long);
                else Logger.DoLog("LineDevice[{1}].FindObject({0}) did not find Object", nOid, this.OID_Long);
			}

			return o;
		}

		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override ProxyArch.Interfaces.IObject FindObjectDeep(int nOid)
        {
            return FindObjectDeep((Int64)nOid);
        }

		/// <summary>
		/// Same wrapper pattern for InternalFindObjectDeep, with the outcome logged in finally.
		/// </summary>
		public override ProxyArch.Interfaces.IObject FindObjectDeep( Int64 nOid )
		{
			using (new Log4NetRuntimeContextScope("FindObjectDeep"))
			{
				ProxyArch.Interfaces.IObject o = null;
                if (Logger.IsDebugEnabled) Logger.DoLog("Starting LineDevice[{1}]:FindObjectDeep({0})", nOid, this.OID_Long);
                try
				{
                    o = InternalFindObjectDeep(nOid);
				}
				catch( Exception ex )
				{
					Logger.DoLog( "LineDevice.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex );
					throw;
				}
				finally
				{
					if (o != null) Logger.DoLog("LineDevice[{2}].FindObjectDeep({0}) found object type: {1}", nOid, o.GetType().Name, this.OID_Long);
                    else Logger.DoLog("LineDevice[{1}].FindObjectDeep({0}) did not find Object", nOid, this.OID_Long);
				}

				return o;
			}

		}

		public override void GetChildServerObjects( bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ProxyArch.BaseClasses.ServerObjectBase, int> dictServerObjects )
		{
			using (new Log4NetRuntimeContextScope("GetChildServerObjects"))
			{
				// A null dictionary is rejected before anything runs. The finally log reports
				// dictServerObjects.Count, which includes entries the caller passed in.
				if( dictServerObjects == null ) throw new System.ArgumentNullException( "dictServerObjects" );
                if (Logger.IsDebugEnabled) Logger.DoLog("Starting LineDevice[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, this.OID_Long);
                try
				{
                    InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}
				catch( Exception ex )
				{
					Logger.DoLog( "LineDevice.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex );
					throw;
				}
				finally
				{
                    Logger.DoLog("LineDevice[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, this.OID_Long, dictServerObjects.Count);
				}
			}
		}

		public override void GetChildSubObjects( List<ProxyArch.Interfaces.IObject> childObjects )
		{
			// Rejects a null list and delegates to InternalGetChildSubObjects, which adds this
			// object first.
			if( childObjects == null ) throw new System.ArgumentNullException( "childObjects" );
                try
			{
                    InternalGetChildSubObjects(childObjects); 
			}
			catch( Exception ex )
			{
				Logger.DoLog( "LineDevice.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex );
				throw;
			}
		}

		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override ProxyArch.Interfaces.IObject FindServerObject(int nServerObjectId)
        {
            return FindServerObject((Int64)nServerObjectId);
        }

		/// <summary>
		/// Wrapper around InternalFindServerObject that logs whether a server object was found.
		/// </summary>
		public override ProxyArch.Interfaces.IObject FindServerObject( Int64 nServerObjectId )
		{
			ProxyArch.Interfaces.IObject o = null;
            if (Logger.IsDebugEnabled) Logger.DoLog("Starting LineDevice[{1}]:FindServerObject({0})", nServerObjectId, this.OID_Long);
            try
			{
                o = InternalFindServerObject(nServerObjectId);
			}
			catch( Exception ex )
			{
				Logger.DoLog( "LineDevice.FindServerObject(): Got exception!", Logger.LogLevel.Error, ex );
				throw;
			}
			finally
			{
				if (o != null) Logger.DoLog("LineDevice[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, o.GetType().Name, this.OID_Long);
                else Logger.DoLog("LineDevice[{1}].FindServerObject({0}) did not find Object", nServerObjectId, this.OID_Long);
			}

			return o;
		}

		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override bool IsReferencedInHierarchy(int nOid)
        {
            return IsReferencedInHierarchy((Int64)nOid);
        }

		/// <summary>
		/// Wrapper around InternalIsReferencedInHierarchy that logs the boolean result in finally.
		/// </summary>
		public override bool IsReferencedInHierarchy( Int64 nOid )
		{
			using (new Log4NetRuntimeContextScope("IsReferencedInHierarchy"))
			{
				bool b = false;
                if (Logger.IsDebugEnabled) Logger.DoLog("Starting LineDevice[{1}]:IsReferencedInHierarchy({0})", nOid, this.OID_Long);
                try
				{
                    b = InternalIsReferencedInHierarchy(nOid);
				}
				catch( Exception ex )
				{
					Logger.DoLog( "LineDevice.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex );
					throw;
				}
				finally
				{
					Logger.DoLog( "LineDevice[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, b, this.OID_Long );
                }

				return b;
			}
		}


		#endregion IProxy Methods 

		#region IUndo Methods 

		void ProxyArch.Interfaces.IUndo.Undo( ProxyArch.Rollback.UndoOperation operation )
		{
			// Only the first entry of the operation is applied. Each case swaps the local field
			// with the stored value and makes no service call.
			ProxyArch.Rollback.UndoProperty undoInfo = operation[0];
			// Undo for this command will always be called with a value
			ProxyTypes.PropertyId nProperty = undoInfo.Id;
			object oValue = undoInfo.Value;
			switch( nProperty )
			{
				case ProxyTypes.PropertyId.LineDevice_DeviceInLineSpecies:
					// The kind is cast back from the boxed undo value and written straight to the
					// field.
					Logger.DoLog( "Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + nProperty.ToString() + "] Value ] [" + _fieldDeviceInLineSpecies.ToString() + "] Orig Value = [" + (oValue == null ? null : oValue.ToString()) + "].", "Undo");
					object oOldDeviceInLineSpecies = _fieldDeviceInLineSpecies;
					_fieldDeviceInLineSpecies = (ProxyBizTypes.DeviceInLineSpecies)oValue;
					oValue = oOldDeviceInLineSpecies;
					break;
				case ProxyTypes.PropertyId.LineDevice_StationInLineRef:
					Logger.DoLog( "Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + nProperty.ToString() + "] Value ] [" + (_fieldStationInLineRef == null ? null : _fieldStationInLineRef.ToString()) + "] Orig Value = [" + (oValue == null ? null : oValue.ToString()) + "].", "Undo");
					// If the current station proxy differs from the restored one, it is taken out
					// of the sub-object cache and its parent is cleared. The restored proxy, if
					// any, is then re-parented to this object and added back to the cache.
					if( _fieldStationInLineRef != null && _fieldStationInLineRef != (ProxyBiz.StationInLine)oValue )
					{
						_fieldStationInLineRef.RemoveFromSubObjectCacheAndSetParentNull();
					}
					ProxyBiz.StationInLine oOldStationInLineRef = _fieldStationInLineRef;
					_fieldStationInLineRef = (ProxyBiz.StationInLine)oValue;
					if ( _fieldStationInLineRef != null ) 
					{
						_fieldStationInLineRef.SetParent( this, false, true );
						_fieldStationInLineRef.AddToServerObjectSubObjectCache( this );
					}
					oValue = oOldStationInLineRef;
					break;
				case ProxyTypes.PropertyId.LineDevice_PrinterInLineRef:
					Logger.DoLog( "Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + nProperty.ToString() + "] Value ] [" + (_fieldPrinterInLineRef == null ? null : _fieldPrinterInLineRef.ToString()) + "] Orig Value = [" + (oValue == null ? null : oValue.ToString()) + "].", "Undo");
					// Same detach and re-attach steps for the printer reference.
					if( _fieldPrinterInLineRef != null && _fieldPrinterInLineRef != (ProxyBiz.PrinterInLine)oValue )
					{
						_fieldPrinterInLineRef.RemoveFromSubObjectCacheAndSetParentNull();
					}
					ProxyBiz.PrinterInLine oOldPrinterInLineRef = _fieldPrinterInLineRef;
					_fieldPrinterInLineRef = (ProxyBiz.PrinterInLine)oValue;
					if ( _fieldPrinterInLineRef != null ) 
					{
						_fieldPrinterInLineRef.SetParent( this, false, true );
						_fieldPrinterInLineRef.AddToServerObjectSubObjectCache( this );
					}
					oValue = oOldPrinterInLineRef;
					break;
				case ProxyTypes.PropertyId.LineDevice_GenericDeviceInLineRef:
					Logger.DoLog( "Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + nProperty.ToString() + "] Value ] [" + (_fieldGenericDeviceInLineRef == null ? null : _fieldGenericDeviceInLineRef.ToString()) + "] Orig Value = [" + (oValue == null ? null : oValue.ToString()) + "].", "Undo");
					// Same detach and re-attach steps for the generic device reference.
					if( _fieldGenericDeviceInLineRef != null && _fieldGenericDeviceInLineRef != (ProxyBiz.GenericDeviceInLine)oValue )
					{
						_fieldGenericDeviceInLineRef.RemoveFromSubObjectCacheAndSetParentNull();
					}
					ProxyBiz.GenericDeviceInLine oOldGenericDeviceInLineRef = _fieldGenericDeviceInLineRef;
					_fieldGenericDeviceInLineRef = (ProxyBiz.GenericDeviceInLine)oValue;
					if ( _fieldGenericDeviceInLineRef != null ) 
					{
						_fieldGenericDeviceInLineRef.SetParent( this, false, true );
						_fieldGenericDeviceInLineRef.AddToServerObjectSubObjectCache( this );
					}
					oValue = oOldGenericDeviceInLineRef;
					break;
				case ProxyTypes.PropertyId.LineDevice_InspectionSystemInLineRef:
					Logger.DoLog( "Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + nProperty.ToString() + "] Value ] [" + (_fieldInspectionSystemInLineRef == null ? null : _fieldInspectionSystemInLineRef.ToString()) + "] Orig Value = [" + (oValue == null ? null : oValue.ToString()) + "].", "Undo");
					// Same detach and re-attach steps for the inspection system reference.
					if( _fieldInspectionSystemInLineRef != null && _fieldInspectionSystemInLineRef != (ProxyBiz.InspectionSystemInLine)oValue )
					{
						_fieldInspectionSystemInLineRef.RemoveFromSubObjectCacheAndSetParentNull();
					}
					ProxyBiz.InspectionSystemInLine oOldInspectionSystemInLineRef = _fieldInspectionSystemInLineRef;
					_fieldInspectionSystemInLineRef = (ProxyBiz.InspectionSystemInLine)oValue;
					if ( _fieldInspectionSystemInLineRef != null ) 
					{
						_fieldInspectionSystemInLineRef.SetParent( this, false, true );
						_fieldInspectionSystemInLineRef.AddToServerObjectSubObjectCache( this );
					}
					oValue = oOldInspectionSystemInLineRef;
					break;
				default:
					// Properties not handled by this class go to the OnCustomUndo hook.
					oValue = OnCustomUndo( nProperty, oValue );
					break;
			}
		}
		#endregion IUndo Methods 

		#region Internal Functions
		
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override ProxyArch.Interfaces.IObject InternalFindObject(int nOid)
        {
            return InternalFindObject((Int64)nOid);
        }

		/// <summary>
		/// Searches only what is already loaded: this object, then the lane list, station, printer,
		/// generic device and inspection system, and finally the OnInternalFindObject hook. The
		/// first match wins, so an OID found in the list hides any later match. Reference fields
		/// that are still null are skipped, and nothing is fetched from the service.
		/// </summary>
		public override ProxyArch.Interfaces.IObject InternalFindObject(Int64 nOid)
		{
			ProxyArch.Interfaces.IObject o = null;
			try
			{
				if( this.OID_Long == nOid )
				{
					o = this;
					return o;
				}

				ProxyArch.Interfaces.IObject oTemp = null;


				if( _fieldConveyorLaneAssignments != null)
				{
					if(_fieldConveyorLaneAssignments.OID_Long == nOid) return _fieldConveyorLaneAssignments;
					oTemp = ((ProxyArch.Interfaces.InternalIObject)_fieldConveyorLaneAssignments).InternalFindObject(nOid);
					if(oTemp != null)
					{
						return oTemp;
					}
				}
				if( _fieldStationInLineRef != null)
				{
					if(_fieldStationInLineRef.OID_Long == nOid) return _fieldStationInLineRef;
					oTemp = ((ProxyArch.Interfaces.InternalIObject)_fieldStationInLineRef).InternalFindObject(nOid);
					if(oTemp != null)
					{
						return oTemp;
					}
				}
				if( _fieldPrinterInLineRef != null)
				{
					if(_fieldPrinterInLineRef.OID_Long == nOid) return _fieldPrinterInLineRef;
					oTemp = ((ProxyArch.Interfaces.InternalIObject)_fieldPrinterInLineRef).InternalFindObject(nOid);
					if(oTemp != null)
					{
						return oTemp;
					}
				}
				if( _fieldGenericDeviceInLineRef != null)
				{
					if(_fieldGenericDeviceInLineRef.OID_Long == nOid) return _fieldGenericDeviceInLineRef;
					oTemp = ((ProxyArch.Interfaces.InternalIObject)_fieldGenericDeviceInLineRef).InternalFindObject(nOid);
					if(oTemp != null)
					{
						return oTemp;
					}
				}
				if( _fieldInspectionSystemInLineRef != null)
				{
					if(_fieldInspectionSystemInLineRef.OID_Long == nOid) return _fieldInspectionSystemInLineRef;
					oTemp = ((ProxyArch.Interfaces.InternalIObject)_fieldInspectionSystemInLineRef).InternalFindObject(nOid);
					if(oTemp != null)
					{
						return oTemp;
					}
				}

				oTemp = OnInternalFindObject( nOid );

				o = oTemp;
			}
			catch( Exception ex )
			{
				Logger.DoLog( "LineDevice.InternalFindObject(): Got exception!", Logger.LogLevel.Error, ex );
				throw;
			}

			return o;
		}

		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override ProxyArch.Interfaces.IObject InternalFindObjectDeep(int nOid)
        {
            return InternalFindObjectDeep((Int64)nOid);
        }

		/// <summary>
		/// Same search order and first-match rule as InternalFindObject, but each child is asked
		/// through InternalFindObjectDeep, and the last step is OnInternalFindObjectDeep.
		/// </summary>
		public override ProxyArch.Interfaces.IObject InternalFindObjectDeep(Int64 nOid)
		{
			try
			{
				ProxyArch.Interfaces.IObject o = null;


				if( this.OID_Long == nOid ) return this;

				if( _fieldConveyorLaneAssignments != null)
				{
					if(_fieldConveyorLaneAssignments.OID_Long == nOid) return _fieldConveyorLaneAssignments;
					o = ((ProxyArch.Interfaces.InternalIObject)_fieldConveyorLaneAssignments).InternalFindObjectDeep(nOid);
					if(o != null)
					{
						return o;
					}
				}
				if( _fieldStationInLineRef != null)
				{
					if(_fieldStationInLineRef.OID_Long == nOid) return _fieldStationInLineRef;
					o = ((ProxyArch.Interfaces.InternalIObject)_fieldStationInLineRef).InternalFindObjectDeep(nOid);
					if(o != null)
					{
						return o;
					}
				}
				if( _fieldPrinterInLineRef != null)
				{
					if(_fieldPrinterInLineRef.OID_Long == nOid) return _fieldPrinterInLineRef;
					o = ((ProxyArch.Interfaces.InternalIObject)_fieldPrinterInLineRef).InternalFindObjectDeep(nOid);
					if(o != null)
					{
						return o;
					}
				}
				if( _fieldGenericDeviceInLineRef != null)
				{
					if(_fieldGenericDeviceInLineRef.OID_Long == nOid) return _fieldGenericDeviceInLineRef;
					o = ((ProxyArch.Interfaces.InternalIObject)_fieldGenericDeviceInLineRef).InternalFindObjectDeep(nOid);
					if(o != null)
					{
						return o;
					}
				}
				if( _fieldInspectionSystemInLineRef != null)
				{
					if(_fieldInspectionSystemInLineRef.OID_Long == nOid) return _fieldInspectionSystemInLineRef;
					o = ((ProxyArch.Interfaces.InternalIObject)_fieldInspectionSystemInLineRef).InternalFindObjectDeep(nOid);
					if(o != null)
					{
						return o;
					}
				}

				o = OnInternalFindObjectDeep( nOid );

				return o;
			}
			catch( Exception ex )
			{
				Logger.DoLog( "LineDevice.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex );
				throw;
			}
		}

		
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override ProxyArch.Interfaces.IObject InternalFindServerObject(int nServerObjectId)
        {
            return InternalFindServerObject((Int64)nServerObjectId);
        }

		/// <summary>
		/// Unlike the OID searches, this one does not compare this object's own id. It asks the
		/// list and each loaded reference in turn and then the hook, and returns the first non-null
		/// result.
		/// </summary>
		public override ProxyArch.Interfaces.IObject InternalFindServerObject(Int64 nServerObjectId)
		{
			try
			{
				ProxyArch.Interfaces.IObject o = null;


				if( _fieldConveyorLaneAssignments != null)
				{
					o = ((ProxyArch.Interfaces.InternalIObject)_fieldConveyorLaneAssignments).InternalFindServerObject(nServerObjectId);
					if(o != null)
					{
						return o;
					}
				}
				if( _fieldStationInLineRef != null)
				{
					o = ((ProxyArch.Interfaces.InternalIObject)_fieldStationInLineRef).InternalFindServerObject(nServerObjectId);
					if(o != null)
					{
						return o;
					}
				}
				if( _fieldPrinterInLineRef != null)
				{
					o = ((ProxyArch.Interfaces.InternalIObject)_fieldPrinterInLineRef).InternalFindServerObject(nServerObjectId);
					if(o != null)
					{
						return o;
					}
				}
				if( _fieldGenericDeviceInLineRef != null)
				{
					o = ((ProxyArch.Interfaces.InternalIObject)_fieldGenericDeviceInLineRef).InternalFindServerObject(nServerObjectId);
					if(o != null)
					{
						return o;
					}
				}
				if( _fieldInspectionSystemInLineRef != null)
				{
					o = ((ProxyArch.Interfaces.InternalIObject)_fieldInspectionSystemInLineRef).InternalFindServerObject(nServerObjectId);
					if(o != null)
					{
						return o;
					}
				}

				o = OnInternalFindServerObject( nServerObjectId );

				return o;
			}
			catch( Exception ex )
			{
				Logger.DoLog( "LineDevice.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, ex );
				throw;
			}
		}

		public override void InternalGetChildServerObjects( bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ProxyArch.BaseClasses.ServerObjectBase, int> dictServerObjects )
		{
			try
			{
				// The level is raised once here, so every child is called with the caller's level
				// plus one. For example, a call with 2 passes 3 to the lane list and to each
				// reference. Resource objects and null fields are skipped.
				nHierarchyLevel++;

				if( _fieldConveyorLaneAssignments != null && !_fieldConveyorLaneAssignments.IsResourceObject)
				{
					((ProxyArch.Interfaces.InternalIObject)_fieldConveyorLaneAssignments).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}
				if( _fieldStationInLineRef != null && !_fieldStationInLineRef.IsResourceObject)
				{
					((ProxyArch.Interfaces.InternalIObject)_fieldStationInLineRef).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}
				if( _fieldPrinterInLineRef != null && !_fieldPrinterInLineRef.IsResourceObject)
				{
					((ProxyArch.Interfaces.InternalIObject)_fieldPrinterInLineRef).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}
				if( _fieldGenericDeviceInLineRef != null && !_fieldGenericDeviceInLineRef.IsResourceObject)
				{
					((ProxyArch.Interfaces.InternalIObject)_fieldGenericDeviceInLineRef).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}
				if( _fieldInspectionSystemInLineRef != null && !_fieldInspectionSystemInLineRef.IsResourceObject)
				{
					((ProxyArch.Interfaces.InternalIObject)_fieldInspectionSystemInLineRef).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}

				OnInternalGetChildServerObjects( bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects );
			}
			catch( Exception ex )
			{
				Logger.DoLog( "LineDevice.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex );
				throw;
			}
		}

		public override void InternalGetChildSubObjects( List<ProxyArch.Interfaces.IObject> childObjects )
		{
			try
			{
				// Add itself
				childObjects.Add( this );


				// This object is added before its children, so the list is in pre-order. Children
				// that are resource or named objects, and null fields, are left out together with
				// their own descendants.
				if( _fieldConveyorLaneAssignments != null && !_fieldConveyorLaneAssignments.IsResourceObject && !_fieldConveyorLaneAssignments.IsNamedObject)
				{
					((ProxyArch.Interfaces.InternalIObject)_fieldConveyorLaneAssignments).InternalGetChildSubObjects(childObjects);
				}
				if( _fieldStationInLineRef != null && !_fieldStationInLineRef.IsResourceObject && !_fieldStationInLineRef.IsNamedObject)
				{
					((ProxyArch.Interfaces.InternalIObject)_fieldStationInLineRef).InternalGetChildSubObjects(childObjects);
				}
				if( _fieldPrinterInLineRef != null && !_fieldPrinterInLineRef.IsResourceObject && !_fieldPrinterInLineRef.IsNamedObject)
				{
					((ProxyArch.Interfaces.InternalIObject)_fieldPrinterInLineRef).InternalGetChildSubObjects(childObjects);
				}
				if( _fieldGenericDeviceInLineRef != null && !_fieldGenericDeviceInLineRef.IsResourceObject && !_fieldGenericDeviceInLineRef.IsNamedObject)
				{
					((ProxyArch.Interfaces.InternalIObject)_fieldGenericDeviceInLineRef).InternalGetChildSubObjects(childObjects);
				}
				if( _fieldInspectionSystemInLineRef != null && !_fieldInspectionSystemInLineRef.IsResourceObject && !_fieldInspectionSystemInLineRef.IsNamedObject)
				{
					((ProxyArch.Interfaces.InternalIObject)_fieldInspectionSystemInLineRef).InternalGetChildSubObjects(childObjects);
				}

				OnInternalGetChildSubObjects( childObjects );
			}
			catch( Exception ex )
			{
				Logger.DoLog( "LineDevice.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex );
				throw;
			}
		}

		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override bool InternalIsReferencedInHierarchy(int nOid)
        {
            return InternalIsReferencedInHierarchy((Int64)nOid);
        }

		/// <summary>
		/// True as soon as this object, the list, a loaded reference, or one of their hierarchies
		/// has the OID. Otherwise the OnInternalIsReferencedInHierarchy hook gives the answer.
		/// References that are still null are not resolved for the check.
		/// </summary>
		public override bool InternalIsReferencedInHierarchy(Int64 nOid)
		{
			try
			{
				if( this.OID_Long == nOid) return true;


				if( _fieldConveyorLaneAssignments != null)
				{
					if( _fieldConveyorLaneAssignments.OID_Long == nOid) return true;
					if(((ProxyArch.Interfaces.InternalIObject)_fieldConveyorLaneAssignments).InternalIsReferencedInHierarchy(nOid)) return true;
				}
				if( _fieldStationInLineRef != null)
				{
					if( _fieldStationInLineRef.OID_Long == nOid) return true;
					if(((ProxyArch.Interfaces.InternalIObject)_fieldStationInLineRef).InternalIsReferencedInHierarchy(nOid)) return true;
				}
				if( _fieldPrinterInLineRef != null)
				{
					if( _fieldPrinterInLineRef.OID_Long == nOid) return true;
					if(((ProxyArch.Interfaces.InternalIObject)_fieldPrinterInLineRef).InternalIsReferencedInHierarchy(nOid)) return true;
				}
				if( _fieldGenericDeviceInLineRef != null)
				{
					if( _fieldGenericDeviceInLineRef.OID_Long == nOid) return true;
					if(((ProxyArch.Interfaces.InternalIObject)_fieldGenericDeviceInLineRef).InternalIsReferencedInHierarchy(nOid)) return true;
				}
				if( _fieldInspectionSystemInLineRef != null)
				{
					if( _fieldInspectionSystemInLineRef.OID_Long == nOid) return true;
					if(((ProxyArch.Interfaces.InternalIObject)_fieldInspectionSystemInLineRef).InternalIsReferencedInHierarchy(nOid)) return true;
				}

				return OnInternalIsReferencedInHierarchy( nOid );
			}
			catch( Exception ex )
			{
				Logger.DoLog( "LineDevice.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex );
				throw;
			}
		}
		#endregion Internal Functions
	}
}
