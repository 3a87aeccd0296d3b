using System;
using System.ComponentModel;
using System.Runtime.Serialization;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Collections.Generic;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects 
{
	///
	/// Conveyor Support Tool Setup
	/// 	
	[Serializable]
	public sealed class ConveyorSupportToolSetup : NonServerObjectBase, IDeserializationCallback, IProxy, IUndo
	{
		#region Instance constructors
		
		#region Instance constructors
		/// <summary>
		/// Creates a new object on the server and loads the returned data into this proxy. The loop
		/// keeps going while nNrOfRetries is below the session maximum. If the service is marked
		/// dead and the session is not initializing, ForceCheckAlive probes it and may advance the
		/// counter by ref. Otherwise Create runs, LoadData fills this proxy and the service is
		/// marked alive. Communication and socket errors go to HandleCommunicationError, which also
		/// updates the counter by ref. Any other exception is logged and rethrown.
		/// </summary>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use ConveyorSupportToolSetup(ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public ConveyorSupportToolSetup()
		{
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting ConveyorSupportToolSetup()");
			}
			
 			// The counter is local to this call and is raised only by the helper methods that
 			// receive it by ref.
 			Int32 nNrOfRetries = 0;
			// Holding LockObject across the whole retry loop keeps LoadData and the alive flag
			// update from interleaving with other locked calls on this object.
			lock (LockObject)
			{
				while (nNrOfRetries < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						// A probe happens only when both flags are false. While the session is
						// initializing, the Create call is tried even if the service is not marked
						// alive.
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNrOfRetries);
						}
						else
						{
							LoadData(GetChannel().Create());
							// This line is reached only after Create and LoadData have both
							// returned, so only a successful call marks the service alive again.
							SessionInstance.IsServiceAlive = true;
							break;
						}
					}
					catch (System.ServiceModel.CommunicationException communicationException)
					{
						ReliableChannelHelper.HandleCommunicationError(ref nNrOfRetries, communicationException, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException socketException)
					{
						ReliableChannelHelper.HandleCommunicationError(ref nNrOfRetries, socketException, SessionInstance);
					}
					catch (Exception exc)
					{
						Logger.DoLog("ConveyorSupportToolSetup(): Got exception!", Logger.LogLevel.Error, exc);
						throw;
					}
				}
				
			}
		}

		
		/// <summary>
		/// Runs the same create-and-load retry loop as the parameterless constructor. Here the base
		/// constructor is given an explicit session, so the channel, MapOids and caches all come
		/// from that session.
		/// </summary>
		public ConveyorSupportToolSetup(Session session)
		: base(session)
		{
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting ConveyorSupportToolSetup()");
			}
			
 			Int32 nNrOfRetries = 0;
			lock (LockObject)
			{
				while (nNrOfRetries < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNrOfRetries);
						}
						else
						{
							LoadData(GetChannel().Create());
							SessionInstance.IsServiceAlive = true;
							break;
						}
					}
					catch (System.ServiceModel.CommunicationException communicationException)
					{
						ReliableChannelHelper.HandleCommunicationError(ref nNrOfRetries, communicationException, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException socketException)
					{
						ReliableChannelHelper.HandleCommunicationError(ref nNrOfRetries, socketException, SessionInstance);
					}
					catch (Exception exc)
					{
						Logger.DoLog("ConveyorSupportToolSetup(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, exc);
						throw;
					}
				}
				
			}
		}
		#endregion
		
		/// <summary>
		/// Wraps contract data that a parent has already fetched, with no server call. The steps
		/// run in a fixed order: the parent link, then LoadData, then registration in the parent's
		/// sub-object cache.
		/// </summary>
		internal ConveyorSupportToolSetup(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ConveyorSupportToolSetup data, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, Session session)
		: base(session)
		{
			SetParent(parent, true, true);
			LoadData(data);
			AddToServerObjectSubObjectCache(parent);
		}
		
		
		/// <summary>
		/// Works like the previous constructor, with two differences. It passes false as the second
		/// SetParent flag. It also keeps the association id in _aid, which OnUpdatedAssociation
		/// later sends to the server as an Int32.
		/// </summary>
		internal ConveyorSupportToolSetup(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ConveyorSupportToolSetup data, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, AssociationId aid, Session session)
		: base(session)
		{
			SetParent(parent, false, true);
			LoadData(data);
			_aid = aid;
			AddToServerObjectSubObjectCache(parent);
		}
		
		
		/// <summary>
		/// Builds the proxy from a server create notification instead of a data contract. LoadData
		/// is not called. The object type is set explicitly, and any update packets inside the
		/// notification are applied before IsLoaded is set.
		/// </summary>
		internal ConveyorSupportToolSetup(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate, Session session)
		: base(session, notificationCreate)
		{
			SetParent(parent, false, true);
			UpdateObjectType(SiplacePro.Proxy.Types.ObjectType.ConveyorSupportToolSetup);
			// A create notification may carry no update part, and then no property values are
			// applied here.
			if (notificationCreate.NotificationUpdate != null)
			{
				ProcessUpdateNotification(notificationCreate.NotificationUpdate);
			}
			IsLoaded=true;
			AddToServerObjectSubObjectCache(parent);
		}
		
		
		/// <summary>
		/// Creates a proxy from a parent and an association id alone. Only the parent, object type
		/// and _aid are set, and the object is then marked loaded without any data.
		/// </summary>
		internal ConveyorSupportToolSetup(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, AssociationId aid, Session session)
		: base(session)
		{
			SetParent(parent, false, true);
			UpdateObjectType(SiplacePro.Proxy.Types.ObjectType.ConveyorSupportToolSetup);
			_aid = aid;
			IsLoaded=true;
			AddToServerObjectSubObjectCache(parent);
		}
		#endregion
		
		
		#region Instance methods
		
		#region Instance methods
		/// <summary>
		/// Lets base-class code that holds data typed as ObjectBase load this proxy. If the data is
		/// null or another contract type, the cast yields null and nothing is loaded, with no
		/// error.
		/// </summary>
		internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data)
		{
			Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ConveyorSupportToolSetup typedData = data as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ConveyorSupportToolSetup;
			if (typedData != null)
			{
				LoadData(typedData);
			}
		}
		
		
		/// <summary>
		/// Copies contract data into this proxy under LockObject. A resource object that is already
		/// loaded returns at once and keeps its current fields. Otherwise IsLoaded stays false
		/// until the last line, so code that checks it without the lock sees the object as still
		/// loading.
		/// </summary>
		internal void LoadData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ConveyorSupportToolSetup data)
		{
			lock(LockObject)
			{
				if (IsLoaded && IsResourceObject)
				{
					return;
				}
				Logger.DoLog("Loading ConveyorSupportToolSetup with OID: {0}", data.OID_Long);
				IsLoaded=false;
				// A negative OID that has an entry in MapOids is replaced before SetOid. For
				// example, data with OID -5 and a map entry from -5 to 1200 is registered as 1200.
				// The data object itself is changed, so the caller's copy also shows 1200.
				if (data.OID_Long<0 && SessionInstance.MapOids.ContainsKey(data.OID_Long))
				{
					//ContainsKey is checked instead of TryGetValue for performance reasons.
					//Changes to MapOids should only occur if there is a problem with the server or an new object is added.
					data.OID_Long=SessionInstance.MapOids[data.OID_Long];
				}
				SetOid(data.OID_Long);
				
				base.LoadData(data);
				// AddNonServerNewlyCreated reads OID_Long, which SetOid has already set from the
				// mapped value.
				SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID_Long, this);
				// Only the referenced type's OID is stored here. Clearing _fieldType makes the
				// Type getter resolve a fresh instance from that OID on next access, instead of
				// returning one from an earlier load.
				_fieldTypeId.SetOID(data.Type_Long, SessionInstance);
				_fieldType=null;
				// Resource objects go into the static cache as well, which OnDeserialization
				// repeats after deserialization.
				if (IsResourceObject)
				{
					SessionInstance.ObjectCache.AddStaticNonServer(OID_Long, this);
				}
				UpdateObjectType(SiplacePro.Proxy.Types.ObjectType.ConveyorSupportToolSetup);
				OnLoadDataComplete(data);
				IsLoaded=true;
			}
		}
		#endregion
		
		#region Instance methods
		/// <summary>
		/// Fetches this object's current data by OID, parent id and server object id, and passes it
		/// to LoadData inside the same retry loop as the constructors. For a resource object that
		/// is already loaded, LoadData returns early, so the reload leaves its fields unchanged.
		/// </summary>
		public override void Reload()
		{
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting ConveyorSupportToolSetup.Reload()");
			}
			
 			Int32 nNrOfRetries = 0;
			lock (LockObject)
			{
				while (nNrOfRetries < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNrOfRetries);
						}
						else
						{
							Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ConveyorSupportToolSetup myData = GetChannel().Reload_Long(OID_Long, ParentId_Long, ServerObjectId);
							LoadData(myData);
							SessionInstance.IsServiceAlive = true;
							break;
						}
					}
					catch (System.ServiceModel.CommunicationException communicationException)
					{
						ReliableChannelHelper.HandleCommunicationError(ref nNrOfRetries, communicationException, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException socketException)
					{
						ReliableChannelHelper.HandleCommunicationError(ref nNrOfRetries, socketException, SessionInstance);
					}
					catch (Exception exc)
					{
						Logger.DoLog("ConveyorSupportToolSetup.Reload(): Got exception!", Logger.LogLevel.Error, exc);
						throw;
					}
				}
				
			}
		}
		#endregion
		
		
		///
		///  Reference to the Conveyor Support Tool Type
		/// 
		[Documentation(@"Reference to the Conveyor Support Tool Type")]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework")]
		[DefaultValue(null)]
		[Model(true)]
		[PropertyStereoType(PropertyType.Coupler)]
		public ConveyorSupportToolType Type
		{
			#region get
			// Resolves the coupler OID into an instance only when _fieldType is still null, then
			// caches it. If the coupler holds no OID, null is returned. Errors during resolution
			// are logged and rethrown.
			get
			{
				try
				{
					#region Get
					if (_fieldType == null && _fieldTypeId.IsLoaded)
					{
						_fieldType = ObjectInstanceHelper.GetOrCreateServerFromCoupler<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ConveyorSupportToolType>(SessionInstance, _fieldTypeId); 
					}

					return _fieldType;
					#endregion
				}
				catch (Exception exc)
				{
					Logger.DoLog("ConveyorSupportToolSetup:ProxyBiz.ConveyorSupportToolType Type: Got exception!", Logger.LogLevel.Error, exc);
					throw;
				}
			}
			#endregion
			
			#region set
			set
			{
				// Returns early when the value equals the current instance, or when clearing a
				// reference the coupler does not hold. In both cases there is no server call and
				// no undo record.
				if ((_fieldType != null && _fieldType.Equals(value)) || (!_fieldTypeId.IsLoaded && value == null))
				{
					return;
				}
				// This check runs before the transaction scope opens, so if it throws, no scope is
				// created.
				ValidateObjectSessionInstances(value);
				using (TransactionScope scope = new TransactionScope(SessionInstance))
				{
					Int32 nNrOfRetries = 0;
					lock (LockObject)
					{
						while (nNrOfRetries < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNrOfRetries);
								}
								else
								{
									// The server call comes first. The coupler, the undo record
									// and the field change only after it returns, so a failed call
									// leaves the proxy as it was. RollbackManager.Set receives the
									// previous _fieldType, which IUndo.Undo later puts back.
									if (value != null)
									{
										//ParentId has to be the containerID not server Id.
										GetChannel().set_TypeRef_Long(OID_Long, ParentId_Long, ServerObjectId, value.OID_Long);
										_fieldTypeId.SetOID(value.OID_Long, SessionInstance);
										RollbackManager.Set(_fieldType, PropertyId.ConveyorSupportToolSetup_TypeRef, this);
										_fieldType=value;
									}
									else
									{
										//ParentId has to be the containerID not server Id.
										GetChannel().set_Type_Long(OID_Long, ParentId_Long, ServerObjectId, null);
										// OID 0 in the coupler stands for no reference, which
										// matches how Undo handles a null original value.
										_fieldTypeId.SetOID(0, SessionInstance);
										RollbackManager.Set(_fieldType, PropertyId.ConveyorSupportToolSetup_TypeRef, this);
										_fieldType=null;
									}
									SessionInstance.IsServiceAlive = true;
									break;
								}
							}
							catch (System.ServiceModel.CommunicationException communicationException)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nNrOfRetries, communicationException, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException socketException)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nNrOfRetries, socketException, SessionInstance);
							}
							catch (Exception exc)
							{
								Logger.DoLog("ConveyorSupportToolSetup:ProxyBiz.ConveyorSupportToolType Type: Got exception!", Logger.LogLevel.Error, exc);
								throw;
							}
						}
						
					}
					// Commit runs only when no exception has left the retry loop. An exception
					// leaves the using block before this line.
					scope.Commit();
				}
			}
			#endregion
		}
			
		
		// --- Method to send association changes to server ---
		protected override void OnUpdatedAssociation()
		{
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting ConveyorSupportToolSetup.OnUpdatedAssociation()");
			}
			
 			Int32 nNrOfRetries = 0;
			lock (LockObject)
			{
				while (nNrOfRetries < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNrOfRetries);
						}
						else
						{
							// Sends _aid as an Int32 together with the parent id, passing
							// ServerObjectId as both the first and third argument. In this class,
							// only the constructors that take an AssociationId assign _aid.
							GetChannel().AssociationChanged_Int_Long(ServerObjectId, ParentId_Long, ServerObjectId, (Int32) _aid);
							SessionInstance.IsServiceAlive = true;
							break;
						}
					}
					catch (System.ServiceModel.CommunicationException communicationException)
					{
						ReliableChannelHelper.HandleCommunicationError(ref nNrOfRetries, communicationException, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException socketException)
					{
						ReliableChannelHelper.HandleCommunicationError(ref nNrOfRetries, socketException, SessionInstance);
					}
					catch (Exception exc)
					{
						Logger.DoLog("ConveyorSupportToolSetup.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, exc);
						throw;
					}
				}
				
			}
		}
		
		
		
		/// <summary>
		/// Looks up the service channel for this contract by name from the session each time it is
		/// called. Nothing is kept in this object, so every server call uses the channel
		/// SessionManager returns at that moment.
		/// </summary>
		private Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IConveyorSupportToolSetup GetChannel() 
		{
			return Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.SessionManager.GetChannel<Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IConveyorSupportToolSetup>("IConveyorSupportToolSetup", SessionInstance) ;
		}
		
		
		#region IProxy Members

		/// <summary>
		/// Hands out the same raw service channel that the server calls in this class use.
		/// </summary>
		object IProxy.GetProxy()
		{
			return GetChannel();
		}
		#endregion
		
		/// <summary>
		/// The notification is passed straight to the custom hook, and this class applies no create
		/// data itself.
		/// </summary>
		internal override void ProcessCreateNotification(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate)
		{
			Int32 aid = notificationCreate.AID_Int;
			
			OnCustomProcessCreateNotification(notificationCreate);
		}
		
		/// <summary>
		/// Deleting sub-objects is left entirely to the custom hook, whose result is returned
		/// unchanged.
		/// </summary>
		internal override bool ProcessDeleteSubObjectNotification(Int64 nDeleteSubObjectOid)
		{
			return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
		}
		
		
		/// <summary>
		/// Applies packets one at a time in their given order. A packet with property id 3516
		/// updates the type coupler and cached instance, together with the packet version. Its
		/// NewValue is unboxed as Int64, so it must hold a boxed long or the cast throws. Packets
		/// with any other id go to OnCustomProcessUpdateNotification.
		/// </summary>
		internal override void ProcessUpdateNotification(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdate notificationUpdate)
		{
			foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdatePacket updatePacket in notificationUpdate.Packets)
			{
				Int32 nVersion = updatePacket.Version;
				
				if (updatePacket.PropertyId_Int == 3516)
				{
					this.SetVersionAndUpdateReference(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ConveyorSupportToolSetup_TypeRef, nVersion, ref _fieldType, _fieldTypeId, (Int64)updatePacket.NewValue);
				}
				else
				{
					OnCustomProcessUpdateNotification(updatePacket);
				}
			}
		}
		
		
		/// <summary>
		/// This Int32 overload and the others like it widen the OID to Int64 and forward the call,
		/// so results always match the long overload.
		/// </summary>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObject(Int32 nOid)
		{
			return FindObject((Int64)nOid);
		}
		
		/// <summary>
		/// Adds logging around InternalFindObject. The finally block runs even when the search
		/// throws, and then foundObject is still null, so the "did not find" message is logged
		/// before the rethrow.
		/// </summary>
		public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObject(Int64 nOid)
		{
			IObject foundObject = null;
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting ConveyorSupportToolSetup[{1}]:FindObject({0})", nOid, OID_Long);
			}
			
			try
			{
				foundObject = InternalFindObject(nOid);
			}
			catch (Exception exc)
			{
				Logger.DoLog("ConveyorSupportToolSetup.FindObject(): Got exception!", Logger.LogLevel.Error, exc);
				throw;
			}
			finally
			{
				if (foundObject != null)
				{
					Logger.DoLog("ConveyorSupportToolSetup[{2}].FindObject({0}) found object type: {1}", nOid, foundObject.GetType().Name, OID_Long);
				}
				else
				{
					Logger.DoLog("ConveyorSupportToolSetup[{1}].FindObject({0}) did not find Object", nOid, OID_Long);
				}
			}
			
			return foundObject;
		}
		
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObjectDeep(Int32 nOid)
		{
			return FindObjectDeep((Int64)nOid);
		}
		
		/// <summary>
		/// Uses the same logging pattern as FindObject, but around the deep search that also looks
		/// through the referenced type.
		/// </summary>
		public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObjectDeep(Int64 nOid)
		{
			IObject foundObject = null;
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting ConveyorSupportToolSetup[{1}]:FindObjectDeep({0})", nOid, OID_Long);
			}
			
			try
			{
				foundObject = InternalFindObjectDeep(nOid);
			}
			catch (Exception exc)
			{
				Logger.DoLog("ConveyorSupportToolSetup.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, exc);
				throw;
			}
			finally
			{
				if (foundObject != null)
				{
					Logger.DoLog("ConveyorSupportToolSetup[{2}].FindObjectDeep({0}) found object type: {1}", nOid, foundObject.GetType().Name, OID_Long);
				}
				else
				{
					Logger.DoLog("ConveyorSupportToolSetup[{1}].FindObjectDeep({0}) did not find Object", nOid, OID_Long);
				}
			}
			
			return foundObject;
		}
		
		/// <summary>
		/// A null dictionary is rejected before any logging. The closing log shows the dictionary's
		/// total count, which includes entries the caller put there before this call.
		/// </summary>
		public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects)
		{
			if (dictServerObjects == null)
			{
				throw new ArgumentNullException("dictServerObjects");
			}
			
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting ConveyorSupportToolSetup[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long);
			}
			
			try
			{
				InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			}
			catch (Exception exc)
			{
				Logger.DoLog("ConveyorSupportToolSetup.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, exc);
				throw;
			}
			finally 
			{
				Logger.DoLog("ConveyorSupportToolSetup[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long, dictServerObjects.Count);
			}
		}
		
		/// <summary>
		/// Unlike the other wrappers, this writes no start or result log, only a log on failure.
		/// </summary>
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
			catch (Exception exc)
			{
				Logger.DoLog("ConveyorSupportToolSetup.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, exc);
				throw;
			}
		}
		
		
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindServerObject(Int32 nServerObjectId)
		{
			return FindServerObject((Int64)nServerObjectId);
		}
		
		/// <summary>
		/// Adds logging around InternalFindServerObject, with the same finally behaviour as
		/// FindObject.
		/// </summary>
		public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindServerObject(Int64 nServerObjectId)
		{
			IObject foundObject = null;
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting ConveyorSupportToolSetup[{1}]:FindServerObject({0})", nServerObjectId, OID_Long);
			}
			
			try
			{
				foundObject = InternalFindServerObject(nServerObjectId);
			}
			catch (Exception exc)
			{
				Logger.DoLog("ConveyorSupportToolSetup.FindServerObject(): Got exception!", Logger.LogLevel.Error, exc);
				throw;
			}
			finally
			{
				if (foundObject != null)
				{
					Logger.DoLog("ConveyorSupportToolSetup[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, foundObject.GetType().Name, OID_Long);
				}
				else
				{
					Logger.DoLog("ConveyorSupportToolSetup[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID_Long);
				}
			}
			
			return foundObject;
		}

		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override Boolean IsReferencedInHierarchy(Int32 nOid)
		{
			return IsReferencedInHierarchy((Int64)nOid);
		}
		
		/// <summary>
		/// The result is logged in the finally block, so a failed search logs false before the
		/// exception is rethrown.
		/// </summary>
		public override Boolean IsReferencedInHierarchy(Int64 nOid)
		{
			Boolean bFound = false;
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting ConveyorSupportToolSetup[{1}]:IsReferencedInHierarchy({0})", nOid, OID_Long);
			}
			
			try
			{
				bFound = InternalIsReferencedInHierarchy(nOid);
			}
			catch (Exception exc)
			{
				Logger.DoLog("ConveyorSupportToolSetup.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, exc);
				throw;
			}
			finally
			{
				Logger.DoLog("ConveyorSupportToolSetup[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, bFound, OID_Long);
			}
			
			return bFound;
		}
		
		/// <summary>
		/// Reads only the first property of the operation. For the type reference, it puts back the
		/// instance that RollbackManager.Set saved and resets the coupler OID to match, using 0 for
		/// null. The field is changed directly, with no server call. Other property ids go to
		/// OnCustomUndo.
		/// </summary>
		void IUndo.Undo (UndoOperation operation)
		{
			UndoProperty undoProperty = operation[0];
			PropertyId propertyId = undoProperty.Id;
			object originalValue = undoProperty.Value;
			
			if (PropertyId.ConveyorSupportToolSetup_TypeRef == propertyId)
			{
				Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + 
				(_fieldType != null ? _fieldType.ToString() : null) + "] Orig Value = [" +
				(originalValue != null ? originalValue.ToString() : null) + "].",
				"Undo");
				
				Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ConveyorSupportToolType v = this._fieldType;
				// This is a direct cast, so a stored value of another type would throw, while null
				// passes through.
				this._fieldType =(Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ConveyorSupportToolType) originalValue;
				if (_fieldType != null)
				{
					_fieldTypeId.SetOID(_fieldType.OID_Long, SessionInstance);
				}
				else
				{
					_fieldTypeId.SetOID(0, SessionInstance);
				}
				originalValue = v;
				return;
			}
			originalValue = OnCustomUndo(propertyId, originalValue);
			
		}
		
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObject(Int32 nOid)
		{
			return InternalFindObject((Int64)nOid);
		}
			
		/// <summary>
		/// Matches only this object's own OID before falling back to the hook. The referenced type
		/// is not searched here, unlike InternalFindObjectDeep.
		/// </summary>
		public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObject(Int64 nOid)
		{
			try
			{
				if (OID_Long == nOid)
				{
					return this;
				}
				
				return OnInternalFindObject(nOid);
			}
			catch (Exception exc)
			{
				Logger.DoLog("ConveyorSupportToolSetup.InternalFindObject(): Got exception!", Logger.LogLevel.Error, exc);
				throw;
			}
		}
				
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObjectDeep(Int32 nOid)
		{
			return InternalFindObjectDeep((Int64)nOid);
		}
		
		/// <summary>
		/// Searches in this order: own OID, the referenced type, that type's own subtree, then the
		/// hook. The type is resolved from the coupler if needed, so a search can create that
		/// instance as a side effect. For example, with own OID 10 and type OID 20, a search for 20
		/// returns the type without descending into it.
		/// </summary>
		public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObjectDeep(Int64 nOid)
		{
			try
			{
				Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject foundObject = null;
				if (OID_Long == nOid)
				{
					return this;
				}
				

				if (_fieldType == null && _fieldTypeId.IsLoaded)
				{
					_fieldType = ObjectInstanceHelper.GetOrCreateServerFromCoupler<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ConveyorSupportToolType>(SessionInstance, _fieldTypeId); 
				}
			
				if (_fieldType != null)
				{
					if (_fieldType.OID_Long == nOid)
					{
						return _fieldType;
					}
					foundObject = ((InternalIObject) _fieldType).InternalFindObjectDeep(nOid);
					if (foundObject != null)
					{
						return foundObject;
					}
				}
			   
				foundObject = OnInternalFindObjectDeep(nOid);
				return foundObject;
			}
			catch (Exception exc)
			{
				Logger.DoLog("ConveyorSupportToolSetup.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, exc);
				throw;
			}
		}
		
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindServerObject(Int32 nServerObjectId)
		{
			return InternalFindServerObject((Int64)nServerObjectId);
		}
		
		public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindServerObject(Int64 nServerObjectId)
		{
			try
			{
				// Compares against the coupler OID instead of the instance, so a match can resolve
				// the instance first. This object's own OID is not compared here.
				if (_fieldTypeId.IsLoaded && _fieldTypeId.OID == nServerObjectId)
				{
					if (_fieldType == null)
					{
						_fieldType = ObjectInstanceHelper.GetOrCreateServerFromCoupler<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ConveyorSupportToolType>(SessionInstance, _fieldTypeId); 
					}
					Logger.DoLog("FindServerObject({0}) found {1}.", nServerObjectId, _fieldType.ObjectType);
					return _fieldType;
				}
			   
				return OnInternalFindServerObject(nServerObjectId);
			}
			catch (Exception exc)
			{
				Logger.DoLog("ConveyorSupportToolSetup.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, exc);
				throw;
			}
		}
		
		public override void InternalGetChildServerObjects(Boolean bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects)
		{
			try
			{
				// The level goes up once, so the referenced type is recorded one level below the
				// caller. Called with 0, the type is stored at 1, and its children are gathered
				// starting from 1.
				nHierarchyLevel++;


				// When bOnlyIncludeLoaded is true, an unresolved reference is skipped instead of
				// being created.
				if (!bOnlyIncludeLoaded && _fieldType == null && _fieldTypeId.IsLoaded)
				{
					_fieldType = ObjectInstanceHelper.GetOrCreateServerFromCoupler<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ConveyorSupportToolType>(SessionInstance, _fieldTypeId); 
				}

				if (_fieldType != null && _fieldType.IsServerObject)
				{
					// A type already in the dictionary keeps the level it was first given, but its
					// children are still traversed again.
					if (!dictServerObjects.ContainsKey((ServerObjectBase) _fieldType))
					{
			   			dictServerObjects.Add((ServerObjectBase) _fieldType, nHierarchyLevel);
					}
					
					((InternalIObject) _fieldType).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}

			
				OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				
			}
			catch (Exception exc)
			{
				Logger.DoLog("ConveyorSupportToolSetup.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, exc);
				throw;
			}
		}
		
		public override void InternalGetChildSubObjects(List<IObject> childObjects)
		{
			try
			{
				// Adds this object itself, and the referenced type is not added by this method.
				childObjects.Add(this);
			
				
			
				OnInternalGetChildSubObjects(childObjects);
			}
			catch (Exception exc)
			{
				Logger.DoLog("ConveyorSupportToolSetup.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, exc);
				throw;
			}
		}
		
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override Boolean InternalIsReferencedInHierarchy(Int32 nOid)
		{
			return InternalIsReferencedInHierarchy((Int64)nOid);
		}

		/// <summary>
		/// Unlike InternalFindObjectDeep, this does not resolve the coupler. An unresolved type
		/// reference is not checked, so its OID only matches once _fieldType has been loaded by
		/// Type or by another method.
		/// </summary>
		public override Boolean InternalIsReferencedInHierarchy(Int64 nOid)
		{
			try
			{
				if (OID_Long == nOid)
				{
					return true;
				}
		
				if (_fieldType != null)
				{
					if (_fieldType.OID_Long == nOid)
					{
						return true;
					}
					if (((InternalIObject)_fieldType).InternalIsReferencedInHierarchy(nOid))
					{
						return true;
					}
				}

			   
				return OnInternalIsReferencedInHierarchy(nOid);
			}
			catch (Exception exc)
			{
				Logger.DoLog("ConveyorSupportToolSetup.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, exc);
				throw;
			}
		}
	#endregion

		#region Instance fields
		
		#region Instance fields
		/// <summary>
		/// Holds the referenced type's OID separately from the cached instance. The field is
		/// readonly and changed only through SetOID, with 0 used for no reference.
		/// </summary>
		private readonly Coupler _fieldTypeId = new Coupler();
		#endregion
		#endregion
		
		#region Auto generated fields
		/// <summary>
		/// Cached instance for the coupler. A null here means either not yet resolved or no
		/// reference, and _fieldTypeId.IsLoaded tells the two apart.
		/// </summary>
		private ConveyorSupportToolType _fieldType;
		#endregion
		#region Explicit interface implementations
		void System.Runtime.Serialization.IDeserializationCallback.OnDeserialization(Object sender)
		{
			// Binds the deserialized object to the session that is active during deserialization.
			// It then re-adds resource objects to the static cache as LoadData does, and only
			// after that restores parent links.
			SetSessionInstance(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session.InitializingSessionForDeserialization);

			if (_session != null && IsResourceObject)
			{
				_session.ObjectCache.AddStaticNonServer(OID_Long, this);
			}
			
			SetParentsAfterDeserialization();
		}
		#endregion
	}
}
