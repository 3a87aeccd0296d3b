/*
 * Mirrors one position record (X, Y and an angle Theta) that lives on a remote service, keeping
 * the three values in local fields and reaching the service through a channel fetched from the
 * session for each call. Reads return the cached fields, and each setter, Reload, the public
 * constructors and OnUpdatedAssociation run the same locked retry loop. That loop calls the
 * service only while the session reports it alive or initializing. Data also arrives through
 * LoadData, create and update notifications, or deserialization, and Undo rewrites fields locally
 * from rollback records. The lookup and child-listing methods are logging wrappers over Internal
 * versions that test this object's own OID before deferring to On hooks.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

using System.IO;
using System.ServiceModel.Description;
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	#region Usings
	
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Linq;
	using System.Net.Sockets;
	using System.ServiceModel;

	using Cyretix.As.Oib.Common.Proxy.Logging;
	using Cyretix.As.Oib.Common.Utilities;
	using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
	using Cyretix.As.Oib.SiplacePro.Proxy.Types;

	using AssociationId = Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId;
	using NotificationCreateSubObject = Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject;
	using NotificationUpdate = Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdate;
	using NotificationUpdatePacket = Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdatePacket;
	using ObjectBase = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ObjectBase;
	using ServerObjectBase = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase;

	#endregion Usings
	/// <summary>
	/// This class provides access to an X/Y position together with a rotation angle (Theta).
	/// </summary>
	[Serializable]
	public sealed class XYTheta : Architecture.BaseClasses.NonServerObjectBase,  System.Runtime.Serialization.IDeserializationCallback, Architecture.Interfaces.IProxy, Architecture.Interfaces.IUndo
	{
		/// <summary>
        /// Handles the IDeserializationCallback.OnDeserialization event.
        /// It is called upon deserialization of an XYTheta.
        /// </summary>
        /// <param name="sender">The sender</param>
        void System.Runtime.Serialization.IDeserializationCallback.OnDeserialization(object sender)
        {
            //// we dont serialize the ref to the session, so re-set it
            SetSessionInstance(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session.InitializingSessionForDeserialization);

            //// Add this object to the Object Cache
            if (_session != null && this.IsResourceObject)
            { 
                // Only resource objects go into the static cache, keyed by the OID restored from
                // the stream; when no initializing session is available the object is not cached
                // here.
                _session.ObjectCache.AddStaticNonServer(OID_Long, this); 
            }

            //// Set all the parent instances (which are not serialized either).
            SetParentsAfterDeserialization();
        }
		/// <summary>
		/// Local copies of the three values, all 0 until data arrives. The setters change them only
		/// after a successful service call; LoadData, ProcessUpdateNotification and Undo change
		/// them without any service call.
		/// </summary>
		private double _fieldX;
		private double _fieldY;
		private double _fieldTheta;
		
		
		/// <summary>
		/// Public default constructor.
		/// It creates an empty XYTheta.
        /// This constructor only works when connecting to one SPI adapter. Please use XYTheta(ProxyArch.Session session) if you are connecting to more than one adapter.
		/// </summary>
        [Obsolete( "This constructor only works when connecting to one SPI adapter. Please use XYTheta(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public XYTheta() {
            // Relies on SessionInstance without a session argument; the body otherwise matches the
            // session overload below.
            using (new Log4NetRuntimeContextScope("XYTheta()"))
            {
                if (Logger.IsDebugEnabled) { Logger.DoLog("Starting XYTheta()"); }
                // nTry is passed by reference into the helper calls so they can count attempts.
                // The loop is left by the break after success, by any exception that escapes the
                // try, or by nTry reaching SessionInstance.MaxNumberOfRetryAttempts.
                int nTry = 0;
                // The lock on LockObject spans all retries, so other locked members of this object
                // wait until creation finishes or the attempts run out.
                lock ( LockObject )
                {
                    while (nTry < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            // When the service is known dead and the session is not initializing,
                            // no call is attempted and the helper checks liveness and can change
                            // nTry. While initializing, the call is tried even if IsServiceAlive
                            // is false.
                            if ( !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing )
                            {
                                Architecture.Objects.ReliableChannelHelper.ForceCheckAlive( SessionInstance, ref nTry );
                            }
                            else
                            {
                                // Create asks the service for a new record, and its data contract
                                // is loaded into this proxy, which assigns the OID and fills the
                                // fields. A success marks the service alive again.
                                LoadData(GetChannel().Create());
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (CommunicationException e)
                        {
                            // Communication and socket failures are handed to the helper with the
                            // current count instead of being thrown, so the loop tries again until
                            // the limit.
                            Architecture.Objects.ReliableChannelHelper.HandleCommunicationError( ref nTry, e, SessionInstance);
                        }
                        catch ( SocketException e )
                        {
                            Architecture.Objects.ReliableChannelHelper.HandleCommunicationError( ref nTry, e, SessionInstance );
                        }
                        catch (Exception e)
                        {
                            // Any other exception is logged and rethrown at once, with no retry.
                            Logger.DoLog("XYTheta(): Got exception!", Logger.LogLevel.Error, e);
                            throw;
                        }
                    }
                }
            }
        }
        
		/// <summary>
		/// Public constructor.
		/// It creates an empty XYTheta.
		/// </summary>
		/// <param name="session">The session to use when creating the object.</param>
        public XYTheta(Architecture.Objects.Session session)
            : base(session)
        {
            // Same create-and-load loop as the parameterless constructor, but using the session
            // passed to the base constructor.
            using (new Log4NetRuntimeContextScope("XYTheta(ProxyArch.Session session)"))
            {
                if ( Logger.IsDebugEnabled ) { Logger.DoLog("Starting XYTheta()"); }
                int nTry = 0;
                lock (LockObject)
                {
                    while (nTry < SessionInstance.MaxNumberOfRetryAttempts) 
                    {
                        try
                        {
                            if ( !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing )
                            {
                                Architecture.Objects.ReliableChannelHelper.ForceCheckAlive( SessionInstance, ref nTry );
                            }
                            else
                            {
                                LoadData(GetChannel().Create());
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (CommunicationException e)
                        {
                            Architecture.Objects.ReliableChannelHelper.HandleCommunicationError( ref nTry, e, SessionInstance);
                        }
                        catch ( SocketException e )
                        {
                            Architecture.Objects.ReliableChannelHelper.HandleCommunicationError( ref nTry, e, SessionInstance );
                        }
                        catch (Exception e)
                        {
                            Logger.DoLog("XYTheta(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, e);
                           throw;
                         }
                    }
                }
            }          
        }
        	
        /// <summary>
        /// Wraps a data contract already received from the service under its parent. Unlike the
        /// overload below, it passes true as the second SetParent argument and stores no
        /// association id. LoadData runs before the parent cache call, so the OID from the data is
        /// set by then.
        /// </summary>
        internal XYTheta(Contracts.Data.Business.Objects.XYTheta data, Architecture.Interfaces.IObject parent, Architecture.Objects.Session session) 
            : base(session)
        {
            SetParent(parent, true, true);
            LoadData(data);
            AddToServerObjectSubObjectCache(parent);
        }
        /// <summary>
        /// Same as the overload above, but with false as the second SetParent argument and with the
        /// association id kept in _aid, which OnUpdatedAssociation sends to the service as an int.
        /// </summary>
        internal XYTheta(Contracts.Data.Business.Objects.XYTheta data, Architecture.Interfaces.IObject parent, AssociationId aid, Architecture.Objects.Session session)
            : base( session )
        {
            SetParent( parent, false, true);
            LoadData(data);
            _aid = aid;
            AddToServerObjectSubObjectCache(parent);
        }
		/// <summary>
		/// Builds the proxy from a create notification instead of a data contract, so no LoadData
		/// runs. X, Y and Theta stay 0 unless the attached update notification carries packets for
		/// them.
		/// </summary>
		internal XYTheta(Architecture.Interfaces.IObject parent, NotificationCreateSubObject notificationCreate, Architecture.Objects.Session session) 
            : base(session, notificationCreate)
		{
            SetParent(parent, false, true);
            
            this.UpdateObjectType( ObjectType.XYTheta );

			// All sub objects creates can have associated updates as well.
			if ( notificationCreate.NotificationUpdate != null )
			{
				ProcessUpdateNotification( notificationCreate.NotificationUpdate );
			}
            // IsLoaded is set only after the attached updates are applied, so the object counts as
            // loaded with whatever values those packets gave.
            this.IsLoaded = true;
            AddToServerObjectSubObjectCache(parent);
		}
		/// <summary>
		/// Creates a proxy with an association id and no data. The three fields stay 0, yet the
		/// object is marked loaded at once, so LoadData returns early for it if it is a resource
		/// object.
		/// </summary>
		internal XYTheta(Architecture.Interfaces.IObject parent, AssociationId aid, Architecture.Objects.Session session) : base( session)
		{
            SetParent(parent, false, true);
            this.UpdateObjectType(ObjectType.XYTheta);
            _aid = aid;
            this.IsLoaded = true;          
			AddToServerObjectSubObjectCache(parent);
		}

		
		/// <summary>
		/// Entry point for callers holding only the base contract type: a null, or any contract
		/// that is not an XYTheta contract, is ignored without error.
		/// </summary>
		internal override void LoadDataFromBase(Contracts.Data.Architecture.BaseClasses.ObjectBase data)
		{
			var dataDerived = data as Contracts.Data.Business.Objects.XYTheta;

			if (dataDerived != null)
			{
				LoadData(dataDerived);
			}
		}
		internal void LoadData(Contracts.Data.Business.Objects.XYTheta data)
		{
            // The whole load runs under LockObject, so a setter or Reload on another thread cannot
            // interleave with the field copies below.
            lock (this.LockObject)
            {
                // no need to reload this resource object if it is loaded already.
                if (this.IsLoaded && this.IsResourceObject)
                {
                    return;
                }

                Logger.DoLog("Loading XYTheta with OID: {0}", data.OID_Long);

                // IsLoaded stays false until every step below has finished; if any step throws, it
                // is not set back to true.
                this.IsLoaded = false;

                // Replace a temporary (negative) OID with its mapped OID, if there is one.
                if ((data.OID_Long < 0) && this.SessionInstance.MapOids.ContainsKey(data.OID_Long))
                {
                    // The contract itself is changed, so base.LoadData and OnLoadDataComplete also
                    // see the mapped OID. For example, a data OID of -7 mapped to 1500 makes this
                    // proxy's OID 1500, while a negative OID with no mapping is kept as is.
                    data.OID_Long = this.SessionInstance.MapOids[data.OID_Long];
                }

                // The OID must be set before the cache calls below, which are keyed by OID_Long.
                this.SetOid(data.OID_Long);

                base.LoadData(data);

                // Every load registers the proxy under its OID in the newly created non-server
                // cache, whether or not it is a resource object.
                SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID_Long, this);
                
                // Plain assignments, so no rollback record is written and no service call is made
                // for these values.
                this._fieldX = data.X;
                this._fieldY = data.Y;
                this._fieldTheta = data.Theta;

                // Add the resource object to the static object cache
                if (this.IsResourceObject)
                {
                    this.SessionInstance.ObjectCache.AddStaticNonServer(this.OID_Long, this);
                }

                // The type tag is set again on every load, and OnLoadDataComplete receives the
                // contract only after all fields and caches are filled.
                this.UpdateObjectType( ObjectType.XYTheta );
                this.OnLoadDataComplete(data);
                this.IsLoaded = true;
            }
		}
		/// <summary>
		/// This method is used to reload all class data from the server.
        /// <para>This method will block until the data has been loaded from the server.</para>
		/// </summary>
		public override void Reload()
		{
            // Fetches fresh data by this proxy's OID, parent id and server object id, using the
            // same locked retry loop as the constructors.
            using (new Log4NetRuntimeContextScope("Reload"))
            {
                if ( Logger.IsDebugEnabled ) { Logger.DoLog("Starting XYTheta.Reload()"); }
                int nTry = 0;
                lock (LockObject)
                {
                    while (nTry < SessionInstance.MaxNumberOfRetryAttempts) 
                    {
                        try
                        {
                            if ( !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing )
                            {
                                Architecture.Objects.ReliableChannelHelper.ForceCheckAlive( SessionInstance, ref nTry );
                            }
                            else
                            {
                                // The fetched contract goes through LoadData, so a loaded resource
                                // object ignores it and a mapped negative OID is replaced.
                                Contracts.Data.Business.Objects.XYTheta data = GetChannel().Reload_Long(OID_Long, ParentId_Long, ServerObjectId);
                                LoadData(data);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }              
                        }
                        catch (CommunicationException e)
                        {
                            Architecture.Objects.ReliableChannelHelper.HandleCommunicationError( ref nTry, e, SessionInstance);
                        }
                        catch ( SocketException e )
                        {
                            Architecture.Objects.ReliableChannelHelper.HandleCommunicationError( ref nTry, e, SessionInstance );
                        }
                        catch (Exception e)
                        {
                            Logger.DoLog("XYTheta.Reload(): Got exception!", Logger.LogLevel.Error, e);
                            throw;
                        }
                    }
                }
            }
		}
		/// <summary>
		/// <para>Type: double</para>
		/// <para>Default: 0</para>
		/// </summary>
		[DefaultValue(0)]
		[Architecture.Attributes.Documentation(Documentation._Cyretix_As_Oib_SiplacePro_Proxy_Business_Objects_XYTheta_Prop_X)]
		[Architecture.Attributes.Model(true)]
		[Architecture.Attributes.PropertyStereoType( Architecture.Types.PropertyType.Primitive )]
		public double X
		{
            // Returns the cached value without taking the lock or calling the service.
            get 
            {
                return this._fieldX; 
            }
            set
            {
                using (new Log4NetRuntimeContextScope("set_double X"))
                {
                    // double.Equals treats NaN as equal to NaN and 0.0 as equal to -0.0, so
                    // assigning a same-valued number returns here with no service call,
                    // transaction or rollback record. For example, setting X to 0 when X is 0 does
                    // nothing.
                    if ( this._fieldX.Equals(value) )
                    { 
                        return; 
                    }
                    
                    // The transaction scope wraps the whole attempt. Commit runs only when the
                    // loop ends without an exception, so a rethrown error leaves the scope
                    // uncommitted when it is disposed.
                    using ( var ts = new TransactionScope( SessionInstance ) )
                    {
                        int nTry = 0;
                        lock ( LockObject )
                        {
                            while (nTry < SessionInstance.MaxNumberOfRetryAttempts) 
                            {
                                try
                                {
                                    if ( !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing )
                                    {
                                        Architecture.Objects.ReliableChannelHelper.ForceCheckAlive( SessionInstance, ref nTry );
                                    }
                                    else
                                    {
                                        // Order matters: the service is updated first, then the
                                        // old value is recorded for rollback, then the field
                                        // changes. If the service call throws, neither the
                                        // rollback record nor the local field is touched.
                                        GetChannel().set_X_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                        // Records the pre-change value under PropertyId.XYTheta_X,
                                        // the id that Undo matches to restore _fieldX.
                                        RollbackManager.Set(_fieldX, PropertyId.XYTheta_X, this);
                                        this._fieldX = value;
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (CommunicationException e)
                                {
                                    Architecture.Objects.ReliableChannelHelper.HandleCommunicationError( ref nTry, e, SessionInstance);
                                }
                                catch ( SocketException e )
                                {
                                    Architecture.Objects.ReliableChannelHelper.HandleCommunicationError( ref nTry, e, SessionInstance );
                                }
                                catch (Exception e)
                                {
                                    Logger.DoLog("XYTheta:double X: Got exception!", Logger.LogLevel.Error, e);
                                    throw;
                                }
                            }
                        }
                        ts.Commit();
				    }
                }
            }
		}
		/// <summary>
		/// <para>Type: double</para>
		/// <para>Default: 0</para>
		/// </summary>
		[DefaultValue(0)]
		[Architecture.Attributes.Documentation(Documentation._Cyretix_As_Oib_SiplacePro_Proxy_Business_Objects_XYTheta_Prop_Y)]
		[Architecture.Attributes.Model(true)]
		[Architecture.Attributes.PropertyStereoType( Architecture.Types.PropertyType.Primitive )]
		public double Y
		{
            get 
            {
                return this._fieldY; 
            }
            set
            {
                // Same steps as X: nothing happens on an equal value; otherwise the service call,
                // rollback record and field update run inside a committed transaction scope.
                using (new Log4NetRuntimeContextScope("set_double Y"))
                {
                    if ( this._fieldY.Equals(value) )
                    { 
                        return; 
                    }
                    
                    using ( var ts = new TransactionScope( SessionInstance ) )
                    {
                        int nTry = 0;
                        lock ( LockObject )
                        {
                            while (nTry < SessionInstance.MaxNumberOfRetryAttempts) 
                            {
                                try
                                {
                                    if ( !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing )
                                    {
                                        Architecture.Objects.ReliableChannelHelper.ForceCheckAlive( SessionInstance, ref nTry );
                                    }
                                    else
                                    {
                                        // set_Y_Long identifies the record by OID, parent id and
                                        // server object id, the same three keys that Reload uses.
                                        GetChannel().set_Y_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                        RollbackManager.Set(_fieldY, PropertyId.XYTheta_Y, this);
                                        this._fieldY = value;
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (CommunicationException e)
                                {
                                    Architecture.Objects.ReliableChannelHelper.HandleCommunicationError( ref nTry, e, SessionInstance);
                                }
                                catch ( SocketException e )
                                {
                                    Architecture.Objects.ReliableChannelHelper.HandleCommunicationError( ref nTry, e, SessionInstance );
                                }
                                catch (Exception e)
                                {
                                    Logger.DoLog("XYTheta:double Y: Got exception!", Logger.LogLevel.Error, e);
                                    throw;
                                }
                            }
                        }
                        ts.Commit();
				    }
                }
            }
		}
		/// <summary>
		/// <para>Type: double</para>
		/// <para>Default: 0</para>
		/// </summary>
		[DefaultValue(0)]
		[Architecture.Attributes.Documentation(Documentation._Cyretix_As_Oib_SiplacePro_Proxy_Business_Objects_XYTheta_Prop_Theta)]
		[Architecture.Attributes.Model(true)]
		[Architecture.Attributes.PropertyStereoType( Architecture.Types.PropertyType.Primitive )]
		public double Theta
		{
            get 
            {
                return this._fieldTheta; 
            }
            set
            {
                // Theta follows the X pattern, and the value is passed through unchanged, so no
                // unit conversion or range wrapping happens here; for example, 370 is sent as 370.
                using (new Log4NetRuntimeContextScope("set_double Theta"))
                {
                    if ( this._fieldTheta.Equals(value) )
                    { 
                        return; 
                    }
                    
                    using ( var ts = new TransactionScope( SessionInstance ) )
                    {
                        int nTry = 0;
                        lock ( LockObject )
                        {
                            while (nTry < SessionInstance.MaxNumberOfRetryAttempts) 
                            {
                                try
                                {
                                    if ( !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing )
                                    {
                                        Architecture.Objects.ReliableChannelHelper.ForceCheckAlive( SessionInstance, ref nTry );
                                    }
                                    else
                                    {
                                        GetChannel().set_Theta_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                        // Recorded before _fieldTheta changes, so the stored value
                                        // is the old angle.
                                        RollbackManager.Set(_fieldTheta, PropertyId.XYTheta_Theta, this);
                                        this._fieldTheta = value;
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (CommunicationException e)
                                {
                                    Architecture.Objects.ReliableChannelHelper.HandleCommunicationError( ref nTry, e, SessionInstance);
                                }
                                catch ( SocketException e )
                                {
                                    Architecture.Objects.ReliableChannelHelper.HandleCommunicationError( ref nTry, e, SessionInstance );
                                }
                                catch (Exception e)
                                {
                                    Logger.DoLog("XYTheta:double Theta: Got exception!", Logger.LogLevel.Error, e);
                                    throw;
                                }
                            }
                        }
                        ts.Commit();
				    }
                }
            }
		}
        /// <summary>
        /// Tells the service that this object's association changed, sending _aid as an int,
        /// through the same locked retry loop as the setters.
        /// </summary>
        protected override void OnUpdatedAssociation()
        {
            using (new Log4NetRuntimeContextScope("OnUpdatedAssociation"))
            {
                if ( Logger.IsDebugEnabled ) { Logger.DoLog("Starting XYTheta.OnUpdatedAssociation()"); }
                int nTry = 0;
                lock (LockObject)
                {
                    while (nTry < SessionInstance.MaxNumberOfRetryAttempts) 
                    {
                        try
                        {
                            if ( !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing )
                            {
                                Architecture.Objects.ReliableChannelHelper.ForceCheckAlive( SessionInstance, ref nTry );
                            }
                            else
                            {
                                // Unlike the setters, this call is not wrapped in a transaction
                                // scope and writes no rollback record.
                                GetChannel().AssociationChanged_Int_Long(ServerObjectId, ParentId_Long, ServerObjectId, (int)_aid);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (CommunicationException e)
                        {
                            Architecture.Objects.ReliableChannelHelper.HandleCommunicationError( ref nTry, e, SessionInstance);
                        }
                        catch ( SocketException e )
                        {
                            Architecture.Objects.ReliableChannelHelper.HandleCommunicationError( ref nTry, e, SessionInstance );
                        }
                        catch (Exception e)
                        {
                            Logger.DoLog("XYTheta.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, e);
                            throw;
                        }
                    }
                }
            }
        }
		/// <summary>
		/// The channel is requested from SessionManager on every call, keyed by the contract name
		/// and this proxy's session; nothing is kept in a field.
		/// </summary>
		private Contracts.Service.Business.Objects.IXYTheta GetChannel()
		{
			return Architecture.Objects.SessionManager.GetChannel<Contracts.Service.Business.Objects.IXYTheta>("IXYTheta", SessionInstance);
		}
		/// <summary>
		/// Exposes the same channel through IProxy, typed as object.
		/// </summary>
		object Architecture.Interfaces.IProxy.GetProxy()
		{
			return GetChannel();			
		}
		/// <summary>
		/// Create notifications for sub-objects go straight to the custom hook; no field of this
		/// object is set here.
		/// </summary>
		internal override void ProcessCreateNotification(NotificationCreateSubObject notificationCreate)
		{
			int nAid = notificationCreate.AID_Int;
			OnCustomProcessCreateNotification(notificationCreate);
		}

        /// <summary>
        /// The hook's result is returned unchanged; this class adds no handling of its own for
        /// deleted sub-objects.
        /// </summary>
        internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
        {
           return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        }

        internal override void ProcessUpdateNotification(NotificationUpdate notificationUpdate)
		{
			// Each packet names one property. Known ids update the matching field by reference
			// through SetVersionAndUpdate, together with the packet version, and no service call
			// or rollback record follows.
			foreach (NotificationUpdatePacket packet in notificationUpdate.Packets)
			{
				int l_nVersion = packet.Version;
                switch (( PropertyId) packet.PropertyId_Int )
				{
					case PropertyId.XYTheta_X:
                        // The unboxing cast needs NewValue to be a boxed double. A boxed int or
                        // float, or null, throws here and stops the remaining packets.
                        this.SetVersionAndUpdate<double>( PropertyId.XYTheta_X, l_nVersion, ref _fieldX, (double) packet.NewValue );
						break;
					case PropertyId.XYTheta_Y:
                        this.SetVersionAndUpdate<double>( PropertyId.XYTheta_Y, l_nVersion, ref _fieldY, (double) packet.NewValue );
						break;
					case PropertyId.XYTheta_Theta:
                        this.SetVersionAndUpdate<double>( PropertyId.XYTheta_Theta, l_nVersion, ref _fieldTheta, (double) packet.NewValue );
						break;
					default:
                        // Property ids this class does not know are passed on to the custom hook
                        // rather than ignored.
                        this.OnCustomProcessUpdateNotification( packet );
						break;
				}
			}
		}
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]        
        public override Proxy.Architecture.Interfaces.IObject FindObject(int nOid)
        {
            // Widening int to long is lossless, so each int overload gives the same result as its
            // long counterpart.
            return FindObject( (long)nOid );
        }
        public override Proxy.Architecture.Interfaces.IObject FindObject(long nOid)
        {
            // Starts as null so the finally block can tell found from not found. When
            // InternalFindObject throws, the finally block still logs "did not find" before the
            // exception leaves.
            Proxy.Architecture.Interfaces.IObject l_childObject = null;

            if (Logger.IsDebugEnabled) { Logger.DoLog( "Starting XYTheta[{1}]:FindObject({0})", nOid, OID_Long ); }

            try
            {
                l_childObject = this.InternalFindObject( nOid );
            }
            catch (Exception e)
            {
                Logger.DoLog("XYTheta.FindObject(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
            finally
            {
                if (l_childObject != null)
                {
                    Logger.DoLog("XYTheta[{2}].FindObject({0}) found object type: {1}", nOid, l_childObject.GetType().Name, OID_Long );
                }
                else
                {
                    Logger.DoLog("XYTheta[{1}].FindObject({0}) did not find Object", nOid, OID_Long );
                }
            }
            return l_childObject;
        }
        		[Obsolete("Please use the new overloaded method which uses OID of type long.")]        
        public override Proxy.Architecture.Interfaces.IObject FindObjectDeep(int nOid)
        {
            return FindObjectDeep( (long)nOid );
        }
        public override Proxy.Architecture.Interfaces.IObject FindObjectDeep(long nOid)
        {
            // Same logging wrapper as FindObject, but over the deep search and inside a runtime
            // context scope.
            using (new Log4NetRuntimeContextScope("FindObjectDeep"))
            {
                Proxy.Architecture.Interfaces.IObject l_childObject = null;

                if (Logger.IsDebugEnabled) { Logger.DoLog( "Starting XYTheta[{1}]:FindObjectDeep({0})", nOid, OID_Long ); }

                try
                {
                    l_childObject = this.InternalFindObjectDeep( nOid );
                }
                catch (Exception e)
                {
                    Logger.DoLog("XYTheta.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, e);
                    throw;
                }
                finally
                {
                    if (l_childObject != null)
                    {
                        Logger.DoLog("XYTheta[{2}].FindObjectDeep({0}) found object type: {1}", nOid, l_childObject.GetType().Name, OID_Long );
                    }
                    else
                    {
                        Logger.DoLog("XYTheta[{1}].FindObjectDeep({0}) did not find Object", nOid, OID_Long );
                    }
                }
                return l_childObject;
            }
        }
		public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            using (new Log4NetRuntimeContextScope("GetChildServerObjects"))
            {
                // The dictionary is checked before anything else, because the internal call fills
                // it and the finally block reads its Count.
                if (dictServerObjects == null)
                {
                    throw new ArgumentNullException("dictServerObjects");
                }

                if (Logger.IsDebugEnabled) { Logger.DoLog( "Starting XYTheta[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long ); }
                try
                {
                    // Passes the caller's level; the internal method raises it by one before the
                    // hook runs.
                    this.InternalGetChildServerObjects( bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                catch (Exception e)
                {
                    Logger.DoLog("XYTheta.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, e);
                    throw;
                }
                finally
                {
                    // Count is the size of the whole dictionary, including entries the caller put
                    // in before the call.
                    Logger.DoLog("XYTheta[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long, dictServerObjects.Count );
                }
            }
        }
        public override void GetChildSubObjects( List<Proxy.Architecture.Interfaces.IObject> childObjects)
        {
            // Unlike GetChildServerObjects, this wrapper writes no debug or result log, only the
            // error log.
            if (childObjects == null)
            {
                throw new ArgumentNullException("childObjects");
            }
            try
            {
                // The list receives this object first, then whatever the hook adds.
                this.InternalGetChildSubObjects( childObjects);
            }
            catch (Exception e)
            {
                Logger.DoLog("XYTheta.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Proxy.Architecture.Interfaces.IObject FindServerObject(int nServerObjectId)
        {
           return FindServerObject( (long) nServerObjectId);
        }
        public override Proxy.Architecture.Interfaces.IObject FindServerObject(long nServerObjectId)
        {
            // Logging wrapper over InternalFindServerObject; the result is null when nothing
            // matches.
            Proxy.Architecture.Interfaces.IObject l_childObject = null;

            if (Logger.IsDebugEnabled) { Logger.DoLog("Starting XYTheta[{1}]:FindServerObject({0})", nServerObjectId, OID_Long); }
            try
            {
                l_childObject = this.InternalFindServerObject(nServerObjectId);
            }
            catch (Exception e)
            {
                Logger.DoLog("XYTheta.FindServerObject(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
            finally
            {
                if (l_childObject != null)
                {
                    Logger.DoLog("XYTheta[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, l_childObject.GetType().Name, OID_Long);
                }
                else
                {
                    Logger.DoLog("XYTheta[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID_Long);
                }
            }
            return l_childObject;
        }
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override bool IsReferencedInHierarchy(int nOid)
        {
            return IsReferencedInHierarchy((long)nOid);
        }
        public override bool IsReferencedInHierarchy(long nOid)
        {
            // Gives true when nOid is this object's own OID or when the hook finds it further
            // down. The finally block logs the result, which is still false if the internal call
            // threw.
            using (new Log4NetRuntimeContextScope("IsReferencedInHierarchy"))
            {
                bool bRetVal = false;

                if (Logger.IsDebugEnabled) { Logger.DoLog( "Starting XYTheta[{1}]:IsReferencedInHierarchy({0})", nOid, OID_Long ); }
                try
                {
                    bRetVal = this.InternalIsReferencedInHierarchy( nOid);
                }
                catch (Exception e)
                {
                    Logger.DoLog("XYTheta.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, e);
                    throw;
                }
                finally
                {
                    Logger.DoLog("XYTheta[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, bRetVal, OID_Long );
                }

                return bRetVal;
            }
        }
        /// <summary>
        /// Restores one property from the undo operation without any service call. Only
        /// operation[0] is read, the matching field is overwritten with its stored value, and
        /// unknown ids go to OnCustomUndo.
        /// </summary>
        void Proxy.Architecture.Interfaces.IUndo.Undo(Architecture.Rollback.UndoOperation operation)
        {
            var undoProperty = operation[0];
            PropertyId attribId = undoProperty.Id;
            object value = undoProperty.Value;
            switch (attribId)
            {
                case PropertyId.XYTheta_X:
                    // The log shows the current field value before the stored one replaces it.
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + attribId.ToString() + "] Value ] [" + _fieldX.ToString() + "] Orig Value = [" + (value != null ? value.ToString() : null) + "].", "Undo");
                    object tmpValueX = _fieldX;
                    // Unboxing needs the stored value to be a boxed double; a null Value is logged
                    // above but makes this cast throw.
                    _fieldX = (double)value;
                    value = tmpValueX;
                    return;
               case PropertyId.XYTheta_Y:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + attribId.ToString() + "] Value ] [" + _fieldY.ToString() + "] Orig Value = [" + (value != null ? value.ToString() : null) + "].", "Undo");
                    object tmpValueY = _fieldY;
                    _fieldY = (double)value;
                    value = tmpValueY;
                    return;
               case PropertyId.XYTheta_Theta:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + attribId.ToString() + "] Value ] [" + _fieldTheta.ToString() + "] Orig Value = [" + (value != null ? value.ToString() : null) + "].", "Undo");
                    object tmpValueTheta = _fieldTheta;
                    _fieldTheta = (double)value;
                    value = tmpValueTheta;
                    return;
                default: value = OnCustomUndo(attribId, value); break;
            }
        }
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Proxy.Architecture.Interfaces.IObject InternalFindObject(int nOid)
        {
            return InternalFindObject( (long)nOid );
        }
        public override Proxy.Architecture.Interfaces.IObject InternalFindObject(long nOid)
        {
            try
            {
                // A match on this object's own OID wins before the hook is asked, so a child with
                // the same OID is never returned from here.
                if (this.OID_Long.Equals(nOid))
                {
                    return this;
                }
                return this.OnInternalFindObject(nOid);
            }
            catch (Exception e)
            {
                Logger.DoLog("XYTheta.InternalFindObject(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Proxy.Architecture.Interfaces.IObject InternalFindObjectDeep(int nOid)
        {
            return InternalFindObjectDeep( (long)nOid );
        }
        public override Proxy.Architecture.Interfaces.IObject InternalFindObjectDeep(long nOid)
        {
            try
            {
                // Same self-first rule as InternalFindObject, but it defers to the deep hook when
                // the OID does not match.
                if (this.OID_Long.Equals(nOid))
                {
                    return this;
                }
                return this.OnInternalFindObjectDeep(nOid);
            }
            catch (Exception e)
            {
                Logger.DoLog("XYTheta.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Proxy.Architecture.Interfaces.IObject InternalFindServerObject(int nServerObjectId)
        {
            return InternalFindServerObject( (long)nServerObjectId );
        }
        public override Proxy.Architecture.Interfaces.IObject InternalFindServerObject(long nServerObjectId)
        {
            try
            {
                // There is no self check: the lookup by server object id is left entirely to the
                // hook, and this object's own ids are not compared here.
                return this.OnInternalFindServerObject(nServerObjectId);
            }
            catch (Exception e)
            {
                Logger.DoLog("XYTheta.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }
        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            try
            {
                // nHierarchyLevel is a value parameter, so the increment affects only what the
                // hook sees. Called with 0, the hook gets 1 and the caller's variable stays 0.
                nHierarchyLevel++;
                this.OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception e)
            {
                Logger.DoLog("XYTheta.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }
        public override void InternalGetChildSubObjects(List<Architecture.Interfaces.IObject> childObjects)
        {
            try
            {
                childObjects.Add(this);
                this.OnInternalGetChildSubObjects(childObjects);
            }
            catch (Exception e)
            {
                Logger.DoLog("XYTheta.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool InternalIsReferencedInHierarchy(int nOid)
        {
            return InternalIsReferencedInHierarchy( (long)nOid );
        }
        public override bool InternalIsReferencedInHierarchy(long nOid)
        {
            try
            {
                // Same self-first rule as InternalFindObject, returning true instead of the
                // object.
                if (this.OID_Long.Equals(nOid))
                {
                    return true;
                }
                return this.OnInternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception e)
            {
                Logger.DoLog("XYTheta.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }
	}
}
