/*
 * Holds the client-side cached state of a component shape and keeps it in step with a remote
 * server, using the channel that GetChannel returns. The TravelProfilePlaceRaise accessors and the
 * five constructors wrap their channel call in the same retry loop. Under LockObject, that loop
 * skips the call while the session reports the service down, passes communication and socket
 * failures to ReliableChannelHelper, and logs and rethrows anything else. Writes run inside a
 * TransactionScope and record the prior value with RollbackManager, and OnCustomUndo later swaps
 * that value back. OnLoadData and OnCustomProcessUpdateNotification refresh the same private
 * fields from server data and change packets. The private business-rule hooks react to
 * server-known rules by reloading the object, its identity or a feeder offset.
 */
using System;
using System.ComponentModel;
using System.Runtime.Serialization;
using System.ServiceModel;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using ObjectBase=Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase;
using CameraTypeData=Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CameraType;
using ComponentShapeData=Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ComponentShape;
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	/// <summary>
	/// Component Shape 
	/// </summary>
	public sealed partial class ComponentShape : ServerObjectBase, IRestrictionObjectBase, IDeserializationCallback
	{
		/// <summary>
		/// Cached travel profile values start at these defaults. Only OnLoadData, an update
		/// notification, an undo or a successful read or write of the matching property replaces
		/// them.
		/// </summary>
		private int _fieldTravelProfilePickupLower = 1;


        private int _fieldTravelProfilePickupRaise = 2;


        private int _fieldTravelProfilePlaceLower = 5;


        private int _fieldTravelProfilePlaceRaise = 9;


        /// <summary>
        /// Travel profile type for place raise, default=9 which is Standard
        /// Replaced with TravelProfileTypePlaceRaise
        /// </summary>
        [Obsolete("ComponentShape.TravelProfilePlaceRaise property was removed in OIB 3.2 (SIPLACE Pro 11.1.0.20). Please use TravelProfileTypePlaceRaise instead")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        [RangeValue(0, 99)]
        [DefaultValue(9)]
        [Documentation("Z axis movement profile for placing a specific component." + "Note:  While this feature was specifically introduced for 0201 components, all component shapes have configurable travel profiles in order introduce special handling capability.  In general, the faster you pickup/place a component with travel profiles, the faster the your cycle time, unless the profile causes dropped components.  'Crawl' refers to moving at a slower rate than normal.")]
		public int TravelProfilePlaceRaise
		{
			// Each read goes to the server rather than returning the cached field, so the value
			// always reflects server state at the moment of the call, not the last notification.
			get
            {
                using (new Log4NetRuntimeContextScope("TravelProfilePlaceRaise"))
                {
                    // The cache is cleared before the loop. If the loop ends because the retry
                    // counter reached MaxNumberOfRetryAttempts without a successful call, this 0
                    // is what the getter returns and what the setter later compares against.
                    _fieldTravelProfilePlaceRaise = 0;

                    // The counter is advanced only through the ref parameters of the
                    // ReliableChannelHelper calls. The loop ends on break after a successful call,
                    // on a rethrown unexpected exception, or when the counter reaches the session
                    // limit.
                    var nRetryCounter = 0;
                    // Holding LockObject serializes channel use and cache updates for this object
                    // across threads. The whole retry sequence, including any waiting inside the
                    // helpers, runs under the lock.
                    lock (LockObject)
                    {
                        while (nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                // While the session marks the service as down, the channel is not
                                // called. The exception is session initialization, when calls must
                                // go through even though liveness has not been confirmed yet. The
                                // continue re-tests the loop condition with whatever counter value
                                // ForceCheckAlive left.
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCounter);
                                    continue;
                                }
                                // The server value is written straight into the cache field, so a
                                // later setter call with the same value returns early without a
                                // round trip.
                                _fieldTravelProfilePlaceRaise = GetChannel().get_TravelProfilePlaceRaise_Long(OID_Long);
                                // A successful call marks the service alive again. Later calls on
                                // any object of this session then skip the ForceCheckAlive branch.
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (CommunicationException ex)
                            {
                                // Communication and socket failures are treated as transient. The
                                // helper updates the retry counter and session state, and the loop
                                // tries again unless the limit is reached.
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, ex, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, ex, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                // Any other exception is logged with the property name and
                                // rethrown unchanged, with no retry. The lock and the logging
                                // scope are released by the enclosing blocks.
                                Logger.DoLog("ComponentShape:int TravelProfilePlaceRaise: Got exception!", Logger.LogLevel.Error,
                                    ex);
                                throw;
                            }
                        }
                    }
                    return _fieldTravelProfilePlaceRaise;
                }
			}
			set
			{
                // A value equal to the cached field skips the server call, the transaction and the
                // rollback record entirely. Example: if the cache holds 9 and 9 is assigned,
                // nothing is sent. Because the getter zeroes the cache on a failed read, assigning
                // 0 after such a failure is also skipped.
                if (_fieldTravelProfilePlaceRaise.Equals(value))
                    return;
                using (new Log4NetRuntimeContextScope("TravelProfilePlaceRaise"))
                {
                    // The write runs inside a transaction on this session. Commit is only reached
                    // when the loop finishes normally, so an exception that escapes the loop
                    // leaves the scope without committing.
                    using (var tx = new TransactionScope(SessionInstance))
                    {

                        var nRetryCounter = 0;
                        lock (LockObject)
                        {
                            while (nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCounter);
                                        continue;
                                    }
                                    // The server is updated first. The rollback record and the
                                    // cache change below happen only if this call returns without
                                    // throwing, so a failed attempt leaves the cache at its old
                                    // value for the next retry.
                                    GetChannel().set_TravelProfilePlaceRaise_Long(OID_Long, value);

                                    // The old cached value must be recorded before the field is
                                    // overwritten on the next line. OnCustomUndo later receives
                                    // this value and swaps it back into the field.
                                    RollbackManager.Set(_fieldTravelProfilePlaceRaise, PropertyId.ComponentShape_TravelProfilePlaceRaise, this);
                                    _fieldTravelProfilePlaceRaise = value;
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                catch (CommunicationException ex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, ex, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException ex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, ex, SessionInstance);
                                }
                                catch (Exception ex)
                                {
                                    Logger.DoLog("ComponentShape:int TravelProfilePlaceRaise: Got exception!",
                                                 Logger.LogLevel.Error, ex);
                                    throw;
                                }
                            }
                        }
                        // Commit runs after the loop whether it ended by break or by reaching the
                        // retry limit.
                        tx.Commit();
                        return;
                    }
                }
			}
		}

		 /// <summary>
		 /// Cached defaults for fields whose accessors are not shown here. They hold until server
		 /// data or notifications replace them.
		 /// </summary>
		 private int _fieldHandlingInfo = 16386;

 
		 private int _fieldBlastAirPlacement = 150;
 
		 private int _fieldBlastAirPutdown = 150;

        /// <summary>
        ///Angle of the barcode fiducial in Degrees
        /// </summary>
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        [DefaultValue(0)]
        [Documentation("Angle of the barcode fiducial in Degrees")]
        public double BarcodeFiducialAngleDegrees
        {
            // No separate degree value is stored. Reading scales BarcodeFiducialAngle by
            // Globals.RADTODEG, and writing scales the argument by Globals.DEGTORAD and assigns it
            // through BarcodeFiducialAngle's own setter, so any server round trip or rollback
            // handling of that property applies here too.
            get
            {
            	return Globals.RADTODEG * BarcodeFiducialAngle;
            }
            set
            {
    			BarcodeFiducialAngle = value * Globals.DEGTORAD;
            }
        }

		/// <summary>
		/// Returns all cameras assigned to the current component shape.
		/// </summary>
		/// <remarks>
		/// <para><b>Component (shape)</b><br/>Is a list of properties which enable the machine to handle a certain component type during set up. Both set up and the determination of component type based on physical dimension are done using component shapes. It contains dimension data, configuration data of optical systems and set up information. Assigning a component shape to the selection tray or to a stacker generates the file 'LOADBC.AM' for push-fit components.</para>
		/// 		    <para><b>CameraType</b><br/>A camera type describes physical properties of a camera as well as server side vision driver settings.</para>
		/// 		</remarks>
		public ListProxy<CameraType> GetAssignedCameras()
		{
			// Each call builds a new list from the server's current answer, so changes made after
			// one call are not reflected in a list returned earlier.
			using (new Log4NetRuntimeContextScope("GetAssignedCameras"))
			{
		
				// The list is created with AssociationId.Null and this shape as owner. It is
				// filled with AddInternal only, not through a public add path.
				var returnList = new ListProxy<CameraType>(SessionInstance, this, AssociationId.Null, false, false);
		
				lock (LockObject)
				{
					// This call is not wrapped in the retry loop the property accessors use, so
					// exceptions from the channel reach the caller directly while the lock is
					// released by the enclosing block.
					var dataList = GetChannel().GetAssignedCameras_Long(OID_Long);
		
					foreach (var data in dataList)
					{
						// Each data item is mapped to a CameraType proxy through the session-level
						// helper. A null result is skipped, so the returned list can be shorter
						// than the server's data list and is empty when the server returns no
						// cameras.
						var item = ObjectInstanceHelper.GetOrCreateStatic<CameraTypeData, CameraType>(SessionInstance, data);
						if (item != null) returnList.AddInternal(item);
					}
		
					return returnList;
				}
			}
		}
		

		 private Types.VacuumSwitchMode _fieldVACSwitchMode = Types.VacuumSwitchMode.Vacuum;

 
		 private Types.ComponentPresenceCheckMode _fieldTestModeBeforePlacement = Types.ComponentPresenceCheckMode.PresenceOnly;

		 private Types.PickupComponentPresenceCheckMode _fieldTestModeAfterPickup = Types.PickupComponentPresenceCheckMode.PresenceOnly;

 
		 private Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.VisionSystemType _fieldVisionCompatibility = Types.VisionSystemType.SiplaceVision;
 
		 private readonly Coupler _fieldBarcodeFiducialTypeId = new Coupler();

		/// <summary>
		/// Add a reserve type to the collection of reserve types assigned to the component shape.
		/// </summary>
		/// <param name="reserveType"></param>
		/// 		<remarks>
		/// <para><b>IReserveType</b><br/>Defines a reserve type which may be assigned to a <see cref="ComponentShape"/>.</para>
		/// 		    <para><b>ComponentShape</b><br/>Is a list of properties which enable the machine to handle a certain component type during set up. Both set up and the determination of component type based on physical dimension are done using component shapes. It contains dimension data, configuration data of optical systems and set up information. Assigning a component shape to the selection tray or to a stacker generates the file 'LOADBC.AM' for push-fit components.</para>
		/// 		</remarks>
		/// <seealso cref="IReserveType"/>
		/// 		<seealso cref="ReserveType"/>
		/// 		<seealso cref="IFeederOffset"/>
		/// 		<seealso cref="FeederOffset"/>
		/// 		<seealso cref="Feeder"/>
		/// 		<seealso cref="Component"/>
		public void AssignReserveType(IReserveType reserveType)
		{
			// This overload pairs the reserve type with a newly constructed FeederOffset bound to
			// this shape's session, then delegates to the two-argument overload.
			AssignReserveType(reserveType, new FeederOffset(SessionInstance));
		}
		
		/// <summary>
		/// Add a reserve type and a <see cref="FeederOffset"/> to the collection of reserve types assigned to the component shape.
		/// </summary>
		/// <param name="reserveType"></param>
		/// <param name="spOffset"></param>
		/// 		<remarks>
		/// <para><b>IReserveType</b><br/>Defines a reserve type which may be assigned to a <see cref="ComponentShape"/>.</para>
		/// 		    <para><b>IFeederOffset</b><br/>Holds offset information of a component within a feeder.</para>
		/// 		    <para><b>ComponentShape</b><br/>Is a list of properties which enable the machine to handle a certain component type during set up. Both set up and the determination of component type based on physical dimension are done using component shapes. It contains dimension data, configuration data of optical systems and set up information. Assigning a component shape to the selection tray or to a stacker generates the file 'LOADBC.AM' for push-fit components.</para>
		/// 		</remarks>
		/// <seealso cref="IReserveType"/>
		/// 		<seealso cref="ReserveType"/>
		/// 		<seealso cref="SP_IFeederOffset"/>
		/// 		<seealso cref="FeederOffset"/>
		/// 		<seealso cref="Feeder"/>
		/// 		<seealso cref="Component"/>
		public void AssignReserveType(IReserveType reserveType, FeederOffset spOffset)
		{
		    // The reserve type is the key and the offset the value.
		    // OnReserveTypesAddingBusinessRuleCheck casts a change's value to FeederOffset, which
		    // matches what is passed here.
		    ReserveTypes.Add(reserveType, spOffset);
		}

		/// <summary>
		/// Each OnCreate hook for a particular shape kind returns the created proxy unchanged. No
		/// extra check or adjustment is applied to the result here.
		/// </summary>
		private static ComponentShape OnCreateChipBusinessRuleCheck(ComponentShape proxyReturn)
		{
		    return proxyReturn;
		}
		private static ComponentShape OnCreateMelfBusinessRuleCheck(ComponentShape proxyReturn)
		{
		    return proxyReturn;
		}
		private static ComponentShape OnCreateTantalBusinessRuleCheck(ComponentShape proxyReturn)
		{
		    return proxyReturn;
		}
		private static ComponentShape OnCreateECSBusinessRuleCheck(ComponentShape proxyReturn)
		{
		    return proxyReturn;
		}
		private static ComponentShape OnCreateSO2BusinessRuleCheck(ComponentShape proxyReturn)
		{
		    return proxyReturn;
		}
		private static ComponentShape OnCreateSO2JBusinessRuleCheck(ComponentShape proxyReturn)
		{
		    return proxyReturn;
		}
		private static ComponentShape OnCreateQFPBusinessRuleCheck(ComponentShape proxyReturn)
		{
		    return proxyReturn;
		}
		private static ComponentShape OnCreateLcc2BusinessRuleCheck(ComponentShape proxyReturn)
		{
		    return proxyReturn;
		}
		private static ComponentShape OnCreatePlcc4BusinessRuleCheck(ComponentShape proxyReturn)
		{
		    return proxyReturn;
		}
		private static ComponentShape OnCreateLcc4BusinessRuleCheck(ComponentShape proxyReturn)
		{
		    return proxyReturn;
		}
		private static ComponentShape OnCreateBGABusinessRuleCheck(ComponentShape proxyReturn)
		{
		    return proxyReturn;
		}
		#region Business Rule Checks (known by server)

        /// <summary>
        /// Setting the placement test mode reloads the whole object, because the cached fields may
        /// no longer match the server. The object is then registered with the session so a rollback
        /// also triggers a reload instead of trusting only per-field undo values.
        /// </summary>
        private void OnBusinessRuleCheckSetTestModeBeforePlacement()
        {
            Reload();
            SessionInstance.RequiresReloadOnRollback(this);
        }
                 
        /// <summary>
        /// Removing a package delegates to BusinessRuleReload. The reserve type argument is not
        /// used in the body.
        /// </summary>
        private void OnRemovePackageBusinessRuleCheck(IReserveType reserveType)
        {
        	BusinessRuleReload();
        }
                 
        /// <summary>
        /// The cast requires args.Value to be a FeederOffset; any other value type throws
        /// InvalidCastException here. Only that offset is reloaded, not the shape itself.
        /// </summary>
        private void OnReserveTypesAddingBusinessRuleCheck(DictionaryChangeArgs args)
        {
            ((FeederOffset)args.Value).Reload();
        }
        
        /// <summary>
        /// Removing a reserve type reloads through BusinessRuleReload rather than patching the
        /// collection locally.
        /// </summary>
        private void OnReserveTypesRemovingBusinessRuleCheck(DictionaryChangeArgs args)
        {
        	BusinessRuleReload();
        }

        /// <summary>
        /// Same pattern as the test-mode rule: a full reload now, plus a registration so a rollback
        /// reloads again.
        /// </summary>
        private void OnBusinessRuleCheckSetDefaultReserveType()
        {
        			Reload();
            SessionInstance.RequiresReloadOnRollback(this);
        }
            
        /// <summary>
        /// Only Identity is reloaded, not the whole shape, so other cached fields keep their
        /// current values.
        /// </summary>
        private void OnBusinessRuleCheckSetLRUNumber()
        {
            Identity.Reload();
        }
        #endregion Business Rule Checks (known by server)
        
 
        #region Proxy Specific Code

        /// <summary>
        /// This constructor only works when connecting to one SPI adapter. Please use ComponentShape(ProxyArch.Session session) if you are connecting to more than one adapter.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use ComponentShape(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public ComponentShape()
            : base()
        {
            using (new Log4NetRuntimeContextScope("ComponentShape()"))
            {
                // Creation runs in a transaction on SessionInstance. The server object is created
                // inside the retry loop and committed once the loop ends.
                using (var tx = new TransactionScope(SessionInstance))
                {

                    var nRetryCounter = 0;
                    lock (LockObject)
                    {
                        while (nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCounter);
                                    continue;
                                }
                                // With no folder given, the new server object is placed in the
                                // session's temporary folder for component shapes. It is looked up
                                // on each attempt inside the loop.
                                var parentId = SessionInstance.GetTempFolder(ObjectServerType.ComponentShape).OID_Long;
                                // LoadData fills this proxy from the data the server returns for
                                // the newly created object. OnLoadData below copies the
                                // shape-specific fields out of that data.
                                LoadData(GetChannel().CreateFromFolder_Long(parentId));
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (CommunicationException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, ex, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, ex, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                Logger.DoLog("ComponentShape(): Got exception!",
                                             Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                    // Commit is reached whether the loop ended on success or on the retry limit.
                    // In the latter case no data has been loaded and the fields keep their
                    // declared defaults.
                    tx.Commit();
                }
            }
        }
        
        /// <summary>
        /// This constructor only works when connecting to one SPI adapter. Please use ComponentShape(ProxyBiz.Folder folder, ProxyArch.Session session) if you are connecting to more than one adapter.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use ComponentShapeProxyBiz.Folder folder, ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public ComponentShape(Folder folder)
        {
            using (new Log4NetRuntimeContextScope("ComponentShape(ProxyBiz.Folder folder)"))
            {
                using (var tx = new TransactionScope(SessionInstance))
                {

                    var nRetryCounter = 0;
                    lock (LockObject)
                    {
                        while (nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCounter);
                                    continue;
                                }
                                // The caller's folder supplies the parent id. A null folder throws
                                // when OID_Long is read, and that exception falls into the general
                                // catch, is logged and rethrown.
                                LoadData(GetChannel().CreateFromFolder_Long(folder.OID_Long));
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (CommunicationException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, ex, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, ex, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                Logger.DoLog("ComponentShape(ProxyBiz.Folder folder): Got exception!",
                                             Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                    tx.Commit();
                }
            }
        }
        
        /// <summary>
        /// This constructor only works when connecting to one SPI adapter. Please use ComponentShape(string strName,string strUserText, ProxyArch.Session session) if you are connecting to more than one adapter.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use ComponentShape(string strName,string strUserText, ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public ComponentShape(string strName, string strUserText)
        {
            using (new Log4NetRuntimeContextScope("ComponentShape(string strName,string strUserText)"))
            {
                using (var tx = new TransactionScope(SessionInstance))
                {

                    var nRetryCounter = 0;
                    lock (LockObject)
                    {
                        while (nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCounter);
                                    continue;
                                }
                                // Like the parameterless constructor, a name and user text without
                                // a folder go to the session's temporary component shape folder.
                                var parentId = SessionInstance.GetTempFolder(ObjectServerType.ComponentShape).OID_Long;
                                // Name and user text are passed unchanged to the server-side
                                // creation call.
                                LoadData(GetChannel().CreateFromFolderWithNameUserText_Long(parentId, strName, strUserText));
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (CommunicationException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, ex, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, ex, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                Logger.DoLog("ComponentShape(string strName,string strUserText): Got exception!",
                                             Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                    tx.Commit();
                }
            }
        }
        
        /// <summary>
        /// This constructor only works when connecting to one SPI adapter. Please use ComponentShape(ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session) if you are connecting to more than one adapter.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use ComponentShape(ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public ComponentShape(Folder folder, string strName, string strUserText)
        {
            using (new Log4NetRuntimeContextScope("ComponentShape(ProxyBiz.Folder folder,string strName,string strUserText)"))
            {
                using (var tx = new TransactionScope(SessionInstance))
                {

                    var nRetryCounter = 0;
                    lock (LockObject)
                    {
                        while (nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCounter);
                                    continue;
                                }
                                // Same creation flow as the folder-only constructor, with name and
                                // user text added to the server call.
                                LoadData(GetChannel().CreateFromFolderWithNameUserText_Long(folder.OID_Long, strName, strUserText));
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (CommunicationException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, ex, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, ex, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                Logger.DoLog("ComponentShape(ProxyBiz.Folder folder,string strName,string strUserText): Got exception!",
                                             Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                    tx.Commit();
                }
            }
        }
        
        /// <summary>
        /// This constructor only works when connecting to one SPI adapter. Please use ComponentShape(ProxyBiz.Folder folder,string strName, ProxyArch.Session session) if you are connecting to more than one adapter.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use ComponentShape(ProxyBiz.Folder folder,string strName, ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public ComponentShape(Folder folder, string strName)
        {
            using (new Log4NetRuntimeContextScope("ComponentShape(ProxyBiz.Folder folder,string strName)"))
            {
                using (var tx = new TransactionScope(SessionInstance))
                {

                    var nRetryCounter = 0;
                    lock (LockObject)
                    {
                        while (nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCounter);
                                    continue;
                                }
                                // Creates the object in the given folder with a name only, using
                                // the server call that takes no user text.
                                LoadData(GetChannel().CreateFromFolderWithName_Long(folder.OID_Long, strName));
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (CommunicationException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, ex, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, ex, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                Logger.DoLog("ComponentShape(ProxyBiz.Folder folder,string strName): Got exception!",
                                             Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                    tx.Commit();
                }
            }
        }

        /// <summary>
        /// Replaces the cached force, vertical nozzle and four travel profile fields with the
        /// server values. Data of any other type leaves every field unchanged, because the as-cast
        /// yields null.
        /// </summary>
        protected override void OnLoadData(ObjectBase dataObjectBase)
        {
            var data = dataObjectBase as ComponentShapeData;
            if (data != null)
            {
                _fieldForce = data.Force;
                _fieldVerticalNozzle = data.VerticalNozzle;
                _fieldTravelProfilePickupLower = data.TravelProfilePickupLower;
                _fieldTravelProfilePickupRaise = data.TravelProfilePickupRaise;
                _fieldTravelProfilePlaceLower = data.TravelProfilePlaceLower;
                _fieldTravelProfilePlaceRaise = data.TravelProfilePlaceRaise;
            }
        }

        /// <summary>
        /// Applies a server change packet to the cache. The property id is cast to PropertyId, and
        /// the new value is unboxed to the field's type, so a packet whose value has a different
        /// boxed type throws InvalidCastException. Ids not listed leave the cache untouched.
        /// </summary>
        internal override void OnCustomProcessUpdateNotification(NotificationUpdatePacket packet)
        {
            switch ((PropertyId)packet.PropertyId_Int)
            {
                case PropertyId.ComponentShape_Force:
                    _fieldForce = (double)packet.NewValue;
                    break;
                case PropertyId.ComponentShape_VerticalNozzle:
                    _fieldVerticalNozzle = (bool)packet.NewValue;
                    break;
                case PropertyId.ComponentShape_TravelProfilePickupLower:
                    _fieldTravelProfilePickupLower = (int)packet.NewValue;
                    break;
                case PropertyId.ComponentShape_TravelProfilePickupRaise:
                    _fieldTravelProfilePickupRaise = (int)packet.NewValue;
                    break;
                case PropertyId.ComponentShape_TravelProfilePlaceLower:
                    _fieldTravelProfilePlaceLower = (int)packet.NewValue;
                    break;
                case PropertyId.ComponentShape_TravelProfilePlaceRaise:
                    _fieldTravelProfilePlaceRaise = (int)packet.NewValue;
                    break;
                // These two ids are recognized but deliberately change nothing in this switch, so
                // their packets have no effect on the fields shown here.
                case PropertyId.ComponentShape_VACSwitchMode:
                    break;
                case PropertyId.ComponentShape_VacuumCheck:
                    break;
            }
        }

        /// <summary>
        /// Reverts one cached field to the value RollbackManager recorded and returns the value it
        /// replaced. Applying the same call again with the returned value swaps them back. Ids not
        /// listed return the input value untouched.
        /// </summary>
        internal override object OnCustomUndo(PropertyId propertyId, object value)
        {
            switch (propertyId)
            {
                case PropertyId.ComponentShape_VerticalNozzle:
                    {
                        // The log line records both the current cached value and the value being
                        // restored, under the Undo category.
                        Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + _fieldVerticalNozzle + "] Orig Value = [" + value + "].", "Undo");

                        // The swap keeps the current value so it can be returned. Example: cache
                        // 5, recorded 9 means the cache becomes 9 and 5 is returned.
                        var tempOriginalValue = _fieldVerticalNozzle;
                        _fieldVerticalNozzle = (bool)value;
                        value = tempOriginalValue;
                    }
                    break;
                case PropertyId.ComponentShape_TravelProfilePickupLower:
                    {
                        Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + _fieldTravelProfilePickupLower + "] Orig Value = [" + value + "].", "Undo");

                        var tempOriginalValue = _fieldTravelProfilePickupLower;
                        _fieldTravelProfilePickupLower = (int)value;
                        value = tempOriginalValue;
                    }
                    break;
                case PropertyId.ComponentShape_TravelProfilePickupRaise:
                    {
                        Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + _fieldTravelProfilePickupRaise + "] Orig Value = [" + value + "].", "Undo");

                        var tempOriginalValue = _fieldTravelProfilePickupRaise;
                        _fieldTravelProfilePickupRaise = (int)value;
                        value = tempOriginalValue;
                    }
                    break;
                case PropertyId.ComponentShape_TravelProfilePlaceLower:
                    {
                        Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + _fieldTravelProfilePlaceLower + "] Orig Value = [" + value + "].", "Undo");

                        var tempOriginalValue = _fieldTravelProfilePlaceLower;
                        _fieldTravelProfilePlaceLower = (int)value;
                        value = tempOriginalValue;
                    }
                    break;
                case PropertyId.ComponentShape_TravelProfilePlaceRaise:
                    {
                        Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + _fieldTravelProfilePlaceRaise + "] Orig Value = [" + value + "].", "Undo");

                        var tempOriginalValue = _fieldTravelProfilePlaceRaise;
                        _fieldTravelProfilePlaceRaise = (int)value;
                        value = tempOriginalValue;
                    }
                    break;
            }
            // For unmatched ids this is the original argument, so callers cannot tell from the
            // result alone whether a field was changed.
            return value;
        }

        #region Business Rule Checks

        /// <summary>
        /// Both placement force rules reload through BusinessRuleReload, because changing one form
        /// of the force setting can change the cached values of the others on the server.
        /// </summary>
        private void OnBusinessRuleCheckSetPlacementForceRaw()
        {
            BusinessRuleReload();
        }
        
        private void OnBusinessRuleCheckSetPlacementForceInteger()
        {
            BusinessRuleReload();
        }
        
        #endregion Business Rule Checks

        #region Serialization/Deserialization

        void IDeserializationCallback.OnDeserialization(object sender)
        {
            // Deserialized proxies are bound to the session currently marked for deserialization
            // before anything else. The cache registration on the next line depends on _session
            // being set.
            SetSessionInstance(Session.InitializingSessionForDeserialization);
            // Only resource objects are registered as static entries in the session cache under
            // their OID. If no initializing session exists, registration is skipped but parents
            // are still restored.
            if (_session != null && IsResourceObject)
            {
                _session.ObjectCache.AddStaticObject(OID_Long, this);
            }
            // Parent links are rebuilt last, after the session binding, so they are set on an
            // object that already belongs to a session.
            SetParentsAfterDeserialization();
        }


        #endregion Serialization/Deserialization

        #endregion Proxy Specific Code
		/// <summary>
		/// Remaining cached defaults. They stay in effect until server data, a notification or an
		/// undo replaces them, and the shown OnLoadData touches only _fieldForce among them.
		/// </summary>
		private double _fieldPickupForce = 2.0;

		private double _fieldForce = 2.0;

		private Types.StandardDeviationClass _fieldPlacementAccuracyStandardDeviation = Types.StandardDeviationClass.Sigma_3;

		private int _fieldPlacementAccuracy = 25;

		private double _fieldSnapInCheckZThreshold = 0.5;

		private double _fieldTouchlessPlacementZDistance = 0.05;

		private Types.PlacementForceSetting _fieldPlacementForceSetting = Types.PlacementForceSetting.Standard;

		private Types.PickupForceSetting _fieldPickupForceSetting = Types.PickupForceSetting.Standard;

		private double _fieldPinInPasteComponentHeightCheckZThreshold = 0.5;

		private double _fieldCustomZHeightMonitoringThreshold = 1.0;

		private Types.TravelProfileTypePlacementHeightMeasuring _fieldTravelProfileTypePlaceHeightMeasurement = Types.TravelProfileTypePlacementHeightMeasuring.Standard;
  }
}
