namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	using System;
	using System.Collections.Generic;
	using System.ServiceModel;
	using Proxy = Cyretix.As.Oib.SiplacePro.Proxy;
	using ProxyArch = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
	using DataC = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
	using System.ComponentModel;
	using System.Runtime.Serialization;
	using Cyretix.As.Oib.Common.Proxy.Logging;

	using Cyretix.As.Oib.SiplacePro.Proxy;
    using Cyretix.As.Oib.SiplacePro.Proxy.Types;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Interfaces;
    using DataB = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business;
    using ServiceB = Cyretix.As.Oib.SiplacePro.Contracts.Service.Business;
    using DataAB = Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;

	/// <summary>
	/// All value properties which need to be updated with respect with unit
	/// </summary>
    [Serializable]
	public sealed partial class PolygonPoint : NonServerObjectBase  , IDeserializationCallback, IProxy, IUndo
	{
    
		#region Ctor's

		///<summary>
		///Usage: Object polygonpoint = new PolygonPoint(System.Nullable<double> dX,System.Nullable<double> dY)
		///Creates a new PolygonPoint. The entire property list may be initialized by supplying a value for each parameter.  All value properties which need to be updated with respect with unit
		///</summary>
		///<param name="dX">X coordinate (length)
		///Default: 0.0
		///For IPoint3d and IPoint2D, X coordinate relates to a point in the representation of a table or other piece of equipment in an Editor of SIPLACE Pro Desk.</param>
		///<param name="dY">Y coordinate (width)
		///Default: 0.0
		///For IPoint3d and IPoint2D, Y coordinate relates to a point in the representation of a table or other piece of equipment in an Editor of SIPLACE Pro Desk.</param>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use PolygonPoint(ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public PolygonPoint(System.Nullable<double> dX, System.Nullable<double> dY)
		{
		    if (Logger.IsDebugEnabled)
		    {
			    Logger.DoLog("Starting PolygonPoint(dX,dY)");
		    }            
			// The create call runs inside a TransactionScope on the session and is committed only
			// after the retry loop.
			using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
			{
				// nCounter has no increment in the loop header. It only moves through the ref
				// argument of the helper calls, and a successful pass leaves through break.
				for (int nCounter = 0; nCounter < SessionInstance.MaxNumberOfRetryAttempts; )
				{
					try
					{
						// While the session is marked dead and not initializing, this pass makes
						// no server call. The helper checks the service again and may move the
						// counter.
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nCounter);
						}
						else
						{
                            DataB.Objects.PolygonPoint dataPolygonPoint = new DataB.Objects.PolygonPoint();
							// A null argument leaves that coordinate as the new data object holds
							// it, so only supplied values are set before the create call.
							if (dX != null) dataPolygonPoint.X = dX.Value;
							if (dY != null) dataPolygonPoint.Y = dY.Value;
							
							LoadData(GetChannel().CreateWithInitialData(dataPolygonPoint));
							// A successful call marks the service alive again, so later retry
							// loops on this session go straight to the server.
							SessionInstance.IsServiceAlive = true;
						
							break;
						} // if and else
					} // try
					catch (CommunicationException ex)
					{
						// Communication and socket failures are counted toward the retry limit and
						// do not leave the constructor.
						ReliableChannelHelper.HandleCommunicationError(ref nCounter, ex, SessionInstance);
					} // catch
					catch (System.Net.Sockets.SocketException s)
					{
						ReliableChannelHelper.HandleCommunicationError(ref nCounter, s, SessionInstance);
					} // catch
					catch (Exception ex)
					{
						Logger.DoLog("PolygonPoint(double? dX,double? dY): Got exception!", Logger.LogLevel.Error, ex);
						throw;
					} // catch
				} // for
			
				// Reached when the loop ends, either by break or once the counter reaches
				// MaxNumberOfRetryAttempts.
				transactionScope.Commit();
			} // using
		} // PolygonPoint(dX,dY)
	     
		///<summary>
		///Usage: Object polygonpoint = new PolygonPoint(System.Nullable<double> dX,System.Nullable<double> dY, ProxyArch.Session session)
		///Creates a new PolygonPoint. The entire property list may be initialized by supplying a value for each parameter.  All value properties which need to be updated with respect with unit
		///</summary>
		///<param name="dX">X coordinate (length)
		///Default: 0.0
		///For IPoint3d and IPoint2D, X coordinate relates to a point in the representation of a table or other piece of equipment in an Editor of SIPLACE Pro Desk.</param>
		///<param name="dY">Y coordinate (width)
		///Default: 0.0
		///For IPoint3d and IPoint2D, Y coordinate relates to a point in the representation of a table or other piece of equipment in an Editor of SIPLACE Pro Desk.</param>
		///<param name="session">The session this object should use for communication with the SIPLACE Server.</param>
		public PolygonPoint(System.Nullable<double> dX, System.Nullable<double> dY, ProxyArch.Session session)
		: base(session)
		{
		    if (Logger.IsDebugEnabled)
		    {
			    Logger.DoLog("Starting PolygonPoint(dX,dY)");
		    }            
			// Same create-and-retry sequence as the constructor without a session, but on the
			// session passed in.
			using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
			{
				for (int nCounter = 0; nCounter < SessionInstance.MaxNumberOfRetryAttempts; )
				{
					try
					{
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nCounter);
						}
						else
						{
                            DataB.Objects.PolygonPoint dataPolygonPoint = new DataB.Objects.PolygonPoint();
							if (dX != null) dataPolygonPoint.X = dX.Value;
							if (dY != null) dataPolygonPoint.Y = dY.Value;
							
							LoadData(GetChannel().CreateWithInitialData(dataPolygonPoint));
							SessionInstance.IsServiceAlive = true;
						
							break;
						} // if and else
					} // try
					catch (CommunicationException ex)
					{
						ReliableChannelHelper.HandleCommunicationError(ref nCounter, ex, SessionInstance);
					} // catch
					catch (System.Net.Sockets.SocketException s)
					{
						ReliableChannelHelper.HandleCommunicationError(ref nCounter, s, SessionInstance);
					} // catch
					catch (Exception ex)
					{
						Logger.DoLog("PolygonPoint(double? dX,double? dY, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
						throw;
					} // catch
				} // for
			
				transactionScope.Commit();
			} // using
		} // PolygonPoint(dX,dY,session)
		
		/// <summary>
		/// Used when deserializing this object
		/// </summary>
		/// <param name="sender"></param>
		void IDeserializationCallback.OnDeserialization(Object sender)
		{
            // The session is set before the cache registration below reads _session.
            SetSessionInstance(ProxyArch.Session.InitializingSessionForDeserialization);
			if (_session != null)
			{
				// Only resource objects go into the static non-server cache, the same rule
				// LoadData follows.
				if (IsResourceObject)
				{
					// Add this object to the session's static non-server object dictionary
					_session.ObjectCache.AddStaticNonServer(OID, this);
				} // if
			} // if			
			
			// Parents are restored last, after the session and the cache entry are in place.
			SetParentsAfterDeserialization();
		} // IDeserializationCallback.OnDeserialization(object sender)

		///<summary>
		///Usage: Object polygonpoint = PolygonPoint()
		///Creates a new PolygonPoint. This constructor assumes that you are connecting to one SPI adapter. If you are connecting to more than one, use the next constructor.
		///</summary>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use PolygonPoint(ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public PolygonPoint()
		{
		    if (Logger.IsDebugEnabled)
		    {
			    Logger.DoLog("Starting PolygonPoint()");
		    }            
			// Unlike the coordinate constructors, the plain Create call is not wrapped in a
			// TransactionScope.
			for (int nCounter = 0; nCounter < SessionInstance.MaxNumberOfRetryAttempts; )
			{
				try
				{
					if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
					{
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nCounter);
					}
					else
					{
						LoadData(GetChannel().Create());
						SessionInstance.IsServiceAlive = true;
						
						break;
					} // if and else
				} // try
				catch (CommunicationException ex)
				{
					ReliableChannelHelper.HandleCommunicationError(ref nCounter, ex, SessionInstance);
				} // catch
				catch (System.Net.Sockets.SocketException s)
				{
					ReliableChannelHelper.HandleCommunicationError(ref nCounter, s, SessionInstance);
				} // catch
				catch (Exception ex)
				{
					Logger.DoLog("PolygonPoint(): Got exception!", Logger.LogLevel.Error, ex);
					throw;
				} // catch
			} // for
		} // PolygonPoint()

		///<summary>
		///Usage: Object polygonpoint = PolygonPoint(ProxyArch.Session session)
		///Creates a new PolygonPoint. This constructor is for advanced users only.
		///</summary>
		///<param name="session">The session this object should use for communication with the SIPLACE Server.</param>
		public PolygonPoint(ProxyArch.Session session)
		: base(session)
		{
		    if (Logger.IsDebugEnabled)
		    {
			    Logger.DoLog("Starting PolygonPoint()");
		    }            
			// Same as the parameterless constructor, but on the given session and with no
			// TransactionScope.
			for (int nCounter = 0; nCounter < SessionInstance.MaxNumberOfRetryAttempts; )
			{
				try
				{
					if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
					{
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nCounter);
					}
					else
					{
						LoadData(GetChannel().Create());
						SessionInstance.IsServiceAlive = true;
						
						break;
					} // if and else
				} // try
				catch (CommunicationException ex)
				{
					ReliableChannelHelper.HandleCommunicationError(ref nCounter, ex, SessionInstance);
				} // catch
				catch (System.Net.Sockets.SocketException s)
				{
					ReliableChannelHelper.HandleCommunicationError(ref nCounter, s, SessionInstance);
				} // catch
				catch (Exception ex)
				{
					Logger.DoLog("PolygonPoint(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
					throw;
				} // catch
			} // for
		} // PolygonPoint(session)
		#endregion

		/// <summary>
		/// Constructor for non-server object PolygonPoint for use by proxy.
		/// This method should only be called from proxy code!
		/// </summary>
		internal PolygonPoint(DataB.Objects.PolygonPoint data, DataC.IObject parent,  ProxyArch.Session session)
		:  base(session)
		{
		    // Registration with the parent's sub-object cache comes after parent and data are set.
		    SetParent(parent, true, true);

			// Load data
			LoadData(data);

            AddToServerObjectSubObjectCache(parent);
		} // PolygonPoint(PolygonPoint, parent, session)

        /// <summary>
        /// Constructor for non-server object PolygonPoint for use by proxy.
        /// This method should only be called from proxy code!
        /// </summary>
        internal PolygonPoint(DataB.Objects.PolygonPoint data, DataC.IObject parent, AssociationId aid, ProxyArch.Session session)
            : base(session)
        {
            // The association id is set after LoadData and before the object is cached.
            SetParent(parent, false, true);

            // Load data
            LoadData(data);
            _aid = aid;

            AddToServerObjectSubObjectCache(parent);
        } // PolygonPoint(PolygonPoint, Parent, aid, session)
        
        /// <summary>
        /// Constructor for non-server object PolygonPoint for use by proxy.
        /// This method should only be called from proxy code!
        /// </summary>
        internal PolygonPoint(DataC.IObject parent, DataAB.NotificationCreateSubObject notificationCreate, ProxyArch.Session session)
            : base(session, notificationCreate)
        {
            SetParent(parent, false, true);

            UpdateObjectType(ObjectType.PolygonPoint);

            // Values from the create notification are applied before the object is flagged loaded
            // and cached.
            if (notificationCreate.NotificationUpdate != null)
            {
                ProcessUpdateNotification(notificationCreate.NotificationUpdate);
            } // if

		    // Flag this object as loaded.
		    IsLoaded = true;

		    AddToServerObjectSubObjectCache(parent);
        } // PolygonPoint(Parent, notificationCreate, session)

        /// <summary>
        /// Constructor for non-server object PolygonPoint for use by proxy. This is used
        /// when adding a PolygonPoint to a collection using an InsertAfter operation on
        /// that collection.
        /// This method should only be called from proxy code!
        /// </summary>
        internal PolygonPoint(DataC.IObject parent, AssociationId aid, ProxyArch.Session session)
            : base(session)
        {
            // No data object is loaded here: the fields keep their initial 0 until a notification
            // or load changes them.
            SetParent(parent, false, true);

            UpdateObjectType(ObjectType.PolygonPoint);
            _aid = aid;

		    // Flag this object as loaded.
		    IsLoaded = true;

		    AddToServerObjectSubObjectCache(parent);
        } // PolygonPoint(Parent, aid, session)
        
        /// <summary>
        /// This function is called (through LoadData) when loading data from an IObject type
        /// (such as ObjectServerBase). Normally it is defined here in this partial class
        /// but the function is declared in the base class and implemented in NonServerObjectBase.
        /// However this (non-server) class is the end of the line for the LoadData chain so
        /// there is nothing to call in NonServerObjectBase.
        /// </summary>
        internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data)
        {
            // Data of any other type is ignored without an error.
            DataB.Objects.PolygonPoint dataPolygonPoint = data as DataB.Objects.PolygonPoint;
			if (dataPolygonPoint != null)
			{
		        LoadData(dataPolygonPoint);
			} // if
        } // LoadDataFromBase(data)

		/// <summary>
		/// Load actual values
		/// </summary>
		/// <param name="data">New values</param>
        internal void LoadData(DataB.Objects.PolygonPoint data)
		{
            lock (LockObject)
            {
                // A resource object that has already loaded ignores every later load, including
                // data fetched by Reload.
                if (IsLoaded && IsResourceObject)
                    return;

                // Logged on every load, not only at debug level.
                Logger.DoLog("Loading PolygonPoint with OID: {0}", data.OID);

                // Cleared for the duration of the load. If any step below throws, the object stays
                // marked as not loaded.
                IsLoaded = false;
                
                // Negative OIDs are mapped through the session's MapOids table when it has an
                // entry. The incoming data object is changed in place, and a negative OID with no
                // entry is kept as is. Example: if MapOids maps -3 to 120, data.OID becomes 120
                // before SetOid.
                if (data.OID < 0)
                    if (SessionInstance.MapOids.ContainsKey(data.OID))
                        data.OID = SessionInstance.MapOids[data.OID];

                // Must follow the mapping so this object and both cache registrations below use
                // the mapped OID.
                SetOid(data.OID);

		    	// Values from base class
			    base.LoadData(data);

    			// Flag this object as newly created
	        	SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID, this);

                // Coordinates are copied straight into the fields, with no server call and no
                // rollback entry.
                _fieldX = data.X;
                _fieldY = data.Y;
                  
                if (IsResourceObject)
                {
                    SessionInstance.ObjectCache.AddStaticNonServer(OID, this);
                }


                UpdateObjectType(ObjectType.PolygonPoint);

    			// Runs while IsLoaded is still false.
    			OnLoadDataComplete(data);

    			// Flag this object as loaded.
    			IsLoaded = true;
            } // lock
		} // LoadData(data);
	      
		/// <summary>
		/// Fetch data from server
		/// </summary>
		public override void Reload()
		{
		    if (Logger.IsDebugEnabled)
		    {
			    Logger.DoLog("Starting PolygonPoint.Reload()");
		    }            
			for (int nCounter = 0; nCounter < SessionInstance.MaxNumberOfRetryAttempts; )
			{
				try
				{
					if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
					{
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nCounter);
					}
					else
					{
						// The reply goes through LoadData, so for an already loaded resource
						// object it does not change the fields.
						var data = GetChannel().Reload(OID,ParentId,ServerObjectId);
						LoadData(data);
						SessionInstance.IsServiceAlive = true;
						
						break;
					} // if and else
				} // try
				catch (CommunicationException ex)
				{
					ReliableChannelHelper.HandleCommunicationError(ref nCounter, ex, SessionInstance);
				} // catch
				catch (System.Net.Sockets.SocketException s)
				{
					ReliableChannelHelper.HandleCommunicationError(ref nCounter, s, SessionInstance);
				} // catch
				catch (Exception ex)
				{
					Logger.DoLog("PolygonPoint.Reload(): Got exception!", Logger.LogLevel.Error, ex);
					throw;
				} // catch
			} // for
		} // Reload()


		#region Implementation of properties

		#region member fields
        /// <summary>
        /// Both fields start at 0, which matches DefaultValue(0) on X and Y.
        /// </summary>
        private double _fieldX = (double)0;
        private double _fieldY = (double)0;
		#endregion	//member declarations

		#region public properties
		/// <summary>
		/// Get/Set property X.
		/// X coordinate (length)
		/// Default: 0.0
		/// For IPoint3d and IPoint2D, X coordinate relates to a point in the representation of a table or other piece of equipment in an Editor of SIPLACE Pro Desk.
		/// </summary>
		[System.ComponentModel.DefaultValue(0)]
	[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("X coordinate (length). Default: 0.0.For IPoint3d and IPoint2D, X coordinate relates to a point in the representation of a table or other piece of equipment in an Editor of SIPLACE Pro Desk.")]
	[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
	[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
		public double X
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				return _fieldX;
			} // get
			set
			{
				// Double.Equals, unlike ==, treats NaN as equal to NaN. Assigning NaN to a field
				// that already holds NaN therefore returns here without a server call. 0.0 and
				// -0.0 also compare equal, so switching between them is skipped too.
				if (_fieldX.Equals(value))
					return;	// Nothing to do

				using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
				{
					for (int nCounter = 0; nCounter < SessionInstance.MaxNumberOfRetryAttempts; )
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nCounter);
							}
							else
							{
							    // The server is updated first. If this call throws, the rollback
							    // entry and the local field below are left untouched, so the
							    // cached value never runs ahead of the server.
							    GetChannel().set_X(OID,ParentId, ServerObjectId, value);
                                // Must stay before the assignment: the rollback manager is given
                                // the value being replaced, and that value is gone once the field
                                // is overwritten.
                                RollbackManager.Set(_fieldX, PropertyId.PolygonPoint_X, this);
			        			_fieldX = value;
								SessionInstance.IsServiceAlive = true;

								break;
							} // if and else
						} // try
						catch (CommunicationException ex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nCounter, ex, SessionInstance);
						} // catch
						catch (System.Net.Sockets.SocketException s)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nCounter, s, SessionInstance);
						} // catch
						catch (Exception ex)
						{
							Logger.DoLog("PolygonPoint:double X: Got exception!", Logger.LogLevel.Error, ex);
							throw;
						} // catch
					} // for

					transactionScope.Commit();
				} // using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
			} // set
		} // X

		/// <summary>
		/// Get/Set property Y.
		/// Y coordinate (width)
		/// Default: 0.0
		/// For IPoint3d and IPoint2D, Y coordinate relates to a point in the representation of a table or other piece of equipment in an Editor of SIPLACE Pro Desk.
		/// </summary>
		[System.ComponentModel.DefaultValue(0)]
	[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Y coordinate (width). Default: 0.0.For IPoint3d and IPoint2D, Y coordinate relates to a point in the representation of a table or other piece of equipment in an Editor of SIPLACE Pro Desk.")]
	[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
	[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
		public double Y
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				return _fieldY;
			} // get
			set
			{
				// Same early exit as for X: an unchanged value, including NaN over NaN, makes no
				// server call and records nothing for rollback.
				if (_fieldY.Equals(value))
					return;	// Nothing to do

				using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
				{
					for (int nCounter = 0; nCounter < SessionInstance.MaxNumberOfRetryAttempts; )
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nCounter);
							}
							else
							{
							    // Same order as for X: server first, then the rollback entry with
							    // the old value, then the field.
							    GetChannel().set_Y(OID,ParentId, ServerObjectId, value);
                                RollbackManager.Set(_fieldY, PropertyId.PolygonPoint_Y, this);
			        			_fieldY = value;
								SessionInstance.IsServiceAlive = true;

								break;
							} // if and else
						} // try
						catch (CommunicationException ex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nCounter, ex, SessionInstance);
						} // catch
						catch (System.Net.Sockets.SocketException s)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nCounter, s, SessionInstance);
						} // catch
						catch (Exception ex)
						{
							Logger.DoLog("PolygonPoint:double Y: Got exception!", Logger.LogLevel.Error, ex);
							throw;
						} // catch
					} // for

					transactionScope.Commit();
				} // using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
			} // set
		} // Y

		#endregion	//public properties

		#endregion

		#region protected methods

		#region OnUpdatedAssociation
		/// <summary>
		/// Called when the aid is updated.
		/// This function (and not the property mechanism) is used because
		/// we do not want to update if the client deletes an object.
		/// </summary>
		protected override void OnUpdatedAssociation()
		{
		    if (Logger.IsDebugEnabled)
		    {
			    Logger.DoLog("Starting PolygonPoint.OnUpdatedAssociation()");
		    }            
			for (int nCounter = 0; nCounter < SessionInstance.MaxNumberOfRetryAttempts; )
			{
				try
				{
					if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
					{
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nCounter);
					}
					else
					{
					    // The association id is sent as an int. The call is retried like the other
					    // server calls but without a TransactionScope.
					    GetChannel().AssociationChanged_Int(this.ServerObjectId, this.ParentId, ServerObjectId, (int)_aid);
						SessionInstance.IsServiceAlive = true;
						
						break;
					} // if and else
				} // try
				catch (CommunicationException ex)
				{
					ReliableChannelHelper.HandleCommunicationError(ref nCounter, ex, SessionInstance);
				} // catch
				catch (System.Net.Sockets.SocketException s)
				{
					ReliableChannelHelper.HandleCommunicationError(ref nCounter, s, SessionInstance);
				} // catch
				catch (Exception ex)
				{
					Logger.DoLog("PolygonPoint.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, ex);
					throw;
				} // catch
			} // for
		} // OnUpdatedAssociation()
		#endregion	//OnUpdatedAssociation

		#endregion	//protected methods


		#region private methods

		///<summary>
		///Usage: IPolygonPoint channel = GetChannel()
		///Gets the channel.
		///</summary>
		private Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IPolygonPoint GetChannel()
		{
			// The channel is looked up per session under the contract name "IPolygonPoint".
			return ProxyArch.SessionManager.GetChannel<ServiceB.Objects.IPolygonPoint>("IPolygonPoint",SessionInstance);
		} // GetChannel()
		#endregion	//private methods
		
		/// <summary>
		/// Get the proxy
		/// </summary>
		/// <returns>Proxy</returns>
		Object IProxy.GetProxy()
		{
			// Callers get the service channel, not this object.
			return GetChannel();
		} // IProxy.GetProxy()

		/// <summary>
		/// Update local cache from server notification
		/// </summary>
		/// <param name="notificationCreate">Update notification</param>
		internal override void ProcessCreateNotification(DataAB.NotificationCreateSubObject notificationCreate)
		{
			AssociationId aid = (AssociationId)notificationCreate.AID_Int;
            // All create handling is left to the custom hook.
            OnCustomProcessCreateNotification(notificationCreate);
		} // ProcessCreateNotification(notificationCreate)

        /// <summary>
        /// Executes delete of the specified child sub-object (at the specified OID) if the subobject is in the Client object model.
        /// </summary>
        /// <param name="nDeleteSubObjectOid">IN: OID of the SubObject that should be deleted within this object's children.</param>
        /// <returns>TRUE if OID was found and subobject deleted, FALSE if not.</returns>
        internal override bool ProcessDeleteSubObjectNotification(Int32 nDeleteSubObjectOid)
        {
            return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        } // ProcessDeleteSubObjectNotification(nDeleteSubObjectOid)

		/// <summary>
		/// Update local cache from server notification
		/// </summary>
		/// <param name="notificationUpdate">Update notification</param>
		internal override void ProcessUpdateNotification(DataAB.NotificationUpdate notificationUpdate)
		{
			foreach (DataAB.NotificationUpdatePacket notification in notificationUpdate.Packets)
			{
				int version = notification.Version;
                // Each packet is handled on its own. A packet whose property id is neither
                // coordinate goes to the custom hook.
                switch ((PropertyId)notification.PropertyId_Int)
                {
                    case PropertyId.PolygonPoint_X:
                        // NewValue is unboxed as Double, so it must hold a boxed double; a boxed
                        // int or float throws InvalidCastException. The packet version is passed
                        // along with the value.
                        SetVersionAndUpdate(PropertyId.PolygonPoint_X, version, ref _fieldX, (Double)notification.NewValue);
                        break;
                    case PropertyId.PolygonPoint_Y:
                        SetVersionAndUpdate(PropertyId.PolygonPoint_Y, version, ref _fieldY, (Double)notification.NewValue);
                        break;

                    default:
                        OnCustomProcessUpdateNotification(notification);
						break;
                } // switch
			} // for
		} // ProcessUpdateNotification(notificationUpdate)

     	#region FindObject
    	/// <summary>
    	/// Findobject with oid
    	/// </summary>
    	/// <param name="nOid"></param>
    	/// <returns></returns>
    	public override DataC.IObject FindObject(int nOid)
    	{
        	DataC.IObject obj = null;

        	if (Logger.IsDebugEnabled)
        	{
            	Logger.DoLog("Starting PolygonPoint[{1}]:FindObject({0})", nOid, OID);
        	}

        	try
        	{
            	obj = InternalFindObject(nOid);
        	} // try
        	catch (Exception ex)
        	{
            	Logger.DoLog("PolygonPoint.FindObject(): Got exception!", Logger.LogLevel.Error, ex);
            	throw;
        	} // catch
        	finally
        	{
            	// Also runs when the search throws. obj is still null then, so a failed search is
            	// logged as not found before the exception propagates.
            	if (obj != null)
                	Logger.DoLog("PolygonPoint[{2}].FindObject({0}) found object type: {1}", nOid, obj.GetType().Name, OID);
            	else
                	Logger.DoLog("PolygonPoint[{1}].FindObject({0}) did not find Object", nOid, OID);
        	} // finally

        	return obj;
    	} // FindObject(nOid)
        #endregion

        /// <summary>
        /// Retrieves deep child object graph node at the specified OID.
        /// This only retrieves nodes that are part of the Client object model.
        /// The caller is responibly for casting the return value to the appropriate type (if it knows the return type.)
        /// </summary>
        /// <param name="nOid">OID of the child graaph node.</param>
        /// <returns>Deep child graph node having the specified OID, 
        /// or NULL if not found in the child nodes.</returns>
        public override DataC.IObject FindObjectDeep(Int32 nOid)
        {
			DataC.IObject obj = null;
    		
        	if (Logger.IsDebugEnabled)
        	{
            	Logger.DoLog("Starting PolygonPoint[{1}]:FindObjectDeep({0})", nOid, OID);
        	}
        	
        	try
        	{
            	obj = InternalFindObjectDeep(nOid);
        	} // try
        	catch (Exception ex)
        	{
            	Logger.DoLog("PolygonPoint.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
            	throw;
        	} // catch
        	finally
        	{
            	// Same as FindObject: the outcome is logged whether or not an exception occurred,
            	// and not only at debug level.
            	if (obj != null)
                	Logger.DoLog("PolygonPoint[{2}].FindObjectDeep({0}) found object type: {1}", nOid, obj.GetType().Name, OID);
            	else
                	Logger.DoLog("PolygonPoint[{1}].FindObjectDeep({0}) did not find Object", nOid, OID);
        	}
        	
        	return obj;
        } // FindObjectDeep(nOid)


	    #region GetChildren
	    /// <summary>
	    /// Returns all child ServerObjects (recursively)
	    /// </summary>
	    /// <param name="bOnlyIncludeLoaded"></param>
		/// <param name="nHierarchyLevel"></param>
	    /// <returns></returns>
	    public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, Int32> dictServerObjects)
	    {
            // Checked before logging because the finally block reads dictServerObjects.Count.
            if (dictServerObjects == null) throw new ArgumentNullException("dictServerObjects");
    	
	        if (Logger.IsDebugEnabled)
	        {
	            Logger.DoLog("Starting PolygonPoint[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID);
	        }
	        
		    try
		    {
	            InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
		    } // try
		    catch(Exception ex)
		    {
	            Logger.DoLog("PolygonPoint.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
	            throw;
			} // catch
		    finally
		    {
	            // The count covers the whole dictionary, including entries that were there before
	            // the call. It is also logged when the search throws.
	            Logger.DoLog("PolygonPoint[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID, dictServerObjects.Count);
		    } // finally
	    } // GetChildServerObjects(bOnlyIncludeLoaded, nHeirarchyLevel, dictServerObjects)

	    /// <summary>
	    /// Retrieves all direct non-server child sub-object nodes (recursively.)
	    /// This includes this current node.
	    /// This only retrieves nodes that are part of the Client object model, not the server object model.
	    /// The caller is responibly for casting the current node to the appropriate type.
	    /// </summary>
	    /// <param name="childObjects">IN/OUT: List to append nodes to.</param>
	    public override void GetChildSubObjects(List<DataC.IObject> childObjects)
	    {
            // The list must not be null. It is appended to, not cleared.
            if (childObjects == null) throw new ArgumentNullException("childObjects");
    	
	        try
	        {
	            InternalGetChildSubObjects(childObjects);
	        } // try
	        catch (Exception ex)
	        {
	            Logger.DoLog("PolygonPoint.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
	            throw;
            } // catch
	    } // GetChildSubObjects(childObjects)
	    #endregion


	    #region FindServerObject
	    /// <summary>
	    /// Findobject with oid
	    /// </summary>
	    /// <param name="nServerObjectId"></param>
	    /// <returns></returns>
	    public override DataC.IObject FindServerObject(int nServerObjectId)
	    {
	        DataC.IObject obj = null;
	        
	        if (Logger.IsDebugEnabled)
	        {
	            Logger.DoLog("Starting PolygonPoint[{1}]:FindServerObject({0})", nServerObjectId, OID);
	        }
	        
	        try
	        {
	            obj = InternalFindServerObject(nServerObjectId);
	        } // try
	        catch (Exception ex)
	        {
	            Logger.DoLog("PolygonPoint.FindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
		        throw;
	        } // catch
	        finally
	        {
	            // Logged even when the search threw, in which case it reports not found.
	            if (obj != null)
	                Logger.DoLog("PolygonPoint[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, obj.GetType().Name, OID);
	            else
	                Logger.DoLog("PolygonPoint[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID);
	        } // finally
	
	        return obj;
	    } // FindServerObject(nServerObjectId)
	    #endregion


	    /// <summary>
	    /// Running breadth first search from current node,
		/// return whether this node is in any part of this tree.
	    /// </summary>
	    /// <param name="nOid">OID of child or subchild to search for</param>
	    /// <returns>TRUE if the node is part of this object, FALSE if not.</returns>
	    public override bool IsReferencedInHierarchy(int nOid)
	    {
	        Boolean bIsReferenced = false;

	        if (Logger.IsDebugEnabled)
	        {
	            Logger.DoLog("Starting PolygonPoint[{1}]:IsReferencedInHierarchy({0})", nOid, OID);
	        }
	
	        try
	        {
	            bIsReferenced = InternalIsReferencedInHierarchy(nOid);
	        } // try
	        catch (Exception ex)
	        {
	            Logger.DoLog("PolygonPoint.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
	            throw;
	        } // catch
	        finally
	        {
	            // Logs false when the search threw, because bIsReferenced keeps its initial value.
	            Logger.DoLog("PolygonPoint[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, bIsReferenced, OID);
	        } // finally
	
	        return bIsReferenced;
	    } // IsReferencedInHierarchy(nOid)


        /// <summary>
        /// Performs an undo of given property of object to given value.
        /// </summary>
        /// <param name="operation"></param>
        void IUndo.Undo(UndoOperation operation)
        {
            // Only the first property of the operation is undone.
            UndoProperty property = operation[0];

            var id = property.Id;
            object value = property.Value;

            switch (id)
            {
                case PropertyId.PolygonPoint_X:
                {             
                    Logger.DoLog(@"Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + id + "] Value ] [" + _fieldX + "] Orig Value = [" + value + @"].", "Undo");

                    var oldValue = _fieldX;
                    // Undo writes the field only. It makes no server call and adds no rollback
                    // entry. The stored value must be a boxed double.
                    _fieldX = (Double)value;
                    value = oldValue;

                    break;
                } // PolygonPoint_X
                case PropertyId.PolygonPoint_Y:
                {             
                    Logger.DoLog(@"Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + id + "] Value ] [" + _fieldY + "] Orig Value = [" + value + @"].", "Undo");

                    var oldValue = _fieldY;
                    _fieldY = (Double)value;
                    value = oldValue;

                    break;
                } // PolygonPoint_Y

                default:
                    // Properties other than X and Y are passed to the custom hook.
                    value = OnCustomUndo(id, value);
                    break;
            } // switch
        } // Undo(operation)

		#region OnInternal

		#region OnInternalFindObject
		/// <summary>
        /// Retrieves deep child object graph node at the specified OID.
        /// This only retrieves nodes that are part of the Client object model.
        /// The caller is responibly for casting the return value to the appropriate type (if it knows the return type.)
        /// </summary>
        /// <param name="nOid">OID of the child graph node.</param>
        /// <returns>Deep child graph node matching the specified OID,
        /// or NULL if not found locally.</returns>
		public override DataC.IObject InternalFindObject(int nOid)
		{
		    try
		    {
			    // Check if this is the requested Object
			    if (OID == nOid) { return this; }

			    DataC.IObject foundObject = null;
			
			    // No local matches - Check derivatives
			    foundObject = OnInternalFindObject(nOid);

			    return foundObject;
		    } // try
		    catch (Exception ex)
		    {
				Logger.DoLog("PolygonPoint.InternalFindObject(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
		    } // catch
		} // InternalFindObject(nOid)
		#endregion


		#region OnInternalFindObjectDeep
		/// <summary>
        /// Retrieves deep child object graph node at the specified OID.
        /// This only retrieves nodes that are part of the Client object model.
        /// The caller is responibly for casting the return value to the appropriate type (if it knows the return type.)
        /// </summary>
        /// <param name="nOid">OID of the child graaph node.</param>
        /// <returns>Deep child graph node having the specified OID, 
        /// or NULL if not found in the child nodes.</returns>
		public override DataC.IObject InternalFindObjectDeep(Int32 nOid)
		{
		    try
		    {
			    DataC.IObject foundObject = null;

			    // Self match comes first, as in InternalFindObject.
			    if (OID == nOid) { return this; }

			    foundObject = OnInternalFindObjectDeep(nOid);

			    return foundObject;
		    } // try
		    catch (Exception ex)
		    {
				Logger.DoLog("PolygonPoint.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
		    } // catch
		} // InternalFindObjectDeep(nOid)
		#endregion


	    #region OnInternalFindServerObject
	    /// <summary>
	    /// Retrieves deep child object graph node at the specified OID.
	    /// This only retrieves nodes that are part of the Client object model.
	    /// The caller is responibly for casting the return value to the appropriate type (if it knows the return type.)
	    /// </summary>
	    /// <param name="nServerObjectId"></param>
	    /// <returns>Deep server object graph node matching the specified OID,
	    /// or NULL if not found locally.</returns>
	    public override DataC.IObject InternalFindServerObject(int nServerObjectId)
	    {
	        try
	        {
	            DataC.IObject foundObject = null;
	
	            //Check derivates
	            foundObject = OnInternalFindServerObject(nServerObjectId);

	            return foundObject;
		    } // try
		    catch (Exception ex)
		    {
				Logger.DoLog("PolygonPoint.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
		    } // catch
	    } // InternalFindServerObject(nServerObjectId)
	    #endregion


	    #region OnInternalGetChildren
	    /// <summary>
	    /// Returns all child ServerObjects (recursively)
	    /// </summary>
	    /// <param name="dictServerObjects"></param>
	    /// <param name="bOnlyIncludeLoaded"></param>
		/// <param name="nHierarchyLevel"></param>
	    public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, Int32> dictServerObjects)
	    {
			try
		    {
				// The level is raised by one before the hook sees it. The caller's value stays the
				// same because it is passed by value. Example: called with 0, the hook gets 1.
				nHierarchyLevel++;
	            OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			} // try
		    catch(Exception ex)
		    {
				Logger.DoLog("PolygonPoint.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			} // catch
	    } // InternalGetChildServerObjects(dictServerObjects, bOnlyIncludeLoaded, nHierarchyLevel)

	    /// <summary>
	    /// Retrieves all direct non-server child sub-object nodes (recursively.)
	    /// This includes this current node.
	    /// This only retrieves nodes that are part of the Client object model, not the server object model.
	    /// The caller is responibly for casting the current node to the appropriate type.
	    /// </summary>
	    /// <param name="childObjects">IN/OUT: List to append nodes to.</param>
	    public override void InternalGetChildSubObjects(List<DataC.IObject> childObjects)
	    {
	        try
	        {
	            // This node is added before its children, so the list runs parent first. No check
	            // for duplicates is made.
	            childObjects.Add(this);
	
	            OnInternalGetChildSubObjects(childObjects);
	        } // try
	        catch (Exception ex)
	        {
		        Logger.DoLog("PolygonPoint.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
			    throw;
	        } // catch
	    } // InternalGetChildSubObjects(childObjects)
	    #endregion

	    #region OnInternal_IsReferencedInHierarchy
	    /// <summary>
	    /// Allow derivatives to do detailed searching on one level up and 
	    /// down in the hierarchy.
	    /// </summary>
	    /// <param name="nOid">OID of child or subchild to search for</param>
	    /// <returns>TRUE if the node is part of this object, FALSE if not.</returns>
	    public override bool InternalIsReferencedInHierarchy(int nOid)
	    {
	        try
	        {
                // Matching this object's OID ends the search before the hook is asked.
                if (OID == nOid) { return true; }

                return OnInternalIsReferencedInHierarchy(nOid);
	        } // try
	        catch (Exception ex)
	        {
	            Logger.DoLog("PolygonPoint.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
			    throw;
	        } // catch
	    }
	    #endregion

		#endregion
	} // PolygonPoint
} // namespace
