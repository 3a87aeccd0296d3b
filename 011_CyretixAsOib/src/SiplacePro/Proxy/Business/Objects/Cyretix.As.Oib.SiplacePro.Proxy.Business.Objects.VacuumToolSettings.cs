using System;
using System.Collections.Generic;
using System.Threading;
using System.ComponentModel;
using System.Runtime.Serialization;

using ProxyArch = Cyretix.As.Oib.SiplacePro.Proxy.Architecture;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    #region using ...
	#region using ...BaseClasses
	using ProxyBaseClasses = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
	#endregion
	#region using ...Data.Business.Objects
	using D_XVacuumToolSettings = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.VacuumToolSettings;
	#endregion
	#region using ...Data.Architecture
	using D_Arch = Contracts.Data.Architecture;
	#endregion
	#region using ...Data.Architecture.Notifications
	using D_Not  = Contracts.Data.Architecture.Notifications;
	#endregion
    #region using ...Data.Architecture.BaseClasses
	using D_ObjB = Contracts.Data.Architecture.BaseClasses;
	#endregion
    #region using ...Service.Business.Objects
	using IService = Contracts.Service.Business.Objects.IVacuumToolSettings;
	#endregion
	#region using ...Business.Types
	using ProxyTypes = Cyretix.As.Oib.SiplacePro.Proxy.Types;
	#endregion
	#region using ...Architecture.Interfaces
	using ProxyIfaces = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
	#endregion
    #region using ...Reflection.Reflection;
	using ProxyReflection = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Reflection;
	#endregion
	#region using ...Architecture.Objects
	using Objects = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
	#endregion
	#endregion
	
	/// <summary>
	/// Generated proxy class for XVacuumToolSettings.
	/// </summary>
	#region public sealed class VacuumToolSettings : NonServerObjectBase
	[Serializable]
	public sealed class VacuumToolSettings : Architecture.BaseClasses.NonServerObjectBase, System.Runtime.Serialization.IDeserializationCallback, ProxyIfaces.IProxy, ProxyIfaces.IUndo {
		#region Member Variables
		/// <summary>
		/// Resolved target of Type, filled lazily from _fieldTypeId. LoadData resets it to null
		/// whenever it stores a new OID in the coupler.
		/// </summary>
		VacuumToolType _fieldType;
		#endregion
		#region OnDeserialization callback
		/// <summary>
		/// Runs after the whole graph is deserialized. The session must be set first because the
		/// cache registration below reads _session. Only resource objects go into the static cache.
		/// </summary>
		void IDeserializationCallback.OnDeserialization(object sender) {
			SetSessionInstance(ProxyArch.Objects.Session.InitializingSessionForDeserialization );
			if (_session!=null && IsResourceObject)
			{
				_session.ObjectCache.AddStaticNonServer(OID, this);
			}
			SetParentsAfterDeserialization();
		}
		#endregion

		#region MemberVariable Couplers
		/// <summary>
		/// Holds only the OID of the referenced VacuumToolType. The setter and Undo store 0 when
		/// the reference is cleared.
		/// </summary>
		readonly ProxyArch.Objects.Coupler _fieldTypeId = new ProxyArch.Objects.Coupler();

		#endregion

		#region Constructor

		/// <summary></summary>
		[System.Obsolete("This constructor only works when connecting to one SPI adapter. Please use VacuumToolSettings(ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public VacuumToolSettings() {
			#region Custom Trace
			if( Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled ) Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog( "Starting VacuumToolSettings()" );
			#endregion

			int nTry = 0;
			// Only CommunicationException and SocketException are retried; anything else is logged
			// and rethrown. nTry changes only inside the helpers that take it by ref. The loop
			// ends on success, on a rethrow, or once they bring nTry up to
			// MaxNumberOfRetryAttempts.
			while( nTry < SessionInstance.MaxNumberOfRetryAttempts ) {
				try {
					// While the service is marked down and the session is not initializing, no
					// call is made. The check helper runs and the loop starts over.
					if( !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing ) {
						ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive( SessionInstance, ref nTry );
						continue;
					}
					// Asks the server to create the object and loads the returned data into this
					// proxy.
					LoadData( GetChannel().Create() );
					// Marked alive only after a call has gone through.
					SessionInstance.IsServiceAlive = true;
					break;
				} catch( System.ServiceModel.CommunicationException e ) {
					ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError( ref nTry, e, SessionInstance );
				} catch( System.Net.Sockets.SocketException e ) {
					ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError( ref nTry, e, SessionInstance );
				} catch( Exception exc ) {
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog( "VacuumToolSettings(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exc );
					// Rethrow to allow the abnormal behavior.
					throw;
				}
			}
			
		}

		/// <summary></summary>
		public VacuumToolSettings( ProxyArch.Objects.Session session ) : base( session ) {
			#region Custom Trace
			if( Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled ) Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog( "Starting VacuumToolSettings()" );
			#endregion

			int nTry = 0;
			// Same retry pattern as the parameterless constructor, run on the given session.
			while( nTry < SessionInstance.MaxNumberOfRetryAttempts ) {
				try {
					if( !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing ) {
						ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive( SessionInstance, ref nTry );
						continue;
					}
					LoadData( GetChannel().Create() );
					SessionInstance.IsServiceAlive = true;
					break;
				} catch( System.ServiceModel.CommunicationException e ) {
					ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError( ref nTry, e, SessionInstance );
				} catch( System.Net.Sockets.SocketException e ) {
					ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError( ref nTry, e, SessionInstance );
				} catch( Exception exc ) {
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog( "VacuumToolSettings(ProxyArch.Session session): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exc );
					// Rethrow to allow the abnormal behavior.
					throw;
				}
			}
			
		}

		#endregion
	
		#region OID/AID object reconstructor 

		/// <summary></summary>
		/// <param name="data">Object data</param>
		/// <param name="parent">Parent in object tree</param>
		/// <param name="session">Session instance for this proxy object</param>
		internal VacuumToolSettings( D_XVacuumToolSettings data, ProxyIfaces.IObject parent, ProxyArch.Objects.Session session ) : base( session ) {
			// The parent is set before LoadData. The object is cached under its parent only after
			// LoadData has set its OID.
			SetParent( parent, true, true );

			LoadData( data );

			AddToServerObjectSubObjectCache( parent );
		}
		#endregion

		/// <summary></summary>
		/// <param name="data">Object data</param>
		/// <param name="parent">Parent in object tree</param>
		/// <param name="aid">Additional identifier</param>
		/// <param name="session">Session instance for this proxy object</param>
		internal VacuumToolSettings( D_XVacuumToolSettings data, ProxyIfaces.IObject parent, ProxyTypes.AssociationId aid, ProxyArch.Objects.Session session ) : base( session ) {
			// Differs from the constructor above in the second SetParent argument and in keeping
			// the given association id.
			SetParent( parent, false, true );

			LoadData( data );
			_aid = aid;

			AddToServerObjectSubObjectCache( parent );
		}

		#region Object creator with notification initial property update

		internal VacuumToolSettings( ProxyIfaces.IObject parent, D_Not.NotificationCreateSubObject notificationCreate, ProxyArch.Objects.Session session ) : base( session, notificationCreate ) {
			SetParent( parent, false, true );
			UpdateObjectType( ProxyTypes.ObjectType.VacuumToolSettings );

			// NotificationUpdate may be null. The object is then marked loaded with only what the
			// base constructor took from the notification.
			if( notificationCreate.NotificationUpdate != null )
				ProcessUpdateNotification( notificationCreate.NotificationUpdate );

			IsLoaded = true;

			AddToServerObjectSubObjectCache( parent );
		}

		/// <summary></summary>
		/// <param name="parent">Parent in object tree</param>
		/// <param name="aid">Additional identifier</param>
		/// <param name="session">Session instance for this proxy object</param>
		internal VacuumToolSettings( ProxyIfaces.IObject parent, ProxyTypes.AssociationId aid, ProxyArch.Objects.Session session ) : base( session ) {
			SetParent( parent, false, true );
			UpdateObjectType( ProxyTypes.ObjectType.VacuumToolSettings );
			_aid = aid;
			// No data is loaded, yet the object is marked loaded. With the coupler never set, Type
			// returns null.
			IsLoaded = true;

			AddToServerObjectSubObjectCache( parent );
		}

		#endregion

		internal override void LoadDataFromBase( D_ObjB.ObjectBase data ) {
			D_XVacuumToolSettings loadObject = data as D_XVacuumToolSettings;
			// Data of any other type is ignored without error.
			if( loadObject != null ) LoadData( loadObject );
		}

		internal void LoadData( D_XVacuumToolSettings data ) {
			Monitor.Enter( LockObject );
			try {
				// A resource object is loaded once only. Later loads, including the one from
				// Reload, return here and change nothing.
				if( IsLoaded && IsResourceObject )
					return;

				#region Custom Trace
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog( "Loading VacuumToolSettings with OID: {0}", data.OID );
				#endregion

				// Stays false if any step below throws, since the finally only releases the lock.
				IsLoaded = false;

				// A negative OID is replaced by its mapped value when MapOids has one; otherwise
				// the negative OID is kept. The mapped value is written back into data itself.
				if( data.OID < 0 ) {
					if( SessionInstance.MapOids.ContainsKey( data.OID ) )
						data.OID = SessionInstance.MapOids[data.OID];
				}

				// The OID has to be set before base.LoadData and the cache calls below, which pass
				// OID.
				SetOid( data.OID );

				base.LoadData( data );

				// Push new object to HierarchyLink's cache
				SessionInstance.ObjectCache.AddNonServerNewlyCreated( OID, this );
				
				
				
				
				
				// Only the target OID is stored here. Clearing _fieldType makes the Type getter
				// resolve the object again from the new OID on next access.
				_fieldTypeId.SetOID( data.Type, SessionInstance );
				_fieldType = null;
				
				
				
				
				
				if( IsResourceObject ) {
					SessionInstance.ObjectCache.AddStaticNonServer( OID, this );
				}

				UpdateObjectType( ProxyTypes.ObjectType.VacuumToolSettings );

				// Generated code called to perform any object intialization after loading of data into the proxy.
				OnLoadDataComplete( data );

				// Set last, after OnLoadDataComplete, so the object reports loaded only once every
				// step above has run.
				IsLoaded = true;
			} finally {
				Monitor.Exit( LockObject );
			}
		}
		
		/// <summary>
		/// Resets the object's properties to their values from the server.
		/// </summary>
		public override void Reload() {
			#region Custom Trace
			if( Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled ) Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog( "Starting VacuumToolSettings.Reload()" );
			#endregion

			IService service;
			int nTry = 0;
			while( nTry < SessionInstance.MaxNumberOfRetryAttempts ) {
				try {
					if( !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing ) {
						ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive( SessionInstance, ref nTry );
						continue;
					}
					service = GetChannel();
					D_XVacuumToolSettings data;

					// For a resource object that is already loaded, LoadData returns early, so
					// Reload leaves it unchanged.
					data = service.Reload( OID, ParentId, ServerObjectId );
					LoadData( data );
					SessionInstance.IsServiceAlive = true;
					break;
				} catch( System.ServiceModel.CommunicationException e ) {
					ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError( ref nTry, e, SessionInstance );
				} catch( System.Net.Sockets.SocketException e ) {
					ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError( ref nTry, e, SessionInstance );
				} catch( Exception exc ) {
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog( "VacuumToolSettings.Reload(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exc );
					// Rethrow to allow the abnormal behavior.
					throw;
				}
			}
		}
		#region Code to support reference accessor Type

		/// <summary>
		/// Coupler to the VacuumToolType
		/// </summary>
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[ProxyArch.Attributes.SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework")]
		[global::System.ComponentModel.DefaultValue(null)]
		[Proxy.Architecture.Attributes.Model(true)]
		[Proxy.Architecture.Attributes.PropertyStereoType(Proxy.Architecture.Types.PropertyType.Coupler)]
        [
			global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation(
            "Coupler to the VacuumToolType"
	        )
		]		
		public VacuumToolType Type {
			get {
				try {
				// A null _fieldType with a loaded coupler means not yet resolved. With an unloaded
				// coupler it means there is no reference. Resolving may create the proxy object.
				if( _fieldType == null ) {
					if( _fieldTypeId.IsLoaded ) {
						_fieldType = ProxyArch.Objects.ObjectInstanceHelper.GetOrCreateServerFromCoupler<VacuumToolType>( SessionInstance, _fieldTypeId );
					}
				}
				return _fieldType;
				} catch( Exception exc ) {
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog( "VacuumToolSettings:ProxyBiz.VacuumToolType Type: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exc );
					// Rethrow to allow the abnormal behavior.
					throw;
				}
			}
			// Returns early when value equals the resolved reference, or when value is null and no
			// reference is loaded. A value whose OID matches the coupler is still sent to the
			// server while _fieldType is unresolved.
			set {
				// either we are setting a valid value or setting it to null
				if( _fieldType != null && _fieldType.Equals( value ) || ( !_fieldTypeId.IsLoaded && value == null ) ) {
					return;
				}

				ValidateObjectSessionInstances( value );

				using( Objects.TransactionScope txScope = new Objects.TransactionScope( SessionInstance ) ) {
					IService service;
					int nTry = 0;
					while( nTry < SessionInstance.MaxNumberOfRetryAttempts ) {
						try {
							if( !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing ) {
								ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive( SessionInstance, ref nTry );
								continue;
							}
							service = GetChannel();
							if( value != null ) {
								// The server call comes first. If it throws, the coupler, the
								// rollback entry and _fieldType stay as they were, and the next
								// attempt starts from the same state.
								service.set_TypeRef( OID, ParentId, ServerObjectId, value.OID );
								_fieldTypeId.SetOID( value.OID, SessionInstance );
								// Records the old reference for undo. It must run before
								// _fieldType is overwritten, or the new value would be recorded
								// instead.
								RollbackManager.Set( _fieldType, ProxyTypes.PropertyId.VacuumToolSettings_TypeRef, this );
								_fieldType = value;
							} else {
								service.set_Type( OID, ParentId, ServerObjectId, null );
								_fieldTypeId.SetOID( 0, SessionInstance ); // It is critical to reset this immediately for cachability enforcements
								RollbackManager.Set( _fieldType, ProxyTypes.PropertyId.VacuumToolSettings_TypeRef, this );
								_fieldType = null;
							}
							SessionInstance.IsServiceAlive = true;
							break;
						} catch( System.ServiceModel.CommunicationException e ) {
							ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError( ref nTry, e, SessionInstance );
						} catch( System.Net.Sockets.SocketException e ) {
							ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError( ref nTry, e, SessionInstance );
						} catch( Exception exc ) {
							Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog( "VacuumToolSettings:ProxyBiz.VacuumToolType Type: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exc );
							// Rethrow to allow the abnormal behavior.
							throw;
						}
					}
					// Reached only once the loop has ended. A rethrown exception leaves the using
					// block without Commit.
					txScope.Commit();
				}
			}
		}

		#endregion

		#region Generated Code

		protected override void OnUpdatedAssociation() {
			#region Custom Trace
			if( Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled ) Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog( "Starting VacuumToolSettings.OnUpdatedAssociation()" );
			#endregion

			IService service;
			int nTry = 0;
			while( nTry < SessionInstance.MaxNumberOfRetryAttempts ) {
				try {
					if( !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing ) {
						ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive( SessionInstance, ref nTry );
						continue;
					}
					service = GetChannel();

					// _aid is sent as its Int32 value.
					service.AssociationChanged_Int( ServerObjectId,     // ServerObjectId is OID of grand parent
													ParentId,           // ParentId is OID of parent
													ServerObjectId,     // ServerObjectId is OID of object to change AID, which is this object.
								                    (Int32)_aid );
					SessionInstance.IsServiceAlive = true;
					break;
				} catch( System.ServiceModel.CommunicationException e ) {
					ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError( ref nTry, e, SessionInstance );
				} catch( System.Net.Sockets.SocketException e ) {
					ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError( ref nTry, e, SessionInstance );
				} catch( Exception exc ) {
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog( "VacuumToolSettings.OnUpdatedAssociation(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exc );
					// Rethrow to allow the abnormal behavior.
					throw;
				}
			}
		}

		/// <summary></summary>
		private IService GetChannel() {
			// The channel is fetched on every call rather than held, so each retry attempt asks
			// SessionManager again.
			return ProxyArch.Objects.SessionManager.GetChannel<IService>( "IVacuumToolSettings", SessionInstance );
		}

		/// <summary>Returns the WCF proxy interface in order to prepare the client application for a session.</summary>
		object ProxyIfaces.IProxy.GetProxy() {
			return GetChannel();
		}

		internal override void ProcessCreateNotification( D_Not.NotificationCreateSubObject notificationCreate ) {
			ProxyTypes.AssociationId current = (ProxyTypes.AssociationId)notificationCreate.AID_Int;
			
			OnCustomProcessCreateNotification( notificationCreate );
		}

		/// <summary>Invoked when a ServerObject is being deleted.</summary>
		/// <param name="nDeleteSubObjectOid">Logical Delete OID identifying the object to be deleted.</param>
		/// <returns>True indicates to continue looking for any other objects that this event also applies, false indicates to stop looking and return.</returns>
		internal override bool ProcessDeleteSubObjectNotification( int nDeleteSubObjectOid ) {
			return OnCustomProcessDeleteSubObjectNotification( nDeleteSubObjectOid );
		}

		/// <summary></summary>
		/// <param name="notificationUpdate"></param>
		internal override void ProcessUpdateNotification( D_Not.NotificationUpdate notificationUpdate ) {
			foreach( D_Not.NotificationUpdatePacket packet in notificationUpdate.Packets ) {
				int version = packet.Version;

				ProxyTypes.PropertyId pid = (ProxyTypes.PropertyId)packet.PropertyId_Int;

				switch( pid ) {
					case ProxyTypes.PropertyId.VacuumToolSettings_TypeRef:
						// Packets are applied in their given order. For a TypeRef packet, NewValue
						// must hold a boxed int, or the unboxing cast throws.
						SetVersionAndUpdateReference( ProxyTypes.PropertyId.VacuumToolSettings_TypeRef, version, ref _fieldType, _fieldTypeId, (int)packet.NewValue );
						break;  // Continue loop.
					default:
						// Property ids not handled above go to the custom hook, one packet at a
						// time.
						OnCustomProcessUpdateNotification( packet );
						break;
				}
			}
		}

		/// <summary >finds an  object by object id</summary>
		/// <param name="nOid">Oid of the object being searched</param>
		/// <returns>HierarchyLink, Null if an object is not found</returns>
		public override ProxyIfaces.IObject FindObject( int nOid ) {
			ProxyIfaces.IObject findObject = null;
			if( Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled ) Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog( "Starting VacuumToolSettings[{1}]:FindObject({0})", nOid, OID );
			try {
				findObject = InternalFindObject( nOid );
			} catch( Exception exc ) {
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog( "VacuumToolSettings.FindObject(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exc );
				// Rethrow to allow the abnormal behavior.
				throw;
			} finally {
				// Also runs when InternalFindObject throws. The not-found message is then logged
				// before the rethrow.
				if( findObject != null ) {
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog( "VacuumToolSettings[{2}].FindObject({0}) found object type: {1}", nOid, findObject.GetType().Name, OID );
				} else {
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog( "VacuumToolSettings[{1}].FindObject({0}) did not find Object", nOid, OID );
				}
			}
			return findObject;
		} //Object findObject(nOid)

		/// <summary></summary>
		/// <returns></returns>
		public override ProxyIfaces.IObject FindObjectDeep( int nOid ) {
			ProxyIfaces.IObject deepObject = null;
			if( Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled ) Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog( "Starting VacuumToolSettings[{1}]:FindObjectDeep({0})", nOid, OID );
			try {
				deepObject = InternalFindObjectDeep( nOid );
			} catch( Exception exc ) {
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog( "VacuumToolSettings.FindObjectDeep(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exc );
				// Rethrow to allow the abnormal behavior.
				throw;
			} finally {
				if( deepObject != null ) {
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog( "VacuumToolSettings[{2}].FindObjectDeep({0}) found object type: {1}", nOid, deepObject.GetType().Name, OID );
				} else {
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog( "VacuumToolSettings[{1}].FindObjectDeep({0}) did not find Object", nOid, OID );
				}
			}
			return deepObject;
		}

		/// <summary>Returns all server objects below the current one (excluding itself) which are loaded into the client.</summary>
		/// <param name="bOnlyIncludeLoaded">Indicates if result shall only include loaded server objects</param>
		/// <param name="nHierarchyLevel">identifies level in hierarchy</param>
		/// <param name="dictServerObjects">Dictionary containing all found ServerObjects and their level</param>
		public override void GetChildServerObjects( bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ProxyBaseClasses.ServerObjectBase, int> dictServerObjects ) {
			// Checked before the try because the finally reads dictServerObjects.Count.
			if( dictServerObjects == null ) throw new ArgumentNullException( "dictServerObjects" );
			if( Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled ) Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog( "Starting VacuumToolSettings[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID );
			try {
				InternalGetChildServerObjects( bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects );
			} catch( Exception exc ) {
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog( "VacuumToolSettings.GetChildServerObjects(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exc );
				// Rethrow to allow the abnormal behavior.
				throw;
			} finally {
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog( "VacuumToolSettings[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID, dictServerObjects.Count );
			}
		}

		/// <summary>Returns all child-subobjects of the current object (excluding itself).</summary>
		/// <param name="childObjects">List containing all child objects</param>
		public override void GetChildSubObjects( List<ProxyIfaces.IObject> childObjects ) {
			if( childObjects == null ) throw new ArgumentNullException( "childObjects" );
			try {
				InternalGetChildSubObjects( childObjects );
			} catch( Exception exc ) {
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog( "VacuumToolSettings.GetChildSubObjects(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exc );
				// Rethrow to allow the abnormal behavior.
				throw;
			}
		}

		/// <summary>Searches (recursively) the object hierarchy for one object (of type ServerObject or include server objects)</summary>
		/// <param name="nServerObjectId">Unique OID of the Server Object to search for</param>
		/// <returns>HierarchyLink, Null if an object is not found</returns>
		public override ProxyIfaces.IObject FindServerObject( int nServerObjectId ) {
			ProxyIfaces.IObject findServerObject = null;
			if( Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled ) Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog( "Starting VacuumToolSettings[{1}]:FindServerObject({0})", nServerObjectId, OID );
			try {
				findServerObject = InternalFindServerObject( nServerObjectId );
			} catch( Exception exc ) {
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog( "VacuumToolSettings.FindServerObject(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exc );
				// Rethrow to allow the abnormal behavior.
				throw;
			} finally {
				if( findServerObject != null ) {
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog( "VacuumToolSettings[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, findServerObject.GetType().Name, OID );
				} else {
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog( "VacuumToolSettings[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID );
				}
			}
			return findServerObject;
		}

		/// <summary>Indicates if the object with this id is referenced in the relationship hierarchy.</summary>
		/// <param name="nOid">Unique Object identifer</param>
		/// <returns>True indicates the object is referenced in the graph. False indicates the object does not exist in the hierarchy.</returns>
		public override bool IsReferencedInHierarchy( int nOid ) {
			bool referencedObject = false;
			if( Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled ) Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog( "Starting VacuumToolSettings[{1}]:IsReferencedInHierarchy({0})", nOid, OID );
			try {
				referencedObject = InternalIsReferencedInHierarchy( nOid );
			} catch( Exception exc ) {
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog( "VacuumToolSettings.IsReferencedInHierarchy(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exc );
				// Rethrow to allow the abnormal behavior.
				throw;
			} finally {
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog( "VacuumToolSettings[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, referencedObject, OID );
			}
			return referencedObject;
		}

		/// <summary></summary>
		/// <param name="operation"></param>
		void ProxyIfaces.IUndo.Undo( ProxyArch.Rollback.UndoOperation operation ) {
			// Only the first property of the operation is applied.
			ProxyArch.Rollback.UndoProperty property = operation[0];	// Currently the operation will only contain properties on a 1:1 basis.
			ProxyTypes.PropertyId propertyId = property.Id;
			object value = property.Value;

			switch( propertyId ) {
				case ProxyTypes.PropertyId.VacuumToolSettings_TypeRef:
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog( "Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propertyId + "] Value ] [" + this._fieldType + "] Orig Value = [" + value + "].", "Undo" );
					// Undo swaps the field and the coupler locally; no server call is made here.
					// The cast throws if the stored value is neither a VacuumToolType nor null.
					object valueTmp = _fieldType;
					_fieldType = (VacuumToolType)value;
					if( _fieldType != null ) {
						_fieldTypeId.SetOID( _fieldType.OID, SessionInstance );
					} else {
						_fieldTypeId.SetOID( 0, SessionInstance ); // It is critical to reset this immediately for cachability enforcements
					}
					value = valueTmp;
					break;
				default:
					value = OnCustomUndo( propertyId, value );
					break;
			}
		}
		#endregion

		#region Explicit interface implementations
		#region ProxyIfaces.InternalIObject
		/// <summary>Called to search for objects to by OID.</summary>
		/// <param name="nOid">Unique OID of the object to search for.</param>
		/// <returns>HierarchyLink is returned if it is found and null if it is not.</returns>
		public override ProxyIfaces.IObject InternalFindObject( int nOid ) {
			try {
				if( OID == nOid ) {
					return this;
				}
				ProxyIfaces.IObject foundObject = null;

				foundObject = OnInternalFindObject( nOid );

				return foundObject;
			} catch( Exception exc ) {
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog( "VacuumToolSettings.InternalFindObject(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exc );
				// Rethrow to allow the abnormal behavior.
				throw;
			}
		}

		/// <summary>Recursively searches the relationship hierarchy for an object with a particular object identifier.</summary>
		/// <param name="nOid">Unique Object identifier to search for.</param>
		/// <returns>Returns object with the object idenfier. Returns null if the object identifier is not found or if the object is unattached to the relationship hierarchy.</returns>
		public override ProxyIfaces.IObject InternalFindObjectDeep( int nOid ) {
			try {
				ProxyIfaces.IObject foundObject = null;
				if( OID == nOid ) {
					return this;
				}
				// ensure object is loaded
				if( _fieldType == null && _fieldTypeId.IsLoaded ) {
					_fieldType = ProxyArch.Objects.ObjectInstanceHelper.GetOrCreateServerFromCoupler<VacuumToolType>( SessionInstance, _fieldTypeId );
				}

				if( _fieldType != null ) {
					// The referenced object's own deep search runs first, and its OID is compared
					// only afterwards.
					foundObject = ((ProxyIfaces.InternalIObject)_fieldType).InternalFindObjectDeep( nOid );
					if( foundObject != null ) {
						return foundObject;
					}
					// FindObjectDeep returns each object itself
					// managed objects could fail if the right OID is not found within SubObjects
					if( _fieldType.OID == nOid ) {
						return _fieldType;
					}
				}

				foundObject = OnInternalFindObjectDeep( nOid );

				return foundObject;
			} catch( Exception exc ) {
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog( "VacuumToolSettings.InternalFindObjectDeep(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exc );
				// Rethrow to allow the abnormal behavior.
				throw;
			}
		}

		/// <summary>Called to determine if the object is referenced on the client side.</summary>
		/// <param name="nServerObjectId">Object to look for on the client side.</param>
		/// <returns>HierarchyLink object if it is found on the client side. Nothing is returned otherwise.</returns>
		public override ProxyIfaces.IObject InternalFindServerObject( int nServerObjectId ) {
			try {
				ProxyIfaces.IObject foundObject = null;

				// Matches on the coupler's OID, so the object is resolved only on a match. Only
				// the direct reference is checked here, not objects below it.
				if( _fieldTypeId.IsLoaded && _fieldTypeId.OID == nServerObjectId ) {
					// ensure object is loaded
					if( _fieldType == null ) {
						_fieldType = ProxyArch.Objects.ObjectInstanceHelper.GetOrCreateServerFromCoupler<VacuumToolType>( SessionInstance, _fieldTypeId );
					}
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog( "FindServerObject({0}) found {1}.", nServerObjectId, _fieldType.ObjectType );
					return _fieldType;
				}

				foundObject = OnInternalFindServerObject( nServerObjectId );

				return foundObject;
			} catch( Exception exc ) {
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog( "VacuumToolSettings.InternalFindServerObject(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exc );
				// Rethrow to allow the abnormal behavior.
				throw;
			}
		}

		/// <summary>Called to gather a list of server objects below the current level in the concrete object graph (recursively).</summary>
		/// <param name="bOnlyIncludeLoaded">Indicates whether the result should contain only objects that have been loaded from the server</param>
		/// <param name="nHierarchyLevel">Identifies the level in the hierarchy, highest one is 0.</param>
		/// <param name="dictServerObjects">Accumulator argument is used to gather the results</param>
		public override void InternalGetChildServerObjects( bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ProxyBaseClasses.ServerObjectBase, int> dictServerObjects ) {
			try {
				// The level is raised before anything is added. Called with 0, the Type target is
				// recorded at level 1 and its own children at 2 or deeper.
				++nHierarchyLevel;

				// With bOnlyIncludeLoaded set, an unresolved reference stays unresolved and is
				// left out of the result.
				if( !bOnlyIncludeLoaded ) {
					// ensure object is loaded
					if( _fieldType == null && _fieldTypeId.IsLoaded ) {
						_fieldType = ProxyArch.Objects.ObjectInstanceHelper.GetOrCreateServerFromCoupler<VacuumToolType>( SessionInstance, _fieldTypeId );
					}
				}

				if( _fieldType != null && _fieldType.IsServerObject ) {
					// An object reached twice keeps the level it was first recorded with, but its
					// children are still walked again.
					if( !dictServerObjects.ContainsKey( _fieldType ) )
						dictServerObjects.Add( _fieldType, nHierarchyLevel );
					((ProxyIfaces.InternalIObject)_fieldType).InternalGetChildServerObjects( bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects );
				}

				OnInternalGetChildServerObjects( bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects );
			} catch( Exception exc ) {
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog( "VacuumToolSettings.InternalGetChildServerObjects(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exc );
				// Rethrow to allow the abnormal behavior.
				throw;
			}
		}

		/// <summary >subroutine for GetChildSubObjects</summary>
		/// <param name="childObjects">List containing all child objects</param>
		public override void InternalGetChildSubObjects( List<ProxyIfaces.IObject> childObjects ) {
			try {
				// This object itself goes into the list first, before the hook adds anything.
				childObjects.Add( this );

				OnInternalGetChildSubObjects( childObjects );
			} catch( Exception exc ) {
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog( "VacuumToolSettings.InternalGetChildSubObjects(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exc );
				// Rethrow to allow the abnormal behavior.
				throw;
			}
		}

		/// <summary>Called to determine if an object id is used by the proxy object or any of its child objects.</summary>
		/// <param name="nOid">The object id to inspect for.</param>
		/// <returns>True indicates the object id is being used. False indicates that  the object id is not used by this proxy object or any of its children.</returns>
		public override bool InternalIsReferencedInHierarchy( int nOid ) {
			try {
				if( OID == nOid ) {
					return true;
				}

				// Only an already resolved reference is inspected. An OID held only in the coupler
				// is not matched here.
				if( _fieldType != null ) {
					if( ((ProxyIfaces.InternalIObject)_fieldType).InternalIsReferencedInHierarchy( nOid ) ) {
						return true;
					}
					// FindObjectDeep returns each object itself
					// managed objects could fail if the right OID is not found within SubObjects
					if( _fieldType.OID == nOid ) {
						return true;
					}
				}

				return OnInternalIsReferencedInHierarchy( nOid );
			} catch( Exception exc ) {
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog( "VacuumToolSettings.InternalIsReferencedInHierarchy(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exc );
				// Rethrow to allow the abnormal behavior.
				throw;
			}
		}
		#endregion
		#endregion
	}
	#endregion VacuumToolSettings
}
