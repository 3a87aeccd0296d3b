/*
 * Wraps one station location record held by a remote data service as a client-side proxy.
 * Constructors either ask the service to create a record and load the contract it returns, or
 * build the proxy from data, an association id or a create notification that has already arrived.
 * LoadData copies the contract into cached child proxies (an attachable head, five Camera slots, a
 * table insert and an int-keyed nozzle changer dictionary) and keeps the table only as an OID in a
 * coupler, which is turned into a Table proxy on demand. Setters and query methods open a
 * transaction scope where needed and retry each service call up to the session's retry limit
 * through ReliableChannelHelper. Notification handlers and IUndo.Undo keep the cached children in
 * step with server-side changes and undo operations. The find and child-collection methods walk
 * those same children in one fixed field order.
 */
#region Using Directives

using System;
using System.Collections.Generic;

using Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;

#endregion Using Directives

#pragma warning disable 1587, 0193, 1573, 1591
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    #region public class StationLocation : Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.NonServerObjectBase, System.Runtime.Serialization.IDeserializationCallback

    /// <summary>
    /// This class provides information on the instance of a station location, which is an instance of a particular station.  This class contains both configurable and non-configurable information about the station and station locations, such as any cameras (component, coplanar, or IC/Flip-Chip) for a station.
    /// 
    /// Stations are constructed from portals, cells and modules.  Each portal has a number cells.  Each cell accepts one module.  The cells and modules are numbered from 1 to 6 from left to right.  All cells in a portal must be occupied, either by a module or a dummy module. "Dummy" modules are modules that have no software representation, usually because the module has no positionable components.  If all the modules in the portal are dummy modules, then the entire portal can be referenced through a dummy module.
    /// 
    /// The class provides read/write access to the assignments of tables, station locations, and nozzles, all of which can be assigned to heads.  The head is a mechanism on the portal with nozzles, cameras and/or sensors that can place components.  Heads move along the gantry (and across bridges as needed) to be positioned over feeders, decomposers, visual alignment stations, and PCBs.
    /// 
    /// Camera modules contain component, coplanar, and IC/Flip Chip cameras.  These cameras are capable of taking pictures with various lighting characteristics.   E-G, for coplanar and fiducial inspection, all three cameras require both bottom and top lighting. In addition, fiducial inspection requires special background lighting. Component inspection for chips may add component color information by using three additional colors. Component inspection of leaded components requires even lighting.  IC and BGA components require IR lighting from the top for ball inspection.
    /// 
    /// Component (pick-and-place) modules are "stations", in that they are accessible by the 'heads' that place components on the PCB.
    /// 
    /// This object and class corresponds with the Placement Station Location object in the Siplace Setup Tool (SST).
    /// </summary>
    [Serializable()]
    public sealed class StationLocation : Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.NonServerObjectBase
							            , Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IProxy
							            , System.Runtime.Serialization.IDeserializationCallback
                                        , Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IUndo
    {
	  
	  #region private fields
		/// <summary>
		/// Cached proxy for the head assigned to this location. LoadData refreshes it in place or
		/// replaces it, the AttachableHead setter swaps it after a service call, Undo restores an
		/// earlier instance, and a delete notification naming its OID clears it.
		/// </summary>
		private AttachableHead _fieldAttachableHead;
		/// <summary>
		/// The five Camera fields share the head's life cycle. Each is registered under its own
		/// association id, which lets ObjectInstanceHelper and ProcessCreateNotification tell apart
		/// slots that hold the same proxy type.
		/// </summary>
		private Camera _fieldFlipChipCamera;
		private Camera _fieldCoplanCamera;
		private Camera _fieldComponentSensor;
		private Camera _fieldStationaryComponentCamera;
		private Camera _fieldHeadMountedComponentCamera;
		/// <summary>
		/// Nozzle changers keyed by int. The collection is built in LoadData on the first load, or
		/// eagerly by the notification and dictionary constructors. Outside resource objects, its
		/// adding, removing and clearing events are wired to handlers that send each change to the
		/// service.
		/// </summary>
		private Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryProxy<int, NozzleChanger> _fieldNozzleChangers;
		/// <summary>
		/// Composite child with only a getter, so it changes only through LoadData, create and
		/// update notifications, and delete processing.
		/// </summary>
		private TableInsert _fieldTableInsert;
		/// <summary>
		/// Holds only the OID of the referenced table. It is readonly, so one coupler instance
		/// lives as long as the proxy and only its OID changes. Its IsLoaded flag decides whether
		/// _fieldTable can be resolved.
		/// </summary>
		private readonly Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Coupler _fieldTableId = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Coupler();
		/// <summary>
		/// Lazily resolved table proxy. LoadData sets it to null so that the next read of Table,
		/// FindObjectDeep or a child-server walk rebuilds it from _fieldTableId.
		/// </summary>
		private Table _fieldTable;
	  #endregion private fields

        #region constructors

        /// <summary>
        /// Constructor used by other constructors containing parameters. This constructor uses the SessionInstance stored in the session repository ProxyArch.Architecture.SessionRepository.Default. This constructor is deprecated, and use of this constructor is restricted to only those CYRETIX iSpire products that currently support it.
        /// </summary>
        [System.Obsolete(@"This constructor only works when connecting to one SPI adapter. Please use StationLocation(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public StationLocation
        (
          Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.AttachableHead objAttachableHead
        , Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Camera objFlipChipCamera
        , Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Camera objCoplanCamera
        , Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Camera objComponentSensor
        , Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Camera objStationaryComponentCamera
        , Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Camera objHeadMountedComponentCamera
        , Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Table objTable
        )
        {
            // The message is built and written only when debug logging is on, so the concatenation
            // costs nothing otherwise.
            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled) {
            	  Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(
                "Starting StationLocation" +
                                "(" +
                                  "objAttachableHead==null?0:objAttachableHead.OID" +
                                ",objFlipChipCamera==null?0:objFlipChipCamera.OID" +
                                ",objCoplanCamera==null?0:objCoplanCamera.OID" +
                                ",objComponentSensor==null?0:objComponentSensor.OID" +
                                ",objStationaryComponentCamera==null?0:objStationaryComponentCamera.OID" +
                                ",objHeadMountedComponentCamera==null?0:objHeadMountedComponentCamera.OID" +
                                ",objTable==null?0:objTable.OID" +
                                ")");
            }


            // One transaction scope covers the whole create. Commit is reached only after the
            // retry loop has ended without an exception escaping, so an error rethrown from the
            // catch-all leaves the scope disposed without a commit.
            using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope transactionScope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance))
            {
                // This retry pattern is shared by every service call in the class. attempt runs
                // from zero up to the session's MaxNumberOfRetryAttempts, and both helpers receive
                // it by ref, so they can change how many passes remain. Example: with a limit of
                // 3, a first CommunicationException goes to HandleCommunicationError; unless the
                // helper moves the counter, attempt becomes 1 and the create is tried again.
                for (int attempt = 0; attempt < this.SessionInstance.MaxNumberOfRetryAttempts; attempt++)
                {
                    try 
                    {
                        // While the session has marked the service as down and is not
                        // initializing, nothing is sent on this pass. ForceCheckAlive probes the
                        // service and adjusts the counter, and a later pass retries the call.
                        if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                        {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref attempt);
                        }
                        else
                        {
                            // The creation contract carries references only. Each child is sent as
                            // a stub that holds nothing but its OID, and a null argument leaves
                            // the matching contract member unset, so the service receives no value
                            // for it.
                            var data = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StationLocation();

                            if (objAttachableHead != null)
                            {
                                data.AttachableHead = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.AttachableHead { OID = objAttachableHead.OID };
                            }
                            if (objFlipChipCamera != null)
                            {
                                data.FlipChipCamera = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Camera { OID = objFlipChipCamera.OID };
                            }
                            if (objCoplanCamera != null)
                            {
                                data.CoplanCamera = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Camera { OID = objCoplanCamera.OID };
                            }
                            if (objComponentSensor != null)
                            {
                                data.ComponentSensor = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Camera { OID = objComponentSensor.OID };
                            }
                            if (objStationaryComponentCamera != null)
                            {
                                data.StationaryComponentCamera = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Camera { OID = objStationaryComponentCamera.OID };
                            }
                            if (objHeadMountedComponentCamera != null)
                            {
                                data.HeadMountedComponentCamera = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Camera { OID = objHeadMountedComponentCamera.OID };
                            }
                            // The table goes into the contract as a plain OID rather than as a
                            // stub object, the same shape LoadData later reads back into the
                            // coupler.
                            if (objTable != null)
                            {
                                data.Table = objTable.OID;
                            }

                            // The service creates the record and returns its full data. LoadData
                            // then gives this proxy its OID and builds the child proxies from
                            // whatever the service filled in.
                            this.LoadData(this.GetChannel().CreateWithInitialData(data));
                            // A successful call marks the service alive, so later calls in this
                            // session go straight to the service instead of the ForceCheckAlive
                            // branch.
                            this.SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException ex) { Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref attempt, ex, this.SessionInstance); }
                    catch (System.Net.Sockets.SocketException ex) { Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref attempt, ex, this.SessionInstance); }
                    catch (System.Exception ex)
                    {
                        // Any error that is not a communication or socket failure is not retried.
                        // It is logged at error level with the constructor signature and rethrown
                        // unchanged.
                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(
          @"StationLocation(ProxyBiz.AttachableHead objAttachableHead,ProxyBiz.Camera objFlipChipCamera,ProxyBiz.Camera objCoplanCamera,ProxyBiz.Camera objComponentSensor,ProxyBiz.Camera objStationaryComponentCamera,ProxyBiz.Camera objHeadMountedComponentCamera,ProxyBiz.Table objTable): Got exception!"
                        , Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error
                        , ex);

                        throw;
                    }
                }

                // Reached either after a successful create or after the attempt limit has been
                // used up.
                transactionScope.Commit();
            }
        }

        /// <summary>
        /// Constructor used by other constructors containing parameters
        /// </summary>
        public StationLocation
        (
          Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.AttachableHead objAttachableHead
        , Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Camera objFlipChipCamera
        , Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Camera objCoplanCamera
        , Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Camera objComponentSensor
        , Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Camera objStationaryComponentCamera
        , Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Camera objHeadMountedComponentCamera
        , Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Table objTable
        , Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session
        ) : base(session)
        {
            // Same steps as the overload above, but against the session passed in. base(session)
            // stores that session before SessionInstance is read, so the retry limit, the alive
            // flag and the channel all come from it.
            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled) {
            	  Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(
                "Starting StationLocation" +
                                "(" +
                                  "objAttachableHead==null?0:objAttachableHead.OID" +
                                ",objFlipChipCamera==null?0:objFlipChipCamera.OID" +
                                ",objCoplanCamera==null?0:objCoplanCamera.OID" +
                                ",objComponentSensor==null?0:objComponentSensor.OID" +
                                ",objStationaryComponentCamera==null?0:objStationaryComponentCamera.OID" +
                                ",objHeadMountedComponentCamera==null?0:objHeadMountedComponentCamera.OID" +
                                ",objTable==null?0:objTable.OID" +
                                ")");
            }


            // The create and the LoadData that follows it run inside this scope, so objects cached
            // during loading belong to the same unit of work as the create.
            using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope transactionScope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance))
            {
                // The retry limit comes from the session passed in, so two sessions with different
                // limits retry differently.
                for (int attempt = 0; attempt < this.SessionInstance.MaxNumberOfRetryAttempts; attempt++)
                {
                    try 
                    {
                        if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                        {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref attempt);
                        }
                        else
                        {
                            // Built anew on every pass, so a retry after a communication error
                            // sends a fresh contract with the same OID stubs.
                            var data = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StationLocation();

                            if (objAttachableHead != null)
                            {
                                data.AttachableHead = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.AttachableHead { OID = objAttachableHead.OID };
                            }
                            if (objFlipChipCamera != null)
                            {
                                data.FlipChipCamera = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Camera { OID = objFlipChipCamera.OID };
                            }
                            if (objCoplanCamera != null)
                            {
                                data.CoplanCamera = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Camera { OID = objCoplanCamera.OID };
                            }
                            if (objComponentSensor != null)
                            {
                                data.ComponentSensor = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Camera { OID = objComponentSensor.OID };
                            }
                            if (objStationaryComponentCamera != null)
                            {
                                data.StationaryComponentCamera = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Camera { OID = objStationaryComponentCamera.OID };
                            }
                            if (objHeadMountedComponentCamera != null)
                            {
                                data.HeadMountedComponentCamera = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Camera { OID = objHeadMountedComponentCamera.OID };
                            }
                            if (objTable != null)
                            {
                                data.Table = objTable.OID;
                            }

                            // The service call and the load happen on the same pass. A
                            // CommunicationException thrown from either one is retried as a whole.
                            this.LoadData(this.GetChannel().CreateWithInitialData(data));
                            this.SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException ex) { Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref attempt, ex, this.SessionInstance); }
                    catch (System.Net.Sockets.SocketException ex) { Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref attempt, ex, this.SessionInstance); }
                    catch (System.Exception ex)
                    {
                        // The logged signature includes the session parameter, which tells this
                        // overload apart from the one above in the error log.
                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(
          @"StationLocation(ProxyBiz.AttachableHead objAttachableHead,ProxyBiz.Camera objFlipChipCamera,ProxyBiz.Camera objCoplanCamera,ProxyBiz.Camera objComponentSensor,ProxyBiz.Camera objStationaryComponentCamera,ProxyBiz.Camera objHeadMountedComponentCamera,ProxyBiz.Table objTable, ProxyArch.Session session): Got exception!"
                        , Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error
                        , ex);

                        throw;
                    }
                }

                // Commits the create even when the loop ended because the attempt limit was
                // reached.
                transactionScope.Commit();
            }
        }

	  #region Constructor
        /// <summary>
        /// Constructor used by other constructors containing parameters. This constructor uses the SessionInstance stored in the session repository ProxyArch.Architecture.SessionRepository.Default. This constructor is deprecated, and use of this constructor is restricted to only those products that currently support it.
        /// </summary>
        [System.Obsolete(@"This constructor only works when connecting to one SPI adapter. Please use StationLocation(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public StationLocation() 
		{
            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting StationLocation()");
            }

            // Uses the session the base class resolves by default. Unlike the constructors that
            // take initial data, this one runs without a transaction scope and asks for a record
            // with no preset children.
            for (int attempt = 0; attempt < SessionInstance.MaxNumberOfRetryAttempts; attempt++)
            {
            	  try 
            	  {
            	  	 if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
            		 {
					 	ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempt);
            		 }
            		 else
				      {
						  // Create takes no arguments. The returned contract decides every child,
						  // and LoadData applies it, including the first construction of the
						  // nozzle changer dictionary.
						  LoadData(GetChannel().Create());
						  SessionInstance.IsServiceAlive = true;
						  break;
					  }
            	  }
        		  catch(System.ServiceModel.CommunicationException ex) {ReliableChannelHelper.HandleCommunicationError(ref attempt, ex, SessionInstance);}
                  catch (System.Net.Sockets.SocketException ex) {ReliableChannelHelper.HandleCommunicationError(ref attempt, ex, SessionInstance);}
			      catch (Exception ex) 
			      {
			          // Errors other than communication and socket failures end construction at
			          // once, after they are logged.
			          Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StationLocation(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
			          throw;
				  }
            }
		}
	  #endregion Constructor
	  #region Constructor
        /// <summary>
        /// Constructor used by other constructors containing parameters
        /// </summary>
        public StationLocation(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : base(session)
		{
            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting StationLocation()");
            }

            // Same create-and-load sequence as the parameterless overload, but against the session
            // given to base(session).
            for (int attempt = 0; attempt < SessionInstance.MaxNumberOfRetryAttempts; attempt++)
            {
            	  try 
            	  {
            	  	 if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
            		 {
					 	ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempt);
            		 }
            		 else
				      {
						  // LoadData runs inside the retry loop, so a communication error thrown
						  // while loading is handled like one from Create itself.
						  LoadData(GetChannel().Create());
						  SessionInstance.IsServiceAlive = true;
						  break;
					  }
            	  }
        		  catch(System.ServiceModel.CommunicationException ex) {ReliableChannelHelper.HandleCommunicationError(ref attempt, ex, SessionInstance);}
                  catch (System.Net.Sockets.SocketException ex) {ReliableChannelHelper.HandleCommunicationError(ref attempt, ex, SessionInstance);}
			      catch (Exception ex) 
			      {
			          // The log text names the session overload so failures can be told apart from
			          // the parameterless one.
			          Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StationLocation(ProxyArch.Session session): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
			          throw;
				  }
            }
		}
	  #endregion Constructor
	  #region Constructor
		/// <summary>
		/// Constructor used when creating an object on the solution side.
		/// </summary>
	    internal StationLocation(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StationLocation data, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : base(session)
		{
			// The parent is attached before LoadData, with the second SetParent flag set true.
			// Registration in the parent's sub-object cache waits until LoadData has set the OID,
			// so the cache entry is made under the loaded id.
			SetParent(parent, true, true);
            LoadData(data);
            AddToServerObjectSubObjectCache(parent);
		    }
	  #endregion Constructor
	  #region Constructor
		/// <summary>
		/// Constructor used when creating an object on the solution side.
		/// </summary>
	    internal StationLocation(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StationLocation data, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId aid, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : base(session)
		{
			// Differs from the previous constructor in two ways: the second SetParent flag is
			// false, and the association id is kept in _aid, which OnUpdatedAssociation later
			// sends to the service.
			SetParent(parent, false, true);
			LoadData(data);
			// _aid is set after LoadData, so nothing during loading sees the new association id.
			_aid = aid;
            AddToServerObjectSubObjectCache(parent);
		    }
	  #endregion Constructor
	  #region Constructor
	  	  /// <summary>
		  /// Constructor used when creating a subobject with a create notification.
		  /// </summary>
	  	  internal StationLocation(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : base(session, notificationCreate)
		  {
			  // This path has no data contract, so the parent is set first and the object type is
			  // set explicitly instead of through LoadData.
			  SetParent(parent, false, true);
			  UpdateObjectType(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.StationLocation);
			  // A create notification may carry an initial update. When it does, its packets fill
			  // the head, camera, table insert and table reference fields before the collection is
			  // built.
			  if (notificationCreate.NotificationUpdate != null)
			  {
				 ProcessUpdateNotification(notificationCreate.NotificationUpdate);
			  }
			   // The dictionary receives a one-element argument list holding false, the
			   // allowPartialReferenceLoading value, which is passed on to the DictionaryProxy
			   // constructor.
			   bool allowPartialReferenceLoading = false;
			   List<bool> argsintnozzlechangers = new List<bool>();
				argsintnozzlechangers.Add(allowPartialReferenceLoading);
			  // The collection's parent is this object, and it is tied to the nozzle changer
			  // association id. That id is the one ProcessCreateNotification matches when it
			  // forwards nozzle changer creations.
			  _fieldNozzleChangers = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryProxy<int, NozzleChanger>(SessionInstance, this, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.StationLocation_m_spNozzleChangers, false, argsintnozzlechangers);
			  // From here on, adds, removes and clears through the collection are sent to the
			  // service by the handlers in the event region.
			  _fieldNozzleChangers.DictionaryAdding += OnNozzleChangersAdding;
			  _fieldNozzleChangers.DictionaryRemoving += OnNozzleChangersRemoving;
			  _fieldNozzleChangers.DictionaryClearing += OnNozzleChangersClearing;
			  // The object is marked loaded without any LoadData call. A later LoadData therefore
			  // finds the collection already present and takes the diff branch instead of
			  // rebuilding it.
			  IsLoaded = true;
			  AddToServerObjectSubObjectCache(parent);
	  	  }
	  #endregion Constructor
	  #region Constructor
	  	  /// <summary>
		  /// Constructor used when creating a subobject within a dictionary.
		  /// </summary>
	  	  internal StationLocation(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId aid, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : base(session)
		  {
			  // Builds an empty proxy for an entry inside a parent dictionary. The object type and
			  // nozzle changer collection are set up the same way as for a notification, but no
			  // update packets are applied.
			  SetParent(parent, false, true);
			  UpdateObjectType(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.StationLocation);
			   bool allowPartialReferenceLoading = false;
			   List<bool> argsintnozzlechangers = new List<bool>();
				argsintnozzlechangers.Add(allowPartialReferenceLoading);
			  _fieldNozzleChangers = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryProxy<int, NozzleChanger>(SessionInstance, this, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.StationLocation_m_spNozzleChangers, false, argsintnozzlechangers);
			  _fieldNozzleChangers.DictionaryAdding += OnNozzleChangersAdding;
			  _fieldNozzleChangers.DictionaryRemoving += OnNozzleChangersRemoving;
			  _fieldNozzleChangers.DictionaryClearing += OnNozzleChangersClearing;
			  // The association id is stored before IsLoaded is set, so it is in place by the time
			  // the object counts as loaded.
			  _aid = aid;
			  IsLoaded = true;
			  AddToServerObjectSubObjectCache(parent);
	  	  }
	  #endregion Constructor

        #endregion constructors

        #region Parent Properties

        /// <summary>
        /// Reference to the station object of the Parent.
        /// </summary>
        private Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryProxy<
                  Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Location
                , Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.StationLocation> StationLocationsParent
        {
            get
            {
                // The direct parent of a station location is expected to be a dictionary keyed by
                // Location. If the proxy has another kind of parent or none at all, the cast gives
                // null.
                var parent = this.Parent
                    as Cyretix.As.Oib.SiplacePro.Proxy.Architecture
                        .Collections.DictionaryProxy<
                              Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Location
                            , Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.StationLocation>;

                if (parent == null)
                {
                	  // The failure is only logged, so Location, StationSetup, Station and
                	  // StationType all degrade to null for a detached instance instead of
                	  // throwing.
                	  Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Could not get Parent Collection. Maybe this instance was removed? this: {0}", this);
                }

                return parent;
            }
        }
        /// <summary>
        /// Gets the Location associated with this instance.
        /// </summary>
        public Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Location Location
        {
            get
            {
                // Reverse lookup: the parent dictionary is asked which Location key maps to this
                // value. The null-conditional operator returns null when there is no parent
                // collection.
                return this.StationLocationsParent?.KeyFromValue(this);
            }
        }

        /// <summary>
        /// The StationSetup in which this instance resides.
        /// </summary>
        public Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.StationSetup StationSetup
        {
            get
            {
                var stationSetup = null as Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.StationSetup;

                // Two levels up: this object's parent is the dictionary, and the dictionary's
                // parent must be a StationSetup for the property to return anything.
                if (this.StationLocationsParent != null)
                {
                    stationSetup = this.StationLocationsParent?.Parent as Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.StationSetup;
                    if (stationSetup == null)
                    {
                    	  // Logged only when the dictionary exists but its parent is not a
                    	  // StationSetup. A missing dictionary was already logged by
                    	  // StationLocationsParent.
                    	  Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Could not get StationSetup (parent of this parent) of this: {0}", this);
                    }
                }

                return stationSetup;
            }
        }

        /// <summary>
        /// Gets the Station associated with this instance.
        /// </summary>
        public Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Station Station
        {
            get
            {
                // Each link in the chain is null-conditional, so a detached proxy gives null
                // rather than an exception.
                return this.StationSetup?.Station;
            }
        }

        /// <summary>
        /// Gets the StationType of the Station associated with this instance.
        /// </summary>
        public Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.StationType StationType
        {
            get
            {
                // Derived on every read through StationSetup and Station, so it follows any change
                // of the parent chain.
                return this.Station?.Type;
            }
        }

        #endregion Parent Properties

        #region BusinessRuleMethods

        /// <summary>
        /// This method is executed after the proxyreturn value is calculated for methods that are decorated with attribute BusinessRuleCheck.
        /// </summary>
        /// <param name="newVal">The value of newVal that was passed to AssignTable.</param>
        private void OnAssignTableBusinessRuleCheck(Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Table newVal)
        {
            // Called by AssignTable only after its transaction committed. The table value itself
            // is not used, and the method just triggers BusinessRuleReload.
            BusinessRuleReload();
        }

        /// <summary>
        /// This method is executed after the proxyreturn value is calculated for methods that are decorated with attribute BusinessRuleCheck.
        /// </summary>
        /// <param name="nRow">The value of nRow that was passed to RemoveNozzleChangerOnRow.</param>
        private void OnRemoveNozzleChangerOnRowBusinessRuleCheck(int nRow)
        {
            // Runs after RemoveNozzleChangerOnRow has committed; the row number is not used.
            BusinessRuleReload();
        }

        /// <summary>
        /// This method is executed after the proxyreturn value is calculated for methods that are decorated with attribute BusinessRuleCheck.
        /// </summary>
        /// <param name="ret">proxyreturn=The returnValue.</param>
        private bool OnRemoveInvalidNozzleChangersBusinessRuleCheck(bool ret)
        {
            // Reloads and then passes the service result through unchanged, so the caller sees
            // exactly what the service returned.
            BusinessRuleReload();
            return ret;
        }

        /// <summary>
        /// This method is executed after the proxyreturn value is calculated for methods that are decorated with attribute BusinessRuleCheck.
        /// </summary>
        /// <param name="proxyReturn">proxyreturn=The returnValue.</param>
        /// <param name="iFeederType">The value of iFeederType that was passed to GetFeederTableSpecificMountOffset.</param>
        private Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Point2d OnGetFeederTableSpecificMountOffsetBusinessRuleCheck(Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Point2d proxyReturn, Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces.IFeederType iFeederType)
        {
            // No reload on this path; the offset returned by the service is handed back as is.
            return proxyReturn;
        }

        #endregion BusinessRuleMethods

        #region AssociatedStationLocation

        /// <summary>
        /// Gets the StationLocation's associated with this instance that covers the same gantry, but isn't this StationLocation.
        /// </summary>
        public StationLocation GetAssociatedStationLocation()
        {
            // Walks from this object's Location to the location's parent, and then to that
            // parent's parent, which must be a Gantry for the search to go on.
            Location location = this.Location;

            if (location?.Parent != null)
            {
                Gantry gantry = location.Parent.Parent as Gantry;
                if (gantry != null)
                {
                    // The gantry's own parent must be a list of gantries; any other parent is
                    // logged and gives null.
                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListProxy<Gantry> gantries = gantry.Parent as Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListProxy<Gantry>;
                    if (gantries != null)
                    {
                        // A partner is searched only when that list holds exactly one gantry. With
                        // two or more, the method returns null without logging.
                        if (gantries.Count == 1)
                        {
                            // The first location on the gantry whose OID differs from this one and
                            // that has an entry in StationSetup.StationLocations decides the
                            // result. Example: a gantry with locations L1 (this one) and L2 skips
                            // L1 and returns the station location stored for L2.
                            foreach (Location loc in gantry.Locations)
                            {
                                if (loc.OID != location.OID)
                                {
                                	  StationLocation stationLocation;
                                	  // A location without a station location is logged and
                                	  // skipped, and the loop moves on to the next location on the
                                	  // gantry.
                                	  if ( this.StationSetup.StationLocations.TryGetValue(loc, out stationLocation) )
                                	  {
                                	  	 return stationLocation;
                                	  }
                                	  else{ Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Associated Location was not found in StationSetup.StationLocations collection of this: {0}", this); }
                                }
                            }
                            // Reached when no other location on the gantry yields a station
                            // location, including a gantry that holds only this one.
                            Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Could not get Location in Gantry.Locations of this: {0}", this);
                        }
                    }
                    else{ Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Could not get List<Gantry> of this: {0}", this); }
                }
                else{ Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Could not get Gantry of this: {0}", this); }
            }

            // Null is the result for every path that did not find a partner.
            return null;
        }

        #endregion AssociatedStationLocation
	  
	  #region Methods
	  #region Load Methods
          /// <summary>
          /// Entry point for framework code that holds only the base contract type. A contract of
          /// another type is ignored silently and leaves the proxy unchanged.
          /// </summary>
          internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data)
          {
             var argData = data as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StationLocation;
             if(argData != null)
             	LoadData(argData);
          }
	  	 /// <summary>
	  	 /// Applies a full contract to this proxy, creating or refreshing every child. It is used
	  	 /// by the constructors, Reload and LoadDataFromBase alike.
	  	 /// </summary>
	  	 internal void LoadData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StationLocation data)
	  	 {
            // The lock on LockObject serialises loading with any other code that takes the same
            // lock, so two loads of one proxy cannot interleave.
            lock (LockObject)
            {
               // A resource object is loaded only once. Later calls, including those from Reload,
               // return at once and keep the first data.
               if (IsLoaded && IsResourceObject)
                  return;
	  	    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Loading StationLocation with OID: {0}", data.OID);
	  	    // IsLoaded stays false for the whole load and becomes true only at the end, so an
	  	    // exception part way through leaves the object marked as not loaded.
	  	    IsLoaded = false;
            // A negative OID is looked up in the session's MapOids, and a mapped value replaces it
            // in the contract itself before anything else reads it. Example: MapOids holding -5 →
            // 1200 turns data.OID -5 into 1200, while a negative id with no entry is kept as it
            // is.
            if (data.OID < 0){
              if (SessionInstance.MapOids.ContainsKey(data.OID)){
                data.OID = SessionInstance.MapOids[data.OID];
              }
            }
            // The OID is set before base.LoadData and before the cache registration, so the newly
            // created entry is keyed by the final id.
            SetOid(data.OID);
	  	    base.LoadData(data);
            SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID, this);
		   	     
		     // Reuse rule for single children: an existing proxy is refreshed in place only when
		     // both its OID and its object type match the incoming contract. Otherwise
		     // ObjectInstanceHelper supplies another proxy, and a null contract member clears the
		     // field. Example: held head OID 40 with incoming OID 40 of the same type is reloaded;
		     // incoming 41 replaces it.
		     if (data.AttachableHead != null)
		     {
		        if (_fieldAttachableHead != null && _fieldAttachableHead.OID == data.AttachableHead.OID && (int)_fieldAttachableHead.ObjectType == data.AttachableHead.ObjectType_Int)
		        {
			       _fieldAttachableHead.LoadData(data.AttachableHead);
		        }
		        else
				{ 
                   _fieldAttachableHead = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.AttachableHead, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.AttachableHead>(this.SessionInstance, data.AttachableHead, this, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.StationLocation_m_spAttachableHead, false);
		        }
		     }
		     else { _fieldAttachableHead = null; }
		   	     
		     // Same rule for the flip chip camera. The association id passed to the helper is what
		     // distinguishes this slot from the other four cameras.
		     if (data.FlipChipCamera != null)
		     {
		        if (_fieldFlipChipCamera != null && _fieldFlipChipCamera.OID == data.FlipChipCamera.OID && (int)_fieldFlipChipCamera.ObjectType == data.FlipChipCamera.ObjectType_Int)
		        {
			       _fieldFlipChipCamera.LoadData(data.FlipChipCamera);
		        }
		        else
				{ 
                   _fieldFlipChipCamera = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Camera, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Camera>(this.SessionInstance, data.FlipChipCamera, this, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.StationLocation_m_spFlipChipCamera, false);
		        }
		     }
		     else { _fieldFlipChipCamera = null; }
		   	     
		     // Same refresh-or-replace rule for the coplanarity camera slot.
		     if (data.CoplanCamera != null)
		     {
		        if (_fieldCoplanCamera != null && _fieldCoplanCamera.OID == data.CoplanCamera.OID && (int)_fieldCoplanCamera.ObjectType == data.CoplanCamera.ObjectType_Int)
		        {
			       _fieldCoplanCamera.LoadData(data.CoplanCamera);
		        }
		        else
				{ 
                   _fieldCoplanCamera = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Camera, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Camera>(this.SessionInstance, data.CoplanCamera, this, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.StationLocation_m_spCoplanCamera, false);
		        }
		     }
		     else { _fieldCoplanCamera = null; }
		   	     
		     // The component sensor is also a Camera proxy and follows the same rule, under its
		     // own association id.
		     if (data.ComponentSensor != null)
		     {
		        if (_fieldComponentSensor != null && _fieldComponentSensor.OID == data.ComponentSensor.OID && (int)_fieldComponentSensor.ObjectType == data.ComponentSensor.ObjectType_Int)
		        {
			       _fieldComponentSensor.LoadData(data.ComponentSensor);
		        }
		        else
				{ 
                   _fieldComponentSensor = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Camera, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Camera>(this.SessionInstance, data.ComponentSensor, this, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.StationLocation_m_spComponentSensor, false);
		        }
		     }
		     else { _fieldComponentSensor = null; }
		   	     
		     // Stationary component camera, handled like the others. A null in the contract drops
		     // the field without detaching the old proxy.
		     if (data.StationaryComponentCamera != null)
		     {
		        if (_fieldStationaryComponentCamera != null && _fieldStationaryComponentCamera.OID == data.StationaryComponentCamera.OID && (int)_fieldStationaryComponentCamera.ObjectType == data.StationaryComponentCamera.ObjectType_Int)
		        {
			       _fieldStationaryComponentCamera.LoadData(data.StationaryComponentCamera);
		        }
		        else
				{ 
                   _fieldStationaryComponentCamera = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Camera, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Camera>(this.SessionInstance, data.StationaryComponentCamera, this, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.StationLocation_m_spStationaryComponentCamera, false);
		        }
		     }
		     else { _fieldStationaryComponentCamera = null; }
		   	     
		     // Last camera slot. After this block all five Camera fields mirror the contract.
		     if (data.HeadMountedComponentCamera != null)
		     {
		        if (_fieldHeadMountedComponentCamera != null && _fieldHeadMountedComponentCamera.OID == data.HeadMountedComponentCamera.OID && (int)_fieldHeadMountedComponentCamera.ObjectType == data.HeadMountedComponentCamera.ObjectType_Int)
		        {
			       _fieldHeadMountedComponentCamera.LoadData(data.HeadMountedComponentCamera);
		        }
		        else
				{ 
                   _fieldHeadMountedComponentCamera = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Camera, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Camera>(this.SessionInstance, data.HeadMountedComponentCamera, this, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.StationLocation_m_spHeadMountedComponentCamera, false);
		        }
		     }
		     else { _fieldHeadMountedComponentCamera = null; }
		   	     
		     // First load: the dictionary is created here. Resource objects get a collection
		     // without association id and without event handlers, so edits to their nozzle
		     // changers are not sent to the service by this class.
		     if (_fieldNozzleChangers == null)
			 {
				List<bool> argfieldnozzlechangers = new List<bool>();
				argfieldnozzlechangers.Add(false);
			    if (this.IsResourceObject) {
                       _fieldNozzleChangers = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryProxy<int, NozzleChanger>(SessionInstance, this, false, argfieldnozzlechangers);
                }
                else {
                       _fieldNozzleChangers = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryProxy<int, NozzleChanger>(SessionInstance, this, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.StationLocation_m_spNozzleChangers, false, argfieldnozzlechangers);
                       _fieldNozzleChangers.DictionaryAdding += OnNozzleChangersAdding;
                       _fieldNozzleChangers.DictionaryRemoving += OnNozzleChangersRemoving;
                       _fieldNozzleChangers.DictionaryClearing += OnNozzleChangersClearing;
                }
				// Each contract entry becomes a proxy whose parent is the collection, not this
				// object, and is added with AddInternal under its int key.
				if (data.NozzleChangers != null)
				{
				   foreach (KeyValuePair<int, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NozzleChanger> kvpItem in data.NozzleChangers)
				   {
					  int key = kvpItem.Key;
					  int id = key;
					  Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NozzleChanger item = kvpItem.Value;
					  var temp = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NozzleChanger, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.NozzleChanger>(this.SessionInstance, item, _fieldNozzleChangers, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.StationLocation_m_spNozzleChangers, false);
					  _fieldNozzleChangers.AddInternal(id, temp);
				   }
				}
			  }
			  else
			  {
			     // Later loads diff against the existing collection. CollectionHelper returns the
			     // entries to remove, and through the out argument childrenToBeRemoved it also
			     // returns keys, which the add pass below uses.
			     if (data.NozzleChangers != null)
			     {
			        var remove = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.CollectionHelper.GetItemsToBeRemovedPrimiveKeyValueType(_fieldNozzleChangers, data.NozzleChangers, out var childrenToBeRemoved);
				 
			        foreach (KeyValuePair<int, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NozzleChanger> kvpItem in data.NozzleChangers)
			        {
					   int key = kvpItem.Key;
					   int id = key;
					   Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NozzleChanger item = kvpItem.Value;
					   var temp = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NozzleChanger, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.NozzleChanger>(this.SessionInstance, item, _fieldNozzleChangers, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.StationLocation_m_spNozzleChangers, false);
					
					   // A key not yet in the collection is added. An existing key is replaced
					   // only when childrenToBeRemoved contains it; otherwise the proxy already
					   // stored stays.
					   if (!_fieldNozzleChangers.ContainsKey(id))
					   {
						  _fieldNozzleChangers.AddInternal(id, temp);
					   }
					   else
					   {
						  if (childrenToBeRemoved.ContainsKey(id))
						  {
							 _fieldNozzleChangers.RemoveInternal(id);
							 _fieldNozzleChangers.AddInternal(id, temp);
						  }
					   }
			        }
				
			        // Entries listed for removal are taken out only after the add pass has
			        // finished.
			        foreach (KeyValuePair<int, NozzleChanger> kvpItem in remove)
			        {
					  _fieldNozzleChangers.RemoveInternal(kvpItem.Key);
			        }
				
			        // After all removals, each non-null proxy in the remove list has its parent
			        // set to the collection again and is added back to the collection's sub-object
			        // cache.
			        foreach (KeyValuePair<int, NozzleChanger> kvpItem in remove)
			        {
					  if (kvpItem.Value != null)
					  {
						kvpItem.Value.SetParent(_fieldNozzleChangers, false, true);
						kvpItem.Value.AddToServerObjectSubObjectCache(_fieldNozzleChangers);
					  }
			        }
			     }
			     else
			     {
			        // A null NozzleChangers in the contract empties the collection instead of
			        // leaving it unchanged.
			        _fieldNozzleChangers.ClearInternal();
			     }
	  	     }
		   	     
		     // The table insert follows the same refresh-or-replace rule as the head and cameras.
		     if (data.TableInsert != null)
		     {
		        if (_fieldTableInsert != null && _fieldTableInsert.OID == data.TableInsert.OID && (int)_fieldTableInsert.ObjectType == data.TableInsert.ObjectType_Int)
		        {
			       _fieldTableInsert.LoadData(data.TableInsert);
		        }
		        else
				{ 
                   _fieldTableInsert = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TableInsert, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.TableInsert>(this.SessionInstance, data.TableInsert, this, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.StationLocation_m_spTableInsert, false);
		        }
		     }
		     else { _fieldTableInsert = null; }
		   	     
		     // Only the table's OID is kept. _fieldTable is dropped so the next access resolves a
		     // fresh proxy from the coupler.
		     _fieldTableId.SetOID(data.Table, this.SessionInstance);
		     _fieldTable = null;
		   	     
		    // Resource objects are also registered as static entries in the object cache, the same
		    // registration OnDeserialization repeats.
		    if (this.IsResourceObject)
             {
                this.SessionInstance.ObjectCache.AddStaticNonServer(this.OID, this);
             }
		   	     
            // The object type is set and OnLoadDataComplete runs before IsLoaded turns true, so
            // that hook still sees the object as loading.
            UpdateObjectType(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.StationLocation);
            OnLoadDataComplete(data);
            IsLoaded = true;
            }
	  	 }
	  #endregion Load Methods
	  #region Reload Methods
          /// <summary>
          /// Repopulates this instance from the server if changes have been made by another instance.
          /// </summary>
          public override void Reload()
          {
            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting StationLocation.Reload()");
            }

            for (int attempt = 0; attempt < SessionInstance.MaxNumberOfRetryAttempts; attempt++)
            {
            	  try 
            	  {
            	  	 if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
            		 {
					 	ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempt);
            		 }
            		 else
				      {
						  // The record is addressed by OID, ParentId and ServerObjectId together.
						  // The contract that comes back goes through LoadData, so the early
						  // return for already loaded resource objects applies here too.
						  var data = GetChannel().Reload(OID, ParentId, ServerObjectId);
						  LoadData(data);
						  SessionInstance.IsServiceAlive = true;
						  break;
					  }
            	  }
        		  catch(System.ServiceModel.CommunicationException ex) {ReliableChannelHelper.HandleCommunicationError(ref attempt, ex, SessionInstance);}
                  catch (System.Net.Sockets.SocketException ex) {ReliableChannelHelper.HandleCommunicationError(ref attempt, ex, SessionInstance);}
			      catch (Exception ex) 
			      {
			          Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StationLocation.Reload(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
			          throw;
				  }
            }
          }
	  #endregion Reload Methods
	  #region Event Methods
	    /// <summary>
		/// Do not use this method, use the event that this method executes instead.
		/// This method contains code calls data service, which causes the data to be changed after this method is called.
		/// Any extra will cause the value on the server and the client to differ.
		/// If you must execute more code on the client instance, use the equivelent event.
		/// </summary>
	  private int OnNozzleChangersAdding(object sender, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryChangeArgs args)
	  {
            // The handler returns -1 in every case, so the value carries no result for the
            // collection.
            int proxyReturn = -1;
            using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope transactionScope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance))
            {
               // The added value is checked with ValidateObjectSessionInstances before anything is
               // sent or committed.
               this.ValidateObjectSessionInstances(args.Value);
               // The key is cast to int and the value to NozzleChanger, whose OID is what the
               // service receives. A value of another type throws InvalidCastException before the
               // call is made.
               this.GetChannel().NozzleChangersAdd(this.OID, this.ParentId, this.ServerObjectId, (int)args.Key, ((Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.NozzleChanger)args.Value).OID);
               
               // No retry loop here: a communication error reaches the collection that raised the
               // event.
               transactionScope.Commit();
            }
            return proxyReturn;
	  }
	    /// <summary>
		/// Do not use this method, use the event that this method executes instead.
		/// This method contains code calls data service, which causes the data to be changed after this method is called.
		/// Any extra will cause the value on the server and the client to differ.
		/// If you must execute more code on the client instance, use the equivelent event.
		/// </summary>
	  private int OnNozzleChangersRemoving(object sender, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryChangeArgs args)
	  {
            // Same -1 placeholder result as in the adding handler.
            int proxyReturn = -1;
            using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope transactionScope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance))
            {
               // Removal needs only the key. The value in the event arguments is neither validated
               // nor sent.
               this.GetChannel().NozzleChangersRemove(this.OID, this.ParentId, this.ServerObjectId, (int)args.Key);
               
               transactionScope.Commit();
            }
            return proxyReturn;
	  }
	    /// <summary>
		/// Do not use this method, use the event that this method executes instead.
		/// This method contains code calls data service, which causes the data to be changed after this method is called.
		/// Any extra will cause the value on the server and the client to differ.
		/// If you must execute more code on the client instance, use the equivelent event.
		/// </summary>
	  private int OnNozzleChangersClearing(object sender, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryChangeArgs args)
	  {
            // Same -1 placeholder result as in the other two handlers.
            int proxyReturn = -1;
            using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope transactionScope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance))
            {
               // A clear needs only the three ids that address this record; no keys are sent.
               this.GetChannel().NozzleChangersClear(this.OID, this.ParentId, this.ServerObjectId);
               
               transactionScope.Commit();
            }
            return proxyReturn;
	  }
	  #endregion Event Methods
		#region Deserialization

        void System.Runtime.Serialization.IDeserializationCallback.OnDeserialization(object sender)
        {
            // A deserialized proxy has no live session. The session the framework exposes for
            // deserialization is attached first, because the cache registration below needs it.
            SetSessionInstance(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session.InitializingSessionForDeserialization);

            // _session can still be null at this point. In that case only the parent links are
            // restored and nothing is cached.
            if ((_session != null) && IsResourceObject)
            {
                _session.ObjectCache.AddStaticNonServer(OID, this);
            }

            // Parent references are rebuilt last, after the session is in place.
            SetParentsAfterDeserialization();
        }
        #endregion Deserialization
	  #region NotificationProcessing
	      /// <summary>
		  /// Processes a notificationCreate after an Undo occurs.
		  /// </summary>
	      internal override void ProcessCreateNotification(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate) 
		  {
			 // The association id in the notification selects which child slot the new sub-object
			 // fills.
			 switch ((Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId)notificationCreate.AID_Int)
			 {
				 case Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.StationLocation_m_spAttachableHead:
				 {
					// A slot is filled only when it is empty or holds OID 0. An existing proxy
					// with a real OID is kept, so a repeated notification does not replace it.
					if(_fieldAttachableHead == null || _fieldAttachableHead.OID == 0)
					{
					   _fieldAttachableHead = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.AttachableHead>(SessionInstance, notificationCreate, this);
					}
					break;
				 }
				 case Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.StationLocation_m_spFlipChipCamera:
				 {
					// Flip chip camera slot, filled under the same empty-or-OID-0 condition.
					if(_fieldFlipChipCamera == null || _fieldFlipChipCamera.OID == 0)
					{
					   _fieldFlipChipCamera = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Camera>(SessionInstance, notificationCreate, this);
					}
					break;
				 }
				 case Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.StationLocation_m_spCoplanCamera:
				 {
					// Coplanarity camera slot; the same guard applies.
					if(_fieldCoplanCamera == null || _fieldCoplanCamera.OID == 0)
					{
					   _fieldCoplanCamera = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Camera>(SessionInstance, notificationCreate, this);
					}
					break;
				 }
				 case Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.StationLocation_m_spComponentSensor:
				 {
					// Component sensor slot; the same guard applies.
					if(_fieldComponentSensor == null || _fieldComponentSensor.OID == 0)
					{
					   _fieldComponentSensor = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Camera>(SessionInstance, notificationCreate, this);
					}
					break;
				 }
				 case Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.StationLocation_m_spStationaryComponentCamera:
				 {
					// Stationary component camera slot; the same guard applies.
					if(_fieldStationaryComponentCamera == null || _fieldStationaryComponentCamera.OID == 0)
					{
					   _fieldStationaryComponentCamera = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Camera>(SessionInstance, notificationCreate, this);
					}
					break;
				 }
				 case Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.StationLocation_m_spHeadMountedComponentCamera:
				 {
					// Head-mounted component camera slot; the same guard applies.
					if(_fieldHeadMountedComponentCamera == null || _fieldHeadMountedComponentCamera.OID == 0)
					{
					   _fieldHeadMountedComponentCamera = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Camera>(SessionInstance, notificationCreate, this);
					}
					break;
				 }
				 case Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.StationLocation_m_spNozzleChangers:
				 {
				    // Nozzle changer creations go to the dictionary, which handles its own keys
				    // and entries.
				    _fieldNozzleChangers.ProcessCreateNotification(notificationCreate);
				    break;
				 }
				 case Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.StationLocation_m_spTableInsert:
				 {
					// Table insert slot, filled under the same condition as the single-object
					// slots above.
					if(_fieldTableInsert == null || _fieldTableInsert.OID == 0)
					{
					   _fieldTableInsert = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.TableInsert>(SessionInstance, notificationCreate, this);
					}
					break;
				 }
				default:
                  {
					 // Any association id not listed above goes to the custom hook.
					 this.OnCustomProcessCreateNotification(notificationCreate);
					 break;
				  }
			 }
	      }
	  
	      /// <summary>
		  /// Processes a delete notification after an Undo occurs.
		  /// </summary>
	        internal override bool ProcessDeleteSubObjectNotification(int nDeleteSubObjectOid)
		    {
		       // Fields are checked in a fixed order, and the first whose OID matches is detached
		       // and cleared. Returning true tells the caller the delete was handled here.
		       if(_fieldAttachableHead != null)
		       {
			      if (_fieldAttachableHead.OID == nDeleteSubObjectOid)
			      {
				    // ServerParentNamed may be null; in that case only the local field is cleared.
				    if (ServerParentNamed != null)
				    {
				       ServerParentNamed.RemoveSubObject(_fieldAttachableHead);
				    }
				    _fieldAttachableHead = null;
				    return true;
			      }
		       }
		       // Same match-detach-clear sequence for the flip chip camera.
		       if(_fieldFlipChipCamera != null)
		       {
			      if (_fieldFlipChipCamera.OID == nDeleteSubObjectOid)
			      {
				    if (ServerParentNamed != null)
				    {
				       ServerParentNamed.RemoveSubObject(_fieldFlipChipCamera);
				    }
				    _fieldFlipChipCamera = null;
				    return true;
			      }
		       }
		       // Same sequence for the coplanarity camera.
		       if(_fieldCoplanCamera != null)
		       {
			      if (_fieldCoplanCamera.OID == nDeleteSubObjectOid)
			      {
				    if (ServerParentNamed != null)
				    {
				       ServerParentNamed.RemoveSubObject(_fieldCoplanCamera);
				    }
				    _fieldCoplanCamera = null;
				    return true;
			      }
		       }
		       // Same sequence for the component sensor.
		       if(_fieldComponentSensor != null)
		       {
			      if (_fieldComponentSensor.OID == nDeleteSubObjectOid)
			      {
				    if (ServerParentNamed != null)
				    {
				       ServerParentNamed.RemoveSubObject(_fieldComponentSensor);
				    }
				    _fieldComponentSensor = null;
				    return true;
			      }
		       }
		       // Same sequence for the stationary component camera.
		       if(_fieldStationaryComponentCamera != null)
		       {
			      if (_fieldStationaryComponentCamera.OID == nDeleteSubObjectOid)
			      {
				    if (ServerParentNamed != null)
				    {
				       ServerParentNamed.RemoveSubObject(_fieldStationaryComponentCamera);
				    }
				    _fieldStationaryComponentCamera = null;
				    return true;
			      }
		       }
		       // Same sequence for the head-mounted component camera.
		       if(_fieldHeadMountedComponentCamera != null)
		       {
			      if (_fieldHeadMountedComponentCamera.OID == nDeleteSubObjectOid)
			      {
				    if (ServerParentNamed != null)
				    {
				       ServerParentNamed.RemoveSubObject(_fieldHeadMountedComponentCamera);
				    }
				    _fieldHeadMountedComponentCamera = null;
				    return true;
			      }
		       }
		       // The dictionary is asked before the table insert. It is used without a null check,
		       // so a constructor or LoadData must have created it beforehand.
		       if (_fieldNozzleChangers.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
		       {
				     return true;
		       }
		       // The table insert is checked last among the owned children. The referenced Table
		       // is not a sub-object and is never matched here.
		       if(_fieldTableInsert != null)
		       {
			      if (_fieldTableInsert.OID == nDeleteSubObjectOid)
			      {
				    if (ServerParentNamed != null)
				    {
				       ServerParentNamed.RemoveSubObject(_fieldTableInsert);
				    }
				    _fieldTableInsert = null;
				    return true;
			      }
		       }
                // An OID that matched nothing falls through to the custom hook, whose answer
                // becomes the return value.
                return this.OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
		    }
	  
	      /// <summary>
		  /// Processes an Update Notification packet after a change in the GUI.
		  /// </summary>
	      internal override void ProcessUpdateNotification(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdate notificationUpdate) 
		  {
	
			// Each packet names one property by PropertyId and carries a version. Packets are
			// applied in the order they arrive, and each one goes to SetVersionAndUpdate together
			// with that version.
			foreach(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdatePacket packet in notificationUpdate.Packets )
			{
			   int nVersion = packet.Version;
			   switch ((Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId)packet.PropertyId_Int)
			   {
				   case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.StationLocation_AttachableHead:
				   {
					   // The new value arrives typed as object and is cast to the field type, so a
					   // packet value of any other non-null type throws InvalidCastException.
					   this.SetVersionAndUpdate(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.StationLocation_AttachableHead, nVersion, ref _fieldAttachableHead, (Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.AttachableHead)packet.NewValue); 
					   break;
				   }
				   case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.StationLocation_FlipChipCamera:
				   {
					   // The flip chip camera field is passed by ref, so SetVersionAndUpdate can
					   // replace it in place.
					   this.SetVersionAndUpdate(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.StationLocation_FlipChipCamera, nVersion, ref _fieldFlipChipCamera, (Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Camera)packet.NewValue); 
					   break;
				   }
				   case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.StationLocation_CoplanCamera:
				   {
					   // Same versioned update for the coplanarity camera.
					   this.SetVersionAndUpdate(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.StationLocation_CoplanCamera, nVersion, ref _fieldCoplanCamera, (Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Camera)packet.NewValue); 
					   break;
				   }
				   case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.StationLocation_ComponentSensor:
				   {
					   // Same versioned update for the component sensor.
					   this.SetVersionAndUpdate(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.StationLocation_ComponentSensor, nVersion, ref _fieldComponentSensor, (Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Camera)packet.NewValue); 
					   break;
				   }
				   case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.StationLocation_StationaryComponentCamera:
				   {
					   // Same versioned update for the stationary component camera.
					   this.SetVersionAndUpdate(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.StationLocation_StationaryComponentCamera, nVersion, ref _fieldStationaryComponentCamera, (Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Camera)packet.NewValue); 
					   break;
				   }
				   case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.StationLocation_HeadMountedComponentCamera:
				   {
					   // Same versioned update for the head-mounted component camera.
					   this.SetVersionAndUpdate(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.StationLocation_HeadMountedComponentCamera, nVersion, ref _fieldHeadMountedComponentCamera, (Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Camera)packet.NewValue); 
					   break;
				   }
				   case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.StationLocation_TableInsert:
				   {
					   // The table insert changes only through notifications like this one, since
					   // its property has no setter.
					   this.SetVersionAndUpdate(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.StationLocation_TableInsert, nVersion, ref _fieldTableInsert, (Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.TableInsert)packet.NewValue); 
					   break;
				   }
				   case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.StationLocation_TableRef:
				   {
					   // The table reference arrives as an int OID, not an object. The reference
					   // variant receives both the lazy proxy field and the coupler.
					   this.SetVersionAndUpdateReference(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.StationLocation_TableRef, nVersion, ref _fieldTable, _fieldTableId, (int)packet.NewValue); 
					   break;
				   }
					default:
                    {
					    // Property ids not handled above go to the custom hook, one packet at a
					    // time.
					    this.OnCustomProcessUpdateNotification(packet);
					    break;
					}
			   }
	      }
	   }
	  #endregion NotificationProcessing
	    /// <summary>
		/// If T1 is referenced in iteration I1 and T2 is referenced in iteration I2 then (I1 &gt; I2) implies (T1 &lt; T2)
		/// </summary>
		/// <param name="nOid">The value of nOid that is being searched for.</param>
		public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObject(int nOid)
		{
           // The search itself is done by InternalFindObject. The finally block logs the outcome
           // in every case, so a thrown exception is also logged as "did not find", because
           // proxyReturn is still null.
           Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject proxyReturn = null;

           if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled) {
               Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting StationLocation[{1}]:FindObject({0})", nOid, this.OID);
           }

           try
           {
		      // InternalFindObject returns at the first match among this object and its owned
		      // children.
		      proxyReturn = this.InternalFindObject(nOid);

              return proxyReturn;
           }

			catch (Exception ex) 
			{
			    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StationLocation.FindObject(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
			    throw;
			}
			finally
			{
				if (proxyReturn != null)
				{
				      Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StationLocation[{2}].FindObject({0}) found object type: {1}", nOid, proxyReturn.GetType().Name, this.OID);
				}
				else
				{
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StationLocation[{1}].FindObject({0}) did not find Object", nOid, this.OID);
				}
			}
		}

	    /// <summary>
		/// Deep version of FindObject. Search down the entire hierarchy will be executed.
		/// </summary>
		/// <param name="nOid">The value of nOid.</param>
		public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObjectDeep(int nOid)
		{
           // Wrapper for the deep search, with the same logging pattern as FindObject.
           Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject proxyReturn = null;

           if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled) {
               Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting StationLocation[{1}]:FindObjectDeep({0})", nOid, this.OID);
           }

           try
           {
		      // Unlike the shallow search, the deep one can resolve the table reference and search
		      // inside it.
		      proxyReturn = this.InternalFindObjectDeep(nOid);

              return proxyReturn;
           }

			catch (Exception ex) 
			{
			    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StationLocation.FindObjectDeep(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
			    throw;
			}
			finally
			{
				if (proxyReturn != null)
				{
				      Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StationLocation[{2}].FindObjectDeep({0}) found object type: {1}", nOid, proxyReturn.GetType().Name, this.OID);
				}
				else
				{
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StationLocation[{1}].FindObjectDeep({0}) did not find Object", nOid, this.OID);
				}
			}
		}

        /// <summary>
		/// Get all child server objects for this server object. If one is found to not be invalid remove it from the dictionary.
		/// </summary>
		/// <param name="bOnlyIncludeLoaded">The value of bOnlyIncludeLoaded.</param>
		/// <param name="nHierarchyLevel">The value of nHierarchyLevel.</param>
		/// <param name="dictServerObjects">The value of dictServerObjects.</param>
		public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, System.Collections.Generic.Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects)
		{
            // A null dictionary is rejected before anything else, because the finally block reads
            // its Count.
            if (dictServerObjects == null)
                throw new ArgumentNullException("dictServerObjects");

           if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled) {
               Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting StationLocation[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, this.OID);
           }
           try
		   {
		      // The hierarchy level is passed on unchanged; InternalGetChildServerObjects
		      // increases it itself.
		      this.InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
		   }
			catch (Exception ex) 
			{
			    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StationLocation.GetChildServerObjects(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
			    throw;
			}
			finally
			{
				 // Logs the dictionary's total count, which includes entries the caller had added
				 // before this call.
				 Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StationLocation[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, this.OID, dictServerObjects.Count);
			}
		}

        /// <summary>
		/// Fills the list with all the subobjects.
		/// </summary>
		/// <param name="childObjects">The value of childObjects.</param>
		public override void GetChildSubObjects(System.Collections.Generic.List<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject> childObjects)
		{
            // Null is rejected up front, so InternalGetChildSubObjects can add to the list without
            // checks.
            if (childObjects == null)
                throw new ArgumentNullException("childObjects");

           try
           {
			  // This object is added to the list first, followed by its qualifying children.
			  this.InternalGetChildSubObjects(childObjects);
           }
			catch (Exception ex) 
			{
			    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StationLocation.GetChildSubObjects(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
			    throw;
			}
		}

        /// <summary>
		/// Called from FindServerObject in the object to search for.
		/// </summary>
		/// <param name="nServerObjectId">The value of nServerObjectId.</param>
		public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindServerObject(int nServerObjectId)
		{
           // Wrapper around InternalFindServerObject with the same found / not-found logging in
           // finally.
           Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject proxyReturn = null;

           if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled) {
               Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting StationLocation[{1}]:FindServerObject({0})", nServerObjectId, this.OID);
           }

           try
           {
		      // The search matches by server object id, not by OID.
		      proxyReturn = this.InternalFindServerObject(nServerObjectId);

              return proxyReturn;
           }

			catch (Exception ex) 
			{
			    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StationLocation.FindServerObject(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
			    throw;
			}
			finally
			{
				if (proxyReturn != null)
				{
				      Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StationLocation[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, proxyReturn.GetType().Name, this.OID);
				}
				else
				{
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StationLocation[{1}].FindServerObject({0}) did not find Object", nServerObjectId, this.OID);
				}
			}
		}

        /// <summary>
		/// Called from IsReferencedInHierarchy in the object to search for.
		/// </summary>
		/// <param name="nOid">The value of nOid.</param>
		public override bool IsReferencedInHierarchy(int nOid)
		{
           // The result is logged in finally, so a thrown exception is logged with false as the
           // returned value.
           bool proxyReturn = false;

           if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled) {
               Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting StationLocation[{1}]:IsReferencedInHierarchy({0})", nOid, this.OID);
           }
           try
           {
		      // A hit anywhere in the owned children or in an already resolved table returns true.
		      proxyReturn = this.InternalIsReferencedInHierarchy(nOid);
		   }
			catch (Exception ex) 
			{
			    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StationLocation.IsReferencedInHierarchy(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
			    throw;
			}
			finally
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StationLocation[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, proxyReturn, this.OID);
			}

		   return proxyReturn;

		}
	  
        void Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IUndo.Undo(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback.UndoOperation operation)
        {
            // Only the first property of the operation is undone. Its value is the one
            // RollbackManager.Set recorded before a setter changed the field.
            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback.UndoProperty operationToUndo = operation[0];
            Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId pid = operationToUndo.Id;
            object valueToUndo = operationToUndo.Value;
            // Property ids without a case here, such as those of the nozzle changers and the table
            // insert, go to OnCustomUndo.
            switch (pid)
            {
                 case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.StationLocation_AttachableHead:
                 {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID + "] PropertyId [" + pid + "] Value ] [" + this._fieldAttachableHead + "] Orig Value = [" + valueToUndo + "].", "Undo");                	
                    // The current head is detached only when it is a different instance from the
                    // one being restored. Restoring the same instance keeps its cache entry.
                    if(this._fieldAttachableHead != null && this._fieldAttachableHead != (Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.AttachableHead)valueToUndo)
                    {
                        this._fieldAttachableHead.RemoveFromSubObjectCacheAndSetParentNull();
                    }
               
                    // The current value is kept in tempValue, the restored value becomes the
                    // field, and a non-null restored head is then given this object as parent and
                    // added to the sub-object cache again.
                    object tempValue = _fieldAttachableHead;
                    _fieldAttachableHead = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.AttachableHead)valueToUndo;
                
                    if (this._fieldAttachableHead != null)
                    {
                       this._fieldAttachableHead.SetParent(this, false, true);
                       this._fieldAttachableHead.AddToServerObjectSubObjectCache(this);
                    }
                    valueToUndo = tempValue;
                    break;
                 }
                 case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.StationLocation_FlipChipCamera:
                 {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID + "] PropertyId [" + pid + "] Value ] [" + this._fieldFlipChipCamera + "] Orig Value = [" + valueToUndo + "].", "Undo");                	
                    // Same detach, swap and re-parent steps for the flip chip camera.
                    if(this._fieldFlipChipCamera != null && this._fieldFlipChipCamera != (Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Camera)valueToUndo)
                    {
                        this._fieldFlipChipCamera.RemoveFromSubObjectCacheAndSetParentNull();
                    }
               
                    object tempValue = _fieldFlipChipCamera;
                    _fieldFlipChipCamera = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Camera)valueToUndo;
                
                    if (this._fieldFlipChipCamera != null)
                    {
                       this._fieldFlipChipCamera.SetParent(this, false, true);
                       this._fieldFlipChipCamera.AddToServerObjectSubObjectCache(this);
                    }
                    valueToUndo = tempValue;
                    break;
                 }
                 case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.StationLocation_CoplanCamera:
                 {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID + "] PropertyId [" + pid + "] Value ] [" + this._fieldCoplanCamera + "] Orig Value = [" + valueToUndo + "].", "Undo");                	
                    // Same steps for the coplanarity camera.
                    if(this._fieldCoplanCamera != null && this._fieldCoplanCamera != (Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Camera)valueToUndo)
                    {
                        this._fieldCoplanCamera.RemoveFromSubObjectCacheAndSetParentNull();
                    }
               
                    object tempValue = _fieldCoplanCamera;
                    _fieldCoplanCamera = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Camera)valueToUndo;
                
                    if (this._fieldCoplanCamera != null)
                    {
                       this._fieldCoplanCamera.SetParent(this, false, true);
                       this._fieldCoplanCamera.AddToServerObjectSubObjectCache(this);
                    }
                    valueToUndo = tempValue;
                    break;
                 }
                 case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.StationLocation_ComponentSensor:
                 {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID + "] PropertyId [" + pid + "] Value ] [" + this._fieldComponentSensor + "] Orig Value = [" + valueToUndo + "].", "Undo");                	
                    // Same steps for the component sensor.
                    if(this._fieldComponentSensor != null && this._fieldComponentSensor != (Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Camera)valueToUndo)
                    {
                        this._fieldComponentSensor.RemoveFromSubObjectCacheAndSetParentNull();
                    }
               
                    object tempValue = _fieldComponentSensor;
                    _fieldComponentSensor = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Camera)valueToUndo;
                
                    if (this._fieldComponentSensor != null)
                    {
                       this._fieldComponentSensor.SetParent(this, false, true);
                       this._fieldComponentSensor.AddToServerObjectSubObjectCache(this);
                    }
                    valueToUndo = tempValue;
                    break;
                 }
                 case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.StationLocation_StationaryComponentCamera:
                 {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID + "] PropertyId [" + pid + "] Value ] [" + this._fieldStationaryComponentCamera + "] Orig Value = [" + valueToUndo + "].", "Undo");                	
                    // Same steps for the stationary component camera.
                    if(this._fieldStationaryComponentCamera != null && this._fieldStationaryComponentCamera != (Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Camera)valueToUndo)
                    {
                        this._fieldStationaryComponentCamera.RemoveFromSubObjectCacheAndSetParentNull();
                    }
               
                    object tempValue = _fieldStationaryComponentCamera;
                    _fieldStationaryComponentCamera = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Camera)valueToUndo;
                
                    if (this._fieldStationaryComponentCamera != null)
                    {
                       this._fieldStationaryComponentCamera.SetParent(this, false, true);
                       this._fieldStationaryComponentCamera.AddToServerObjectSubObjectCache(this);
                    }
                    valueToUndo = tempValue;
                    break;
                 }
                 case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.StationLocation_HeadMountedComponentCamera:
                 {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID + "] PropertyId [" + pid + "] Value ] [" + this._fieldHeadMountedComponentCamera + "] Orig Value = [" + valueToUndo + "].", "Undo");                	
                    // Same steps for the head-mounted component camera.
                    if(this._fieldHeadMountedComponentCamera != null && this._fieldHeadMountedComponentCamera != (Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Camera)valueToUndo)
                    {
                        this._fieldHeadMountedComponentCamera.RemoveFromSubObjectCacheAndSetParentNull();
                    }
               
                    object tempValue = _fieldHeadMountedComponentCamera;
                    _fieldHeadMountedComponentCamera = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Camera)valueToUndo;
                
                    if (this._fieldHeadMountedComponentCamera != null)
                    {
                       this._fieldHeadMountedComponentCamera.SetParent(this, false, true);
                       this._fieldHeadMountedComponentCamera.AddToServerObjectSubObjectCache(this);
                    }
                    valueToUndo = tempValue;
                    break;
                 }
                 case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.StationLocation_TableRef:
                 {
                    // For the table only the reference changes. No parenting or caching is done,
                    // because the table is referenced rather than owned.
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID + "] PropertyId [" + pid + "] Value ] [" + this._fieldTable + "] Orig Value = [" + valueToUndo + "].", "Undo");                	
                    object tempValue = _fieldTable;
                    _fieldTable = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Table)valueToUndo;
                    
                    // The coupler gets the restored table's OID, or 0 when the restored value is
                    // null, which matches how the Table setter records an empty reference.
                    if (_fieldTable != null)
                    {
                       _fieldTableId.SetOID(_fieldTable.OID, SessionInstance);
                    }
                    else
                    {
                       _fieldTableId.SetOID(0, SessionInstance);
                    }
                    valueToUndo = tempValue;
                    break;
                 }
                default:
                {
                    // Unlisted properties are handed to the custom hook together with the recorded
                    // value.
                    valueToUndo = this.OnCustomUndo(pid, valueToUndo);
                    break;
				}
			}
		}
	        /// <summary>
		/// Do not use this method directly. This method is public for internal framework design use only.
		/// If T1 is referenced in iteration I1 and T2 is referenced in iteration I2 then (I1 &lt; I2) implies (T1 &lt; T2)
		/// </summary>
		/// <param name="nOid">The value of nOid that is being searched for.</param>
		public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObject(int nOid)
		{
		    try 
		    {
		       // Search order: this object, then each child in field order. Each child is searched
		       // recursively before its own OID is compared, and the first hit wins. Example: when
		       // nOid equals the coplanarity camera's OID, the head and the flip chip camera are
		       // searched first and return null.
		       if(this.OID == nOid)
		       {
                  return this;
               }

		       Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject proxyReturn = null;
		      if (_fieldAttachableHead != null)
		      {
		          proxyReturn = _fieldAttachableHead.InternalFindObject(nOid);
		         if (proxyReturn != null)
		         {
			        return proxyReturn;
		         }
		         if (_fieldAttachableHead.OID == nOid)
		         {
			        return _fieldAttachableHead;
		         }
		      }
		      if (_fieldFlipChipCamera != null)
		      {
		          proxyReturn = _fieldFlipChipCamera.InternalFindObject(nOid);
		         if (proxyReturn != null)
		         {
			        return proxyReturn;
		         }
		         if (_fieldFlipChipCamera.OID == nOid)
		         {
			        return _fieldFlipChipCamera;
		         }
		      }
		      if (_fieldCoplanCamera != null)
		      {
		          proxyReturn = _fieldCoplanCamera.InternalFindObject(nOid);
		         if (proxyReturn != null)
		         {
			        return proxyReturn;
		         }
		         if (_fieldCoplanCamera.OID == nOid)
		         {
			        return _fieldCoplanCamera;
		         }
		      }
		      if (_fieldComponentSensor != null)
		      {
		          proxyReturn = _fieldComponentSensor.InternalFindObject(nOid);
		         if (proxyReturn != null)
		         {
			        return proxyReturn;
		         }
		         if (_fieldComponentSensor.OID == nOid)
		         {
			        return _fieldComponentSensor;
		         }
		      }
		      if (_fieldStationaryComponentCamera != null)
		      {
		          proxyReturn = _fieldStationaryComponentCamera.InternalFindObject(nOid);
		         if (proxyReturn != null)
		         {
			        return proxyReturn;
		         }
		         if (_fieldStationaryComponentCamera.OID == nOid)
		         {
			        return _fieldStationaryComponentCamera;
		         }
		      }
		      if (_fieldHeadMountedComponentCamera != null)
		      {
		          proxyReturn = _fieldHeadMountedComponentCamera.InternalFindObject(nOid);
		         if (proxyReturn != null)
		         {
			        return proxyReturn;
		         }
		         if (_fieldHeadMountedComponentCamera.OID == nOid)
		         {
			        return _fieldHeadMountedComponentCamera;
		         }
		      }
		      // The dictionary is searched like any other child and can itself match by OID.
		      if (_fieldNozzleChangers != null)
		      {
		          proxyReturn = _fieldNozzleChangers.InternalFindObject(nOid);
		         if (proxyReturn != null)
		         {
			        return proxyReturn;
		         }
		         if (_fieldNozzleChangers.OID == nOid)
		         {
			        return _fieldNozzleChangers;
		         }
		      }
		      // The table insert is the last owned child searched.
		      if (_fieldTableInsert != null)
		      {
		          proxyReturn = _fieldTableInsert.InternalFindObject(nOid);
		         if (proxyReturn != null)
		         {
			        return proxyReturn;
		         }
		         if (_fieldTableInsert.OID == nOid)
		         {
			        return _fieldTableInsert;
		         }
		      }
              // The referenced table is not searched in this method; only the deep variant
              // resolves and searches it.
              proxyReturn = this.OnInternalFindObject(nOid);
              return proxyReturn;
		   }
			catch (Exception ex) 
			{
			    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StationLocation.InternalFindObject(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
			    throw;
			}

		}

	    /// <summary>
		/// Do not use this method directly. This method is public for internal framework design use only.
		/// </summary>
		/// <param name="nOid">The value of nOid.</param>
		public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObjectDeep(int nOid)
		{
		   try 
		   {
		      Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject proxyReturn = null;

		      // Checks this object first, in the same child order as the shallow search.
		      if(this.OID == nOid)
		      {
                  return this;
              }

	         if (_fieldAttachableHead != null)
	         {
	            proxyReturn = _fieldAttachableHead.InternalFindObjectDeep(nOid);
	            if (proxyReturn != null)
			    {
			       return proxyReturn;
			    }
				if (_fieldAttachableHead.OID == nOid)
				{
					return _fieldAttachableHead;
				}
	         }
	         if (_fieldFlipChipCamera != null)
	         {
	            proxyReturn = _fieldFlipChipCamera.InternalFindObjectDeep(nOid);
	            if (proxyReturn != null)
			    {
			       return proxyReturn;
			    }
				if (_fieldFlipChipCamera.OID == nOid)
				{
					return _fieldFlipChipCamera;
				}
	         }
	         if (_fieldCoplanCamera != null)
	         {
	            proxyReturn = _fieldCoplanCamera.InternalFindObjectDeep(nOid);
	            if (proxyReturn != null)
			    {
			       return proxyReturn;
			    }
				if (_fieldCoplanCamera.OID == nOid)
				{
					return _fieldCoplanCamera;
				}
	         }
	         if (_fieldComponentSensor != null)
	         {
	            proxyReturn = _fieldComponentSensor.InternalFindObjectDeep(nOid);
	            if (proxyReturn != null)
			    {
			       return proxyReturn;
			    }
				if (_fieldComponentSensor.OID == nOid)
				{
					return _fieldComponentSensor;
				}
	         }
	         if (_fieldStationaryComponentCamera != null)
	         {
	            proxyReturn = _fieldStationaryComponentCamera.InternalFindObjectDeep(nOid);
	            if (proxyReturn != null)
			    {
			       return proxyReturn;
			    }
				if (_fieldStationaryComponentCamera.OID == nOid)
				{
					return _fieldStationaryComponentCamera;
				}
	         }
	         if (_fieldHeadMountedComponentCamera != null)
	         {
	            proxyReturn = _fieldHeadMountedComponentCamera.InternalFindObjectDeep(nOid);
	            if (proxyReturn != null)
			    {
			       return proxyReturn;
			    }
				if (_fieldHeadMountedComponentCamera.OID == nOid)
				{
					return _fieldHeadMountedComponentCamera;
				}
	         }
	         if (_fieldNozzleChangers != null)
	         {
	            proxyReturn = _fieldNozzleChangers.InternalFindObjectDeep(nOid);
	            if (proxyReturn != null)
			    {
			       return proxyReturn;
			    }
				if (_fieldNozzleChangers.OID == nOid)
				{
					return _fieldNozzleChangers;
				}
	         }
	         if (_fieldTableInsert != null)
	         {
	            proxyReturn = _fieldTableInsert.InternalFindObjectDeep(nOid);
	            if (proxyReturn != null)
			    {
			       return proxyReturn;
			    }
				if (_fieldTableInsert.OID == nOid)
				{
					return _fieldTableInsert;
				}
	         }
             // The deep search resolves the table reference on demand, so calling it can create
             // the Table proxy as a side effect and cache it in _fieldTable.
             if(_fieldTable == null && _fieldTableId.IsLoaded) {
                  _fieldTable = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateServerFromCoupler<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Table>(SessionInstance, _fieldTableId);
             }
		      // The table is searched after every owned child, so an OID found both in a child and
		      // in the table returns the child's match.
		      if (_fieldTable != null)
		      {
		         proxyReturn = _fieldTable.InternalFindObjectDeep(nOid);
		         if (proxyReturn != null)
		         {
		            return proxyReturn;
		         }
		         if (_fieldTable.OID == nOid)
		         {
			        return _fieldTable;
		         }
		      }

              // When nothing matched, the custom hook decides the result.
              proxyReturn = this.OnInternalFindObjectDeep(nOid);
              return proxyReturn;
		   }
			catch (Exception ex) 
			{
			    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StationLocation.InternalFindObjectDeep(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
			    throw;
			}
		}

	    /// <summary>
		/// Do not use this method directly. This method is public for internal framework design use only.
		/// </summary>
		/// <param name="nServerObjectId">The value of nServerObjectId.</param>
		public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindServerObject(int nServerObjectId)
		{
		   try 
		   {
		      // This object's own id is never compared here; only the children and the referenced
		      // table can match.
		      if (_fieldAttachableHead != null)
		      {
		         Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject proxyReturn = _fieldAttachableHead.InternalFindServerObject(nServerObjectId);
				 if (proxyReturn != null)
				 {
					return proxyReturn;
				 }
		      }
		      if (_fieldFlipChipCamera != null)
		      {
		         Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject proxyReturn = _fieldFlipChipCamera.InternalFindServerObject(nServerObjectId);
				 if (proxyReturn != null)
				 {
					return proxyReturn;
				 }
		      }
		      if (_fieldCoplanCamera != null)
		      {
		         Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject proxyReturn = _fieldCoplanCamera.InternalFindServerObject(nServerObjectId);
				 if (proxyReturn != null)
				 {
					return proxyReturn;
				 }
		      }
		      if (_fieldComponentSensor != null)
		      {
		         Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject proxyReturn = _fieldComponentSensor.InternalFindServerObject(nServerObjectId);
				 if (proxyReturn != null)
				 {
					return proxyReturn;
				 }
		      }
		      if (_fieldStationaryComponentCamera != null)
		      {
		         Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject proxyReturn = _fieldStationaryComponentCamera.InternalFindServerObject(nServerObjectId);
				 if (proxyReturn != null)
				 {
					return proxyReturn;
				 }
		      }
		      if (_fieldHeadMountedComponentCamera != null)
		      {
		         Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject proxyReturn = _fieldHeadMountedComponentCamera.InternalFindServerObject(nServerObjectId);
				 if (proxyReturn != null)
				 {
					return proxyReturn;
				 }
		      }
		      // The dictionary is searched in the same place as in the other find methods, after
		      // the cameras.
		      if (_fieldNozzleChangers != null)
		      {
		         Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject proxyReturn = _fieldNozzleChangers.InternalFindServerObject(nServerObjectId);
				 if (proxyReturn != null)
				 {
					return proxyReturn;
				 }
		      }
		      if (_fieldTableInsert != null)
		      {
		         Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject proxyReturn = _fieldTableInsert.InternalFindServerObject(nServerObjectId);
				 if (proxyReturn != null)
				 {
					return proxyReturn;
				 }
		      }
              // The table is matched by the coupler's OID without being loaded first. The proxy is
              // created only when the id matches.
              if(_fieldTableId.IsLoaded && _fieldTableId.OID == nServerObjectId) 
              {
                  if(_fieldTable == null) 
                  {
                     _fieldTable = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateServerFromCoupler<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Table>(SessionInstance, _fieldTableId);
                  }
                  // Logs the object type of the table proxy that is returned.
                  Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FindServerObject({0}) found {1}.", nServerObjectId, _fieldTable.ObjectType);
                  return _fieldTable;
              }
              // No match among the children or the table reference leaves the decision to the
              // custom hook.
              Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject serverObjectReturn = OnInternalFindServerObject(nServerObjectId);
              return serverObjectReturn;
			}
			catch (Exception ex) 
			{
			    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StationLocation.InternalFindServerObject(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
			    throw;
			}
		}

	    /// <summary>
		/// Do not use this method directly. This method is public for internal framework design use only.
		/// </summary>
		/// <param name="bOnlyIncludeLoaded">The value of bOnlyIncludeLoaded.</param>
		/// <param name="nHierarchyLevel">The value of nHierarchyLevel.</param>
		/// <param name="dictServerObjects">The value of dictServerObjects.</param>
		public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, System.Collections.Generic.Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects)
		{
           try 
           {
           
			// The level is increased once, so every child here is recorded one level below this
			// object. Example: a call with level 2 records the table at level 3 and passes 3 down.
			nHierarchyLevel++;

		    // Resource children and their subtrees are skipped.
		    if (_fieldAttachableHead != null && !_fieldAttachableHead.IsResourceObject)
		    {
				   _fieldAttachableHead.InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
		    }
		    if (_fieldFlipChipCamera != null && !_fieldFlipChipCamera.IsResourceObject)
		    {
				   _fieldFlipChipCamera.InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
		    }
		    if (_fieldCoplanCamera != null && !_fieldCoplanCamera.IsResourceObject)
		    {
				   _fieldCoplanCamera.InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
		    }
		    if (_fieldComponentSensor != null && !_fieldComponentSensor.IsResourceObject)
		    {
				   _fieldComponentSensor.InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
		    }
		    if (_fieldStationaryComponentCamera != null && !_fieldStationaryComponentCamera.IsResourceObject)
		    {
				   _fieldStationaryComponentCamera.InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
		    }
		    if (_fieldHeadMountedComponentCamera != null && !_fieldHeadMountedComponentCamera.IsResourceObject)
		    {
				   _fieldHeadMountedComponentCamera.InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
		    }
		    if (_fieldNozzleChangers != null && !_fieldNozzleChangers.IsResourceObject)
		    {
				   _fieldNozzleChangers.InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
		    }
		    if (_fieldTableInsert != null && !_fieldTableInsert.IsResourceObject)
		    {
				   _fieldTableInsert.InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
		    }
		    // With bOnlyIncludeLoaded false, the table proxy is resolved from the coupler. With
		    // true, a table that has not been resolved yet is left out.
		    if (!bOnlyIncludeLoaded)
		    {
			   if(_fieldTable == null && _fieldTableId.IsLoaded) 
			   {
				  _fieldTable = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateServerFromCoupler<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Table>(SessionInstance, _fieldTableId);
			   }
		    }
		    // Only a table that counts as a server object is recorded and descended into.
		    if (_fieldTable != null && _fieldTable.IsServerObject)
		    {
			   // The table is recorded at most once, and an existing entry keeps its first level.
			   // Its children are still walked on every visit.
			   if (!dictServerObjects.ContainsKey(_fieldTable))
			   {
				  dictServerObjects.Add(_fieldTable, nHierarchyLevel);
			   }
		       _fieldTable.InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
		    }
            // The custom hook runs at the same increased level as the children.
            this.OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
		  }
			catch (Exception ex) 
			{
			    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StationLocation.InternalGetChildServerObjects(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
			    throw;
			}
		}

	    /// <summary>
		/// Do not use this method directly. This method is public for internal framework design use only.
		/// </summary>
		/// <param name="childObjects">The value of childObjects.</param>
		public override void InternalGetChildSubObjects(System.Collections.Generic.List<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject> childObjects)
		{
			   try
			   {
			// This object is added first. Then each non-resource, non-named child adds itself and
			// its subtree, while a named child is left out together with everything below it.
			childObjects.Add(this);

		    if (_fieldAttachableHead != null && !_fieldAttachableHead.IsResourceObject && !(_fieldAttachableHead).IsNamedObject)
		    {
				   _fieldAttachableHead.InternalGetChildSubObjects(childObjects);
		    }
		    if (_fieldFlipChipCamera != null && !_fieldFlipChipCamera.IsResourceObject && !(_fieldFlipChipCamera).IsNamedObject)
		    {
				   _fieldFlipChipCamera.InternalGetChildSubObjects(childObjects);
		    }
		    if (_fieldCoplanCamera != null && !_fieldCoplanCamera.IsResourceObject && !(_fieldCoplanCamera).IsNamedObject)
		    {
				   _fieldCoplanCamera.InternalGetChildSubObjects(childObjects);
		    }
		    if (_fieldComponentSensor != null && !_fieldComponentSensor.IsResourceObject && !(_fieldComponentSensor).IsNamedObject)
		    {
				   _fieldComponentSensor.InternalGetChildSubObjects(childObjects);
		    }
		    if (_fieldStationaryComponentCamera != null && !_fieldStationaryComponentCamera.IsResourceObject && !(_fieldStationaryComponentCamera).IsNamedObject)
		    {
				   _fieldStationaryComponentCamera.InternalGetChildSubObjects(childObjects);
		    }
		    if (_fieldHeadMountedComponentCamera != null && !_fieldHeadMountedComponentCamera.IsResourceObject && !(_fieldHeadMountedComponentCamera).IsNamedObject)
		    {
				   _fieldHeadMountedComponentCamera.InternalGetChildSubObjects(childObjects);
		    }
		    // The dictionary must pass the same resource and named checks before its entries are
		    // collected.
		    if (_fieldNozzleChangers != null && !_fieldNozzleChangers.IsResourceObject && !(_fieldNozzleChangers).IsNamedObject)
		    {
				   _fieldNozzleChangers.InternalGetChildSubObjects(childObjects);
		    }
		    if (_fieldTableInsert != null && !_fieldTableInsert.IsResourceObject && !(_fieldTableInsert).IsNamedObject)
		    {
				   _fieldTableInsert.InternalGetChildSubObjects(childObjects);
		    }
            // The referenced table is never added, since it is not a sub-object; the custom hook
            // can add more entries.
            OnInternalGetChildSubObjects(childObjects);
              
			}
			catch (Exception ex) 
			{
			    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StationLocation.InternalGetChildSubObjects(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
			    throw;
			}
		}

	    /// <summary>
		/// Do not use this method directly. This method is public for internal framework design use only.
		/// </summary>
		/// <param name="nOid">The value of nOid that is being searched for.</param>
		public override bool InternalIsReferencedInHierarchy(int nOid)
		{
		   try
		   {
		      // Same child order as the find methods, with each child tested recursively before
		      // its own OID.
		      if(this.OID == nOid)
		      {
                  return true;
              }


		      if (_fieldAttachableHead != null)
		      {
		         if (_fieldAttachableHead.InternalIsReferencedInHierarchy(nOid))
		         {
			        return true;
		         }
		         if (_fieldAttachableHead.OID == nOid)
		         {
			        return true;
		         }
		      }
		      if (_fieldFlipChipCamera != null)
		      {
		         if (_fieldFlipChipCamera.InternalIsReferencedInHierarchy(nOid))
		         {
			        return true;
		         }
		         if (_fieldFlipChipCamera.OID == nOid)
		         {
			        return true;
		         }
		      }
		      if (_fieldCoplanCamera != null)
		      {
		         if (_fieldCoplanCamera.InternalIsReferencedInHierarchy(nOid))
		         {
			        return true;
		         }
		         if (_fieldCoplanCamera.OID == nOid)
		         {
			        return true;
		         }
		      }
		      if (_fieldComponentSensor != null)
		      {
		         if (_fieldComponentSensor.InternalIsReferencedInHierarchy(nOid))
		         {
			        return true;
		         }
		         if (_fieldComponentSensor.OID == nOid)
		         {
			        return true;
		         }
		      }
		      if (_fieldStationaryComponentCamera != null)
		      {
		         if (_fieldStationaryComponentCamera.InternalIsReferencedInHierarchy(nOid))
		         {
			        return true;
		         }
		         if (_fieldStationaryComponentCamera.OID == nOid)
		         {
			        return true;
		         }
		      }
		      if (_fieldHeadMountedComponentCamera != null)
		      {
		         if (_fieldHeadMountedComponentCamera.InternalIsReferencedInHierarchy(nOid))
		         {
			        return true;
		         }
		         if (_fieldHeadMountedComponentCamera.OID == nOid)
		         {
			        return true;
		         }
		      }
		      if (_fieldNozzleChangers != null)
		      {
		         if (_fieldNozzleChangers.InternalIsReferencedInHierarchy(nOid))
		         {
			        return true;
		         }
		         if (_fieldNozzleChangers.OID == nOid)
		         {
			        return true;
		         }
		      }
		      if (_fieldTableInsert != null)
		      {
		         if (_fieldTableInsert.InternalIsReferencedInHierarchy(nOid))
		         {
			        return true;
		         }
		         if (_fieldTableInsert.OID == nOid)
		         {
			        return true;
		         }
		      }
		      // Only an already resolved table is checked. An OID still held only by the coupler
		      // is not found by this method.
		      if (_fieldTable != null)
		      {
		         if (_fieldTable.InternalIsReferencedInHierarchy(nOid))
		         {
			        return true;
		         }
		         if (_fieldTable.OID == nOid)
		         {
			        return true;
		         }
		      }
              // The custom hook gives the answer when neither this object nor any of its children
              // matched.
              return this.OnInternalIsReferencedInHierarchy(nOid);
			}
			catch (Exception ex) 
			{
			    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StationLocation.InternalIsReferencedInHierarchy(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
			    throw;
			}
		}
	  #endregion Methods

	  #region Properties
        /// <summary>
        /// Link to an attachable head object.  A head is a component-handling mechanism that uses cameras and nozzles.  The head 'picks up' components from feeders via its nozzles and then places them on the board.   SIPLACE machines have three types of heads: Revolver-6 (with 6 segments), Revolver-12 (with 12 segments), and IC (Pick and Place).  Nozzles are assigned to head segments for component processing.   Different stations can have different types of heads (which makes them 'attachable'):  F4: Rev-12 and IC  F5-6: Rev-6, and IC  S20/S23/HS50: Rev-12
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Aggregate)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.DocumentationAttribute("Link to an attachable head object.  A head is a component-handling mechanism that uses cameras and nozzles.  The head 'picks up' components from feeders via its nozzles and then places them on the board.   SIPLACE machines have three types of heads: Revolver-6 (with 6 segments), Revolver-12 (with 12 segments), and IC (Pick and Place).  Nozzles are assigned to head segments for component processing.   Different stations can have different types of heads (which makes them 'attachable'):  F4: Rev-12 and IC  F5-6: Rev-6, and IC  S20/S23/HS50: Rev-12")]
        public Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.AttachableHead AttachableHead
		{
		      get 
		      {
			     return _fieldAttachableHead; 
		      }
		      set 
		      {
		          // Assigning an equal proxy does nothing. Because the check needs a non-null
		          // field, assigning null while the field is already null still reaches the
		          // service.
		          if (_fieldAttachableHead != null && _fieldAttachableHead.Equals(value))
		          {
                     return;
                  }
                  // The session check on the new value runs before the transaction is opened.
                  this.ValidateObjectSessionInstances(value);

				  using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope transactionScope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance))
				  {
                     for (int attempt = 0; attempt < this.SessionInstance.MaxNumberOfRetryAttempts; attempt++)
                     {
                    	  try 
                    	  {
                    	  	 if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                    		 {
							 	Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref attempt);
                    		 }
                    		 else
						      {
			                      // Detaching compares references, while the early return above
			                      // used Equals, so a distinct but equal instance never gets this
			                      // far.
			                      if (_fieldAttachableHead != null && _fieldAttachableHead != value)
			                      {
				                     _fieldAttachableHead.RemoveFromSubObjectCacheAndSetParentNull();
			                      }
								  if (value != null)
								  {
									  // Order on a successful pass: service call, rollback record
									  // of the old value, field assignment, then parenting and
									  // caching. RollbackManager therefore captures the value from
									  // before the change.
									  GetChannel().set_AttachableHead(OID, ParentId, ServerObjectId, value.OID);
				                      RollbackManager.Set(_fieldAttachableHead, Types.PropertyId.StationLocation_AttachableHead, this);
								      _fieldAttachableHead = value;
				                      _fieldAttachableHead.SetParent(this, false, true);
								      _fieldAttachableHead.AddToServerObjectSubObjectCache(this);
								  }
			                      else
								  {
			                         // Clearing sends null to the service and still records the
			                         // old head, so Undo can bring it back.
			                         GetChannel().set_AttachableHead(OID, ParentId, ServerObjectId, null);
				                     RollbackManager.Set(_fieldAttachableHead, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.StationLocation_AttachableHead, this);
								     _fieldAttachableHead = null;
				                  }
		                          SessionInstance.IsServiceAlive = true;
								  break;
							  }
                    	  }
                		  catch(System.ServiceModel.CommunicationException ex) {ReliableChannelHelper.HandleCommunicationError(ref attempt, ex, SessionInstance);}
                        catch (System.Net.Sockets.SocketException ex) {ReliableChannelHelper.HandleCommunicationError(ref attempt, ex, SessionInstance);}
					      catch (Exception ex) 
					      {
					          Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StationLocation:ProxyBiz.AttachableHead AttachableHead: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
					          throw;
						  }
                     }
                       
			          // Committed after the loop, whether the set succeeded or the attempt limit
			          // was used up.
			          transactionScope.Commit();
				}
		      }
		}
        /// <summary>
        /// Stations may possess multiple cameras, but only one IC/Flip Chip camera.  Use this property to link to an existing IC/Flip Chip camera object.
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Aggregate)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.DocumentationAttribute("Stations may possess multiple cameras, but only one IC/Flip Chip camera.  Use this property to link to an existing IC/Flip Chip camera object.")]
        public Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Camera FlipChipCamera
		{
		      get 
		      {
			     return _fieldFlipChipCamera; 
		      }
		      set 
		      {
		          // Same equality shortcut as the head setter; a null field always reaches the
		          // service.
		          if (_fieldFlipChipCamera != null && _fieldFlipChipCamera.Equals(value))
		          {
                     return;
                  }
                  this.ValidateObjectSessionInstances(value);

				  using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope transactionScope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance))
				  {
                     for (int attempt = 0; attempt < this.SessionInstance.MaxNumberOfRetryAttempts; attempt++)
                     {
                    	  try 
                    	  {
                    	  	 if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                    		 {
							 	Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref attempt);
                    		 }
                    		 else
						      {
			                      // The old camera loses its parent and cache entry before the new
			                      // one is sent.
			                      if (_fieldFlipChipCamera != null && _fieldFlipChipCamera != value)
			                      {
				                     _fieldFlipChipCamera.RemoveFromSubObjectCacheAndSetParentNull();
			                      }
								  if (value != null)
								  {
									  // Service first, then rollback record, then the local swap,
									  // so a failed call leaves the field unchanged.
									  GetChannel().set_FlipChipCamera(OID, ParentId, ServerObjectId, value.OID);
				                      RollbackManager.Set(_fieldFlipChipCamera, Types.PropertyId.StationLocation_FlipChipCamera, this);
								      _fieldFlipChipCamera = value;
				                      _fieldFlipChipCamera.SetParent(this, false, true);
								      _fieldFlipChipCamera.AddToServerObjectSubObjectCache(this);
								  }
			                      else
								  {
			                         // A null value clears the slot on the server and locally.
			                         GetChannel().set_FlipChipCamera(OID, ParentId, ServerObjectId, null);
				                     RollbackManager.Set(_fieldFlipChipCamera, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.StationLocation_FlipChipCamera, this);
								     _fieldFlipChipCamera = null;
				                  }
		                          SessionInstance.IsServiceAlive = true;
								  break;
							  }
                    	  }
                		  catch(System.ServiceModel.CommunicationException ex) {ReliableChannelHelper.HandleCommunicationError(ref attempt, ex, SessionInstance);}
                        catch (System.Net.Sockets.SocketException ex) {ReliableChannelHelper.HandleCommunicationError(ref attempt, ex, SessionInstance);}
					      catch (Exception ex) 
					      {
					          Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StationLocation:ProxyBiz.Camera FlipChipCamera: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
					          throw;
						  }
                     }
                       
			          // The commit covers the service call together with the rollback record.
			          transactionScope.Commit();
				}
		      }
		}
        /// <summary>
        /// Stations may possess multiple cameras, but only one coplanarity camera.  Use this property to link to an existing coplanarity camera object.
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Aggregate)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.DocumentationAttribute("Stations may possess multiple cameras, but only one coplanarity camera.  Use this property to link to an existing coplanarity camera object.")]
        public Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Camera CoplanCamera
		{
		      get 
		      {
			     return _fieldCoplanCamera; 
		      }
		      set 
		      {
		          // Equality shortcut for the coplanarity camera slot.
		          if (_fieldCoplanCamera != null && _fieldCoplanCamera.Equals(value))
		          {
                     return;
                  }
                  this.ValidateObjectSessionInstances(value);

				  using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope transactionScope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance))
				  {
                     for (int attempt = 0; attempt < this.SessionInstance.MaxNumberOfRetryAttempts; attempt++)
                     {
                    	  try 
                    	  {
                    	  	 if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                    		 {
							 	Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref attempt);
                    		 }
                    		 else
						      {
			                      // Detaches the current coplanarity camera only when a different
			                      // instance is being assigned.
			                      if (_fieldCoplanCamera != null && _fieldCoplanCamera != value)
			                      {
				                     _fieldCoplanCamera.RemoveFromSubObjectCacheAndSetParentNull();
			                      }
								  if (value != null)
								  {
									  // The camera is sent by OID; the proxy becomes local only
									  // after the call returns.
									  GetChannel().set_CoplanCamera(OID, ParentId, ServerObjectId, value.OID);
				                      RollbackManager.Set(_fieldCoplanCamera, Types.PropertyId.StationLocation_CoplanCamera, this);
								      _fieldCoplanCamera = value;
				                      _fieldCoplanCamera.SetParent(this, false, true);
								      _fieldCoplanCamera.AddToServerObjectSubObjectCache(this);
								  }
			                      else
								  {
			                         // Null clears the slot; the rollback entry keeps the previous
			                         // camera for undo.
			                         GetChannel().set_CoplanCamera(OID, ParentId, ServerObjectId, null);
				                     RollbackManager.Set(_fieldCoplanCamera, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.StationLocation_CoplanCamera, this);
								     _fieldCoplanCamera = null;
				                  }
		                          SessionInstance.IsServiceAlive = true;
								  break;
							  }
                    	  }
                		  catch(System.ServiceModel.CommunicationException ex) {ReliableChannelHelper.HandleCommunicationError(ref attempt, ex, SessionInstance);}
                        catch (System.Net.Sockets.SocketException ex) {ReliableChannelHelper.HandleCommunicationError(ref attempt, ex, SessionInstance);}
					      catch (Exception ex) 
					      {
					          Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StationLocation:ProxyBiz.Camera CoplanCamera: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
					          throw;
						  }
                     }
                       
			          // Commit after the retry loop, as in the other setters.
			          transactionScope.Commit();
				}
		      }
		}
        /// <summary>
        /// Links to a component sensor object.  A component sensor is one of four types of placement station cameras, developed for 12 nozzle heads, whose main role is to check for the following conditions: for the presence of a component, if the component is of the wrong type or if the correct component is in the wrong position, and to improve the 0201 component pickup rate.The component cameras in the head are not replaced by the component sensor. Instead, component sensor is implemented analogous to the component camera. Both the cameras and the BE sensor work together.The component sensor does not have to be mounted on all portals of the station.
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Aggregate)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.DocumentationAttribute("Links to a component sensor object.  A component sensor is one of four types of placement station cameras, developed for 12 nozzle heads, whose main role is to check for the following conditions: for the presence of a component, if the component is of the wrong type or if the correct component is in the wrong position, and to improve the 0201 component pickup rate.The component cameras in the head are not replaced by the component sensor. Instead, component sensor is implemented analogous to the component camera. Both the cameras and the BE sensor work together.The component sensor does not have to be mounted on all portals of the station.")]
        public Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Camera ComponentSensor
		{
		      get 
		      {
			     return _fieldComponentSensor; 
		      }
		      set 
		      {
		          // Equality shortcut for the component sensor slot.
		          if (_fieldComponentSensor != null && _fieldComponentSensor.Equals(value))
		          {
                     return;
                  }
                  this.ValidateObjectSessionInstances(value);

				  using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope transactionScope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance))
				  {
                     for (int attempt = 0; attempt < this.SessionInstance.MaxNumberOfRetryAttempts; attempt++)
                     {
                    	  try 
                    	  {
                    	  	 if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                    		 {
							 	Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref attempt);
                    		 }
                    		 else
						      {
			                      // Detaches the current sensor only when a different instance is
			                      // being assigned.
			                      if (_fieldComponentSensor != null && _fieldComponentSensor != value)
			                      {
				                     _fieldComponentSensor.RemoveFromSubObjectCacheAndSetParentNull();
			                      }
								  if (value != null)
								  {
									  // Sends the new sensor's OID, then records the old value for
									  // rollback.
									  GetChannel().set_ComponentSensor(OID, ParentId, ServerObjectId, value.OID);
				                      RollbackManager.Set(_fieldComponentSensor, Types.PropertyId.StationLocation_ComponentSensor, this);
								      _fieldComponentSensor = value;
				                      _fieldComponentSensor.SetParent(this, false, true);
								      _fieldComponentSensor.AddToServerObjectSubObjectCache(this);
								  }
			                      else
								  {
			                         // Null clears the slot and is recorded for undo.
			                         GetChannel().set_ComponentSensor(OID, ParentId, ServerObjectId, null);
				                     RollbackManager.Set(_fieldComponentSensor, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.StationLocation_ComponentSensor, this);
								     _fieldComponentSensor = null;
				                  }
		                          SessionInstance.IsServiceAlive = true;
								  break;
							  }
                    	  }
                		  catch(System.ServiceModel.CommunicationException ex) {ReliableChannelHelper.HandleCommunicationError(ref attempt, ex, SessionInstance);}
                        catch (System.Net.Sockets.SocketException ex) {ReliableChannelHelper.HandleCommunicationError(ref attempt, ex, SessionInstance);}
					      catch (Exception ex) 
					      {
					          Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StationLocation:ProxyBiz.Camera ComponentSensor: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
					          throw;
						  }
                     }
                       
			          // Commit after the retry loop.
			          transactionScope.Commit();
				}
		      }
		}
        /// <summary>
        /// The component camera, which is assembled stationary at the station location.
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Aggregate)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.DocumentationAttribute("The component camera, which is assembled stationary at the station location.")]
        public Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Camera StationaryComponentCamera
		{
		      get 
		      {
			     return _fieldStationaryComponentCamera; 
		      }
		      set 
		      {
		          // Equality shortcut for the stationary component camera.
		          if (_fieldStationaryComponentCamera != null && _fieldStationaryComponentCamera.Equals(value))
		          {
                     return;
                  }
                  this.ValidateObjectSessionInstances(value);

				  using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope transactionScope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance))
				  {
                     for (int attempt = 0; attempt < this.SessionInstance.MaxNumberOfRetryAttempts; attempt++)
                     {
                    	  try 
                    	  {
                    	  	 if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                    		 {
							 	Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref attempt);
                    		 }
                    		 else
						      {
			                      // Detaches the current camera only when a different instance is
			                      // being assigned.
			                      if (_fieldStationaryComponentCamera != null && _fieldStationaryComponentCamera != value)
			                      {
				                     _fieldStationaryComponentCamera.RemoveFromSubObjectCacheAndSetParentNull();
			                      }
								  if (value != null)
								  {
									  // The new camera becomes a child of this object only after
									  // the service accepted it.
									  GetChannel().set_StationaryComponentCamera(OID, ParentId, ServerObjectId, value.OID);
				                      RollbackManager.Set(_fieldStationaryComponentCamera, Types.PropertyId.StationLocation_StationaryComponentCamera, this);
								      _fieldStationaryComponentCamera = value;
				                      _fieldStationaryComponentCamera.SetParent(this, false, true);
								      _fieldStationaryComponentCamera.AddToServerObjectSubObjectCache(this);
								  }
			                      else
								  {
			                         // Null clears the slot and is recorded for undo.
			                         GetChannel().set_StationaryComponentCamera(OID, ParentId, ServerObjectId, null);
				                     RollbackManager.Set(_fieldStationaryComponentCamera, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.StationLocation_StationaryComponentCamera, this);
								     _fieldStationaryComponentCamera = null;
				                  }
		                          SessionInstance.IsServiceAlive = true;
								  break;
							  }
                    	  }
                		  catch(System.ServiceModel.CommunicationException ex) {ReliableChannelHelper.HandleCommunicationError(ref attempt, ex, SessionInstance);}
                        catch (System.Net.Sockets.SocketException ex) {ReliableChannelHelper.HandleCommunicationError(ref attempt, ex, SessionInstance);}
					      catch (Exception ex) 
					      {
					          Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StationLocation:ProxyBiz.Camera StationaryComponentCamera: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
					          throw;
						  }
                     }
                       
			          // Commit after the retry loop.
			          transactionScope.Commit();
				}
		      }
		}
        /// <summary>
        /// The component camera, which is assembled at the placement head
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Aggregate)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.DocumentationAttribute("The component camera, which is assembled at the placement head")]
        public Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Camera HeadMountedComponentCamera
		{
		      get 
		      {
			     return _fieldHeadMountedComponentCamera; 
		      }
		      set 
		      {
		          // Equality shortcut for the head-mounted component camera.
		          if (_fieldHeadMountedComponentCamera != null && _fieldHeadMountedComponentCamera.Equals(value))
		          {
                     return;
                  }
                  this.ValidateObjectSessionInstances(value);

				  using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope transactionScope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance))
				  {
                     for (int attempt = 0; attempt < this.SessionInstance.MaxNumberOfRetryAttempts; attempt++)
                     {
                    	  try 
                    	  {
                    	  	 if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                    		 {
							 	Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref attempt);
                    		 }
                    		 else
						      {
			                      // Detaches the current camera only when a different instance is
			                      // being assigned.
			                      if (_fieldHeadMountedComponentCamera != null && _fieldHeadMountedComponentCamera != value)
			                      {
				                     _fieldHeadMountedComponentCamera.RemoveFromSubObjectCacheAndSetParentNull();
			                      }
								  if (value != null)
								  {
									  // Sends the OID; rollback, assignment and caching follow in
									  // the same order as the other slots.
									  GetChannel().set_HeadMountedComponentCamera(OID, ParentId, ServerObjectId, value.OID);
				                      RollbackManager.Set(_fieldHeadMountedComponentCamera, Types.PropertyId.StationLocation_HeadMountedComponentCamera, this);
								      _fieldHeadMountedComponentCamera = value;
				                      _fieldHeadMountedComponentCamera.SetParent(this, false, true);
								      _fieldHeadMountedComponentCamera.AddToServerObjectSubObjectCache(this);
								  }
			                      else
								  {
			                         // Null clears the slot and is recorded for undo.
			                         GetChannel().set_HeadMountedComponentCamera(OID, ParentId, ServerObjectId, null);
				                     RollbackManager.Set(_fieldHeadMountedComponentCamera, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.StationLocation_HeadMountedComponentCamera, this);
								     _fieldHeadMountedComponentCamera = null;
				                  }
		                          SessionInstance.IsServiceAlive = true;
								  break;
							  }
                    	  }
                		  catch(System.ServiceModel.CommunicationException ex) {ReliableChannelHelper.HandleCommunicationError(ref attempt, ex, SessionInstance);}
                        catch (System.Net.Sockets.SocketException ex) {ReliableChannelHelper.HandleCommunicationError(ref attempt, ex, SessionInstance);}
					      catch (Exception ex) 
					      {
					          Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StationLocation:ProxyBiz.Camera HeadMountedComponentCamera: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
					          throw;
						  }
                     }
                       
			          // Commit after the retry loop.
			          transactionScope.Commit();
				}
		      }
		}
            /// <summary>
            /// NozzleChangerCollection
            /// </summary>
            [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
            [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
            [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionType("int", Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionTypeAttribute.PartType.Key, 1, Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectStereotype.Int)]
            [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionType("NozzleChanger", Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionTypeAttribute.PartType.Value, 1, Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectStereotype.Object)]
            [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Collection)]
            [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.DocumentationAttribute("NozzleChangerCollection")]
            public Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryProxy<int, NozzleChanger> NozzleChangers
            {
                get
                {
                    // Returns the live dictionary, which is not copied. The handlers wired to its
                    // DictionaryAdding, DictionaryRemoving and DictionaryClearing events send
                    // changes to the service.
                    return _fieldNozzleChangers;
                }
            }
        /// <summary>
        /// The instance of the table insert of this location.
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Composite)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.DocumentationAttribute("The instance of the table insert of this location.")]
        public Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.TableInsert TableInsert
		{
		      get 
		      {
			     // Returns the cached child; the service is not contacted.
			     return _fieldTableInsert; 
		      }
		}
        /// <summary>
        /// Gets the number of this station location.
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(false)]
        public int Number
		{
            get
            {
                // Not cached: every read is a service call with retries. If the attempts run out
                // without an exception, 0 is returned.
                int proxyReturn = 0;

                for (int attempt = 0; attempt < this.SessionInstance.MaxNumberOfRetryAttempts; attempt++)
                {
                    try
                    {
                        if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing) {
                            ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref attempt);
                        }
                        else
                        {
                      // Each read goes to the service, so repeated reads may return different
                      // values.
                      proxyReturn = this.GetChannel().get_Number(this.OID, this.ParentId, this.ServerObjectId);
                            this.SessionInstance.IsServiceAlive = true;
                      break;
                        }
                    }
                    catch(System.ServiceModel.CommunicationException ex) { ReliableChannelHelper.HandleCommunicationError(ref attempt, ex, this.SessionInstance); }
                    catch (System.Net.Sockets.SocketException ex) { ReliableChannelHelper.HandleCommunicationError(ref attempt, ex, this.SessionInstance); }
                    catch (Exception ex)
                    {
                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StationLocation:int Number: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                        throw;
                    }
                }

                return proxyReturn;
            }
          }
        /// <summary>
        /// Gets the gantry associated with this station location.
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(false)]
        public Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Gantry AssignedGantry
		{
            get
            {
			    // The service returns a contract, which is wrapped below. Null stays null.
			    Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Gantry proxyReturn = null;

			    Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Gantry proxyReturnTemp = null;
                for (int attempt = 0; attempt < this.SessionInstance.MaxNumberOfRetryAttempts; attempt++)
                {
                    try
                    {
                        if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing) {
                            ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref attempt);
                        }
                        else
                        {
                      proxyReturnTemp = this.GetChannel().get_AssignedGantryNi(this.OID, this.ParentId, this.ServerObjectId);
                            this.SessionInstance.IsServiceAlive = true;
                      break;
                        }
                    }
                    catch(System.ServiceModel.CommunicationException ex) { ReliableChannelHelper.HandleCommunicationError(ref attempt, ex, this.SessionInstance); }
                    catch (System.Net.Sockets.SocketException ex) { ReliableChannelHelper.HandleCommunicationError(ref attempt, ex, this.SessionInstance); }
                    catch (Exception ex)
                    {
                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StationLocation:ProxyBiz.Gantry AssignedGantry: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
			    // A non-null contract becomes an existing or new Gantry proxy with this object as
			    // parent.
			    if (proxyReturnTemp != null)
			    {
					proxyReturn = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Gantry, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Gantry>(this.SessionInstance, proxyReturnTemp, this, true);
			    }

                return proxyReturn;
            }
          }
        /// <summary>
        /// Specify if nozzle types can be assigned per receptacle
        /// </summary>
        [System.ComponentModel.DefaultValue(false)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(false)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.DocumentationAttribute("Specify if nozzle types can be assigned per receptacle")]
        public bool NozzlePerReceptacle
		{
            get
            {
                // False is the starting value and is also what is returned when every attempt ends
                // in a communication error.
                bool proxyReturn = false;

                for (int attempt = 0; attempt < this.SessionInstance.MaxNumberOfRetryAttempts; attempt++)
                {
                    try
                    {
                        if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing) {
                            ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref attempt);
                        }
                        else
                        {
                      proxyReturn = this.GetChannel().get_NozzlePerReceptacle(this.OID, this.ParentId, this.ServerObjectId);
                            this.SessionInstance.IsServiceAlive = true;
                      break;
                        }
                    }
                    catch(System.ServiceModel.CommunicationException ex) { ReliableChannelHelper.HandleCommunicationError(ref attempt, ex, this.SessionInstance); }
                    catch (System.Net.Sockets.SocketException ex) { ReliableChannelHelper.HandleCommunicationError(ref attempt, ex, this.SessionInstance); }
                    catch (Exception ex)
                    {
                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StationLocation:bool NozzlePerReceptacle: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                        throw;
                    }
                }

                return proxyReturn;
            }
            set 
            {
				  // The setter sends the value without comparing it with the current one and
				  // records nothing for undo, unlike the object-valued properties.
				  using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope transactionScope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance))
				  {
                     for (int attempt = 0; attempt < this.SessionInstance.MaxNumberOfRetryAttempts; attempt++)
                     {
                    	  try 
                    	  {
                    	  	 if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                    		 {
							 	Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref attempt);
                    		 }
                    		 else
						      {
							     // No local field is updated; the next read asks the service
							     // again.
							     GetChannel().set_NozzlePerReceptacle(OID, ParentId, ServerObjectId, value);
		                         SessionInstance.IsServiceAlive = true;
								 break;
						      }
                    	  }
                		  catch(System.ServiceModel.CommunicationException ex) {ReliableChannelHelper.HandleCommunicationError(ref attempt, ex, SessionInstance);}
                        catch (System.Net.Sockets.SocketException ex) {ReliableChannelHelper.HandleCommunicationError(ref attempt, ex, SessionInstance);}
					      catch (Exception ex) 
					      {
					          Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StationLocation:bool NozzlePerReceptacle: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
					          throw;
						  }
                     }
                       
			          transactionScope.Commit();
				}
            }
          }
        /// <summary>
        /// Specify if nozzle types can be assigned per receptacle
        /// </summary>
        [System.ComponentModel.DefaultValue(false)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(false)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.DocumentationAttribute("Specify if nozzle types can be assigned per receptacle")]
        public bool NozzlePerReceptacle2
		{
            get
            {
                // False is the starting value and is returned when no attempt succeeds.
                bool proxyReturn = false;

                for (int attempt = 0; attempt < this.SessionInstance.MaxNumberOfRetryAttempts; attempt++)
                {
                    try
                    {
                        if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing) {
                            ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref attempt);
                        }
                        else
                        {
                      proxyReturn = this.GetChannel().get_NozzlePerReceptacle2(this.OID, this.ParentId, this.ServerObjectId);
                            this.SessionInstance.IsServiceAlive = true;
                      break;
                        }
                    }
                    catch(System.ServiceModel.CommunicationException ex) { ReliableChannelHelper.HandleCommunicationError(ref attempt, ex, this.SessionInstance); }
                    catch (System.Net.Sockets.SocketException ex) { ReliableChannelHelper.HandleCommunicationError(ref attempt, ex, this.SessionInstance); }
                    catch (Exception ex)
                    {
                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StationLocation:bool NozzlePerReceptacle2: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                        throw;
                    }
                }

                return proxyReturn;
            }
            set 
            {
				  // Like the first flag: no comparison, no rollback record, only a service call
				  // inside a transaction.
				  using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope transactionScope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance))
				  {
                     for (int attempt = 0; attempt < this.SessionInstance.MaxNumberOfRetryAttempts; attempt++)
                     {
                    	  try 
                    	  {
                    	  	 if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                    		 {
							 	Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref attempt);
                    		 }
                    		 else
						      {
							     // No local state changes; only the service holds this flag.
							     GetChannel().set_NozzlePerReceptacle2(OID, ParentId, ServerObjectId, value);
		                         SessionInstance.IsServiceAlive = true;
								 break;
						      }
                    	  }
                		  catch(System.ServiceModel.CommunicationException ex) {ReliableChannelHelper.HandleCommunicationError(ref attempt, ex, SessionInstance);}
                        catch (System.Net.Sockets.SocketException ex) {ReliableChannelHelper.HandleCommunicationError(ref attempt, ex, SessionInstance);}
					      catch (Exception ex) 
					      {
					          Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StationLocation:bool NozzlePerReceptacle2: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
					          throw;
						  }
                     }
                       
			          transactionScope.Commit();
				}
            }
          }
        /// <summary>
        /// Gets a value indicating whether this station location enables pocket nozzle changer
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(false)]
        public bool EnablePerPocketNozzleChanger
		{
            get
            {
                // Read-only flag asked from the service on every access, with the same retry
                // handling as the other getters.
                bool proxyReturn = false;

                for (int attempt = 0; attempt < this.SessionInstance.MaxNumberOfRetryAttempts; attempt++)
                {
                    try
                    {
                        if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing) {
                            ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref attempt);
                        }
                        else
                        {
                      // False stays the result if the retries are used up.
                      proxyReturn = this.GetChannel().get_EnablePerPocketNozzleChanger(this.OID, this.ParentId, this.ServerObjectId);
                            this.SessionInstance.IsServiceAlive = true;
                      break;
                        }
                    }
                    catch(System.ServiceModel.CommunicationException ex) { ReliableChannelHelper.HandleCommunicationError(ref attempt, ex, this.SessionInstance); }
                    catch (System.Net.Sockets.SocketException ex) { ReliableChannelHelper.HandleCommunicationError(ref attempt, ex, this.SessionInstance); }
                    catch (Exception ex)
                    {
                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StationLocation:bool EnablePerPocketNozzleChanger: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                        throw;
                    }
                }

                return proxyReturn;
            }
          }
        /// <summary>
        /// Get/Set the table assigned to this station location. This method extends the Table property so it also includes a set method.
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework")]
        [System.ComponentModel.DefaultValue((string)null)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.DocumentationAttribute("Get/Set the table assigned to this station location. This method extends the Table property so it also includes a set method.")]
        public Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Table Table
		{
            get
            {
              try
              {
                // Lazy resolution: the proxy is built from the coupler only when the field is null
                // and the coupler holds an OID. Without an OID, null is returned.
                if (this._fieldTable == null)
                {
                   if (this._fieldTableId.IsLoaded) {
                      this._fieldTable = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateServerFromCoupler<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Table>(this.SessionInstance, this._fieldTableId);
                   }
                }
                return _fieldTable;
			  }
			    catch (Exception ex) 
			    {
			        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StationLocation:ProxyBiz.Table Table: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
			        throw;
				}
             }
		      set 
		      {
                  // Setting null when no table is referenced does nothing.
                  if ((!this._fieldTableId.IsLoaded) && (value == null))
                      return;
                  // Assigning an equal table does nothing either; otherwise the session of the new
                  // table is checked next.
                  if ((this._fieldTable != null ) && (this._fieldTable.Equals(value)))
                      return;
                  this.ValidateObjectSessionInstances(value);

				  using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope transactionScope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance))
				  {
                     for (int attempt = 0; attempt < this.SessionInstance.MaxNumberOfRetryAttempts; attempt++)
                     {
                    	  try 
                    	  {
                    	  	 if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                    		 {
							 	Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref attempt);
                    		 }
                    		 else
						      {
			                      // A non-null table goes through set_TableRef with its OID, while
			                      // null goes through set_Table. In both cases the coupler is
			                      // updated before the rollback record and the field.
			                      if (value != null)
			                      {
				                     GetChannel().set_TableRef(OID, ParentId, ServerObjectId, value.OID);
                                     // The coupler is kept in step so FindServerObject and the
                                     // lazy getter agree with the new reference.
                                     this._fieldTableId.SetOID(value.OID, this.SessionInstance);
				                     RollbackManager.Set(_fieldTable, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.StationLocation_TableRef, this);
				                     _fieldTable = value;
			                      }
			                      else
							      {
			                         GetChannel().set_Table(OID, ParentId, ServerObjectId, null);
                                     // OID 0 in the coupler means no table, the same value Undo
                                     // writes when restoring a null table.
                                     this._fieldTableId.SetOID(0, this.SessionInstance);
				                     RollbackManager.Set(_fieldTable, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.StationLocation_TableRef, this);
				                     _fieldTable = null;
							      }
		                          SessionInstance.IsServiceAlive = true;
								  break;
							  }
                    	  }
                		  catch(System.ServiceModel.CommunicationException ex) {ReliableChannelHelper.HandleCommunicationError(ref attempt, ex, SessionInstance);}
                        catch (System.Net.Sockets.SocketException ex) {ReliableChannelHelper.HandleCommunicationError(ref attempt, ex, SessionInstance);}
					      catch (Exception ex) 
					      {
					          Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StationLocation:ProxyBiz.Table Table: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
					          throw;
						  }
                     }
                       
			          transactionScope.Commit();
				}
		      }
		}
        /// <summary>
        /// Read-only flag queried from the service on every access. The AssignTable summary ties it
        /// to whether a table may be set to null.
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(false)]
        public bool SupportsTableDeconfiguration
            {
            get
            {
                bool proxyReturn = false;

                for (int attempt = 0; attempt < this.SessionInstance.MaxNumberOfRetryAttempts; attempt++)
                {
                    try
                    {
                        if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing) {
                            ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref attempt);
                        }
                        else
                        {
                      // Each read is a separate service call, with false returned if the retries
                      // run out.
                      proxyReturn = this.GetChannel().get_SupportsTableDeconfiguration(this.OID, this.ParentId, this.ServerObjectId);
                            this.SessionInstance.IsServiceAlive = true;
                      break;
                        }
                    }
                    catch(System.ServiceModel.CommunicationException ex) { ReliableChannelHelper.HandleCommunicationError(ref attempt, ex, this.SessionInstance); }
                    catch (System.Net.Sockets.SocketException ex) { ReliableChannelHelper.HandleCommunicationError(ref attempt, ex, this.SessionInstance); }
                    catch (Exception ex)
                    {
                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StationLocation:bool SupportsTableDeconfiguration: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                        throw;
                    }
                }

                return proxyReturn;
            }
            }
	  #endregion Properties
	  #region ExtendedPartialClassMethods

        /// <summary>
        /// Remove a nozzle changer with in a collection based on row number. This operation is similar to NozzleChangers.Remove(item).
        /// </summary>
        public void RemoveNozzleChangerOnRow(int iRow)
	    {
            try 
            {
               // iRow is passed to the service unchanged; no bounds check is done here.
               int applyRow = iRow;
			   using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope transactionScope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance))
			   {
                  // This loop handles only communication and socket errors. Any other exception
                  // reaches the outer catch, is logged and rethrown, and the business rule reload
                  // is skipped.
                  for (int attempt = 0; attempt < this.SessionInstance.MaxNumberOfRetryAttempts; attempt++)
                  {
                	  try 
                	  {
                	  	 if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                		 {
						 	Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref attempt);
                		 }
                		 else
					      {
						     GetChannel().RemoveNozzleChangerOnRow(OID, ParentId, ServerObjectId, applyRow);
		                     SessionInstance.IsServiceAlive = true;
								 break;
					      }
                	  }
            		  catch(System.ServiceModel.CommunicationException ex) { ReliableChannelHelper.HandleCommunicationError(ref attempt, ex, SessionInstance); }
                    catch (System.Net.Sockets.SocketException ex) { ReliableChannelHelper.HandleCommunicationError(ref attempt, ex, SessionInstance); }
                  }
                       
			      transactionScope.Commit();
			   }
               // Runs after the commit. This method does not change the local nozzle changer
               // collection itself.
               OnRemoveNozzleChangerOnRowBusinessRuleCheck(iRow);
            }
		    catch (Exception ex)
		    {
		        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StationLocation.RemoveNozzleChangerOnRow(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
		        throw;
		    }
		}

        /// <summary>
        /// This method removes nozzle changer if the assigned nozzle types are not compatible and provides the count
        /// of the invalid nozzle changers removed.
        /// </summary>
        public bool RemoveInvalidNozzleChangers()
	    {
            try 
            {
                bool proxyReturn = false;

                // The result starts as false, which is also returned if every attempt ends in a
                // communication error.
                bool tempProxyReturn = false;
			   using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope transactionScope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance))
			   {
                  for (int attempt = 0; attempt < this.SessionInstance.MaxNumberOfRetryAttempts; attempt++)
                  {
                	  try 
                	  {
                	  	 if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                		 {
						 	Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref attempt);
                		 }
                		 else
					      {
		                     tempProxyReturn = GetChannel().RemoveInvalidNozzleChangers(OID, ParentId, ServerObjectId);
		                     SessionInstance.IsServiceAlive = true;
								 break;
					      }
                	  }
            		  catch(System.ServiceModel.CommunicationException ex) { ReliableChannelHelper.HandleCommunicationError(ref attempt, ex, SessionInstance); }
                    catch (System.Net.Sockets.SocketException ex) { ReliableChannelHelper.HandleCommunicationError(ref attempt, ex, SessionInstance); }
                  }
                // The service result is copied out before the commit.
                proxyReturn = tempProxyReturn;
                       
			      transactionScope.Commit();
			   }
                // The hook reloads the business rules and hands back the same boolean.
                proxyReturn = OnRemoveInvalidNozzleChangersBusinessRuleCheck(proxyReturn);

               return proxyReturn;
            }
		    catch (Exception ex)
		    {
		        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StationLocation.RemoveInvalidNozzleChangers(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
		        throw;
		    }
		}

        /// <summary>
        /// Load table specific mount offset from the database.
        /// Table specific mount offsets are used during mounting. In any case, table specific mount offsets of this
        /// specified station location with its left and right neighbor are used.
        /// </summary>
        /// <param name="iFeederType">
        /// Feeder type specific mount offsets can be used. If the specified station location does not use a feeder of
        /// this type at the moment, the mount offset of an other type is returned.
        /// </param>
        public Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Point2d GetFeederTableSpecificMountOffset(Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces.IFeederType iFeederType)
	    {
            try 
            {
               // The feeder type is cast to ObjectBase to read its OID. A null argument throws
               // before any call, and an implementation not derived from ObjectBase throws
               // InvalidCastException.
               int feederTypeOID = ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ObjectBase)iFeederType).OID;
                Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Point2d proxyReturn = null;
			   Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Point2d proxyReturnTemp = null;
			   using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope transactionScope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance))
			   {
                  for (int attempt = 0; attempt < this.SessionInstance.MaxNumberOfRetryAttempts; attempt++)
                  {
                	  try 
                	  {
                	  	 if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                		 {
						 	Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref attempt);
                		 }
                		 else
					      {
		                     // The offset is fetched for this record and the feeder type's OID.
		                     proxyReturnTemp = GetChannel().GetFeederTableSpecificMountOffset(OID, ParentId, ServerObjectId, feederTypeOID);
		                     SessionInstance.IsServiceAlive = true;
								 break;
					      }
                	  }
            		  catch(System.ServiceModel.CommunicationException ex) { ReliableChannelHelper.HandleCommunicationError(ref attempt, ex, SessionInstance); }
                    catch (System.Net.Sockets.SocketException ex) { ReliableChannelHelper.HandleCommunicationError(ref attempt, ex, SessionInstance); }
                  }
                   // Reload runs inside the transaction after the loop, refreshing this proxy from
                   // the server before the result is wrapped.
                   Reload();
			     if (proxyReturnTemp != null)
			     {
				    // A null offset from the service stays null; otherwise it is wrapped as a
				    // proxy with this object as parent.
				    proxyReturn = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Point2d, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Point2d>(this.SessionInstance, proxyReturnTemp, this, true);
			     }
                       
			      transactionScope.Commit();
			   }
                // The hook returns the offset unchanged, and the feeder type is not used there.
                proxyReturn = OnGetFeederTableSpecificMountOffsetBusinessRuleCheck(proxyReturn, iFeederType);

               return proxyReturn;
            }
		    catch (Exception ex)
		    {
		        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StationLocation.GetFeederTableSpecificMountOffset(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
		        throw;
		    }
		}

        /// <summary>
        /// Retrieve a boolean that indicates if the feeder type is allowed on the provided start track.
        /// </summary>
        public bool IsFeederAllowed(int startTrack, Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces.IFeederType feederType)
	    {
            try 
            {
                int startTrackTemp = startTrack;
               // Same cast as in GetFeederTableSpecificMountOffset; only the OID is sent.
               int feederTypeTemp = ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ObjectBase)feederType).OID;
                bool proxyReturn = false;

                bool proxyReturnTemp = false;
			   using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope transactionScope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance))
			   {
                  for (int attempt = 0; attempt < this.SessionInstance.MaxNumberOfRetryAttempts; attempt++)
                  {
                	  try 
                	  {
                	  	 if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                		 {
						 	Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref attempt);
                		 }
                		 else
					      {
		                     // Start track and feeder type OID are sent as they are; the answer
		                     // comes from the service.
		                     proxyReturnTemp = GetChannel().IsFeederAllowed(OID, ParentId, ServerObjectId, startTrackTemp, feederTypeTemp);
		                     SessionInstance.IsServiceAlive = true;
								 break;
					      }
                	  }
            		  catch(System.ServiceModel.CommunicationException ex) { ReliableChannelHelper.HandleCommunicationError(ref attempt, ex, SessionInstance); }
                    catch (System.Net.Sockets.SocketException ex) { ReliableChannelHelper.HandleCommunicationError(ref attempt, ex, SessionInstance); }
                  }
                // Copied before the commit; false remains if the retries run out.
                proxyReturn = proxyReturnTemp;
                       
			      transactionScope.Commit();
			   }


               return proxyReturn;
            }
		    catch (Exception ex)
		    {
		        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StationLocation.IsFeederAllowed(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
		        throw;
		    }
		}

        /// <summary>
        /// Adds/Changes or removes a table reference of this station location. If this table does not support
        /// deconfiguration (SupportsTableDeconfiguration) Table cannot set to null. If table deconfiguration is not
        /// supported the other adapter controlled table needs to be assigned first otherwise an exception will be
        /// thrown.
        /// </summary>
        /// <param name="newVal">The new table</param>
        public void AssignTable(Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Table newVal)
	    {
            try 
            {
                // A null table is sent as a null int? rather than 0, so the service can tell
                // clearing from assigning.
                System.Nullable<int> newValueOid = (newVal != null) ? new System.Nullable<int>(newVal.OID) : (System.Nullable<int>) null;
			   using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope transactionScope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance))
			   {
                  for (int attempt = 0; attempt < this.SessionInstance.MaxNumberOfRetryAttempts; attempt++)
                  {
                	  try 
                	  {
                	  	 if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                		 {
						 	Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref attempt);
                		 }
                		 else
					      {
						     // Unlike the Table setter, this method does not touch _fieldTable,
						     // _fieldTableId or the rollback record.
						     GetChannel().AssignTable(OID, ParentId, ServerObjectId, newValueOid);
		                     SessionInstance.IsServiceAlive = true;
								 break;
					      }
                	  }
            		  catch(System.ServiceModel.CommunicationException ex) { ReliableChannelHelper.HandleCommunicationError(ref attempt, ex, SessionInstance); }
                    catch (System.Net.Sockets.SocketException ex) { ReliableChannelHelper.HandleCommunicationError(ref attempt, ex, SessionInstance); }
                  }
                       
			      transactionScope.Commit();
			   }
                // Reached only if nothing was thrown; it triggers the business rule reload.
                OnAssignTableBusinessRuleCheck(newVal);
            }
		    catch (Exception ex)
		    {
		        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StationLocation.AssignTable(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
		        throw;
		    }
		}

        /// <summary>
        /// Returns the static support pin picker of this station location, if available else null.
        /// </summary>
        public Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.StaticSupportPinPicker GetStaticSupportPinPicker()
	    {
            try 
            {
                // Result stays null when the service returns no picker or the retries run out.
                Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.StaticSupportPinPicker proxyReturn = null;

			   Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StaticSupportPinPicker proxyReturnTemp = null;
			   using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope transactionScope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance))
			   {
                  for (int attempt = 0; attempt < this.SessionInstance.MaxNumberOfRetryAttempts; attempt++)
                  {
                	  try 
                	  {
                	  	 if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                		 {
						 	Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref attempt);
                		 }
                		 else
					      {
		                     // Asked fresh on each call; nothing is cached in a field.
		                     proxyReturnTemp = GetChannel().GetStaticSupportPinPicker(OID, ParentId, ServerObjectId);
		                     SessionInstance.IsServiceAlive = true;
								 break;
					      }
                	  }
            		  catch(System.ServiceModel.CommunicationException ex) { ReliableChannelHelper.HandleCommunicationError(ref attempt, ex, SessionInstance); }
                    catch (System.Net.Sockets.SocketException ex) { ReliableChannelHelper.HandleCommunicationError(ref attempt, ex, SessionInstance); }
                  }
			     // A non-null contract is wrapped as a proxy with this object as parent.
			     if (proxyReturnTemp != null)
			     {
				    proxyReturn = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StaticSupportPinPicker, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.StaticSupportPinPicker>(this.SessionInstance, proxyReturnTemp, this, true);
			     }
                       
			      transactionScope.Commit();
			   }

               return proxyReturn;
            }
		    catch (Exception ex)
		    {
		        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StationLocation.GetStaticSupportPinPicker(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
		        throw;
		    }
		}
	  #endregion ExtendedPartialClassMethods

	  #region AssociationMethods
        /// <summary>
        /// Let the server know an association has changed for this Proxy.
        /// </summary>
        protected override void OnUpdatedAssociation()
        {
            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting StationLocation.OnUpdatedAssociation()");
            }

            for (int attempt = 0; attempt < SessionInstance.MaxNumberOfRetryAttempts; attempt++)
            {
            	  try 
            	  {
            	  	 if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
            		 {
					 	ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempt);
            		 }
            		 else
				      {
					  	  // Sends the stored association id as an int; _aid is the value set by
					  	  // the constructors that take an AssociationId.
					  	  GetChannel().AssociationChanged_Int(ServerObjectId, ParentId, ServerObjectId, (int)_aid);
						  SessionInstance.IsServiceAlive = true;
						  break;
					  }
            	  }
        		  catch(System.ServiceModel.CommunicationException ex) { ReliableChannelHelper.HandleCommunicationError(ref attempt, ex, SessionInstance); }
                  catch (System.Net.Sockets.SocketException ex) { ReliableChannelHelper.HandleCommunicationError(ref attempt, ex, SessionInstance); }
			      catch (Exception ex) 
			      {
			          // Errors other than communication failures stop the notification and are
			          // rethrown.
			          Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StationLocation.OnUpdatedAssociation(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
			          throw;
				  }
            }
        }
	  #endregion AssociationMethods

	  #region LocalMethods
      /// <summary>
      /// Helper method to create a data service proxy.
      /// </summary>
      private Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IStationLocation GetChannel()
      {
         // Each call asks SessionManager for the IStationLocation contract bound to this object's
         // session, and every service method in this class goes through it.
         return Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.SessionManager.GetChannel<Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IStationLocation>("IStationLocation", SessionInstance);
      }
	  #endregion LocalMethods

		/// <summary>
		/// IProxy access to the same service channel that the methods above use.
		/// </summary>
		object Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IProxy.GetProxy()
		{
			return GetChannel();
		}
    }

    #endregion public class StationLocation : Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.NonServerObjectBase, System.Runtime.Serialization.IDeserializationCallback
}
#pragma warning restore 1587, 0193, 1573, 1591
