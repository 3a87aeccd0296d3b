/*
 * Client-side proxy for a component shape object held on a server. The constructors create the
 * server object and load its data. The place-raise travel profile is read from and written to the
 * server on each access. Every remote call runs under LockObject in a retry loop that checks the
 * session's service state, hands communication and socket errors to ReliableChannelHelper, and
 * logs and rethrows anything else; creates and writes run inside a TransactionScope that is
 * committed after the loop. Cached fields are filled by OnLoadData, refreshed by update
 * notifications and swapped back by OnCustomUndo, and the business-rule hooks reload the shape,
 * its identity or a feeder offset after related changes.
 */
using System;
using System.ComponentModel;
using System.Runtime.Serialization;
using System.ServiceModel;
using Cyretix.As.Oib.Common.Proxy;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using ProxyArch = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using ProxyBiz = Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects;
using ProxyBus = Cyretix.As.Oib.SiplacePro.Proxy.Business;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	public sealed partial class ComponentShape :
		ServerObjectBase,
		IRestrictionObjectBase,
		IDeserializationCallback
	{

	    #region Undo Fields
        /// <summary>
        /// Cached travel profile values. These initial numbers hold only until OnLoadData copies in
        /// the server's values; after that, update notifications and undo swaps overwrite them.
        /// </summary>
        private int _fieldTravelProfilePickupLower = 1;
        private int _fieldTravelProfilePickupRaise = 2;
        private int _fieldTravelProfilePlaceLower = 5;
        private int _fieldTravelProfilePlaceRaise = 9;
	    #endregion

		#region Consructors
		/// <summary>
		/// Param-less Constructor.  (Only works when connecting to one SPI adapter.  
		/// Deprecated.  Please use ComponentShape(ProxyArch.Session session) if you are connecting to more than one adapter.
		/// </summary>
		/// 
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use ComponentShape(ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public ComponentShape()
		{
			// Creation runs inside a TransactionScope on the session. An exception rethrown from
			// the loop leaves the using block by dispose without reaching Commit.
			using (var ts = new TransactionScope(SessionInstance))
			{
				// nRetry is passed by ref to the helper calls, so they can change the count that
				// bounds the loop.
				var nRetry = 0;
				// LockObject serializes this object's remote calls, so the service-state check and
				// the create form one step per thread.
				lock (LockObject)
				{
					while (nRetry < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							// When the session marks the service dead and is not initializing, the
							// attempt goes to ForceCheckAlive instead of the create, and the next
							// pass tries again.
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetry);
							}
							else
							{
								// With no folder given, the shape is created in the session's
								// temporary folder for ComponentShape objects.
								var folderOID = SessionInstance.GetTempFolder(ObjectServerType.ComponentShape).OID_Long;
								// LoadData receives the new server object's data, and OnLoadData
								// below copies the cached force, nozzle and travel profile fields
								// from it.
								LoadData(GetChannel().CreateFromFolder_Long(folderOID));
								// A successful call marks the service alive, so the next caller
								// skips ForceCheckAlive.
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (CommunicationException e)
						{
							// Communication and socket failures are handed to the helper together
							// with nRetry, and the loop continues after the helper returns.
							ReliableChannelHelper.HandleCommunicationError(ref nRetry, e, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException e)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nRetry, e, SessionInstance);
						}
						catch (Exception ex)
						{
							// Any other exception is logged with the constructor's signature and
							// rethrown, which ends the loop and skips Commit.
							Logger.DoLog("ComponentShape(): Got exception!", Logger.LogLevel.Error, ex);
							throw;
						}
					}
				}
				// Commit runs once the loop has exited without an exception.
				ts.Commit();
			}
		}


		/// <summary>
		/// Create can add to place in folder.  (Only works when connecting to one SPI adapter.  
		/// Deprecated.  Please use ComponentShape(ProxyBiz.Folder folder, ProxyArch.Session session) if you are connecting to more than one adapter.
		/// </summary>
		/// <param name="folder"></param>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use ComponentShapeProxyBiz.Folder folder, ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public ComponentShape(Folder folder)
		{
			// Same create-and-retry flow as the parameterless constructor, but the shape is placed
			// in the given folder by its OID. A null folder throws NullReferenceException on
			// folder.OID_Long inside the try, and the general catch logs and rethrows it.
			using (var ts = new TransactionScope(SessionInstance))
			{
				var nRetry = 0;
				lock (LockObject)
				{
					while (nRetry < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetry);
							}
							else
							{
								LoadData(GetChannel().CreateFromFolder_Long(folder.OID_Long));
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (CommunicationException e)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nRetry, e, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException e)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nRetry, e, SessionInstance);
						}
						catch (Exception ex)
						{
							Logger.DoLog("ComponentShape(ProxyBiz.Folder folder): Got exception!", Logger.LogLevel.Error, ex);
							throw;
						}
					}
				}
				ts.Commit();
			}
		}


		/// <summary>
		/// This can be created to name and give a userText. (Only works when connecting to one SPI adapter.  
		/// Deprecated.  Please use ComponentShape(strName, strUserText, ProxyArch.Session session) if you are connecting to more than one adapter.
		/// </summary>
		/// <param name="strName"></param>
		/// <param name="strUserText"></param>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use ComponentShape(string strName,string strUserText, ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public ComponentShape(string strName, string strUserText)
		{
			// Creates the shape in the ComponentShape temporary folder with a name and user text,
			// using the same transaction, lock and retry loop as the other constructors.
			using (var ts = new TransactionScope(SessionInstance))
			{
				var nRetry = 0;
				lock (LockObject)
				{
					while (nRetry < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetry);
							}
							else
							{
								var folderOID = SessionInstance.GetTempFolder(ObjectServerType.ComponentShape).OID_Long;
								LoadData(GetChannel().CreateFromFolderWithNameUserText_Long(folderOID, strName,
									strUserText));
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (CommunicationException e)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nRetry, e, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException e)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nRetry, e, SessionInstance);
						}
						catch (Exception ex)
						{
							Logger.DoLog("ComponentShape(string strName,string strUserText): Got exception!", Logger.LogLevel.Error, ex);
							throw;
						}
					}
				}
				ts.Commit();
			}
		}


		/// <summary>
		/// Create to a given folder, named, and userText. (Only works when connecting to one SPI adapter.  
		/// Deprecated.  Please use ComponentShape(ProxyBiz.Folder folder,string strName, strUserText, ProxyArch.Session session) if you are connecting to more than one adapter.
		/// </summary>
		/// <param name="folder"></param>
		/// <param name="strName"></param>
		/// <param name="strUserText"></param>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use ComponentShape(ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public ComponentShape(Folder folder, string strName, string strUserText)
		{
			// Combines a caller-supplied folder with a name and user text; the folder's OID is
			// read again on each attempt inside the try.
			using (var ts = new TransactionScope(SessionInstance))
			{
				var nRetry = 0;
				lock (LockObject)
				{
					while (nRetry < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetry);
							}
							else
							{
								LoadData(GetChannel().CreateFromFolderWithNameUserText_Long(folder.OID_Long, strName,
									strUserText));
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (CommunicationException e)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nRetry, e, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException e)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nRetry, e, SessionInstance);
						}
						catch (Exception ex)
						{
							Logger.DoLog("ComponentShape(ProxyBiz.Folder folder,string strName,string strUserText): Got exception!", Logger.LogLevel.Error, ex);
							throw;
						}
					}
				}
				ts.Commit();
			}
		}


		/// <summary>
		/// Create one in a given folder with given name.  (Only works when connecting to one SPI adapter.  
		/// Deprecated.  Please use ComponentShape(ProxyBiz.Folder folder,string strName, ProxyArch.Session session) if you are connecting to more than one adapter.
		/// </summary>
		/// <param name="folder"></param>
		/// <param name="strName"></param>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use ComponentShape(ProxyBiz.Folder folder,string strName, ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public ComponentShape(Folder folder, string strName)
		{
			// Takes a folder and a name only and calls CreateFromFolderWithName_Long; the retry
			// and commit flow matches the other constructors.
			using (var ts = new TransactionScope(SessionInstance))
			{
				var nRetry = 0;
				lock (LockObject)
				{
					while (nRetry < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetry);
							}
							else
							{
								LoadData(GetChannel().CreateFromFolderWithName_Long(folder.OID_Long, strName));
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (CommunicationException e)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nRetry, e, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException e)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nRetry, e, SessionInstance);
						}
						catch (Exception ex)
						{
							Logger.DoLog("ComponentShape(ProxyBiz.Folder folder,string strName): Got exception!", Logger.LogLevel.Error, ex);
							throw;
						}
					}
				}
				ts.Commit();
			}
		}

		/// <summary>
		/// Passes the session to the base constructor before the body runs; the body then follows
		/// the same steps as the parameterless constructor.
		/// </summary>
		public ComponentShape(ProxyArch.Session session)
			: base(session)
		{

			using (var ts = new TransactionScope(SessionInstance))
			{
				var nRetry = 0;
				lock (LockObject)
				{
					while (nRetry < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetry);
							}
							else
							{
								var folderOID = SessionInstance.GetTempFolder(ObjectServerType.ComponentShape).OID_Long;
								LoadData(GetChannel().CreateFromFolder_Long(folderOID));
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (CommunicationException e)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nRetry, e, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException e)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nRetry, e, SessionInstance);
						}
						catch (Exception ex)
						{
							Logger.DoLog("ComponentShape(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
							throw;
						}
					}
				}
				ts.Commit();
			}
		}

		#endregion

		#region Properties

		/// <summary>
		/// Place-raise travel profile, read live from the server and written through with rollback
		/// support. The attributes declare a range of 0 to 99 and a default of 9.
		/// </summary>
		[RangeValue(0, 99)]
		[DefaultValue(9)]
		[Documentation("Z axis movement profile for placing a specific component.Note:  While this feature was specifically introduced for 0201 components, all component shapes have configurable travel profiles in order introduce special handling capability.  In general, the faster you pickup/place a component with travel profiles, the faster the your cycle time, unless the profile causes dropped components.  'Crawl' refers to moving at a slower rate than normal.")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		[Obsolete("ComponentShape.TravelProfilePlaceRaise property was removed in OIB 3.2 (SIPLACE Pro 11.1.0.20). Please use TravelProfileTypePlaceRaise instead")]
		public int TravelProfilePlaceRaise
		{
			get
			{
				// The cache is reset to 0 before the loop, so if no attempt succeeds the getter
				// returns 0 rather than an older cached value.
				_fieldTravelProfilePlaceRaise = 0;
				var nRetry = 0;
				lock (LockObject)
				{
					while (nRetry < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetry);
							}
							else
							{
								// Each successful read refreshes the cached field, which the
								// setter later compares against.
								_fieldTravelProfilePlaceRaise = GetChannel().get_TravelProfilePlaceRaise_Long(OID_Long);
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (CommunicationException e)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nRetry, e, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException e)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nRetry, e, SessionInstance);
						}
						catch (Exception ex)
						{
							Logger.DoLog("ComponentShape:int TravelProfilePlaceRaise: Got exception!", Logger.LogLevel.Error, ex);
							throw;
						}
					}
				}
				return _fieldTravelProfilePlaceRaise;
			}
			set
			{
				// The setter compares against the cached field only, without reading the server,
				// so writing the value last seen locally does nothing. For example, with a cache
				// of 9 and a new value of 9, the setter returns at once without opening a
				// transaction.
				if (_fieldTravelProfilePlaceRaise.Equals(value))
					return;

				using (var ts = new TransactionScope(SessionInstance))
				{
					var nRetry = 0;
					lock (LockObject)
					{
						while (nRetry < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetry);
								}
								else
								{
									// The server is written first. The rollback entry and the
									// cache are updated only after that call succeeds, so a failed
									// call leaves both untouched.
									GetChannel().set_TravelProfilePlaceRaise_Long(OID_Long, value);
									// RollbackManager receives the old cached value under this
									// property's id; OnCustomUndo handles that same id when
									// swapping values back.
									RollbackManager.Set(_fieldTravelProfilePlaceRaise, PropertyId.ComponentShape_TravelProfilePlaceRaise, this);
									_fieldTravelProfilePlaceRaise = value;
									SessionInstance.IsServiceAlive = true;
									break;
								}
							}
							catch (CommunicationException e)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nRetry, e, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException e)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nRetry, e, SessionInstance);
							}
							catch (Exception ex)
							{
								Logger.DoLog("ComponentShape:int TravelProfilePlaceRaise: Got exception!", Logger.LogLevel.Error, ex);
								throw;
							}
						}
					}
					ts.Commit();
				}
			}
		}

		/// <summary>
		/// Degree view of BarcodeFiducialAngle with no field of its own; every read and write goes
		/// through that property.
		/// </summary>
		[DefaultValue(0)]
		[Documentation("Angle of the barcode fiducial in Degrees")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public double BarcodeFiducialAngleDegrees
		{
			// The getter multiplies the stored angle by Globals.RADTODEG, and the setter
			// multiplies the incoming value by Globals.DEGTORAD before storing it.
			get { return Globals.RADTODEG * BarcodeFiducialAngle; }
			set { BarcodeFiducialAngle = value * Globals.DEGTORAD; }
		}

		#endregion

		#region Business Rule Checks

		/// <summary>
		/// Creation hooks for the predefined shape kinds. Each returns the proxy it is given
		/// unchanged, so no extra rule is applied after these creates.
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

		/// <summary>
		/// Reloads the whole shape after its test mode is set. It also registers the shape with the
		/// session for another reload if the transaction rolls back, so the cache matches the
		/// server in both outcomes.
		/// </summary>
		private void OnBusinessRuleCheckSetTestModeBeforePlacement()
		{
			Reload();
			SessionInstance.RequiresReloadOnRollback(this);
		}

        /// <summary>
        /// Removing a package triggers a business-rule reload of this shape; the reserveType
        /// argument is not used.
        /// </summary>
        private void OnRemovePackageBusinessRuleCheck(ProxyBus.Interfaces.IReserveType reserveType)
        {
            BusinessRuleReload();
        }

		/// <summary>
		/// Reloads the FeederOffset being added. args.Value must be a FeederOffset, because any
		/// other type makes the cast throw InvalidCastException.
		/// </summary>
		private void OnReserveTypesAddingBusinessRuleCheck(DictionaryChangeArgs args)
		{
			((ProxyBiz.FeederOffset) args.Value).Reload();
		}

		/// <summary>
		/// Removing a reserve type reloads this shape through BusinessRuleReload.
		/// </summary>
		private void OnReserveTypesRemovingBusinessRuleCheck(DictionaryChangeArgs args)
		{
			BusinessRuleReload();
		}

		/// <summary>
		/// Same reload-and-register-for-rollback step as the test mode hook, run after the default
		/// reserve type is set.
		/// </summary>
		private void OnBusinessRuleCheckSetDefaultReserveType()
		{
			Reload();
			SessionInstance.RequiresReloadOnRollback(this);
		}

		/// <summary>
		/// Setting the LRU number reloads only the Identity object, not the shape itself.
		/// </summary>
		private void OnBusinessRuleCheckSetLRUNumber()
		{
			Identity.Reload();
		}

		/// <summary>
		/// OnLoadData is run when a createfromfolder is run. This is analagous to the
		/// constructor for the object. 
		/// NOT INTENDED TO EXTERNAL CUSTOMERS. THIS IS FOR INTERNAL USAGE ONLY.
		/// </summary>
		/// <param name="dataObjectBase"></param>
		protected override void OnLoadData(ObjectBase dataObjectBase)
		{
			// Only data objects of the contract ComponentShape type are copied; any other
			// ObjectBase leaves every cached field as it was.
			if (dataObjectBase is Contracts.Data.Business.Objects.ComponentShape)
			{
				var objectData = (Contracts.Data.Business.Objects.ComponentShape) dataObjectBase;
				// Force, the nozzle flag and the four travel profiles are the values cached here;
				// other properties are not copied by this method.
				_fieldForce = objectData.Force;
                _fieldVerticalNozzle = objectData.VerticalNozzle;
                _fieldTravelProfilePickupLower = objectData.TravelProfilePickupLower;
                _fieldTravelProfilePickupRaise = objectData.TravelProfilePickupRaise;
                _fieldTravelProfilePlaceLower = objectData.TravelProfilePlaceLower;
                _fieldTravelProfilePlaceRaise = objectData.TravelProfilePlaceRaise;
			}
		}

		#endregion

		#region CustomNotification Hook

		///<summary>
		/// This section contains a method that is called when an update notification has been received.
		///</summary>
		///<param name="packet"></param>
		
		internal override void OnCustomProcessUpdateNotification(NotificationUpdatePacket packet)
		{
			// Casts the integer id from the packet to PropertyId and overwrites the matching
			// cached field with the new value. The unboxing casts need NewValue to hold exactly
			// that type, for example a boxed int for a travel profile; a boxed long would throw
			// InvalidCastException.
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
                // VACSwitchMode and VacuumCheck notifications are accepted but change nothing
                // here. Ids with no case are ignored as well.
                case PropertyId.ComponentShape_VACSwitchMode:
                case PropertyId.ComponentShape_VacuumCheck:
			        break;
                    
			}
		}

	    #endregion

	    #region Undo

        #region Undo handling

        ///<summary>
        /// This section contains a method that is called when need to undo the specified property.
        ///</summary>
        ///<param name="propertyId"></param>
        ///<param name="value"></param>
        internal override object OnCustomUndo(PropertyId propertyId, object value)
        {
            // Swaps the cached field with the value passed in and returns the value that was
            // cached, so a second call with the result restores the first state. For example, with
            // the place-lower cache at 5 and a value of 3, the cache becomes 3 and 5 is returned.
            switch (propertyId)
            {
                case PropertyId.ComponentShape_VerticalNozzle:
                    // Each case logs the current and the original value under the Undo category
                    // before swapping.
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + _fieldVerticalNozzle + "] Orig Value = [" + value + "].", "Undo");
                    var verticalNozzle = _fieldVerticalNozzle;
                    _fieldVerticalNozzle = (bool)value;
                    value = verticalNozzle;
                    break;
                case PropertyId.ComponentShape_TravelProfilePickupLower:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + _fieldTravelProfilePickupLower + "] Orig Value = [" + value + "].", "Undo");
                    var travelProfilePickupLower = _fieldTravelProfilePickupLower;
                    _fieldTravelProfilePickupLower = (int)value;
                    value = travelProfilePickupLower;
                    break;
                case PropertyId.ComponentShape_TravelProfilePickupRaise:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + _fieldTravelProfilePickupRaise + "] Orig Value = [" + value + "].", "Undo");
                    var travelProfilePickupRaise = _fieldTravelProfilePickupRaise;
                    _fieldTravelProfilePickupRaise = (int)value;
                    value = travelProfilePickupRaise;
                    break;
                case PropertyId.ComponentShape_TravelProfilePlaceLower:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + _fieldTravelProfilePlaceLower + "] Orig Value = [" + value + "].", "Undo");
                    var travelProfilePlaceLower = _fieldTravelProfilePlaceLower;
                    _fieldTravelProfilePlaceLower = (int)value;
                    value = travelProfilePlaceLower;
                    break;
                case PropertyId.ComponentShape_TravelProfilePlaceRaise:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + _fieldTravelProfilePlaceRaise + "] Orig Value = [" + value + "].", "Undo");
                    var travelProfilePlaceRaise = _fieldTravelProfilePlaceRaise;
                    _fieldTravelProfilePlaceRaise = (int)value;
                    value = travelProfilePlaceRaise;
                    break;
            }
            // Ids with no case, including Force, come back unchanged and leave every field
            // untouched.
            return value;
        }
        #endregion Undo handling

        #endregion Undo


        #region Hook BusinessRule

        /// <summary>
        /// A change to placement force, in either raw or integer form, reloads this shape through
        /// BusinessRuleReload.
        /// </summary>
        private void OnBusinessRuleCheckSetPlacementForceRaw()
        {
            BusinessRuleReload();
        }
        private void OnBusinessRuleCheckSetPlacementForceInteger()
        {
            BusinessRuleReload();
        }
		#endregion Hook BusinessRule

		#region Fields
		/// <summary>
		/// Initial values for a new proxy before any server data arrives. OnLoadData refreshes only
		/// Force, VerticalNozzle and the travel profiles, not these fields.
		/// </summary>
		private int _fieldHandlingInfo = 16386;
		private int _fieldBlastAirPlacement = 150;
		private int _fieldBlastAirPutdown = 150;
        private VacuumSwitchMode _fieldVACSwitchMode = VacuumSwitchMode.Vacuum;
		private ComponentPresenceCheckMode _fieldTestModeBeforePlacement = ComponentPresenceCheckMode.PresenceOnly;
		private PickupComponentPresenceCheckMode _fieldTestModeAfterPickup = PickupComponentPresenceCheckMode.PresenceOnly;
		private VisionSystemType _fieldVisionCompatibility = VisionSystemType.SiplaceVision;
		/// <summary>
		/// The field is readonly, so the Coupler instance itself is never replaced, though its
		/// contents can change.
		/// </summary>
		private readonly Coupler _fieldBarcodeFiducialTypeId = new Coupler();
		private StandardDeviationClass _fieldPlacementAccuracyStandardDeviation = StandardDeviationClass.Sigma_3;
		private int _fieldPlacementAccuracy = 25;
		private double _fieldSnapInCheckZThreshold = 0.5;
		private double _fieldTouchlessPlacementZDistance = 0.05;
		private PlacementForceSetting _fieldPlacementForceSetting = PlacementForceSetting.Standard;
		private PickupForceSetting _fieldPickupForceSetting = PickupForceSetting.Standard;
		private double _fieldPinInPasteComponentHeightCheckZThreshold = 0.5;
		private double _fieldCustomZHeightMonitoringThreshold = 1;
		private double _fieldPickupForce = 2;
		private double _fieldForce = 2; //default for new records... but the server can default it to a different value
		#endregion

		#region Notifications

		/// <summary>
		/// Runs after the serializer has rebuilt the object. The session is set first because the
		/// cache registration below reads _session.
		/// </summary>
		void IDeserializationCallback.OnDeserialization(object sender)
		{
			// Set SessionInstance to Session.InitializingSessionForDeserialization.
			SetSessionInstance(ProxyArch.Session.InitializingSessionForDeserialization);
			// Only resource objects that have a session are registered in the static object cache
			// under their OID.
			if (_session != null && IsResourceObject)
				_session.ObjectCache.AddStaticObject(OID_Long, this);

			// Parent links are restored last, after the session is set and the cache entry is in
			// place.
			SetParentsAfterDeserialization();
		}

		#endregion

		#region Public methods

		/// <summary>
		/// This method gets the cameras assigned to test this shape
		/// </summary>
		public ListProxy<CameraType> GetAssignedCameras()
		{

			// Unlike the constructors and the property accessors, this method runs under the lock
			// with no retry loop or transaction, so a communication error reaches the caller
			// directly.
			lock (LockObject)
			{
				var cameraList = GetChannel().GetAssignedCameras_Long(OID_Long);
				// A new ListProxy owned by this shape is built on each call, with a null
				// association id and both flags set to false.
				var placementProcesses = new ListProxy<CameraType>(SessionInstance, this, AssociationId.Null, false, false);
				foreach (var p in cameraList)
				{
					// Each camera data object is mapped to a static CameraType proxy for the
					// session. Null results are skipped, and the rest are appended with -1L.
					var proxyCameraType = ObjectInstanceHelper.GetOrCreateStatic<Contracts.Data.Business.Objects.CameraType, CameraType>(SessionInstance, p);
					if (proxyCameraType != null)
						placementProcesses.AddInternal(proxyCameraType, -1L);
				}
				return placementProcesses;
			}
		}


		/// <summary>
		/// This method assigns a package to a shape
		/// </summary>
		public void AssignReserveType(ProxyBus.Interfaces.IReserveType reserveType)
		{
			// Without an override, a new FeederOffset for the current session is paired with the
			// reserve type.
			AssignReserveType(reserveType, new FeederOffset(SessionInstance));
		}

		/// <summary>
		/// This method assigns a package to a shape with an override.
		/// </summary>
		public void AssignReserveType(ProxyBus.Interfaces.IReserveType reserveType, FeederOffset spOffset)
		{
			// The offset passed here is a FeederOffset, the type that
			// OnReserveTypesAddingBusinessRuleCheck expects in args.Value.
			ReserveTypes.Add(reserveType, spOffset);
		}

		#endregion
	}
}
