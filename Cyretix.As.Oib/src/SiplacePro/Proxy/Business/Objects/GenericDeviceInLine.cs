///////////////////////////////////////////////////////////
//  GenericDeviceInLine.cs
//  Implementation of the Class GenericDeviceInLine
///////////////////////////////////////////////////////////

using System;
using System.Collections.Generic;
using System.Net.Sockets;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.Linq;
using System.ComponentModel;
using System.Windows;

using Cyretix.As.Oib.SiplacePro.Contracts;
using ProxyArch = Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
using ArchAttributes = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using ArchObjects = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using ArchTypes = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using ProxyBiz = Cyretix.As.Oib.SiplacePro.Proxy.Business;
using ProxyBizTypes = Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
using ProxyBizObjects = Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects;
using ProxyBase = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using ProxyObjects = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using ProxyTypes = Cyretix.As.Oib.SiplacePro.Proxy.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;

using Cyretix.As.Oib.Common.Proxy.Logging;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	/// <summary>
	/// Implements a proxy for the GenericDeviceInLine business object.
	/// </summary>
	[Serializable]
	public sealed class GenericDeviceInLine : ProxyArch.BaseClasses.NonServerObjectBase, IDeserializationCallback, ProxyArch.Interfaces.IProxy, ProxyArch.Interfaces.IUndo
	{
		
		/// <summary>
		/// Field for the Device property.
		/// </summary>
		private GenericLineDevice _fieldDevice;
		/// <summary>
		/// Field for the TheHermesStandardWhisperingConfiguration property.
		/// </summary>
		private TheHermesStandardWhisperingConfiguration _fieldTheHermesStandardWhisperingConfiguration;
		/// <summary>
		/// Field for the InvertedOrientationInLine property.
		/// </summary>
		private bool _fieldInvertedOrientationInLine;
		/// <summary>
		/// Holds a handle to the equivalent ID object to the Device property.
		/// </summary>
		private readonly ProxyArch.Objects.Coupler _fieldDeviceId = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Coupler();
		/// <summary>
		/// Field for the ConveyorLaneCount property.
		/// </summary>
		private int _fieldConveyorLaneCount = 1;
		

		#region Constructor Methods
		/// <summary>
		/// Initializes a new instance of the ProxyBiz.GenericDeviceInLine class in non-server mode.
		/// </summary>
		/// <param name="objDevice">May be null.</param>
		/// <param name="bInvertedOrientationInLine">May be null.</param>
		/// <param name="nConveyorLaneCount">May be null.</param>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use GenericDeviceInLine(ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public GenericDeviceInLine(GenericLineDevice objDevice, Boolean? bInvertedOrientationInLine, Int32? nConveyorLaneCount)
		{
			// Obsolete form of the nullable-argument constructor: it uses SessionInstance as the
			// base class supplies it when no session is passed. Null arguments are simply not
			// sent, so the server keeps its own defaults for those settings.
			if (Logger.IsDebugEnabled) Logger.DoLog("Starting GenericDeviceInLine(objDevice==null?0:objDevice.OID,bInvertedOrientationInLine,nConveyorLaneCount)");			
			// The whole create runs in a transaction scope. Commit is reached only after the retry
			// loop ends, so an exception thrown from the loop leaves the scope without committing.
			using (var trx = new TransactionScope(SessionInstance))
			{
				var nCounter = 0;
				// The lock covers the whole retry loop, so no other call on this proxy can
				// interleave with the create while a connection is being re-established.
				lock (LockObject)
				{
					// Retry loop shared by every remote call in this class. Only
					// CommunicationException and SocketException are retried, through
					// HandleCommunicationError, which receives the counter by ref. Any other
					// exception is logged and rethrown at once.
					while (nCounter < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							// While the session is marked dead and is not initializing, the remote
							// call is skipped. ForceCheckAlive gets the counter by ref, and
							// continue re-tests the loop bound, so repeated failed checks also
							// count toward MaxNumberOfRetryAttempts.
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nCounter);
							    continue;
							}
						
							// Only the arguments that are not null are copied into the transfer
							// object; the fields left untouched keep the contract type's defaults.
							var dataGenericDeviceInLine = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GenericDeviceInLine();
							if (objDevice != null)
							{
								// The device link is sent as its long OID, not as the object
								// itself.
								dataGenericDeviceInLine.Device_Long = objDevice.OID_Long;
							}
							if (bInvertedOrientationInLine != null)
							{
								dataGenericDeviceInLine.InvertedOrientationInLine = (Boolean)bInvertedOrientationInLine;
							}
							if (nConveyorLaneCount != null)
							{
								dataGenericDeviceInLine.ConveyorLaneCount = (Int32)nConveyorLaneCount;
							}

						    // The server returns the created object and LoadData fills this proxy
						    // from it, including its OID. Set IsServiceAlive only after that call
						    // succeeds.
						    LoadData(GetChannel().CreateWithInitialData(dataGenericDeviceInLine));
							SessionInstance.IsServiceAlive = true;
							break;
						}
				        catch (CommunicationException ex)
				        {
				            ReliableChannelHelper.HandleCommunicationError(ref nCounter, ex, SessionInstance);
				        }
				        catch (SocketException ex)
				        {
				            ReliableChannelHelper.HandleCommunicationError(ref nCounter, ex, SessionInstance);
				        }
                        catch (Exception exception)
						{
							Logger.DoLog("GenericDeviceInLine(ProxyBiz.GenericLineDevice objDevice,bool? bInvertedOrientationInLine,int? nConveyorLaneCount): Got exception!", Logger.LogLevel.Error, exception);
							throw;
						}
					}
				}
				// If all retries fail without an exception escaping, the loop ends anyway and the
				// transaction is still committed, with the object never created.
				trx.Commit();
			}
		}
		

		/// <summary>
		/// Initializes a new instance of the ProxyBiz.GenericDeviceInLine class in non-server mode.
		/// </summary>
		/// <param name="objDevice">May be null.</param>
		/// <param name="bInvertedOrientationInLine">May be null.</param>
		/// <param name="nConveyorLaneCount">May be null.</param>
		/// <param name="session">The session to be used for this object (cannot be null).</param>
		public GenericDeviceInLine(GenericLineDevice objDevice, Boolean? bInvertedOrientationInLine, Int32? nConveyorLaneCount, ProxyArch.Objects.Session session) : base(session)
		{
			// Same as the obsolete constructor, but bound to the given session through
			// base(session). Use this overload when several adapters are connected.
			if (Logger.IsDebugEnabled) Logger.DoLog("Starting GenericDeviceInLine(objDevice==null?0:objDevice.OID,bInvertedOrientationInLine,nConveyorLaneCount)");			
			// The create is wrapped in a transaction scope of the given session and is committed
			// only after the loop ends without an exception.
			using (var trx = new TransactionScope(SessionInstance))
			{
				var nCounter = 0;
				lock (LockObject)
				{
					while (nCounter < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							// Skip the remote call while the session is dead and not initializing;
							// the alive check consumes retry attempts through the ref counter.
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nCounter);
							    continue;
							}
						
							var dataGenericDeviceInLine = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GenericDeviceInLine();
							if (objDevice != null)
							{
								dataGenericDeviceInLine.Device_Long = objDevice.OID_Long;
							}
							if (bInvertedOrientationInLine != null)
							{
								dataGenericDeviceInLine.InvertedOrientationInLine = (Boolean)bInvertedOrientationInLine;
							}
							if (nConveyorLaneCount != null)
							{
								dataGenericDeviceInLine.ConveyorLaneCount = (Int32)nConveyorLaneCount;
							}

						    // Create on the server with the initial data, then load the returned
						    // state into this proxy.
						    LoadData(GetChannel().CreateWithInitialData(dataGenericDeviceInLine));
							SessionInstance.IsServiceAlive = true;
							break;
						}
				        catch (CommunicationException ex)
				        {
				            ReliableChannelHelper.HandleCommunicationError(ref nCounter, ex, SessionInstance);
				        }
				        catch (SocketException ex)
				        {
				            ReliableChannelHelper.HandleCommunicationError(ref nCounter, ex, SessionInstance);
				        }
                        catch (Exception exception)
						{
							Logger.DoLog("GenericDeviceInLine(ProxyBiz.GenericLineDevice objDevice,bool? bInvertedOrientationInLine,int? nConveyorLaneCount, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, exception);
							throw;
						}
					}
				}
				// Commit also runs when the retries ran out without success, because only rethrown
				// exceptions bypass it.
				trx.Commit();
			}
		}
		

		/// <summary>
		/// This method is called when after the instance is deserialized.
		/// </summary>
		/// <param name="sender">The callback context (ignored).</param>
		void IDeserializationCallback.OnDeserialization(Object sender)
		{
			// The session is not serialized, so after deserialization this proxy is rebound to the
			// session the framework marks for deserialization. That has to happen before anything
			// below touches the cache.
			SetSessionInstance(ProxyArch.Objects.Session.InitializingSessionForDeserialization);
			// Resource objects are registered again in the static non-server cache under their
			// OID, so that lookups find this deserialized instance.
			if (_session != null && IsResourceObject)
			{
				_session.ObjectCache.AddStaticNonServer(OID_Long, this);				
			}
			// Runs last, after the session and cache are restored.
			SetParentsAfterDeserialization();
		}
		

	
		/// <summary>
		/// Initializes a new instance of the ProxyBiz.GenericDeviceInLine class in non-server mode.
		/// </summary>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use GenericDeviceInLine(ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public GenericDeviceInLine()
		{
			// Obsolete parameterless create on the single default session. Unlike the other
			// constructors it has no transaction scope; the server picks all initial values.
			if (Logger.IsDebugEnabled) Logger.DoLog("Starting GenericDeviceInLine()");			
			var nCounter = 0;
			lock (LockObject)
			{
				while (nCounter < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nCounter);
						    continue;
						}
						
					    // The server creates the object with its own defaults, and LoadData takes
					    // over the returned OID and field values.
					    LoadData(GetChannel().Create());
						SessionInstance.IsServiceAlive = true;
						break;
					}
			        catch (CommunicationException ex)
			        {
			            ReliableChannelHelper.HandleCommunicationError(ref nCounter, ex, SessionInstance);
			        }
			        catch (SocketException ex)
			        {
			            ReliableChannelHelper.HandleCommunicationError(ref nCounter, ex, SessionInstance);
			        }
                    catch (Exception exception)
					{
						Logger.DoLog("GenericDeviceInLine(): Got exception!", Logger.LogLevel.Error, exception);
						throw;
					}
				}
			}
		}
		

	
		/// <summary>
		/// Initializes a new instance of the ProxyBiz.GenericDeviceInLine class for non-server mode.
		/// </summary>
		/// <param name="session">The session to be used for this object (cannot be null).</param>
		public GenericDeviceInLine(ProxyArch.Objects.Session session) : base(session)
		{
			// Same parameterless create, but on the given session and without a transaction scope.
			if (Logger.IsDebugEnabled) Logger.DoLog("Starting GenericDeviceInLine()");			
			var nCounter = 0;
			lock (LockObject)
			{
				while (nCounter < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nCounter);
						    continue;
						}
						
					    // Create on the server with defaults and load the result.
					    LoadData(GetChannel().Create());
						SessionInstance.IsServiceAlive = true;
						break;
					}
			        catch (CommunicationException ex)
			        {
			            ReliableChannelHelper.HandleCommunicationError(ref nCounter, ex, SessionInstance);
			        }
			        catch (SocketException ex)
			        {
			            ReliableChannelHelper.HandleCommunicationError(ref nCounter, ex, SessionInstance);
			        }
                    catch (Exception exception)
					{
						Logger.DoLog("GenericDeviceInLine(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, exception);
						throw;
					}
				}
			}
		}
		
        #endregion

		
		#region Internal Constructor Methods
		/// <summary>
		/// Builds a proxy from data already received as a sub-object of parent. The parent is set
		/// before LoadData so that the loading code can see it, and the proxy is registered in the
		/// parent's sub-object cache only after it is filled.
		/// </summary>
		internal GenericDeviceInLine(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GenericDeviceInLine data, ProxyArch.Interfaces.IObject parent, ProxyArch.Objects.Session session) : base(session)
		{
			// The two flags differ from the other internal constructors, which pass false as the
			// first argument.
			SetParent(parent, true, true);
			LoadData(data);
			AddToServerObjectSubObjectCache(parent);		
		}
		
		/// <summary>
		/// Same as above, but also records which association of the parent holds this object. The
		/// association id is later sent to the server by OnUpdatedAssociation.
		/// </summary>
		internal GenericDeviceInLine(
			Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GenericDeviceInLine data, 
			ProxyArch.Interfaces.IObject parent, 
			ProxyTypes.AssociationId aid,
            ProxyArch.Objects.Session session
            ) : base(session)
		{
			SetParent(parent, false, true);
			LoadData(data);
			_aid = aid;
			AddToServerObjectSubObjectCache(parent);				
		}
		
	
		/// <summary>
		/// Built from a server create notification. Field values come only from the attached update
		/// notification, if there is one; otherwise they keep their initializers, for example
		/// ConveyorLaneCount stays 1.
		/// </summary>
		internal GenericDeviceInLine(
			ProxyArch.Interfaces.IObject parent, 
			NotificationCreateSubObject notificationCreate, 
            ProxyArch.Objects.Session session
            ) : base(session, notificationCreate)
		{
			SetParent(parent, false, true);
			UpdateObjectType(ProxyTypes.ObjectType.GenericDeviceInLine);
			
			if(notificationCreate.NotificationUpdate!=null)
			{
				ProcessUpdateNotification(notificationCreate.NotificationUpdate);
			}
						
			// Marked as loaded without any server round trip, so later access does not try to load
			// it again.
			IsLoaded = true;
			AddToServerObjectSubObjectCache(parent);
		}
		
		/// <summary>
		/// Creates an empty proxy for an association with no data. It is marked as loaded, so its
		/// fields keep their initial values, for example ConveyorLaneCount 1 and
		/// InvertedOrientationInLine false.
		/// </summary>
		internal GenericDeviceInLine(
			ProxyArch.Interfaces.IObject parent, 
			ProxyTypes.AssociationId aid, 
            ProxyArch.Objects.Session session
            ) : base(session)
		{
			SetParent(parent, false, true);
			UpdateObjectType(ProxyTypes.ObjectType.GenericDeviceInLine);
			_aid = aid;
			IsLoaded = true;
			AddToServerObjectSubObjectCache(parent);				
		}
        #endregion
		
		#region Internal Methods
		/// <summary>
		/// Generic loading entry point. Data of any other contract type is silently ignored.
		/// </summary>
		override internal void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data)
		{
			var derivedData = data as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GenericDeviceInLine;
			if (derivedData != null)
			{
				LoadData(derivedData);
			}
		}
				
		/// <summary>
		/// Copies server data into the proxy fields under the lock. A resource object that is
		/// already loaded is never overwritten, so later loads of shared resource objects are
		/// ignored.
		/// </summary>
		internal void LoadData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GenericDeviceInLine data)
		{				
			lock(LockObject)
			{
				if (IsLoaded && IsResourceObject)
				{
					return;
				}
				
				Logger.DoLog("Loading GenericDeviceInLine with OID: {0}", data.OID_Long);
				// IsLoaded stays false while the fields are half updated, and is set back to true
				// only at the very end.
				IsLoaded = false;
                
                // A negative OID is a temporary one. If the session has already mapped it to a
                // final OID, that OID is used, so that the cache and the server agree.
                if (data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey(data.OID_Long))
                {
                    data.OID_Long = SessionInstance.MapOids[data.OID_Long];
                }

				SetOid(data.OID_Long);
				
				base.LoadData(data);
				// The proxy is registered under the final OID, which means SetOid has to come
				// before these cache calls.
				SessionInstance.ObjectCache.AddNonServerReference(OID_Long, this);
				SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID_Long, this);	
				_fieldInvertedOrientationInLine = data.InvertedOrientationInLine;
				_fieldConveyorLaneCount = data.ConveyorLaneCount;
				// Only the OID of the device is stored. The device object is cleared and fetched
				// again lazily by the Device getter.
				_fieldDeviceId.SetOID(data.Device_Long, SessionInstance);
				_fieldDevice = null;
				if (data.TheHermesStandardWhisperingConfiguration != null)
				{
					// The existing configuration instance is reused only if both OID and object
					// type match, so outside references to it stay valid. Otherwise a new one is
					// taken or created for this association.
					if (_fieldTheHermesStandardWhisperingConfiguration != null && _fieldTheHermesStandardWhisperingConfiguration.OID_Long == data.TheHermesStandardWhisperingConfiguration.OID_Long && (int)_fieldTheHermesStandardWhisperingConfiguration.ObjectType == data.TheHermesStandardWhisperingConfiguration.ObjectType_Int)
					{
						_fieldTheHermesStandardWhisperingConfiguration.LoadData(data.TheHermesStandardWhisperingConfiguration);
					}
					else
					{
						_fieldTheHermesStandardWhisperingConfiguration = ObjectInstanceHelper.GetOrCreateNonserver
							<Contracts.Data.Business.Objects.TheHermesStandardWhisperingConfiguration, TheHermesStandardWhisperingConfiguration>
							(SessionInstance, data.TheHermesStandardWhisperingConfiguration, this, ProxyTypes.AssociationId.GenericDeviceInLine_m_spTheHermesStandardWhisperingConfiguration, false);
					}
				}
				else
				{
					// When the server has no configuration, the local one is dropped as well.
					_fieldTheHermesStandardWhisperingConfiguration = null;
				}
				
				if (IsResourceObject)
				{
					SessionInstance.ObjectCache.AddStaticNonServer(OID_Long, this);
				}
				UpdateObjectType(ProxyTypes.ObjectType.GenericDeviceInLine);				
            		
				// The hook runs before IsLoaded is set, so it still sees the object as loading.
				OnLoadDataComplete(data);

				IsLoaded = true;
			}
		}
		
		/// <summary>
		/// Reloads this ProxyBiz.GenericDeviceInLine by resending the query to the Siplace SPI Server process.
		/// </summary>		
		public override void Reload()
		{
			// Fetches the full state of this object from the server again. LoadData returns
			// without change if this is an already loaded resource object.
			if (Logger.IsDebugEnabled) Logger.DoLog("Starting GenericDeviceInLine.Reload()");			
			var nCounter = 0;
			lock (LockObject)
			{
				while (nCounter < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nCounter);
						    continue;
						}
						
						// The server object is identified by the OID, the parent OID and the
						// owning server object id together.
						var dataGenericDeviceInLine = GetChannel().Reload_Long(OID_Long, ParentId_Long, ServerObjectId);
						LoadData(dataGenericDeviceInLine);
						SessionInstance.IsServiceAlive = true;
						break;
					}
			        catch (CommunicationException ex)
			        {
			            ReliableChannelHelper.HandleCommunicationError(ref nCounter, ex, SessionInstance);
			        }
			        catch (SocketException ex)
			        {
			            ReliableChannelHelper.HandleCommunicationError(ref nCounter, ex, SessionInstance);
			        }
                    catch (Exception exception)
					{
						Logger.DoLog("GenericDeviceInLine.Reload(): Got exception!", Logger.LogLevel.Error, exception);
						throw;
					}
				}
			}
		}
		

		#endregion
		
		
		#region Public Properties 	

		/// <summary>
		/// Coupler to a GenericLineDevice
		/// </summary>
		[ArchAttributes.Documentation("Coupler to a GenericLineDevice")]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[ArchAttributes.SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework")]
		[DefaultValue(null)]
		[ArchAttributes.Model(true)]
		[ArchAttributes.PropertyStereoType(ArchTypes.PropertyType.Coupler)]
		public GenericLineDevice Device
		{
			// Lazy getter: the device object is resolved from the stored OID only on first access,
			// and only if an OID is set. With no device link it returns null.
			get
			{
				try
				{
					if (_fieldDevice == null && _fieldDeviceId.IsLoaded)
					{
						_fieldDevice = ObjectInstanceHelper.GetOrCreateServerFromCoupler<GenericLineDevice>(SessionInstance, _fieldDeviceId);
					}
					return _fieldDevice;
				}
				catch (Exception exception)
				{
					Logger.DoLog("GenericDeviceInLine:ProxyBiz.GenericLineDevice Device: Got exception!", Logger.LogLevel.Error, exception);
					throw;
				}
			}
			set
			{
				// A null value is skipped only when no OID is stored. Setting null while an OID is
				// stored but the device was never resolved still clears the link on the server.
				if ((_fieldDevice != null && _fieldDevice.Equals(value)) || (_fieldDeviceId.IsLoaded == false && value == null))
				{
					return;
				}
				// A device from another session is rejected before any server call is made.
				ValidateObjectSessionInstances(value);

				using (var trx = new TransactionScope(SessionInstance))
                {
					var nCounter=0;
					lock (LockObject)
					{
						while (nCounter < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nCounter);
								    continue;
								}

								if (value != null)
								{
									// The local OID, undo entry and field change only after the
									// server call has succeeded, so a failed attempt leaves the
									// proxy unchanged for the next retry.
									GetChannel().set_DeviceRef_Long(OID_Long, ParentId_Long, ServerObjectId, value.OID_Long);
									_fieldDeviceId.SetOID(value.OID_Long, SessionInstance);
									// The previous device object is recorded for undo. It can be
									// null if it was never resolved, even though an OID was set.
									RollbackManager.Set(_fieldDevice, ProxyTypes.PropertyId.GenericDeviceInLine_DeviceRef, this);
                                    _fieldDevice = value;
								}
								else
								{								
									// To clear the link, the value-setting call is used with null,
									// not the reference setter. Locally the OID 0 marks that no
									// device is set.
									GetChannel().set_Device_Long(OID_Long, ParentId_Long, ServerObjectId, null);
									_fieldDeviceId.SetOID(0, SessionInstance);
									RollbackManager.Set(_fieldDevice, ProxyTypes.PropertyId.GenericDeviceInLine_DeviceRef, this);
                                    _fieldDevice = null;
								}
								SessionInstance.IsServiceAlive = true;

								break;
							}
					        catch (CommunicationException ex)
					        {
					            ReliableChannelHelper.HandleCommunicationError(ref nCounter, ex, SessionInstance);
					        }
					        catch (SocketException ex)
					        {
					            ReliableChannelHelper.HandleCommunicationError(ref nCounter, ex, SessionInstance);
					        }
						    catch (Exception exception)
							{
								Logger.DoLog("GenericDeviceInLine:ProxyBiz.GenericLineDevice Device: Got exception!", Logger.LogLevel.Error, exception);
								throw;
							}
						}
					}
                    trx.Commit();
                }	
			}
		}
		

		/// <summary>
		/// Contains device specific information which is needed for the HERMES board data whispering protocol.
		/// </summary>
		[ArchAttributes.Documentation("Contains device specific information which is needed for the HERMES board data whispering protocol.")]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[ArchAttributes.Model(true)]
		[ArchAttributes.PropertyStereoType(ArchTypes.PropertyType.Composite)]
		public TheHermesStandardWhisperingConfiguration TheHermesStandardWhisperingConfiguration
		{
			get
			{
				// Read-only composite. It changes only through LoadData, create and delete
				// notifications, and update notifications.
				return _fieldTheHermesStandardWhisperingConfiguration;
			}
		}
		

		/// <summary>
		/// In case the type supports the inverted line orientation, this can be switched on here
		/// </summary>
		[DefaultValue(false)]
		[ArchAttributes.Documentation("In case the type supports the inverted line orientation, this can be switched on here")]
		[ArchAttributes.Model(true)]
		[ArchAttributes.PropertyStereoType(ArchTypes.PropertyType.Primitive)]
		public bool InvertedOrientationInLine
		{
			get
			{
				return _fieldInvertedOrientationInLine;
			}
			set
			{
				// Setting the same value causes no server call and no undo entry.
				if (_fieldInvertedOrientationInLine.Equals(value))
				{
					return;
				}

				using (var trx = new TransactionScope(SessionInstance))
                {
					var nCounter=0;
					lock (LockObject)
					{
						while (nCounter < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nCounter);
								    continue;
								}

								// The server call comes first; the old value is recorded for undo
								// and the field changed only when that call succeeds.
								GetChannel().set_InvertedOrientationInLine_Long(OID_Long, ParentId_Long, ServerObjectId, value);
								RollbackManager.Set(_fieldInvertedOrientationInLine, ProxyTypes.PropertyId.GenericDeviceInLine_InvertedOrientationInLine, this);
								_fieldInvertedOrientationInLine = value;
								SessionInstance.IsServiceAlive = true;

								break;
							}
					        catch (CommunicationException ex)
					        {
					            ReliableChannelHelper.HandleCommunicationError(ref nCounter, ex, SessionInstance);
					        }
					        catch (SocketException ex)
					        {
					            ReliableChannelHelper.HandleCommunicationError(ref nCounter, ex, SessionInstance);
					        }
						    catch (Exception exception)
							{
								Logger.DoLog("GenericDeviceInLine:bool InvertedOrientationInLine: Got exception!", Logger.LogLevel.Error, exception);
								throw;
							}
						}
					}
                    // Commits whether the loop ended by success or by running out of retries.
                    trx.Commit();
                }	
			}
		}
		

		/// <summary>
		/// Read from the server on every access and not cached. It stays Undefined when there is no
		/// session or when all retries fail.
		/// </summary>
		[ArchAttributes.Model(false)]
		public ProxyBizTypes.DeviceInLineSpecies DeviceInLineSpecies
		{
			get
			{
				var returnValue = ProxyBizTypes.DeviceInLineSpecies.Undefined;
				
				var nCounter = 0;
				if (SessionInstance != null)
				{
					lock (LockObject)
					{
						while (nCounter < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nCounter);
								    continue;
								}
						
								returnValue = (ProxyBizTypes.DeviceInLineSpecies)GetChannel().get_DeviceInLineSpecies_Int_Long(OID_Long, ParentId_Long, ServerObjectId);
								SessionInstance.IsServiceAlive = true;
								break;
							}
					        catch (CommunicationException ex)
					        {
					            ReliableChannelHelper.HandleCommunicationError(ref nCounter, ex, SessionInstance);
					        }
					        catch (SocketException ex)
					        {
					            ReliableChannelHelper.HandleCommunicationError(ref nCounter, ex, SessionInstance);
					        }
                            catch (Exception exception)
							{
								Logger.DoLog("GenericDeviceInLine:ProxyBizTypes.DeviceInLineSpecies DeviceInLineSpecies: Got exception!", Logger.LogLevel.Error, exception);
								throw;
							}
						}
					}
				}
				return returnValue;
			}
		}
		

		/// <summary>
		/// Not cached: each read goes to the server and wraps the result in a non-server proxy, or
		/// returns null if there is no shuttle.
		/// </summary>
		[ArchAttributes.Model(false)]
		public ConveyorShuttleOption InputShuttle
		{
			get
			{
				ConveyorShuttleOption retVal = null;
				var nCounter=0;
				lock (LockObject)
				{
					while (nCounter < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nCounter);
							    continue;
							}

							var data = GetChannel().get_InputShuttleNi_Long(OID_Long, ParentId_Long, ServerObjectId);
							if (data != null)
							{
								retVal = ObjectInstanceHelper.GetOrCreateNonserver
									<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ConveyorShuttleOption, ConveyorShuttleOption>
									(SessionInstance, data, this, true);
							}
							SessionInstance.IsServiceAlive = true;
							break;
						}
				        catch (CommunicationException ex)
				        {
				            ReliableChannelHelper.HandleCommunicationError(ref nCounter, ex, SessionInstance);
				        }
				        catch (SocketException ex)
				        {
				            ReliableChannelHelper.HandleCommunicationError(ref nCounter, ex, SessionInstance);
				        }
                        catch (Exception exception)
						{
							Logger.DoLog("GenericDeviceInLine:ProxyBiz.ConveyorShuttleOption InputShuttle: Got exception!", Logger.LogLevel.Error, exception);
							throw;
						}
					}
				}
				return retVal;
			}
			set
			{
				// The comparison reads the current value from the server first, so one set makes
				// at least two remote calls.
				var old = InputShuttle;
				if ((old != null && old.Equals(value)) || (old == null && value == null))
				{					
					return;
				}
				ValidateObjectSessionInstances(value);
				using (var trx = new TransactionScope(SessionInstance))
                {
					var nCounter=0;
					lock (LockObject)
					{
						while (nCounter < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nCounter);
								    continue;
								}

								if (value != null)
								{
									// A shuttle is linked by its OID. Nothing local is cached and
									// no undo entry is recorded for this property.
									GetChannel().set_InputShuttleRef_Long(OID_Long, ParentId_Long, ServerObjectId, value.OID_Long);
								}
								else
								{							
									// Clearing uses the value-setting call with null.
									GetChannel().set_InputShuttle_Long(OID_Long, ParentId_Long, ServerObjectId, null);
								}
								SessionInstance.IsServiceAlive = true;

								break;
							}
					        catch (CommunicationException ex)
					        {
					            ReliableChannelHelper.HandleCommunicationError(ref nCounter, ex, SessionInstance);
					        }
					        catch (SocketException ex)
					        {
					            ReliableChannelHelper.HandleCommunicationError(ref nCounter, ex, SessionInstance);
					        }
						    catch (Exception exception)
							{
								Logger.DoLog("GenericDeviceInLine:ProxyBiz.ConveyorShuttleOption InputShuttle: Got exception!", Logger.LogLevel.Error, exception);
								throw;
							}
						}
					}
                    trx.Commit();
                }	
			}
		}
		

		/// <summary>
		/// Same pattern as InputShuttle, but for the output side of the conveyor.
		/// </summary>
		[ArchAttributes.Model(false)]
		public ConveyorShuttleOption OutputShuttle
		{
			get
			{
				ConveyorShuttleOption retVal = null;
				var nCounter=0;
				lock (LockObject)
				{
					while (nCounter < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nCounter);
							    continue;
							}

							var data = GetChannel().get_OutputShuttleNi_Long(OID_Long, ParentId_Long, ServerObjectId);
							if (data != null)
							{
								retVal = ObjectInstanceHelper.GetOrCreateNonserver
									<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ConveyorShuttleOption, ConveyorShuttleOption>
									(SessionInstance, data, this, true);
							}
							SessionInstance.IsServiceAlive = true;
							break;
						}
				        catch (CommunicationException ex)
				        {
				            ReliableChannelHelper.HandleCommunicationError(ref nCounter, ex, SessionInstance);
				        }
				        catch (SocketException ex)
				        {
				            ReliableChannelHelper.HandleCommunicationError(ref nCounter, ex, SessionInstance);
				        }
                        catch (Exception exception)
						{
							Logger.DoLog("GenericDeviceInLine:ProxyBiz.ConveyorShuttleOption OutputShuttle: Got exception!", Logger.LogLevel.Error, exception);
							throw;
						}
					}
				}
				return retVal;
			}
			set
			{
				// The current value is fetched from the server to skip sets that change nothing.
				var old = OutputShuttle;
				if ((old != null && old.Equals(value)) || (old == null && value == null))
				{					
					return;
				}
				ValidateObjectSessionInstances(value);
				using (var trx = new TransactionScope(SessionInstance))
                {
					var nCounter=0;
					lock (LockObject)
					{
						while (nCounter < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nCounter);
								    continue;
								}

								if (value != null)
								{
									// Links by OID and records no undo entry.
									GetChannel().set_OutputShuttleRef_Long(OID_Long, ParentId_Long, ServerObjectId, value.OID_Long);
								}
								else
								{							
									GetChannel().set_OutputShuttle_Long(OID_Long, ParentId_Long, ServerObjectId, null);
								}
								SessionInstance.IsServiceAlive = true;

								break;
							}
					        catch (CommunicationException ex)
					        {
					            ReliableChannelHelper.HandleCommunicationError(ref nCounter, ex, SessionInstance);
					        }
					        catch (SocketException ex)
					        {
					            ReliableChannelHelper.HandleCommunicationError(ref nCounter, ex, SessionInstance);
					        }
						    catch (Exception exception)
							{
								Logger.DoLog("GenericDeviceInLine:ProxyBiz.ConveyorShuttleOption OutputShuttle: Got exception!", Logger.LogLevel.Error, exception);
								throw;
							}
						}
					}
                    trx.Commit();
                }	
			}
		}
		

		/// <summary>
		/// Read from the server on every access. It returns null when there is no session or when
		/// the retries run out.
		/// </summary>
		[ArchAttributes.Model(false)]
		public String DeviceSoftwareVersion
		{
			get
			{
				var returnValue = default(System.String);
				
				var nCounter = 0;
				if (SessionInstance != null)
				{
					lock (LockObject)
					{
						while (nCounter < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nCounter);
								    continue;
								}
						
								returnValue = GetChannel().get_DeviceSoftwareVersion_Long(OID_Long, ParentId_Long, ServerObjectId);
								SessionInstance.IsServiceAlive = true;
								break;
							}
					        catch (CommunicationException ex)
					        {
					            ReliableChannelHelper.HandleCommunicationError(ref nCounter, ex, SessionInstance);
					        }
					        catch (SocketException ex)
					        {
					            ReliableChannelHelper.HandleCommunicationError(ref nCounter, ex, SessionInstance);
					        }
                            catch (Exception exception)
							{
								Logger.DoLog("GenericDeviceInLine:string DeviceSoftwareVersion: Got exception!", Logger.LogLevel.Error, exception);
								throw;
							}
						}
					}
				}
				return returnValue;
			}
		}
		

		/// <summary>
		/// Read live from the server and never cached; null when there is no session.
		/// </summary>
		[ArchAttributes.Model(false)]
		public String DeviceTypeName
		{
			get
			{
				var returnValue = default(System.String);
				
				var nCounter = 0;
				if (SessionInstance != null)
				{
					lock (LockObject)
					{
						while (nCounter < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nCounter);
								    continue;
								}
						
								returnValue = GetChannel().get_DeviceTypeName_Long(OID_Long, ParentId_Long, ServerObjectId);
								SessionInstance.IsServiceAlive = true;
								break;
							}
					        catch (CommunicationException ex)
					        {
					            ReliableChannelHelper.HandleCommunicationError(ref nCounter, ex, SessionInstance);
					        }
					        catch (SocketException ex)
					        {
					            ReliableChannelHelper.HandleCommunicationError(ref nCounter, ex, SessionInstance);
					        }
                            catch (Exception exception)
							{
								Logger.DoLog("GenericDeviceInLine:string DeviceTypeName: Got exception!", Logger.LogLevel.Error, exception);
								throw;
							}
						}
					}
				}
				return returnValue;
			}
		}
		

		/// <summary>
		/// Read live from the server and never cached; null when there is no session.
		/// </summary>
		[ArchAttributes.Model(false)]
		public String DeviceHostName
		{
			get
			{
				var returnValue = default(System.String);
				
				var nCounter = 0;
				if (SessionInstance != null)
				{
					lock (LockObject)
					{
						while (nCounter < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nCounter);
								    continue;
								}
						
								returnValue = GetChannel().get_DeviceHostName_Long(OID_Long, ParentId_Long, ServerObjectId);
								SessionInstance.IsServiceAlive = true;
								break;
							}
					        catch (CommunicationException ex)
					        {
					            ReliableChannelHelper.HandleCommunicationError(ref nCounter, ex, SessionInstance);
					        }
					        catch (SocketException ex)
					        {
					            ReliableChannelHelper.HandleCommunicationError(ref nCounter, ex, SessionInstance);
					        }
                            catch (Exception exception)
							{
								Logger.DoLog("GenericDeviceInLine:string DeviceHostName: Got exception!", Logger.LogLevel.Error, exception);
								throw;
							}
						}
					}
				}
				return returnValue;
			}
		}
		

		/// <summary>
		/// Read live from the server and never cached; null when there is no session.
		/// </summary>
		[ArchAttributes.Model(false)]
		public String DeviceIPAddress
		{
			get
			{
				var returnValue = default(System.String);
				
				var nCounter = 0;
				if (SessionInstance != null)
				{
					lock (LockObject)
					{
						while (nCounter < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nCounter);
								    continue;
								}
						
								returnValue = GetChannel().get_DeviceIPAddress_Long(OID_Long, ParentId_Long, ServerObjectId);
								SessionInstance.IsServiceAlive = true;
								break;
							}
					        catch (CommunicationException ex)
					        {
					            ReliableChannelHelper.HandleCommunicationError(ref nCounter, ex, SessionInstance);
					        }
					        catch (SocketException ex)
					        {
					            ReliableChannelHelper.HandleCommunicationError(ref nCounter, ex, SessionInstance);
					        }
                            catch (Exception exception)
							{
								Logger.DoLog("GenericDeviceInLine:string DeviceIPAddress: Got exception!", Logger.LogLevel.Error, exception);
								throw;
							}
						}
					}
				}
				return returnValue;
			}
		}
		

		/// <summary>
		/// Defines the count of independent conveyor lanes. e.g. 1 for single and 2 for dual lane or more for future use.
		/// </summary>
		[ArchAttributes.RangeValue(1, 2)]
		[DefaultValue(1)]
		[ArchAttributes.Documentation("Defines the count of independent conveyor lanes. e.g. 1 for single and 2 for dual lane or more for future use.")]
		[ArchAttributes.Model(true)]
		public int ConveyorLaneCount
		{
			get
			{
				return _fieldConveyorLaneCount;
			}
			set
			{
				if (_fieldConveyorLaneCount.Equals(value))
				{
					return;
				}

				using (var trx = new TransactionScope(SessionInstance))
                {
					var nCounter=0;
					lock (LockObject)
					{
						while (nCounter < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nCounter);
								    continue;
								}

								// Sent to the server first; the undo entry and the local field are
								// written only after that call succeeds.
								GetChannel().set_ConveyorLaneCount_Long(OID_Long, ParentId_Long, ServerObjectId, value);
								RollbackManager.Set(_fieldConveyorLaneCount, ProxyTypes.PropertyId.GenericDeviceInLine_ConveyorLaneCount, this);
								_fieldConveyorLaneCount = value;
								SessionInstance.IsServiceAlive = true;

								break;
							}
					        catch (CommunicationException ex)
					        {
					            ReliableChannelHelper.HandleCommunicationError(ref nCounter, ex, SessionInstance);
					        }
					        catch (SocketException ex)
					        {
					            ReliableChannelHelper.HandleCommunicationError(ref nCounter, ex, SessionInstance);
					        }
						    catch (Exception exception)
							{
								Logger.DoLog("GenericDeviceInLine:int ConveyorLaneCount: Got exception!", Logger.LogLevel.Error, exception);
								throw;
							}
						}
					}
                    trx.Commit();
                }	
			}
		}
		

		/// <summary>
		/// Read live from the server. It returns false when there is no session or when all retries
		/// fail.
		/// </summary>
		[ArchAttributes.Model(false)]
		public Boolean SupportsTheHermesStandardWhispering
		{
			get
			{
				var returnValue = default(System.Boolean);
				
				var nCounter = 0;
				if (SessionInstance != null)
				{
					lock (LockObject)
					{
						while (nCounter < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nCounter);
								    continue;
								}
						
								returnValue = GetChannel().get_SupportsTheHermesStandardWhispering_Long(OID_Long, ParentId_Long, ServerObjectId);
								SessionInstance.IsServiceAlive = true;
								break;
							}
					        catch (CommunicationException ex)
					        {
					            ReliableChannelHelper.HandleCommunicationError(ref nCounter, ex, SessionInstance);
					        }
					        catch (SocketException ex)
					        {
					            ReliableChannelHelper.HandleCommunicationError(ref nCounter, ex, SessionInstance);
					        }
                            catch (Exception exception)
							{
								Logger.DoLog("GenericDeviceInLine:bool SupportsTheHermesStandardWhispering: Got exception!", Logger.LogLevel.Error, exception);
								throw;
							}
						}
					}
				}
				return returnValue;
			}
		}
		

		#endregion /// END Public Properties

		#region Public Methods

		/// <summary>
		/// Handles the updated association.
		/// </summary>
		protected override void OnUpdatedAssociation()
		{
			// Tells the server that the association this object is held in has changed, using the
			// stored association id.
			if (Logger.IsDebugEnabled) Logger.DoLog("Starting GenericDeviceInLine.OnUpdatedAssociation()");			
			var nCounter = 0;
			lock (LockObject)
			{
				while (nCounter < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nCounter);
						    continue;
						}
						
						// ServerObjectId is passed in the OID position here, unlike the other
						// calls, which pass OID_Long first.
						GetChannel().AssociationChanged_Int_Long(ServerObjectId, ParentId_Long, ServerObjectId, (int)_aid);
						SessionInstance.IsServiceAlive = true;
						break;
					}
			        catch (CommunicationException ex)
			        {
			            ReliableChannelHelper.HandleCommunicationError(ref nCounter, ex, SessionInstance);
			        }
			        catch (SocketException ex)
			        {
			            ReliableChannelHelper.HandleCommunicationError(ref nCounter, ex, SessionInstance);
			        }
                    catch (Exception exception)
					{
						Logger.DoLog("GenericDeviceInLine.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, exception);
						throw;
					}
				}
			}
		}
		#endregion

        #region Private Methods
		private Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IGenericDeviceInLine GetChannel()
		{
			// The channel is looked up each time by contract name within the session, so a channel
			// replaced after reconnecting is picked up.
			return ProxyArch.Objects.SessionManager.GetChannel<Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IGenericDeviceInLine>("IGenericDeviceInLine", SessionInstance);
		}

		Object ProxyArch.Interfaces.IProxy.GetProxy()
		{
			return GetChannel();
		}
	
		#endregion // Private Methods
	
		#region Notification Processing

        /// <summary>
        /// Processes the create notification.
        /// </summary>
        /// <param name="notificationCreate">The notification create.</param>
		override internal void ProcessCreateNotification(NotificationCreateSubObject notificationCreate)
		{
			// Only creates for the configuration association are handled here; everything else
			// goes to the custom hook.
			if(notificationCreate.AID_Int == (int)AssociationId.GenericDeviceInLine_m_spTheHermesStandardWhisperingConfiguration)
			{
				// An existing configuration is replaced only if there is none or it has no OID
				// yet. A configuration that is already set is left as it is.
				if(_fieldTheHermesStandardWhisperingConfiguration == null || _fieldTheHermesStandardWhisperingConfiguration.OID_Long == 0)
				{
					_fieldTheHermesStandardWhisperingConfiguration = (TheHermesStandardWhisperingConfiguration) ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification< TheHermesStandardWhisperingConfiguration >(SessionInstance, notificationCreate, this);
				}
				return;
			}
			OnCustomProcessCreateNotification(notificationCreate);
		}

        /// <summary>
        /// Processes the delete notification.
        /// </summary>
        /// <param name="nDeleteSubObjectOid">The OID of the deleted sub object.</param>
		override internal bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
		{
			// Only the configuration sub-object is handled here. It is also removed from the named
			// server parent, when there is one, so that no stale child remains there.
			if (_fieldTheHermesStandardWhisperingConfiguration != null && _fieldTheHermesStandardWhisperingConfiguration.OID_Long == nDeleteSubObjectOid)				
			{
				if (ServerParentNamed != null)
				{
					ServerParentNamed.RemoveSubObject(_fieldTheHermesStandardWhisperingConfiguration);
				}
				_fieldTheHermesStandardWhisperingConfiguration = null;
				return true;
			}
			return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
		}
		
        /// <summary>
        /// Processes the update notification.
        /// </summary>
        /// <param name="notificationUpdate">The notification update.</param>
		override internal void ProcessUpdateNotification(NotificationUpdate notificationUpdate)
		{
			// Each packet carries one property change with its version. The version is passed to
			// SetVersionAndUpdate, which decides whether the new value is applied.
			foreach (NotificationUpdatePacket packet in notificationUpdate.Packets)
			{				
				var nVersion = packet.Version;
				switch ((ProxyTypes.PropertyId)packet.PropertyId_Int)
				{
					 case ProxyTypes.PropertyId.GenericDeviceInLine_DeviceRef:
					 	// The device link arrives as an Int64 OID and updates both the OID holder
					 	// and the cached device object.
					 	SetVersionAndUpdateReference<GenericLineDevice>(ProxyTypes.PropertyId.GenericDeviceInLine_DeviceRef, nVersion, ref _fieldDevice, _fieldDeviceId, (Int64)packet.NewValue);
						break;
					 case ProxyTypes.PropertyId.GenericDeviceInLine_TheHermesStandardWhisperingConfiguration:
					 	SetVersionAndUpdate<TheHermesStandardWhisperingConfiguration>(ProxyTypes.PropertyId.GenericDeviceInLine_TheHermesStandardWhisperingConfiguration, nVersion, ref _fieldTheHermesStandardWhisperingConfiguration, (TheHermesStandardWhisperingConfiguration)packet.NewValue);
						break;
					 case ProxyTypes.PropertyId.GenericDeviceInLine_InvertedOrientationInLine:
					 	SetVersionAndUpdate<System.Boolean>(ProxyTypes.PropertyId.GenericDeviceInLine_InvertedOrientationInLine, nVersion, ref _fieldInvertedOrientationInLine, (System.Boolean)packet.NewValue);
						break;
					 case ProxyTypes.PropertyId.GenericDeviceInLine_ConveyorLaneCount:
					 	SetVersionAndUpdate<System.Int32>(ProxyTypes.PropertyId.GenericDeviceInLine_ConveyorLaneCount, nVersion, ref _fieldConveyorLaneCount, (System.Int32)packet.NewValue);
						break;
					 // Unknown property ids go to the custom hook instead of being dropped.
					 default:
						OnCustomProcessUpdateNotification(packet);
						break;
				}
			}
		}
	
		#endregion
	
		#region Object Model
		
		/// <summary>
		/// Iterates through the object model hierarchy to find the object identified by the OID (Object Identifier).
		/// </summary>
		/// <param name="nOid">The OID of the object to be found.</param>
		/// <returns>The object found or null if no object was found with the specified OID.</returns>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject FindObject(Int32 nOid)
		{
			// A 32-bit OID always widens to long without loss.
			return FindObject((Int64)nOid);
		}
		
		/// <summary>
		/// Iterates through the object model hierarchy to find the object identified by the OID (Object Identifier).
		/// </summary>
		/// <param name="nOid">The OID of the object to be found.</param>
		/// <returns>The object found or null if no object was found with the specified OID.</returns>
		public override IObject FindObject(Int64 nOid)
		{
			IObject returnObject = null;
			if (Logger.IsDebugEnabled) Logger.DoLog("Starting GenericDeviceInLine[{1}]:FindObject({0})", nOid, OID_Long);
			try
			{
				// The actual search is in InternalFindObject; this wrapper only adds logging. The
				// finally block logs whether anything was found, even when an exception is
				// rethrown.
				returnObject = InternalFindObject(nOid);
			}
			catch (Exception exception)
			{
				Logger.DoLog("GenericDeviceInLine.FindObject(): Got exception!", Logger.LogLevel.Error, exception);
				throw;
			}
			finally
			{
				if (returnObject != null)
				{
					Logger.DoLog("GenericDeviceInLine[{2}].FindObject({0}) found object type: {1}", nOid, returnObject.GetType().Name, OID_Long);
				}
				else
				{
					Logger.DoLog("GenericDeviceInLine[{1}].FindObject({0}) did not find Object", nOid, OID_Long);
				}
			}
			return returnObject;
		}
		
		/// <summary>
		/// Iterates through the object model hierarchy to find the object identified by the OID (Object Identifier).
		/// The search is done deep in the sub objects of this proxy and the children server objects if this is a server object.
		/// </summary>
		/// <remarks>The search can be very slow especially if it is not found, e.g. this should not be used when iterating thru lots of collection.
		/// For example, Lot[i].FindObject is not a recommended use.</remarks>
		/// <param name="nOid">The OID of the object to be found.</param>
		/// <returns>The object found or null if no object was found with the specified OID.</returns>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject FindObjectDeep(Int32 nOid)
		{
			return FindObjectDeep((Int64)nOid);
		}
		
		/// <summary>
		/// Iterates through the object model hierarchy to find the object identified by the OID (Object Identifier).
		/// The search is done deep in the sub objects of this proxy and the children server objects if this is a server object.
		/// </summary>
		/// <remarks>The search can be very slow especially if it is not found, e.g. this should not be used when iterating thru lots of collection.
		/// For example, Lot[i].FindObject is not a recommended use.</remarks>
		/// <param name="nOid">The OID of the object to be found.</param>
		/// <returns>The object found or null if no object was found with the specified OID.</returns>
		public override IObject FindObjectDeep(Int64 nOid)
		{
			IObject returnObject = null;
			if (Logger.IsDebugEnabled) Logger.DoLog("Starting GenericDeviceInLine[{1}]:FindObjectDeep({0})", nOid, OID_Long);
			try
			{
				// The deep search may resolve the device object from the server, so it can be
				// slow.
				returnObject = InternalFindObjectDeep(nOid);
			}
			catch (Exception exception)
			{
				Logger.DoLog("GenericDeviceInLine.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, exception);
				throw;
			}
			finally
			{
				if (returnObject != null)
				{
					Logger.DoLog("GenericDeviceInLine[{2}].FindObjectDeep({0}) found object type: {1}", nOid, returnObject.GetType().Name, OID_Long);
				}
				else
				{
					Logger.DoLog("GenericDeviceInLine[{1}].FindObjectDeep({0}) did not find Object", nOid, OID_Long);
				}
			}
			return returnObject;
		}
		
		/// <summary>
		/// Appends to the dictionary all child server objects in the hierarchy.
		/// </summary>
		/// <param name="bOnlyIncludeLoaded">If true only loaded objects will be put into the dictionary. This prevents a lot of data to be loaded into the machine.</param>
		/// <param name="nHierarchyLevel">The level of the object model (starting with 0).</param>
		/// <param name="dictServerObjects">The dictionary of child server objects.</param>
		public override void GetChildServerObjects(Boolean bOnlyIncludeLoaded, Int32 nHierarchyLevel, Dictionary<ProxyArch.BaseClasses.ServerObjectBase, Int32> dictServerObjects)
		{
			// Check the argument before the finally block, which reads dictServerObjects.Count.
			if (dictServerObjects == null)
			{
				throw new ArgumentNullException("dictServerObjects");
			}
			if (Logger.IsDebugEnabled) Logger.DoLog("Starting GenericDeviceInLine[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long);
			try
			{
				InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);				
			}
			catch (Exception exception)
			{
				Logger.DoLog("GenericDeviceInLine.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, exception);
				throw;
			}
			finally
			{
				// The count logged is the size of the whole dictionary, including entries added by
				// callers before this call.
				Logger.DoLog("GenericDeviceInLine[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long, dictServerObjects.Count);
			}
		}
		
		/// <summary>
		/// Appends to the list all child subobjects in the hierarchy for this proxy.
		/// </summary>
		/// <param name="childObjects">The list of child objects.</param>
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
			catch (Exception exception)
			{
				Logger.DoLog("GenericDeviceInLine.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, exception);
				throw;
			}
		}
		
		/// <summary>
		/// Iterates through the server object model hierarchy to find the server object identified by the OID (Object Identifier).
		/// </summary>
		/// <param name="nServerObjectId">The OID of the server object to be found.</param>
		/// <returns>The server object found or null if no object was found with the specified OID.</returns>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject FindServerObject(Int32 nServerObjectId)
		{
			return FindServerObject((Int64)nServerObjectId);
		}
		
		/// <summary>
		/// Iterates through the server object model hierarchy to find the server object identified by the OID (Object Identifier).
		/// </summary>
		/// <param name="nServerObjectId">The OID of the server object to be found.</param>
		/// <returns>The server object found or null if no object was found with the specified OID.</returns>
		public override ProxyArch.Interfaces.IObject FindServerObject(Int64 nServerObjectId)
		{
			IObject returnObject = null;
			if (Logger.IsDebugEnabled) Logger.DoLog("Starting GenericDeviceInLine[{1}]:FindServerObject({0})", nServerObjectId, OID_Long);
			try
			{
				returnObject = InternalFindServerObject(nServerObjectId);
			}
			catch (Exception exception)
			{
				Logger.DoLog("GenericDeviceInLine.FindServerObject(): Got exception!", Logger.LogLevel.Error, exception);
				throw;
			}
			finally
			{
				if (returnObject != null)
				{
					Logger.DoLog("GenericDeviceInLine[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, returnObject.GetType().Name, OID_Long);
				}
				else
				{
					Logger.DoLog("GenericDeviceInLine[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID_Long);
				}
			}
			return returnObject;
		}
		

		/// <summary>
		/// Verifies if an object identified by its OID (Object Identifier) is directly or indirectly referenced in the hierarchy.
		/// </summary>
		/// <param name="nOid">The OID of the object.</param>
		/// <returns>True if the object is referenced in the hierarchy, false otherwise.</returns>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override Boolean IsReferencedInHierarchy(Int32 nOid)
		{
			return IsReferencedInHierarchy((Int64)nOid);
		}
		
		/// <summary>
		/// Verifies if an object identified by its OID (Object Identifier) is directly or indirectly referenced in the hierarchy.
		/// </summary>
		/// <param name="nOid">The OID of the object.</param>
		/// <returns>True if the object is referenced in the hierarchy, false otherwise.</returns>
		public override Boolean IsReferencedInHierarchy(Int64 nOid)
		{
			var returnValue = false;
			if (Logger.IsDebugEnabled) Logger.DoLog("Starting GenericDeviceInLine[{1}]:IsReferencedInHierarchy({0})", nOid, OID_Long);
			try
			{
				returnValue = InternalIsReferencedInHierarchy(nOid);
			}
			catch (Exception exception)
			{
				Logger.DoLog("GenericDeviceInLine.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, exception);
				throw;
			}
			finally
			{
				Logger.DoLog("GenericDeviceInLine[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, returnValue, OID_Long);
			}
			return returnValue;
		}
		
		#endregion
		
		#region IUndo Members
		void ProxyArch.Interfaces.IUndo.Undo(UndoOperation operation)
		{
			// Only the first entry of the operation is used. After the switch, val holds the value
			// just replaced, but it is not stored anywhere in this method.
			var p0 = operation[0];
			var id = p0.Id;
			var val = p0.Value;
			switch (id)
			{
				case ProxyTypes.PropertyId.GenericDeviceInLine_DeviceRef:
				{
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + id.ToString() + "] Value ] [" + _fieldDevice + "] Orig Value = [" + val + "].", "Undo");
					var temp = _fieldDevice; 
					// Restores the device object and keeps the stored OID consistent with it, with
					// 0 meaning no device. No server call is made here.
					_fieldDevice = (GenericLineDevice)val;
					if (_fieldDevice != null)
					{
						_fieldDeviceId.SetOID(_fieldDevice.OID_Long, SessionInstance);
					}
					else
					{
						_fieldDeviceId.SetOID(0, SessionInstance);
					}
					val = temp;
					break;
				}
				case ProxyTypes.PropertyId.GenericDeviceInLine_InvertedOrientationInLine:
				{
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + id.ToString() + "] Value ] [" + _fieldInvertedOrientationInLine + "] Orig Value = [" + val + "].", "Undo");
					var temp = _fieldInvertedOrientationInLine; 
					// Changes only the local field; the server is not called.
					_fieldInvertedOrientationInLine = (Boolean)val;
					val = temp;
					break;
				}
				case ProxyTypes.PropertyId.GenericDeviceInLine_ConveyorLaneCount:
				{
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + id.ToString() + "] Value ] [" + _fieldConveyorLaneCount + "] Orig Value = [" + val + "].", "Undo");
					var temp = _fieldConveyorLaneCount; 
					// Changes only the local field; the server is not called.
					_fieldConveyorLaneCount = (Int32)val;
					val = temp;
					break;
				}
				default:
				{ 
					val = OnCustomUndo(id, val);
					break;
				}
			}
		}
		#endregion
		
		#region Object Model Internals
		/// <summary>
		/// Iterates through the object model hierarchy to find the object identified by the OID (Object Identifier).
		/// </summary>
		/// <param name="nOid">The OID of the object to be found.</param>
		/// <returns>The object found or null if no object was found with the specified OID.</returns>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject InternalFindObject(Int32 nOid)
		{
			return InternalFindObject((Int64)nOid);
		}
		
		/// <summary>
		/// Iterates through the object model hierarchy to find the object identified by the OID (Object Identifier).
		/// </summary>
		/// <param name="nOid">The OID of the object to be found.</param>
		/// <returns>The object found or null if no object was found with the specified OID.</returns>
		public override IObject InternalFindObject(Int64 nOid)
		{
			try
			{
				// The shallow search looks at this object and the configuration sub-tree only. The
				// device link is not followed.
				if (OID_Long == nOid)
				{
					return this;
				}
				IObject objChild = null;
				if (_fieldTheHermesStandardWhisperingConfiguration != null)
				{
					if (_fieldTheHermesStandardWhisperingConfiguration.OID_Long == nOid)
					{
						return _fieldTheHermesStandardWhisperingConfiguration;
					}
					objChild = ((InternalIObject)_fieldTheHermesStandardWhisperingConfiguration).InternalFindObject(nOid);
					if (objChild != null)
					{
						return objChild;
					}
				}
				objChild = OnInternalFindObject(nOid);
				return objChild;
			}
			catch (Exception exception)
			{
				Logger.DoLog("GenericDeviceInLine.InternalFindObject(): Got exception!", Logger.LogLevel.Error, exception);
				throw;
			}
		}
		
		/// <summary>
		/// Iterates through the object model hierarchy to find the object identified by the OID (Object Identifier).
		/// The search is done deep in the sub objects of this proxy and the children server objects if this is a 
		/// server object.
		/// </summary>
		/// <remarks>The search can be very slow especially if it is not found, e.g. this should not be used when iterating thru lots of collection.
		/// For example, Lot[i].FindObject is not a recommended use.</remarks>
		/// <param name="nOid">The OID of the object to be found.</param>
		/// <returns>The object found or null if no object was found with the specified OID.</returns>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject InternalFindObjectDeep(Int32 nOid)
		{
			return InternalFindObjectDeep((Int64)nOid);
		}
		
		/// <summary>
		/// Iterates through the object model hierarchy to find the object identified by the OID (Object Identifier).
		/// The search is done deep in the sub objects of this proxy and the children server objects if this is a 
		/// server object.
		/// </summary>
		/// <remarks>The search can be very slow especially if it is not found, e.g. this should not be used when iterating thru lots of collection.
		/// For example, Lot[i].FindObject is not a recommended use.</remarks>
		/// <param name="nOid">The OID of the object to be found.</param>
		/// <returns>The object found or null if no object was found with the specified OID.</returns>
		public override IObject InternalFindObjectDeep(Int64 nOid)
		{
			try
			{
				IObject objChild = null;
				if (OID_Long == nOid)
				{
					return this;
				}
				// Unlike the shallow search, the deep search resolves the linked device, which can
				// load it from the server, and searches beneath it.
				if (_fieldDevice == null && _fieldDeviceId.IsLoaded)
				{
					_fieldDevice = ObjectInstanceHelper.GetOrCreateServerFromCoupler<GenericLineDevice>(SessionInstance, _fieldDeviceId);
				}
				if (_fieldDevice != null)
				{
					if (_fieldDevice.OID_Long == nOid)
					{
						return _fieldDevice;
					}
					objChild = ((InternalIObject)_fieldDevice).InternalFindObjectDeep(nOid);
					if (objChild != null)
					{
						return objChild;
					}
				}
				if (_fieldTheHermesStandardWhisperingConfiguration != null)
				{
					if (_fieldTheHermesStandardWhisperingConfiguration.OID_Long == nOid)
					{
						return _fieldTheHermesStandardWhisperingConfiguration;
					}
					objChild = ((InternalIObject)_fieldTheHermesStandardWhisperingConfiguration).InternalFindObjectDeep(nOid);
					if (objChild != null)
					{
						return objChild;
					}
				}
				objChild = OnInternalFindObjectDeep(nOid);
				return objChild;
			}
			catch (Exception exception)
			{
				Logger.DoLog("GenericDeviceInLine.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, exception);
				throw;
			}
		}
		
		/// <summary>
		/// Iterates through the server object model hierarchy to find the server object identified by the OID (Object Identifier).
		/// </summary>
		/// <param name="nServerObjectId">The OID of the server object to be found.</param>
		/// <returns>The server object found or null if no object was found with the specified OID.</returns>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject InternalFindServerObject(Int32 nServerObjectId)
		{
			return InternalFindServerObject((Int64)nServerObjectId);
		}
		
		/// <summary>
		/// Iterates through the server object model hierarchy to find the server object identified by the OID (Object Identifier).
		/// </summary>
		/// <param name="nServerObjectId">The OID of the server object to be found.</param>
		/// <returns>The server object found or null if no object was found with the specified OID.</returns>
		public override IObject InternalFindServerObject(Int64 nServerObjectId)
		{
			try
			{	
				IObject objChild = null;
				// The device OID is compared to the stored OID first, so a match needs no server
				// round trip unless the device object still has to be resolved.
				if (_fieldDeviceId.IsLoaded && _fieldDeviceId.OID == nServerObjectId)
				{
					if (_fieldDevice == null)
					{
						_fieldDevice = ObjectInstanceHelper.GetOrCreateServerFromCoupler<GenericLineDevice>(SessionInstance, _fieldDeviceId);
					}
					Logger.DoLog("FindServerObject({0}) found {1}.", nServerObjectId, _fieldDevice.ObjectType);
					return _fieldDevice;
				}
				if (_fieldTheHermesStandardWhisperingConfiguration != null)
				{
					objChild = ((InternalIObject)_fieldTheHermesStandardWhisperingConfiguration).InternalFindServerObject(nServerObjectId);
					if (objChild != null)
					{
						return objChild;
					}
				}
				objChild = OnInternalFindServerObject(nServerObjectId);
				return objChild;
			}
			catch (Exception exception)
			{
				Logger.DoLog("GenericDeviceInLine.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, exception);
				throw;
			}
		}
		
		/// <summary>
		/// Appends to the dictionary all child server objects in the hierarchy.
		/// </summary>
		/// <param name="bOnlyIncludeLoaded">If true only loaded objects will be put into the dictionary. This prevents a lot of data to be loaded into the machine.</param>
		/// <param name="nHierarchyLevel">The level of the object model (starting with 0).</param>
		/// <param name="dictServerObjects">The dictionary of child server objects.</param>
		public override void InternalGetChildServerObjects(Boolean bOnlyIncludeLoaded, Int32 nHierarchyLevel, Dictionary<ProxyArch.BaseClasses.ServerObjectBase, Int32> dictServerObjects)
		{
			try
			{			
				// Children are reported one level deeper than this object.
				nHierarchyLevel++;
				// With bOnlyIncludeLoaded, a device that was never resolved is left out instead of
				// being loaded from the server.
				if (!bOnlyIncludeLoaded && _fieldDevice == null && _fieldDeviceId.IsLoaded)
				{
					_fieldDevice = ObjectInstanceHelper.GetOrCreateServerFromCoupler<GenericLineDevice>(SessionInstance, _fieldDeviceId);
				}
				if (_fieldDevice != null && _fieldDevice.IsServerObject)
				{
					// Duplicates are skipped, so the first level recorded for a server object is
					// kept.
					if (!dictServerObjects.ContainsKey(_fieldDevice))
					{
						dictServerObjects.Add(_fieldDevice, nHierarchyLevel);
					}
					((InternalIObject)_fieldDevice).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}
				// Shared resource objects are not searched, so that their children are not
				// attributed to this device.
				if (_fieldTheHermesStandardWhisperingConfiguration != null && !_fieldTheHermesStandardWhisperingConfiguration.IsResourceObject)
				{
					((InternalIObject)_fieldTheHermesStandardWhisperingConfiguration).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}
				OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			}
			catch (Exception exception)
			{
				Logger.DoLog("GenericDeviceInLine.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, exception);
				throw;
			}
		}
		
		/// <summary>
		/// Appends to the list all child subobjects in the hierarchy for this proxy.
		/// </summary>
		/// <param name="childObjects">The list of child subobjects.</param>
		public override void InternalGetChildSubObjects(List<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject> childObjects)
		{
			try
			{
				// This object adds itself first. Resource and named configurations are treated as
				// not owned and are left out.
				childObjects.Add(this);
				if (_fieldTheHermesStandardWhisperingConfiguration != null && !_fieldTheHermesStandardWhisperingConfiguration.IsResourceObject && !_fieldTheHermesStandardWhisperingConfiguration.IsNamedObject)
				{
					((InternalIObject)_fieldTheHermesStandardWhisperingConfiguration).InternalGetChildSubObjects(childObjects);
				}
				OnInternalGetChildSubObjects(childObjects);
			}
			catch (Exception exception)
			{
				Logger.DoLog("GenericDeviceInLine.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, exception);
				throw;
			}
		}
		
		/// <summary>
		/// Iterates through the object model (hierarchy for the sub objects) and determines if the object (which is not a server object) with the specified OID is referenced in the hierarchy.
		/// </summary>
		/// <param name="nOid">The object identifier to find in the hierarchy.</param>
		/// <returns>True if the object is found.</returns>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override Boolean InternalIsReferencedInHierarchy(Int32 nOid)
		{
			return InternalIsReferencedInHierarchy((Int64)nOid);
		}
		
		/// <summary>
		/// Iterates through the object model (hierarchy for the sub objects) and determines if the object (which is not a server object) with the specified OID is referenced in the hierarchy.
		/// </summary>
		/// <param name="nOid">The object identifier to find in the hierarchy.</param>
		/// <returns>True if the object is found.</returns>
		public override Boolean InternalIsReferencedInHierarchy(Int64 nOid)
		{
			try
			{	
				if (OID_Long == nOid)
				{
					return true;
				}
				if (_fieldDevice != null)
				{
					if (_fieldDevice.OID_Long == nOid)
					{
						return true;
					}
					if (((InternalIObject)_fieldDevice).InternalIsReferencedInHierarchy(nOid))
					{
						return true;
					}				
				}
				if (_fieldTheHermesStandardWhisperingConfiguration != null)
				{
					if (_fieldTheHermesStandardWhisperingConfiguration.OID_Long == nOid)
					{
						return true;
					}
					if (((InternalIObject)_fieldTheHermesStandardWhisperingConfiguration).InternalIsReferencedInHierarchy(nOid))
					{
						return true;
					}				
				}				
				return OnInternalIsReferencedInHierarchy(nOid);
			}
			catch (Exception exception)
			{
				Logger.DoLog("GenericDeviceInLine.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, exception);
				throw;
			}
		}

		#endregion

    }
}
