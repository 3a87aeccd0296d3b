/*
 * Client-side proxy for a sub-object holding three component sensor settings: a height tolerance
 * class, a height trigger level and a flag that deactivates drift compensation. Public
 * constructors create the object on the server through a channel taken from the session and load
 * the returned contract data, while internal constructors build it under a parent from contract
 * data, a create notification or an association id. Property setters send a new value to the
 * server, record the old value with the rollback manager and only then update the local field,
 * inside a transaction scope; IUndo.Undo writes recorded values back. Server-side changes arrive
 * through ProcessUpdateNotification. Each server call here runs in the same retry loop, under
 * LockObject and bounded by the session's MaxNumberOfRetryAttempts.
 */
#pragma warning disable 1591
#region Using Directives

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.Net.Sockets;

using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;

using ProxyArch = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using ProxyObj = Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects;
using ProxyBizTypes = Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
using ProxyTypes = Cyretix.As.Oib.SiplacePro.Proxy.Types;
using ProxyBiz = Cyretix.As.Oib.SiplacePro.Proxy.Business;
using DataContractObj = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using DataContractBizTypes = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types;
using DataContractArch = Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture;
using DataContractNotify = Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
using Cyretix.As.Oib.Common.Proxy.Logging;

using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
#endregion

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	#region Class Attributes

	// Marked serializable together with IDeserializationCallback, so that after deserialization
	// the object binds itself to a session again, goes back into the object cache and restores its
	// parent links.
	[Serializable]

	#endregion Class Attributes
	public sealed class ComponentSensorSettings : NonServerObjectBase, IDeserializationCallback, IProxy, IUndo
	{
		#region Fields

		/// <summary>
		/// Local copy of the height tolerance class. LoadData sets it by casting the contract's
		/// integer; the setter changes it only after the server call returns; update notifications
		/// and Undo overwrite it directly.
		/// </summary>
		private ProxyBizTypes.ComponentSensorHeightToleranceClass _fieldComponentSensorHeightClass;
		/// <summary>
		/// Local copy of the trigger level, kept in the same way as the height class: loaded from
		/// an integer, then changed by the setter, by notifications or by Undo.
		/// </summary>
		private ProxyBizTypes.ComponentSensorHeightTriggerLevel _fieldComponentSensorHeightTriggerLevel;
		/// <summary>
		/// Local copy of the drift compensation flag; the contract carries it as a bool, so no cast
		/// is needed when loading.
		/// </summary>
		private bool _fieldDeactivateComponentSensorDriftCompensation;

		#endregion Fields
		
		#region Callbacks

		/// <summary>
		/// Runs once the serializer has rebuilt the object graph. The session is set first because
		/// the cache registration that follows reads _session. Parent links are restored last.
		/// </summary>
		void IDeserializationCallback.OnDeserialization(Object sender)
		{
			SetSessionInstance( Session.InitializingSessionForDeserialization );
			// If no initializing session is available, _session stays null and the object is not
			// put into the static cache, but its parent links are still restored.
			if (_session != null && IsResourceObject == true)
			{
				_session.ObjectCache.AddStaticNonServer(OID_Long, this);
			}
			SetParentsAfterDeserialization();

		} // void IDeserializationCallback.OnDeserialization (Object sender)




		#endregion Callbacks


		#region Constructors

        /// <summary>
        /// The base default constructor chooses the session here. The constructor asks the server
        /// to create a new instance and loads the data that comes back.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use ComponentSensorSettings(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public ComponentSensorSettings()
			  : base ()
		{
			// Only the start message depends on debug logging; the error log in the catch block is
			// always written.
			if (Logger.IsDebugEnabled == true)
			{	
                Logger.DoLog("Starting ComponentSensorSettings()");
			}

			// The loop never increments this counter itself. It is passed by ref to
			// ReliableChannelHelper, and the loop keeps running while the helper leaves it below
			// MaxNumberOfRetryAttempts.
			int nCommunicationAttempts = 0;

			// Holding LockObject serializes this creation against other code that uses the same
			// lock, such as LoadData, Reload and the property setters.
			lock (LockObject)
			{
				while (nCommunicationAttempts < SessionInstance.MaxNumberOfRetryAttempts)
				{
                    try
                    {
                        // Session is busy and lost connection to session server.
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            // The helper probes the service and may update the attempt counter
                            // through the ref argument; continue re-checks the loop bound before
                            // any server call is tried.
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nCommunicationAttempts);
                            continue;
                        }

                        // Retrieves data from server
                        LoadData(GetChannel().Create());

                        // Initial data transfer successful. We must be online.
                        SessionInstance.IsServiceAlive = true;
                        // The loop is left only after LoadData has returned and the session has
                        // been marked alive.
                        break;
                    }
                    catch (CommunicationException exCommunication)
                    {
                        // Communication and socket failures are not rethrown. The helper handles
                        // them and receives the counter, so the loop retries until the bound is
                        // reached.
                        ReliableChannelHelper.HandleCommunicationError(ref nCommunicationAttempts, exCommunication, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException exSocket)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nCommunicationAttempts, exSocket, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        // Any other exception is logged and rethrown, which aborts construction at
                        // once with no retry.
                        Logger.DoLog("ComponentSensorSettings(): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
				}
			}

		} // public ProxyObj.ComponentSensorSettings()

        /// <summary>
        /// Same create-and-load sequence as the parameterless constructor, but bound to the given
        /// session, so several adapters can be used side by side.
        /// </summary>
        public ComponentSensorSettings(ProxyArch.Session session)
              : base (session)
        {
            if (Logger.IsDebugEnabled == true)
            {
                Logger.DoLog("Starting ComponentSensorSettings()");
            }

            int nCommunicationAttempts = 0;

            lock (LockObject)
            {
                while (nCommunicationAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        // Session is busy and lost connection to session server.
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nCommunicationAttempts);
                            continue;
                        }

                        // Retrieves data from server
                        LoadData(GetChannel().Create());

                        // Initial data transfer successful. We must be online.
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (CommunicationException exCommunication)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nCommunicationAttempts, exCommunication, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException exSocket)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nCommunicationAttempts, exSocket, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog("ComponentSensorSettings(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }

        }

		/// <summary>
		/// Builds the proxy from contract data that already exists under a parent. The parent is
		/// set first, then the data is loaded, and only then is the object entered in the parent's
		/// sub-object cache, after its OID is known. This overload passes true to SetParent, while
		/// the other internal constructors pass false.
		/// </summary>
		internal ComponentSensorSettings(DataContractObj.ComponentSensorSettings data, IObject parent, ProxyArch.Session session)
			: base (session)
        {
            SetParent( parent, true );
			LoadData(data);
			
			AddToServerObjectSubObjectCache( parent );
		}

		/// <summary>
		/// Like the previous constructor, but it also stores the association id. _aid is assigned
		/// after LoadData and is the value OnUpdatedAssociation later sends to the server.
		/// </summary>
		internal ComponentSensorSettings(DataContractObj.ComponentSensorSettings data, IObject parent, AssociationId aid, ProxyArch.Session session)
			: base (session)
		{
            SetParent( parent, false );
            LoadData( data );
            _aid = aid;
			AddToServerObjectSubObjectCache( parent );
		} 

		/// <summary>
		/// Built from a server create notification rather than from contract data, so LoadData is
		/// not called. The object type is therefore set explicitly here.
		/// </summary>
		internal ComponentSensorSettings(IObject parent, DataContractNotify.NotificationCreateSubObject notificationCreate, ProxyArch.Session session)
            : base (session, notificationCreate)
		{
            SetParent( parent, false );
            UpdateObjectType( ProxyTypes.ObjectType.ComponentSensorSettings );
          
			// A create notification may carry the initial property values as an embedded update.
			// Without one, the three fields keep their CLR defaults.
			if (notificationCreate.NotificationUpdate != null)
            {
				ProcessUpdateNotification(notificationCreate.NotificationUpdate);
			}
        
            // Marked loaded before cache registration, although no server data was fetched.
            IsLoaded = true;

            AddToServerObjectSubObjectCache( parent );
		}

		/// <summary>
		/// Creates an empty sub-object with a given association id and makes no server call. The
		/// fields keep their CLR defaults (zero-valued enums, false) until a notification or
		/// LoadData changes them.
		/// </summary>
		internal ComponentSensorSettings(IObject parent, AssociationId aid, ProxyArch.Session session)
            : base (session)
        {
            SetParent( parent, false );
            UpdateObjectType(ProxyTypes.ObjectType.ComponentSensorSettings);
            _aid = aid;
            IsLoaded = true;

            AddToServerObjectSubObjectCache( parent );
        }

		#endregion Constructors

		#region Public and Internal Methods

		/// <summary>
		/// Entry point for base-class code that holds contract data typed as ObjectBase. Data of
		/// any other contract type fails the downcast and is ignored without an error.
		/// </summary>
		internal override void LoadDataFromBase(DataContractArch.BaseClasses.ObjectBase data)
		{
			var datax = data as DataContractObj.ComponentSensorSettings;
			if (datax != null)
			{
				LoadData(datax);
			}
		}

		
		
		/// <summary>
		/// Copies contract data into this proxy under LockObject. Each constructor, Reload and
		/// LoadDataFromBase use it.
		/// </summary>
		internal void LoadData(DataContractObj.ComponentSensorSettings data)
		{
            lock (LockObject)
            {
                // Objects created from static instances should not be reloaded from the server. 
                if (IsLoaded && IsResourceObject) return;

                // This load message is written without the debug-level check used elsewhere.
                Logger.DoLog("Loading ComponentSensorSettings with OID: {0}", data.OID_Long);

                // IsLoaded stays false while loading. If a later step throws, it remains false,
                // because the reset to true is reached only at the end.
                IsLoaded = false;
                // A negative OID that has an entry in the session's MapOids is replaced by the
                // mapped value. For example, with -5 mapped to 1200, both the passed contract
                // object and this proxy end up with OID 1200, because data.OID_Long is written
                // back.
                if (data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey(data.OID_Long))
                {
                    data.OID_Long = SessionInstance.MapOids[data.OID_Long];
                }
                SetOid(data.OID_Long);
			
			    // Runs after SetOid, so base loading and the cache registration on the next line
			    // both see the final OID.
			    base.LoadData(data);
                SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID_Long, this);
			
			    // Integer-to-enum casts do no range check. An integer with no matching enum member
			    // is stored as-is and not rejected.
			    _fieldComponentSensorHeightClass = (ProxyBizTypes.ComponentSensorHeightToleranceClass)data.ComponentSensorHeightClass_Int;
			    _fieldComponentSensorHeightTriggerLevel = (ProxyBizTypes.ComponentSensorHeightTriggerLevel)data.ComponentSensorHeightTriggerLevel_Int;
			    _fieldDeactivateComponentSensorDriftCompensation = data.DeactivateComponentSensorDriftCompensation;
                
			    // Resource objects are also kept in the static non-server cache, which is the same
			    // registration OnDeserialization performs.
			    if (IsResourceObject == true)
			    {
				    SessionInstance.ObjectCache.AddStaticNonServer(OID_Long, this);
			    }
			    UpdateObjectType(ProxyTypes.ObjectType.ComponentSensorSettings);

                // The completion hook receives the raw contract data while IsLoaded is still
                // false.
                OnLoadDataComplete(data);

                IsLoaded = true;
            }
		}

		
		/// <summary>
		/// Fetches the current state from the server by OID, parent id and server object id, then
		/// loads it through LoadData. Because LoadData returns early for a loaded resource object,
		/// the fetched data is not applied to such an object.
		/// </summary>
		public override void Reload()
		{
			if (Logger.IsDebugEnabled == true)
			{	
                Logger.DoLog("Starting ComponentSensorSettings.Reload()");
			}


		    // Same retry scheme as the constructors: the counter is advanced only through the
		    // helper calls, and a non-communication exception is logged and rethrown.
		    int nCommunicationAttempts = 0;

		    lock (LockObject)
		    {
		        while (nCommunicationAttempts < SessionInstance.MaxNumberOfRetryAttempts)
		        {
                    try
                    {
                        // Session is busy and lost connection to session server.
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nCommunicationAttempts);
                            continue;
                        }

                        // Retrieves data from server
                        DataContractObj.ComponentSensorSettings data = GetChannel().Reload_Long(OID_Long, ParentId_Long, ServerObjectId);

                        LoadData(data);

                        // Initial data transfer successful. We must be online.
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (CommunicationException exCommunication)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nCommunicationAttempts, exCommunication, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException exSocket)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nCommunicationAttempts, exSocket, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog("ComponentSensorSettings.Reload(): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
		        }
		    }

		} // public void Reload()

		#endregion Public and Internal Methods


		#region Public and Internal Members

		
		/// <summary>
		/// The getter returns the cached field without contacting the server. The setter pushes the
		/// change to the server.
		/// </summary>
		[Documentation(@"Defines the tolerance for height measurement with the component sensor")]
        [Model(true)]
        [DefaultValue(ProxyBizTypes.ComponentSensorHeightToleranceClass.ClassUndefined)]
        [PropertyStereoType(PropertyType.Primitive)]
        public ProxyBizTypes.ComponentSensorHeightToleranceClass ComponentSensorHeightClass
        {
            get
            {

                return _fieldComponentSensorHeightClass;
            }
            set
            {
                // Setting the value it already holds returns early, with no transaction, server
                // call or rollback entry.
                if( _fieldComponentSensorHeightClass.Equals( value ) == true )
    	        {
					return;
				}
    	
    	        // Commit is reached only when the lock block ends without an exception. A rethrown
    	        // exception leaves the using block without committing the scope.
    	        using( TransactionScope scope = new TransactionScope( SessionInstance ) )
                {
			        int nCommunicationAttempts = 0;

                    // Order inside the loop matters. The server call comes first, so a failed call
                    // leaves neither a rollback entry nor a changed field; the old value is
                    // recorded before the field is overwritten, so a rollback can restore it
                    // through IUndo.Undo.
                    lock( LockObject )
                    {
                        while( nCommunicationAttempts < SessionInstance.MaxNumberOfRetryAttempts )
                        {
                            try
                            {
                                // Session is busy and lost connection to session server.
                                if( !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing )
                                {
                                    // The service is probed instead of being called while the
                                    // session is marked not alive and is not initializing.
                                    ReliableChannelHelper.ForceCheckAlive( SessionInstance, ref nCommunicationAttempts );
                                    continue;
                                }

						        // call the service with the new value
                                GetChannel().set_ComponentSensorHeightClass_Int_Long( OID_Long, ParentId_Long, ServerObjectId, (int)value );

                                // save the original value... just in case the transaction gets rolled back.
                                this.RollbackManager.Set(_fieldComponentSensorHeightClass, PropertyId.ComponentSensorSettings_ComponentSensorHeightClass, this);

						        // update the local property value...
						        _fieldComponentSensorHeightClass = value;

						        // Everthing OK. We must be online.
						        SessionInstance.IsServiceAlive = true;
						        break;
    					    }
                            catch (CommunicationException exCommunication)
                            {
                                // On a communication or socket failure the server call is retried.
                                // No rollback entry has been recorded yet, because recording
                                // follows the call.
                                ReliableChannelHelper.HandleCommunicationError(ref nCommunicationAttempts, exCommunication, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException exSocket)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nCommunicationAttempts, exSocket, SessionInstance);
                            }
						    catch (Exception ex)
						    {
							    // Other exceptions are logged and rethrown; the field keeps its
							    // old value and the scope is left uncommitted.
							    Logger.DoLog("ComponentSensorSettings:ProxyBizTypes.ComponentSensorHeightToleranceClass ComponentSensorHeightClass: Got exception!", Logger.LogLevel.Error, ex);
							    throw;
						    }
					    }
			        }

                    // Announce our success
			        scope.Commit();
			    }
            }
        }
        
        
        /// <summary>
        /// Works in the same way as ComponentSensorHeightClass: a local getter, and a setter that
        /// calls the server, records for rollback, then updates the field inside a transaction
        /// scope.
        /// </summary>
        [Documentation(@"Defines the trigger level of the component sensor: Threshold value of the sensitivity of the component sensor. Small components need a higher level.")]
        [Model(true)]
        [DefaultValue(ProxyBizTypes.ComponentSensorHeightTriggerLevel.LevelUndefined)]
        [PropertyStereoType(PropertyType.Primitive)]
        public ProxyBizTypes.ComponentSensorHeightTriggerLevel ComponentSensorHeightTriggerLevel
        {
            get
            {

                return _fieldComponentSensorHeightTriggerLevel;
            }
            set
            {
                // An unchanged value causes no server round trip.
                if( _fieldComponentSensorHeightTriggerLevel.Equals( value ) == true )
    	        {
					return;
				}
    	
    	        using( TransactionScope scope = new TransactionScope( SessionInstance ) )
                {
			        int nCommunicationAttempts = 0;

                    // The same order applies: server call, rollback record, then field update, so
                    // a failure before the record leaves everything unchanged.
                    lock( LockObject )
                    {
                        while( nCommunicationAttempts < SessionInstance.MaxNumberOfRetryAttempts )
                        {
                            try
                            {
                                // Session is busy and lost connection to session server.
                                if( !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing )
                                {
                                    ReliableChannelHelper.ForceCheckAlive( SessionInstance, ref nCommunicationAttempts );
                                    continue;
                                }

						        // call the service with the new value
                                GetChannel().set_ComponentSensorHeightTriggerLevel_Int_Long( OID_Long, ParentId_Long, ServerObjectId, (int)value );

                                // save the original value... just in case the transaction gets rolled back.
                                this.RollbackManager.Set(_fieldComponentSensorHeightTriggerLevel, PropertyId.ComponentSensorSettings_ComponentSensorHeightTriggerLevel, this);

						        // update the local property value...
						        _fieldComponentSensorHeightTriggerLevel = value;

						        // Everthing OK. We must be online.
						        SessionInstance.IsServiceAlive = true;
						        break;
    					    }
                            catch (CommunicationException exCommunication)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nCommunicationAttempts, exCommunication, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException exSocket)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nCommunicationAttempts, exSocket, SessionInstance);
                            }
						    catch (Exception ex)
						    {
							    // A non-communication failure ends the setter with the exception,
							    // and the old trigger level is kept.
							    Logger.DoLog("ComponentSensorSettings:ProxyBizTypes.ComponentSensorHeightTriggerLevel ComponentSensorHeightTriggerLevel: Got exception!", Logger.LogLevel.Error, ex);
							    throw;
						    }
					    }
			        }

                    // Announce our success
			        scope.Commit();
			    }
            }
        }
        
        
        /// <summary>
        /// A bool property with the same transactional setter pattern; its value goes to the server
        /// without an integer cast.
        /// </summary>
        [Documentation(@"Deactivates the drift compensation measuring of the component sensor.")]
        [Model(true)]
        [DefaultValue(false)]
        [PropertyStereoType(PropertyType.Primitive)]
        public bool DeactivateComponentSensorDriftCompensation
        {
            get
            {

                return _fieldDeactivateComponentSensorDriftCompensation;
            }
            set
            {
                // Assigning the current flag again does nothing.
                if( _fieldDeactivateComponentSensorDriftCompensation.Equals( value ) == true )
    	        {
					return;
				}
    	
    	        using( TransactionScope scope = new TransactionScope( SessionInstance ) )
                {
			        int nCommunicationAttempts = 0;

                    // As in the other setters, the old flag is recorded with the rollback manager
                    // only after the server call has returned.
                    lock( LockObject )
                    {
                        while( nCommunicationAttempts < SessionInstance.MaxNumberOfRetryAttempts )
                        {
                            try
                            {
                                // Session is busy and lost connection to session server.
                                if( !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing )
                                {
                                    ReliableChannelHelper.ForceCheckAlive( SessionInstance, ref nCommunicationAttempts );
                                    continue;
                                }

						        // call the service with the new value
                                GetChannel().set_DeactivateComponentSensorDriftCompensation_Long( OID_Long, ParentId_Long, ServerObjectId, value );

                                // save the original value... just in case the transaction gets rolled back.
                                this.RollbackManager.Set(_fieldDeactivateComponentSensorDriftCompensation, PropertyId.ComponentSensorSettings_DeactivateComponentSensorDriftCompensation, this);

						        // update the local property value...
						        _fieldDeactivateComponentSensorDriftCompensation = value;

						        // Everthing OK. We must be online.
						        SessionInstance.IsServiceAlive = true;
						        break;
    					    }
                            catch (CommunicationException exCommunication)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nCommunicationAttempts, exCommunication, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException exSocket)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nCommunicationAttempts, exSocket, SessionInstance);
                            }
						    catch (Exception ex)
						    {
							    // Logged and rethrown; the flag and the transaction stay
							    // untouched.
							    Logger.DoLog("ComponentSensorSettings:bool DeactivateComponentSensorDriftCompensation: Got exception!", Logger.LogLevel.Error, ex);
							    throw;
						    }
					    }
			        }

                    // Announce our success
			        scope.Commit();
			    }
            }
        }
        
        

		#endregion Public and Internal Members
	
	
		#region Protected and Private Methods

		/// <summary>
		/// Runs when the base class reports a changed association. It sends the stored _aid, cast
		/// to int, to the server together with the server object id and the parent id, using the
		/// same retry loop.
		/// </summary>
		protected override void OnUpdatedAssociation()
		{
			if (Logger.IsDebugEnabled == true)
			{	
                Logger.DoLog("Starting ComponentSensorSettings.OnUpdatedAssociation()");
			}

			int nCommunicationAttempts = 0;

			lock (LockObject)
			{
				while (nCommunicationAttempts < SessionInstance.MaxNumberOfRetryAttempts)
				{
                    try
                    {
                        // Session is busy and lost connection to session server.
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nCommunicationAttempts);
                            continue;
                        }

                        // The first argument is ServerObjectId, where the other channel calls in
                        // this class pass OID_Long.
                        GetChannel().AssociationChanged_Int_Long(ServerObjectId, ParentId_Long, ServerObjectId, (int)_aid);

                        // Initial data transfer successful. We must be online.
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (CommunicationException exCommunication)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nCommunicationAttempts, exCommunication, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException exSocket)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nCommunicationAttempts, exSocket, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog("ComponentSensorSettings.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
				}
			}
		} // OnUpdatedAssociation()

		
        /// <summary>
        /// Each call asks SessionManager for the channel registered under the interface name for
        /// this session; the channel is not kept in a field here.
        /// </summary>
        private IComponentSensorSettings GetChannel()
        {
            return SessionManager.GetChannel<IComponentSensorSettings>("IComponentSensorSettings", SessionInstance);
        }

		
			
		/// <summary>
		/// Exposes the same session-bound channel that this proxy uses internally.
		/// </summary>
		object IProxy.GetProxy()
		{
			return GetChannel();
		}

				
		/// <summary>
		/// Processing of create notifications is left entirely to the custom hook.
		/// </summary>
		internal override void ProcessCreateNotification(DataContractNotify.NotificationCreateSubObject notificationCreate)
		{
			var aid = (AssociationId)notificationCreate.AID_Int;
			OnCustomProcessCreateNotification(notificationCreate);
		}
		
		
		/// <summary>
		/// Delegates to the custom hook; its return value is passed straight back to the caller.
		/// </summary>
		internal override Boolean ProcessDeleteSubObjectNotification(Int64 nDeleteSubObjectOid)
		{
			return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
		}
				
		
		/// <summary>
		/// Applies server-side changes packet by packet. Each packet names a property id, a version
		/// and a boxed new value. Known ids update the matching field through SetVersionAndUpdate;
		/// unknown ids go to the custom hook.
		/// </summary>
		internal override void ProcessUpdateNotification(DataContractNotify.NotificationUpdate notificationUpdate)
		{
			foreach (var notifyPacket in notificationUpdate.Packets)
            {
                int nNewVersion = notifyPacket.Version;

			    switch ((PropertyId) notifyPacket.PropertyId_Int)
			    {
                    case PropertyId.ComponentSensorSettings_ComponentSensorHeightClass :
        			    // Unboxing to the enum succeeds only when NewValue boxes that enum or its
        			    // underlying int; any other boxed type throws InvalidCastException.
        			    SetVersionAndUpdate(PropertyId.ComponentSensorSettings_ComponentSensorHeightClass, nNewVersion, ref _fieldComponentSensorHeightClass, (ProxyBizTypes.ComponentSensorHeightToleranceClass)notifyPacket.NewValue);
						break;
					case PropertyId.ComponentSensorSettings_ComponentSensorHeightTriggerLevel :
        			    SetVersionAndUpdate(PropertyId.ComponentSensorSettings_ComponentSensorHeightTriggerLevel, nNewVersion, ref _fieldComponentSensorHeightTriggerLevel, (ProxyBizTypes.ComponentSensorHeightTriggerLevel)notifyPacket.NewValue);
						break;
					case PropertyId.ComponentSensorSettings_DeactivateComponentSensorDriftCompensation :
        			    // NewValue must box a bool here; a null or other boxed type makes the
        			    // unbox throw.
        			    SetVersionAndUpdate(PropertyId.ComponentSensorSettings_DeactivateComponentSensorDriftCompensation, nNewVersion, ref _fieldDeactivateComponentSensorDriftCompensation, (bool)notifyPacket.NewValue);
						break;
					default :
						OnCustomProcessUpdateNotification(notifyPacket);
						break;
				}
            }
		}
				

		/// <summary>
		/// Widening the int to long loses nothing, so this overload gives the same results as the
		/// long version.
		/// </summary>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObject(Int32 nOid)
		{
            return FindObject((long) nOid);
		}

        /// <summary>
        /// Public wrapper around InternalFindObject that adds logging. The finally block also runs
        /// after an exception, and then obj is still null, so "did not find" is logged before the
        /// exception propagates.
        /// </summary>
        public override IObject FindObject(Int64 nOid)
        {
            IObject obj = null;

            if (Logger.IsDebugEnabled == true)
			{	
                Logger.DoLog("Starting ComponentSensorSettings[{1}]:FindObject({0})", nOid, OID_Long);
			}

			try
			{
				obj = InternalFindObject(nOid);

				return obj;
			}
			catch (Exception ex)
			{
				Logger.DoLog("ComponentSensorSettings.FindObject(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				if (obj != null)
				{
                    Logger.DoLog("ComponentSensorSettings[{2}].FindObject({0}) found object type: {1}", nOid, obj.GetType().Name, OID_Long);
				}
				else
				{
                    Logger.DoLog("ComponentSensorSettings[{1}].FindObject({0}) did not find Object", nOid, OID_Long);
				}
			}
		} // public IObject FindObject (Int64 nOid)


        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObjectDeep(Int32 nOid)
		{
            return FindObjectDeep((long) nOid);
		}

		/// <summary>
		/// Logging wrapper for the deep search. It behaves like FindObject, including the "did not
		/// find" log on the exception path.
		/// </summary>
		public override IObject FindObjectDeep(Int64 nOid)
		{
            IObject obj = null;

            if (Logger.IsDebugEnabled == true)
			{	
                Logger.DoLog("Starting ComponentSensorSettings[{1}]:FindObjectDeep({0})", nOid, OID_Long);
			}

			try
			{
				obj = InternalFindObjectDeep(nOid);

				return obj;
			}
			catch (Exception ex)
			{
				Logger.DoLog("ComponentSensorSettings.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				if (obj != null)
				{
                    Logger.DoLog("ComponentSensorSettings[{2}].FindObjectDeep({0}) found object type: {1}", nOid, obj.GetType().Name, OID_Long);
				}
				else
				{
                    Logger.DoLog("ComponentSensorSettings[{1}].FindObjectDeep({0}) did not find Object", nOid, OID_Long);
				}
			}
		} // public IObject FindObjectDeep (Int64 nOid)


        /// <summary>
        /// The null check runs before any logging, so a null dictionary fails before the finally
        /// block could read its Count.
        /// </summary>
        public override void GetChildServerObjects(Boolean bOnlyIncludeLoaded, Int32 nHierarchyLevel, Dictionary<ServerObjectBase, Int32> dictServerObjects)
        {
			if (dictServerObjects == null) throw new ArgumentNullException("dictServerObjects");

            if (Logger.IsDebugEnabled == true)
			{	
                Logger.DoLog("Starting ComponentSensorSettings[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long);
			}
			
			try
			{
				InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			}
			catch (Exception ex)
			{
				Logger.DoLog("ComponentSensorSettings.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
                // Logs the dictionary's total count, which also includes entries that were already
                // there before this call.
                Logger.DoLog("ComponentSensorSettings[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long, dictServerObjects.Count);
			}
		} // public void GetChildServerObjects(Boolean bOnlyIncludeLoaded, ref Int32 nHierarchyLevel, Dictionary<ServerObjectBase, Int32> dictServerObjects)

        
		/// <summary>
		/// The collected list always starts with this object itself, because
		/// InternalGetChildSubObjects adds it before any children.
		/// </summary>
		public override void GetChildSubObjects(List<IObject> childObjects)
		{
			if (childObjects == null) throw new ArgumentNullException("childObjects");

			try
			{
				InternalGetChildSubObjects(childObjects);
			}
			catch (Exception ex)
			{
				Logger.DoLog("ComponentSensorSettings.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		} // public void GetChildSubObjects(List<IObject> childObjects)


		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindServerObject(Int32 nServerObjectId)
		{
            return FindServerObject((long) nServerObjectId);
		}

		/// <summary>
		/// Unlike FindObject, this object's own id gets no special check; the result comes entirely
		/// from OnInternalFindServerObject.
		/// </summary>
		public override IObject FindServerObject(Int64 nServerObjectId)
		{
            IObject obj = null;

            if (Logger.IsDebugEnabled == true)
			{	
                Logger.DoLog("Starting ComponentSensorSettings[{1}]:FindServerObject({0})", nServerObjectId, OID_Long);
			}

			try
			{
				obj = InternalFindServerObject(nServerObjectId);
                
				return obj;
			}
			catch (Exception ex)
			{
				Logger.DoLog("ComponentSensorSettings.FindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				if (obj != null)
				{
                    Logger.DoLog("ComponentSensorSettings[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, obj.GetType().Name, OID_Long);
				}
				else
				{
                    Logger.DoLog("ComponentSensorSettings[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID_Long);
				}
			}
		} // public IObject FindServerObject(Int64 nServerObjectId)

		
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Boolean IsReferencedInHierarchy(Int32 nOid)
		{
            return IsReferencedInHierarchy((long) nOid);
		}

        /// <summary>
        /// If the internal check throws, bReferenced is still false, and the finally block logs
        /// false before rethrowing.
        /// </summary>
        public override Boolean IsReferencedInHierarchy(Int64 nOid)
		{
			Boolean bReferenced = false;

            if (Logger.IsDebugEnabled == true)
			{	
                Logger.DoLog("Starting ComponentSensorSettings[{1}]:IsReferencedInHierarchy({0})", nOid, OID_Long);
			}

			try
			{
				bReferenced = InternalIsReferencedInHierarchy(nOid);
                
				return bReferenced;
			}
			catch (Exception ex)
			{
				Logger.DoLog("ComponentSensorSettings.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
                Logger.DoLog("ComponentSensorSettings[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, bReferenced, OID_Long);
			}
		} // public Boolean IsReferencedInHierarchy(Int64 nOid)


        /// <summary>
        /// Called when a transaction rolls back. It writes the value that the setter recorded with
        /// RollbackManager.Set back into the field, with no server call, after logging the current
        /// and recorded values.
        /// </summary>
        void IUndo.Undo(UndoOperation operation)
        {
            // Only the first entry of the operation is read, so each undo operation restores a
            // single property.
            UndoProperty undo = operation[0];
            PropertyId pid = undo.Id;
            object oValue = undo.Value;
			
			switch (undo.Id)
            {
                case PropertyId.ComponentSensorSettings_ComponentSensorHeightClass :
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + pid.ToString() + "] Value ] [" + this._fieldComponentSensorHeightClass.ToString() + "] Orig Value = [" + (oValue == null ? null : oValue.ToString()) + "].", "Undo");
					object oOldHeightClass = this._fieldComponentSensorHeightClass;
					// The recorded value comes back boxed. A null or wrongly typed value makes
					// this unbox throw.
					this._fieldComponentSensorHeightClass = (ProxyBizTypes.ComponentSensorHeightToleranceClass)oValue;
					oValue = oOldHeightClass;
					break;
				case PropertyId.ComponentSensorSettings_ComponentSensorHeightTriggerLevel :
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + pid.ToString() + "] Value ] [" + this._fieldComponentSensorHeightTriggerLevel.ToString() + "] Orig Value = [" + (oValue == null ? null : oValue.ToString()) + "].", "Undo");
					object oOldTriggerLevel = this._fieldComponentSensorHeightTriggerLevel;
					this._fieldComponentSensorHeightTriggerLevel = (ProxyBizTypes.ComponentSensorHeightTriggerLevel)oValue;
					oValue = oOldTriggerLevel;
					break;
				case PropertyId.ComponentSensorSettings_DeactivateComponentSensorDriftCompensation :
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + pid.ToString() + "] Value ] [" + this._fieldDeactivateComponentSensorDriftCompensation.ToString() + "] Orig Value = [" + (oValue == null ? null : oValue.ToString()) + "].", "Undo");
					object oOldDriftCompensation = this._fieldDeactivateComponentSensorDriftCompensation;
					// Unboxing a null recorded value to bool throws NullReferenceException.
					this._fieldDeactivateComponentSensorDriftCompensation = (bool)oValue;
					oValue = oOldDriftCompensation;
					break;
				default :
					// Property ids not handled here go to the custom undo hook.
					oValue = OnCustomUndo(pid, oValue);
					break;
			}
        }

		
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObject(Int32 nOid)
        {
            return InternalFindObject((long) nOid);
        }

        /// <summary>
        /// A match on this object's own OID returns it before the hook is asked; other ids are
        /// resolved by OnInternalFindObject.
        /// </summary>
        public override IObject InternalFindObject(Int64 nOid)
        {
			try
			{
				if (OID_Long == nOid) return this;

				return OnInternalFindObject(nOid);
			}
			catch (Exception ex)
			{
				Logger.DoLog("ComponentSensorSettings.InternalFindObject(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		} // public IObject InternalFindObject(Int64 nOid)

        
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject InternalFindObjectDeep(Int32 nOid)
        {
            return InternalFindObjectDeep((long) nOid);
        }

		/// <summary>
		/// Same own-OID short cut as InternalFindObject, followed by the deep-search hook.
		/// </summary>
		public override IObject InternalFindObjectDeep(Int64 nOid)
		{
			try
			{
				if (OID_Long == nOid) return this;

				return OnInternalFindObjectDeep(nOid);
			}
			catch (Exception ex)
			{
				Logger.DoLog("ComponentSensorSettings.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		} // public IObject InternalFindObjectDeep(Int64 nOid)


        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject InternalFindServerObject(Int32 nServerObjectId)
        {
            return InternalFindServerObject((long) nServerObjectId);
        }

        /// <summary>
        /// No own-id test here; this object lookup is answered entirely by the hook.
        /// </summary>
        public override IObject InternalFindServerObject(Int64 nServerObjectId)
		{
			try
			{
                return OnInternalFindServerObject(nServerObjectId);
			}
			catch (Exception ex)
			{
				Logger.DoLog("ComponentSensorSettings.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		} // public IObject InternalFindServerObject(Int64 nServerObjectId)

		
        /// <summary>
        /// nHierarchyLevel is passed by value, so the increment is only seen by the hook, not by
        /// the caller. For example, a call with level 2 hands 3 to OnInternalGetChildServerObjects.
        /// </summary>
        public override void InternalGetChildServerObjects(Boolean bOnlyIncludeLoaded, Int32 nHierarchyLevel, Dictionary<ServerObjectBase, Int32> dictServerObjects)
        {
			try
			{
                nHierarchyLevel += 1;
                OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
			catch (Exception ex)
			{
				Logger.DoLog("ComponentSensorSettings.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		} // public void InternalGetChildServerObjects(Boolean bOnlyIncludeLoaded, ref Int32 nHierarchyLevel, Dictionary<ServerObjectBase, Int32> dictServerObjects)

        
		/// <summary>
		/// Adds this object before its children, so in the list a parent comes before its
		/// sub-objects.
		/// </summary>
		public override void InternalGetChildSubObjects(List<IObject> childObjects)
		{
			try
			{
				childObjects.Add(this);
                OnInternalGetChildSubObjects(childObjects);
			}
			catch (Exception ex)
			{
				Logger.DoLog("ComponentSensorSettings.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		} // public void InternalGetChildSubObjects(List<IObject> childObjects)


        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override Boolean InternalIsReferencedInHierarchy(Int32 nOid)
        {
            return InternalIsReferencedInHierarchy((long) nOid);
        }

        /// <summary>
        /// Reports true at once when the id is this object's own OID; otherwise the hook decides.
        /// </summary>
        public override Boolean InternalIsReferencedInHierarchy(Int64 nOid)
		{
			try
			{
				if (OID_Long == nOid) return true;

				return OnInternalIsReferencedInHierarchy(nOid);
			}
			catch (Exception ex)
			{
				Logger.DoLog("ComponentSensorSettings.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
			}
		} // public Boolean InternalIsReferencedInHierarchy(Int64 nOid)
		

		#endregion Protected and Private Methods

        
        /// <summary>
        /// Creates the object on the server with initial values. Only the arguments that are not
        /// null are copied into a fresh contract object; null arguments leave that contract field
        /// at its default. For example, (null, null, true) sets only the drift compensation flag.
        /// Unlike the parameterless constructor, this one runs inside a transaction scope.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use ComponentSensorSettings(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public ComponentSensorSettings(Nullable<ProxyBizTypes.ComponentSensorHeightToleranceClass> objComponentSensorHeightClass, Nullable<ProxyBizTypes.ComponentSensorHeightTriggerLevel> objComponentSensorHeightTriggerLevel, Nullable<bool> bDeactivateComponentSensorDriftCompensation)
              : base ()
        {
			if (Logger.IsDebugEnabled == true)
			{	
                Logger.DoLog("Starting ComponentSensorSettings((DataContractBizTypes.ComponentSensorHeightToleranceClass)(int)objComponentSensorHeightClass,(DataContractBizTypes.ComponentSensorHeightTriggerLevel)(int)objComponentSensorHeightTriggerLevel,bDeactivateComponentSensorDriftCompensation)");
			}

			using (TransactionScope scope = new TransactionScope(SessionInstance))
			{
			    int nCommunicationAttempts = 0;

			    lock (LockObject)
                {
                    while (nCommunicationAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            // Session is busy and lost connection to session server.
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nCommunicationAttempts);
                                continue;
                            }

                            // Retrieves data from server
                                DataContractObj.ComponentSensorSettings contractData = new DataContractObj.ComponentSensorSettings();
                            // A null argument is left out of the request, so the contract keeps
                            // whatever value its own constructor gives this field.
                            if (objComponentSensorHeightClass != null)
                            {
                                contractData.ComponentSensorHeightClass_Int = (int)objComponentSensorHeightClass;
                            }
                            if (objComponentSensorHeightTriggerLevel != null)
                            {
                                contractData.ComponentSensorHeightTriggerLevel_Int = (int)objComponentSensorHeightTriggerLevel;
                            }
                            if (bDeactivateComponentSensorDriftCompensation != null)
                            {
                                contractData.DeactivateComponentSensorDriftCompensation = (bool)bDeactivateComponentSensorDriftCompensation;
                            }
                                    // The server's answer, not the locally built contract object,
                                    // is what gets loaded. Values the server changes or fills in
                                    // therefore end up in the fields.
                                    LoadData(GetChannel().CreateWithInitialData(contractData));

                            // Initial data transfer successful. We must be online.
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (CommunicationException exCommunication)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nCommunicationAttempts, exCommunication, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException exSocket)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nCommunicationAttempts, exSocket, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("ComponentSensorSettings(ProxyBizTypes.ComponentSensorHeightToleranceClass? objComponentSensorHeightClass,ProxyBizTypes.ComponentSensorHeightTriggerLevel? objComponentSensorHeightTriggerLevel,bool? bDeactivateComponentSensorDriftCompensation): Got exception!", Logger.LogLevel.Error, ex);
                            // Rethrowing leaves the using block without Commit, so the transaction
                            // scope is not committed.
                            throw;
                        }
                    }
				}
			
                // Announce our success
				scope.Commit();
			} 
        }
        /// <summary>
        /// Same initial-value creation as the obsolete overload, but bound to the given session so
        /// it works when several adapters are connected.
        /// </summary>
        public ComponentSensorSettings(Nullable<ProxyBizTypes.ComponentSensorHeightToleranceClass> objComponentSensorHeightClass, Nullable<ProxyBizTypes.ComponentSensorHeightTriggerLevel> objComponentSensorHeightTriggerLevel, Nullable<bool> bDeactivateComponentSensorDriftCompensation, ProxyArch.Session session)
              : base (session)
        {
			if (Logger.IsDebugEnabled == true)
			{	
                Logger.DoLog("Starting ComponentSensorSettings((DataContractBizTypes.ComponentSensorHeightToleranceClass)(int)objComponentSensorHeightClass,(DataContractBizTypes.ComponentSensorHeightTriggerLevel)(int)objComponentSensorHeightTriggerLevel,bDeactivateComponentSensorDriftCompensation)");
			}

			using (TransactionScope scope = new TransactionScope(SessionInstance))
			{
			    int nCommunicationAttempts = 0;

			    lock (LockObject)
                {
                    while (nCommunicationAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            // Session is busy and lost connection to session server.
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nCommunicationAttempts);
                                continue;
                            }

                            // Retrieves data from server
                                DataContractObj.ComponentSensorSettings contractData = new DataContractObj.ComponentSensorSettings();
                            // A null argument is skipped in the same way as in the session-less
                            // overload.
                            if (objComponentSensorHeightClass != null)
                            {
                                contractData.ComponentSensorHeightClass_Int = (int)objComponentSensorHeightClass;
                            }
                            if (objComponentSensorHeightTriggerLevel != null)
                            {
                                contractData.ComponentSensorHeightTriggerLevel_Int = (int)objComponentSensorHeightTriggerLevel;
                            }
                            if (bDeactivateComponentSensorDriftCompensation != null)
                            {
                                contractData.DeactivateComponentSensorDriftCompensation = (bool)bDeactivateComponentSensorDriftCompensation;
                            }
                                    // Loads the created object's data as returned by the server,
                                    // inside the lock and the transaction scope.
                                    LoadData(GetChannel().CreateWithInitialData(contractData));

                            // Initial data transfer successful. We must be online.
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (CommunicationException exCommunication)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nCommunicationAttempts, exCommunication, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException exSocket)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nCommunicationAttempts, exSocket, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("ComponentSensorSettings(ProxyBizTypes.ComponentSensorHeightToleranceClass? objComponentSensorHeightClass,ProxyBizTypes.ComponentSensorHeightTriggerLevel? objComponentSensorHeightTriggerLevel,bool? bDeactivateComponentSensorDriftCompensation, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
				}
			
                // Announce our success
				scope.Commit();
			} 
        }
    } // public ComponentSensorSettings
} // namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects

#pragma warning restore 1591
