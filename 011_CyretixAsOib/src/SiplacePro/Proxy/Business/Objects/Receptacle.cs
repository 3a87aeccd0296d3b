namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    using Cyretix.As.Oib.Common.Proxy.Logging;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
    using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
    using Cyretix.As.Oib.SiplacePro.Proxy.Types;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Net.Sockets;
    using System.Runtime.Serialization;
    using System.ServiceModel;
    using DataObj = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
    
    /// <summary>
    /// Class definition for Receptacle.
    /// </summary>
    [Serializable()]	
    public sealed class Receptacle : NonServerObjectBase, IDeserializationCallback, IProxy, IUndo
    {
        /// <summary>
        /// Private member variable that represents the color.
        /// </summary>                    
        private System.Drawing.Color _fieldColor;

        /// <summary>
        /// Private member variable that represents the offset zero point x.
        /// </summary>                    
        private double _fieldOffsetZeroPointX = 0;

        /// <summary>
        /// Private member variable that represents the offset zero point y.
        /// </summary>                    
        private double _fieldOffsetZeroPointY = 0;

        /// <summary>
        /// Private member variable that represents the offset zero point z.
        /// </summary>                    
        private double _fieldOffsetZeroPointZ = 0;

        /// <summary>
        /// Private member variable that represents the size x.
        /// </summary>                    
        private double _fieldSizeX = 0;

        /// <summary>
        /// Private member variable that represents the size y.
        /// </summary>                    
        private double _fieldSizeY = 0;

        /// <summary>
        /// Private member variable that represents the size z.
        /// </summary>                    
        private double _fieldSizeZ = 0;

        #region Constructor using Nullable parameters
        /// <summary>
        /// Class constructor method (Server created version) that accepts nullable parameters.
        /// </summary>
        /// <param name="dOffsetZeroPointX">Nullable data type value for _OffsetZeroPointX. If the method cannot set this value, the class will maintain the default value.<p>Example: 6.66</p></param>
        /// <param name="dOffsetZeroPointY">Nullable data type value for _OffsetZeroPointY. If the method cannot set this value, the class will maintain the default value.<p>Example: 6.66</p></param>
        /// <param name="dOffsetZeroPointZ">Nullable data type value for _OffsetZeroPointZ. If the method cannot set this value, the class will maintain the default value.<p>Example: 6.66</p></param>
        /// <param name="dSizeX">Nullable data type value for _SizeX. If the method cannot set this value, the class will maintain the default value.<p>Example: 6.66</p></param>
        /// <param name="dSizeY">Nullable data type value for _SizeY. If the method cannot set this value, the class will maintain the default value.<p>Example: 6.66</p></param>
        /// <param name="dSizeZ">Nullable data type value for _SizeZ. If the method cannot set this value, the class will maintain the default value.<p>Example: 6.66</p></param>
        /// <param name="objColor">Nullable data type value for _Color. If the method cannot set this value, the class will maintain the default value.</param>
        /// <remarks>
        /// This constructor only works when connecting to one SPI adapter. Please use Receptacle(ProxyArch.Session session) if you are connecting to more than one adapter.
        /// </remarks>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use Receptacle(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public Receptacle(Nullable<double> dOffsetZeroPointX, Nullable<double> dOffsetZeroPointY, Nullable<double> dOffsetZeroPointZ, Nullable<double> dSizeX, Nullable<double> dSizeY, Nullable<double> dSizeZ, Nullable<Color> objColor)
        {
            // Without a session argument, SessionInstance is whatever the parameterless base
            // constructor provides, hence the single-adapter restriction in the Obsolete message.
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting Receptacle(dOffsetZeroPointX,dOffsetZeroPointY,dOffsetZeroPointZ,dSizeX,dSizeY,dSizeZ,objColor)");
            }
            // Support for Rollback functionality, this object can manage and undo interactions that occur in the Session.
            using (TransactionScope scope = new TransactionScope(SessionInstance))
            {
                // Attempts are counted per call. The loop ends in one of three ways: on break
                // after a successful call, on a rethrown exception, or when retryAttempts reaches
                // MaxNumberOfRetryAttempts. retryAttempts is changed only through the helpers,
                // which take it by reference. With a limit of zero or less, no server call is made
                // at all.
                int retryAttempts = 0;
                while (retryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        // Only allow this method when the service is alive or the session is initializing.
                        if (SessionInstance.IsServiceAlive || SessionInstance.IsInitializing)
                        {
                            // Only arguments that have a value are copied. A null argument leaves
                            // that member as the new DataObj.Receptacle initialises it.
                            DataObj.Receptacle dataObject = new DataObj.Receptacle();
                            if(dOffsetZeroPointX.HasValue) { dataObject.OffsetZeroPointX = dOffsetZeroPointX.Value; }
                            if(dOffsetZeroPointY.HasValue) { dataObject.OffsetZeroPointY = dOffsetZeroPointY.Value; }
                            if(dOffsetZeroPointZ.HasValue) { dataObject.OffsetZeroPointZ = dOffsetZeroPointZ.Value; }
                            if(dSizeX.HasValue) { dataObject.SizeX = dSizeX.Value; }
                            if(dSizeY.HasValue) { dataObject.SizeY = dSizeY.Value; }
                            if(dSizeZ.HasValue) { dataObject.SizeZ = dSizeZ.Value; }
                            if(objColor.HasValue) { dataObject.Color = objColor.Value; }
                            // Local state is taken from the object the server returns, not from
                            // the arguments, so the fields end up as the server reports them.
                            LoadData(GetChannel().CreateWithInitialData(dataObject)); 
                            // Marking the service alive after a successful call lets later calls
                            // skip the ForceCheckAlive branch.
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        else
                        {
                            // ForceCheckAlive receives the counter by reference, so waiting for
                            // the service can use up the same attempt budget as failed calls.
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
                        }
                    }
                    catch (CommunicationException commEx)
                    {
                        // A CommunicationException is handed to HandleCommunicationError together
                        // with the counter instead of being rethrown here. A WCF TimeoutException
                        // does not derive from CommunicationException, so it falls to the general
                        // catch below and ends the loop.
                        ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, commEx, SessionInstance);
                    }
                    catch (SocketException socketEx)
                    {  // Occurs when the server is shutting down and the socket is unexpetedly closed.
                        // SocketException does not derive from CommunicationException, so it needs
                        // its own clause to reach the same retry handling.
                        ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, socketEx, SessionInstance);
                    }
                    catch (Exception exception)
                    {
                        Logger.DoLog("Receptacle(double? dOffsetZeroPointX,double? dOffsetZeroPointY,double? dOffsetZeroPointZ,double? dSizeX,double? dSizeY,double? dSizeZ,System.Drawing.Color? objColor): Got exception!", Logger.LogLevel.Error, exception);
                        // Any other exception is logged and rethrown with its stack intact.
                        // Leaving the using block this way skips scope.Commit.
                        throw;
                    }
                }
                // Required for Rollback functionality
                scope.Commit(); 
            }

        }
        #endregion

        #region Constructor using session parameter

        /// <summary>
        /// Class constructor method (Server created version) that accepts nullable parameters.
        /// </summary>
        /// <param name="dOffsetZeroPointX">Nullable data type value for _OffsetZeroPointX. If the method cannot set this value, the class will maintain the default value.<p>Example: 6.66</p></param>
        /// <param name="dOffsetZeroPointY">Nullable data type value for _OffsetZeroPointY. If the method cannot set this value, the class will maintain the default value.<p>Example: 6.66</p></param>
        /// <param name="dOffsetZeroPointZ">Nullable data type value for _OffsetZeroPointZ. If the method cannot set this value, the class will maintain the default value.<p>Example: 6.66</p></param>
        /// <param name="dSizeX">Nullable data type value for _SizeX. If the method cannot set this value, the class will maintain the default value.<p>Example: 6.66</p></param>
        /// <param name="dSizeY">Nullable data type value for _SizeY. If the method cannot set this value, the class will maintain the default value.<p>Example: 6.66</p></param>
        /// <param name="dSizeZ">Nullable data type value for _SizeZ. If the method cannot set this value, the class will maintain the default value.<p>Example: 6.66</p></param>
        /// <param name="objColor">Nullable data type value for _Color. If the method cannot set this value, the class will maintain the default value.</param>
        /// <param name="session">ProxyArch.Session object. Use this object when you need to connect to more than one SPI Adapter.</param>
        public Receptacle(Nullable<double> dOffsetZeroPointX, Nullable<double> dOffsetZeroPointY, Nullable<double> dOffsetZeroPointZ, Nullable<double> dSizeX, Nullable<double> dSizeY, Nullable<double> dSizeZ, Nullable<Color> objColor, Session session) : base(session)
        {
            // Same steps as the obsolete overload, but every call goes through the session passed
            // to base(session).
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting Receptacle(dOffsetZeroPointX,dOffsetZeroPointY,dOffsetZeroPointZ,dSizeX,dSizeY,dSizeZ,objColor)");
            }
            // Support for Rollback functionality, this object can manage and undo interactions that occur in the Session.
            using (TransactionScope scope = new TransactionScope(SessionInstance))
            {
                int retryAttempts = 0;
                while (retryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        // Only allow this method when the service is alive or the session is initializing.
                        if (SessionInstance.IsServiceAlive || SessionInstance.IsInitializing)
                        {
                            DataObj.Receptacle dataObject = new DataObj.Receptacle();
                            if(dOffsetZeroPointX.HasValue) { dataObject.OffsetZeroPointX = dOffsetZeroPointX.Value; }
                            if(dOffsetZeroPointY.HasValue) { dataObject.OffsetZeroPointY = dOffsetZeroPointY.Value; }
                            if(dOffsetZeroPointZ.HasValue) { dataObject.OffsetZeroPointZ = dOffsetZeroPointZ.Value; }
                            if(dSizeX.HasValue) { dataObject.SizeX = dSizeX.Value; }
                            if(dSizeY.HasValue) { dataObject.SizeY = dSizeY.Value; }
                            if(dSizeZ.HasValue) { dataObject.SizeZ = dSizeZ.Value; }
                            if(objColor.HasValue) { dataObject.Color = objColor.Value; }
                            // As in the obsolete overload, the fields come from the server's
                            // reply, and arguments left null keep the data object's own values.
                            LoadData(GetChannel().CreateWithInitialData(dataObject)); 
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        else
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
                        }
                    }
                    catch (CommunicationException commEx)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, commEx, SessionInstance);
                    }
                    catch (SocketException socketEx)
                    {  // Occurs when the server is shutting down and the socket is unexpetedly closed.
                        ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, socketEx, SessionInstance);
                    }
                    catch (Exception exception)
                    {
                        Logger.DoLog("Receptacle(double? dOffsetZeroPointX,double? dOffsetZeroPointY,double? dOffsetZeroPointZ,double? dSizeX,double? dSizeY,double? dSizeZ,System.Drawing.Color? objColor, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, exception);
                        throw;
                    }
                }
                // Required for Rollback functionality
                scope.Commit(); 
            }

        }
        #endregion
        /// <summary>
        /// Called when [set offset zero point business rule check].
        /// </summary>
        /// <param name="dX">The d X.</param>
        /// <param name="dY">The d Y.</param>
        /// <param name="dZ">The d Z.</param>
        private void OnSetOffsetZeroPointBusinessRuleCheck(double dX, double dY, double dZ)
        {
			// All three axes are written without comparing them to the old values and without
			// RollbackManager entries. The object is registered with the session for a reload on
			// rollback instead.
			_fieldOffsetZeroPointX = dX;
			_fieldOffsetZeroPointY = dY;
			_fieldOffsetZeroPointZ = dZ;
			SessionInstance.RequiresReloadOnRollback(this);		
        }


        /// <summary>
        /// Called when [set size business rule check].
        /// </summary>
        /// <param name="dX">The d X.</param>
        /// <param name="dY">The d Y.</param>
        /// <param name="dZ">The d Z.</param>
        private void OnSetSizeBusinessRuleCheck(double dX, double dY, double dZ)
        {
        }

        /// <summary>
        /// Sets data after serialization is complete.
        /// </summary>
        /// <param name="sender">Object calling this method.</param>
        /// <remarks>
        /// Required due to the use of OnSerializing set of attributes.
        /// </remarks>
        void IDeserializationCallback.OnDeserialization(object sender)
        {
            // Attach the ProxyArch.Session
            SetSessionInstance(Session.InitializingSessionForDeserialization);
            // Add object to static proxy cache
            if ((_session != null) && (IsResourceObject))
            {
                // Only resource objects are re-registered. Keyed by OID, they are found again
                // through the static cache after deserialisation. The null check covers a
                // deserialisation that attaches no session.
                _session.ObjectCache.AddStaticNonServer(OID, this);
            }
            // Re-attach all subObject and subCollection parents.
            SetParentsAfterDeserialization();
        }

        #region Default Constructors

		#region Constructor using Global session
        /// <summary>
        /// Class constructor method (Server created version).
        /// </summary>
        /// <remarks>
        /// Proxy secific initializations.
        /// </remarks>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use Receptacle(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public Receptacle()
		{
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting Receptacle()");
            }
            // Unlike the overloads that take initial data, creation here runs without a
            // TransactionScope.
            int retryAttempts = 0;
            while (retryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
            {
                try
                {
                    // Only allow this method when the service is alive or the session is initializing.
                    if (SessionInstance.IsServiceAlive || SessionInstance.IsInitializing)
                    {
                        // Create takes no values, so every field of this proxy comes from the
                        // server's reply.
                        LoadData(GetChannel().Create());
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    else
                    {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
					}
				}
                catch (CommunicationException commEx)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, commEx, SessionInstance);
                }
                catch (SocketException socketEx)
                {  // Occurs when the server is shutting down and the socket is unexpetedly closed.
                    ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, socketEx, SessionInstance);
                }
                catch (Exception exception)
                {
                    Logger.DoLog("Receptacle(): Got exception!", Logger.LogLevel.Error, exception);
                    throw;
                }
            }
		}
		#endregion

		#region Constructor using session parameter

        /// <summary>
        /// Class constructor method (Server created version) that accepts a ProxyArch.Session parameter.
        /// </summary>
		/// <param name="session">ProxyArch.Session object. Use this object when you need to connect to more than one SPI Adapter.</param>
		public Receptacle(Session session) : base(session)
		{
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting Receptacle()");
            }
            int retryAttempts = 0;
            while (retryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
            {
                try
                {
                    // Only allow this method when the service is alive or the session is initializing.
                    if (SessionInstance.IsServiceAlive || SessionInstance.IsInitializing)
                    {
                        // Same creation path as the parameterless overload, against the given
                        // session.
                        LoadData(GetChannel().Create());
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    else
                    {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
					}
				}
                catch (CommunicationException commEx)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, commEx, SessionInstance);
                }
                catch (SocketException socketEx)
                {  // Occurs when the server is shutting down and the socket is unexpetedly closed.
                    ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, socketEx, SessionInstance);
                }
                catch (Exception exception)
                {
                    Logger.DoLog("Receptacle(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, exception);
                    throw;
                }
            }
		}
        #endregion
        #endregion

        #region Construction using data parameter (Server created objects)
        /// <summary>
        /// Class constructor that accepts data parameter (Server created objects).
        /// </summary>
        /// <param name="data">Data contract object.</param>
        internal Receptacle(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Receptacle data, IObject parent, Session session) :base(session)
        {
			// Used for server-created data. The parent is set before LoadData, and the object
			// joins the parent's sub-object cache only after LoadData has set its OID.
			SetParent(parent, true, true);
            LoadData(data);
			AddToServerObjectSubObjectCache(parent);
        }
		#endregion

		#region Construction using data and aid parameters (Server created objects)
        /// <summary>
        /// Class constructor that accepts data parameter (Server created objects).
        /// </summary>
        /// <param name="data">Data contract object.</param>
		/// <param name="aid">AssociationId associated with this sub-object.</param>
        internal Receptacle(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Receptacle data, IObject parent, AssociationId aid, Session session) :base(session)
        {
			// Differs from the overload above only in the first SetParent flag and in storing the
			// association id.
			SetParent(parent, false, true);
            LoadData(data);
			// OnUpdatedAssociation later sends _aid to the server as an int.
			_aid = aid;
			AddToServerObjectSubObjectCache(parent);
        }
		#endregion

		#region Construction using parent and notificationCreate parameters (Proxy created objects, notification handling).
		/// <summary>
        /// Class constructor that accepts parent and notificationCreate parameters (Proxy created objects).
        /// </summary>
        /// <param name="parent">Parent of this sub-object.</param>
        /// <param name="notificationCreate">NotificationCreateSubObject associated with this sub-object.</param>
        internal Receptacle(IObject parent, NotificationCreateSubObject notificationCreate, Session session) : 
			base(session, notificationCreate)
        {
			SetParent(parent, false, true);
			// No data object is loaded here, so the type is set explicitly; LoadData, which
			// normally sets it, is not called.
			UpdateObjectType(ObjectType.Receptacle);
			// Without an update, every field stays at its default: 0 for the offsets and sizes,
			// and Color.Empty for the colour.
			if (notificationCreate.NotificationUpdate != null)
			{
				ProcessUpdateNotification(notificationCreate.NotificationUpdate);
			}			
			// The object is marked loaded after the update packets are applied, even though no
			// full data object was read.
			IsLoaded = true;
			AddToServerObjectSubObjectCache(parent);
        }
		#endregion

		#region Construction using parent and aid parameters (Proxy created objects)
		/// <summary>
        /// Class constructor that accepts parent and sequence parameters (Proxy created objects).
        /// </summary>
        /// <param name="parent">Parent of this sub-object.</param>
		/// <param name="aid">Assocation index for this sub-object.</param>
        internal Receptacle(IObject parent, AssociationId aid, Session session) : base(session)
        {
			// All fields stay at their defaults (0 and Color.Empty), and the object is marked
			// loaded without any server round trip.
			SetParent(parent, false, true);
			UpdateObjectType(ObjectType.Receptacle);
			_aid = aid;
			IsLoaded = true;
			AddToServerObjectSubObjectCache(parent);
        }
        #endregion


		#region LoadDataFromBase Code
		/// <summary>
		/// Load object's state from the ObjectBase data.
		/// </summary>
		/// <param name="data">ObjectBase data.</param>
		internal override void LoadDataFromBase(ObjectBase data)
		{
		    // If data is null or is not a DataObj.Receptacle, the as-cast yields null and the call
		    // does nothing, without raising an error.
		    DataObj.Receptacle ovalue;

			// Data must be derived from Receptacle ObjectBase in order to process correctly.
		    if ((ovalue = data as DataObj.Receptacle) != null)
			{
				  LoadData(ovalue);
			}
		}
		#endregion
		#region LoadData Code

        /// <summary>
        /// Load Class state from the Receptacle data contract object.
        /// </summary>
        /// <param name="data">Receptacle data contract object.</param>
        internal void LoadData(DataObj.Receptacle data)
        {
			// Ensure multiple threads can't overwrite object
            lock (LockObject) 
            {
				// Once a resource object has loaded, it keeps those values. Every later LoadData,
				// including the one made by Reload, returns here without touching the fields or
				// the caches.
				if ((IsLoaded == true) && (IsResourceObject)) { return; }

				// Field and cache writes happen only while LockObject is held, so two loads on the
				// same instance cannot interleave. This log line is not gated by IsDebugEnabled
				// and is written on every load that passes the check above.
				Logger.DoLog("Loading Receptacle with OID: {0}", data.OID);

			    // IsLoaded stays false until the last step. If anything below throws, the object
			    // is left with IsLoaded false and only some of its fields written.
			    IsLoaded = false;
				// Create mapping for server created objects.
				if (data.OID < 0)
				{
					// A negative OID is replaced through SessionInstance.MapOids when an entry
					// exists. The mapped value is written back into data.OID, so the caller's data
					// object changes too. For example, data.OID -3 with MapOids[-3] = 1207 loads
					// as OID 1207. A negative OID with no entry is kept as it is.
					if (SessionInstance.MapOids.ContainsKey(data.OID)) 
					{
						data.OID = SessionInstance.MapOids[data.OID];
					}
				}
				// The OID has to be set before the AddNonServerNewlyCreated call below, which
				// registers this object under OID.
				SetOid(data.OID);
				base.LoadData(data);
				SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID, this);
				_fieldOffsetZeroPointX = data.OffsetZeroPointX;
				_fieldOffsetZeroPointY = data.OffsetZeroPointY;
				_fieldOffsetZeroPointZ = data.OffsetZeroPointZ;
				_fieldSizeX = data.SizeX;
				_fieldSizeY = data.SizeY;
				_fieldSizeZ = data.SizeZ;
				_fieldColor = data.Color;
				// On static resource object's add to static cache.
				if (IsResourceObject)
				{
                     // Resource objects also go into the static cache. Together with the check at
                     // the top of this method, that instance then keeps the values of this first
                     // load.
                     SessionInstance.ObjectCache.AddStaticNonServer(OID, this);
				}
				UpdateObjectType(ObjectType.Receptacle);
				// Used for eventing
				OnLoadDataComplete(data);
				// IsLoaded turns true only after OnLoadDataComplete, so any handler it raises
				// still sees IsLoaded as false.
				IsLoaded = true;
            }
        }
        #endregion

        #region Reload Code

        /// <summary>
        /// Reload data for this object.
        /// </summary>
        public override void Reload()
        {
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting Receptacle.Reload()");
            }
            int retryAttempts = 0;
            while (retryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
            {
                try
                {
                    // Only allow this method when the service is alive or the session is initializing.
                    if (SessionInstance.IsServiceAlive || SessionInstance.IsInitializing)
                    {
                       // Reads by the OID, ParentId and ServerObjectId triple that keys every
                       // channel call. For a resource object that has already loaded, LoadData
                       // returns at its first check and the fetched values are not applied.
                       DataObj.Receptacle data = GetChannel().Reload(OID, ParentId, ServerObjectId);
                       LoadData(data);
                       SessionInstance.IsServiceAlive = true;
                       break;
                    }
                    else
                    {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
					}
				}
                catch (CommunicationException commEx)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, commEx, SessionInstance);
                }
                catch (SocketException socketEx)
                {  // Occurs when the server is shutting down and the socket is unexpetedly closed.
                    ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, socketEx, SessionInstance);
                }
                catch (Exception exception)
                {
                    Logger.DoLog("Receptacle.Reload(): Got exception!", Logger.LogLevel.Error, exception);
                    throw;
                }
            }
        }
        #endregion

        #region Property Get\Set Code for OffsetZeroPointX
        /// <summary>
        ///Offset X vector from object's origin to zero point of its current position. For example, SIPLACE Pro assigns the center of a waffle pack tray to be its origin for drawing and positioning purposes.  The ZeroPointX Offset is the vector from that origin to the x coordinate to the lower-left corner of the actual waffle pack tray (or tray reserve).  This property is user-defined for IBoardside, IPanel, IReceptacle, and ITrayReserveType only (mm's).              IBoardside	IPanel	IReceptacle	ITrayReserveTypeMax	 508.0	 508.0	 999.999	                   999.999Min	-508.0	-508.0	-999.999	                  -999.999Default	 0.0	 0.0	 0.0	                   0.0Refer to online help for more extensive offset information.
        /// </summary>
		/// <value>
		/// Value (double) for OffsetZeroPointX.<p>Example: 6.6</p>
		/// </value>
        [DefaultValue(0)]
		[RangeValue(-999.999, 999.999)]
		[Documentation("Offset X vector from object's origin to zero point of its current position. For example, SIPLACE Pro assigns the center of a waffle pack tray to be its origin for drawing and positioning purposes.  The ZeroPointX Offset is the vector from that origin to the x coordinate to the lower-left corner of the actual waffle pack tray (or tray reserve).  This property is user-defined for IBoardside, IPanel, IReceptacle, and ITrayReserveType only (mm's).              IBoardside	IPanel	IReceptacle	ITrayReserveTypeMax	 508.0	 508.0	 999.999	                   999.999Min	-508.0	-508.0	-999.999	                  -999.999Default	 0.0	 0.0	 0.0	                   0.0Refer to online help for more extensive offset information.")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]  // This property is defined as STATE within the model.
        public double OffsetZeroPointX
		{
			get
			{


			    return _fieldOffsetZeroPointX;
			}
    		// double.Equals treats NaN as equal to NaN and 0.0 as equal to -0.0. Assigning -0.0
    		// while the field holds 0.0, or NaN while it holds NaN, therefore makes no server call
    		// and records no rollback entry.
    		set
			{

                // Only perform logic if values are different
                if (_fieldOffsetZeroPointX.Equals(value) == false)
                {
					// Support for Rollback functionality, this object can manage and undo interactions that occur in the Session.
                    using (TransactionScope scope = new TransactionScope(SessionInstance))
                    {
                        int retryAttempts = 0;
                        while (retryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                // Only allow this method when the service is alive or the session is initializing.
                                if (SessionInstance.IsServiceAlive || SessionInstance.IsInitializing)
                                {
                                    // The server is called before anything local changes. If the
                                    // call throws, neither the rollback entry nor the field is
                                    // written, and the proxy keeps its old value.
                                    GetChannel().set_OffsetZeroPointX(OID, ParentId, ServerObjectId, (double)value);
									// The old value is recorded before the field is overwritten,
									// and IUndo.Undo writes this recorded value back. It is boxed
									// as a double, which the cast in Undo relies on.
									RollbackManager.Set(_fieldOffsetZeroPointX, PropertyId.Receptacle_OffsetZeroPointX, this); // Support for Rollback functionality, this object can manage and undo interactions that occur in the Session.
									_fieldOffsetZeroPointX = value;
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                else
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
                                }
                            }
                            catch (CommunicationException commEx)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, commEx, SessionInstance);
                            }
                            catch (SocketException socketEx)
                            {   // Occurs when the server is shutting down and the socket is unexpetedly closed.
                                ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, socketEx, SessionInstance);
                            }
                            catch (Exception exception)
                            {
                                Logger.DoLog("Receptacle:double OffsetZeroPointX: Got exception!", Logger.LogLevel.Error, exception);
                                throw;
                            }
                        }
                        // Required for Rollback functionality
                        scope.Commit(); 
                    }
                }
			}
		}
        #endregion Property Get/Set Code for OffsetZeroPointX

        #region Property Get\Set Code for OffsetZeroPointY
        /// <summary>
        ///Offset Y vector from object's origin to 0 point of current position. For example, SIPLACE Pro assigns the center of a waffle pack tray to be its origin for drawing and positioning purposes.  The ZeroPointY Offset is the vector from that origin to the X coordinate to the lower-left corner of the actual waffle pack tray (or tray reserve).  This property is user-defined for IBoardside, IPanel, IReceptacle, and ITrayReserveType only (mm's).                IBoardside	IPanel	IReceptacle	ITrayReserveTypeMax	480.0	480.0	999.999	                  999.999Min	-480.0	-480.0	-999.999	                 -999.999Default	0.0	0.0	0.0	                  0.0Refer to online help for more extensive offset information. Refer to OffsetZeroPointY Property for a code example.
        /// </summary>
		/// <value>
		/// Value (double) for OffsetZeroPointY.<p>Example: 6.6</p>
		/// </value>
        [DefaultValue(0)]
		[RangeValue(-999.999, 999.999)]
		[Documentation("Offset Y vector from object's origin to 0 point of current position. For example, SIPLACE Pro assigns the center of a waffle pack tray to be its origin for drawing and positioning purposes.  The ZeroPointY Offset is the vector from that origin to the X coordinate to the lower-left corner of the actual waffle pack tray (or tray reserve).  This property is user-defined for IBoardside, IPanel, IReceptacle, and ITrayReserveType only (mm's).                IBoardside	IPanel	IReceptacle	ITrayReserveTypeMax	480.0	480.0	999.999	                  999.999Min	-480.0	-480.0	-999.999	                 -999.999Default	0.0	0.0	0.0	                  0.0Refer to online help for more extensive offset information. Refer to OffsetZeroPointY Property for a code example.")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]  // This property is defined as STATE within the model.
        public double OffsetZeroPointY
		{
			get
			{


			    return _fieldOffsetZeroPointY;
			}
    		// The same double.Equals rule as OffsetZeroPointX applies: NaN matches NaN and -0.0
    		// matches 0.0, so neither triggers a call.
    		set
			{

                // Only perform logic if values are different
                if (_fieldOffsetZeroPointY.Equals(value) == false)
                {
					// Support for Rollback functionality, this object can manage and undo interactions that occur in the Session.
                    using (TransactionScope scope = new TransactionScope(SessionInstance))
                    {
                        int retryAttempts = 0;
                        while (retryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                // Only allow this method when the service is alive or the session is initializing.
                                if (SessionInstance.IsServiceAlive || SessionInstance.IsInitializing)
                                {
                                    // Server first, then rollback entry, then field, in the same
                                    // order and for the same reason as OffsetZeroPointX.
                                    GetChannel().set_OffsetZeroPointY(OID, ParentId, ServerObjectId, (double)value);
									// Recorded as a boxed double for the cast in IUndo.Undo.
									RollbackManager.Set(_fieldOffsetZeroPointY, PropertyId.Receptacle_OffsetZeroPointY, this); // Support for Rollback functionality, this object can manage and undo interactions that occur in the Session.
									_fieldOffsetZeroPointY = value;
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                else
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
                                }
                            }
                            catch (CommunicationException commEx)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, commEx, SessionInstance);
                            }
                            catch (SocketException socketEx)
                            {   // Occurs when the server is shutting down and the socket is unexpetedly closed.
                                ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, socketEx, SessionInstance);
                            }
                            catch (Exception exception)
                            {
                                Logger.DoLog("Receptacle:double OffsetZeroPointY: Got exception!", Logger.LogLevel.Error, exception);
                                throw;
                            }
                        }
                        // Required for Rollback functionality
                        scope.Commit(); 
                    }
                }
			}
		}
        #endregion Property Get/Set Code for OffsetZeroPointY

        #region Property Get\Set Code for OffsetZeroPointZ
        /// <summary>
        ///Offset Z vector from object's origin to 0 point of current position. For example, SIPLACE Pro assigns the center of a waffle pack tray to be its origin for drawing and positioning purposes.  The ZeroPointZ Offset is the vector from that origin to the Z coordinate to the lower-left corner of the actual waffle pack tray (or tray reserve).  This property is user-defined for Receptacle only. Refer to online help for more extensive offset information.
        /// </summary>
		/// <value>
		/// Value (double) for OffsetZeroPointZ.<p>Example: 6.6</p>
		/// </value>
        [DefaultValue(0)]
		[RangeValue(-999.999, 999.999)]
		[Documentation("Offset Z vector from object's origin to 0 point of current position. For example, SIPLACE Pro assigns the center of a waffle pack tray to be its origin for drawing and positioning purposes.  The ZeroPointZ Offset is the vector from that origin to the Z coordinate to the lower-left corner of the actual waffle pack tray (or tray reserve).  This property is user-defined for Receptacle only. Refer to online help for more extensive offset information.")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]  // This property is defined as STATE within the model.
        public double OffsetZeroPointZ
		{
			get
			{


			    return _fieldOffsetZeroPointZ;
			}
    		// The same double.Equals rule as OffsetZeroPointX applies.
    		set
			{

                // Only perform logic if values are different
                if (_fieldOffsetZeroPointZ.Equals(value) == false)
                {
					// Support for Rollback functionality, this object can manage and undo interactions that occur in the Session.
                    using (TransactionScope scope = new TransactionScope(SessionInstance))
                    {
                        int retryAttempts = 0;
                        while (retryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                // Only allow this method when the service is alive or the session is initializing.
                                if (SessionInstance.IsServiceAlive || SessionInstance.IsInitializing)
                                {
                                    // Server first, then rollback entry, then field, as for
                                    // OffsetZeroPointX.
                                    GetChannel().set_OffsetZeroPointZ(OID, ParentId, ServerObjectId, (double)value);
									// Recorded as a boxed double for the cast in IUndo.Undo.
									RollbackManager.Set(_fieldOffsetZeroPointZ, PropertyId.Receptacle_OffsetZeroPointZ, this); // Support for Rollback functionality, this object can manage and undo interactions that occur in the Session.
									_fieldOffsetZeroPointZ = value;
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                else
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
                                }
                            }
                            catch (CommunicationException commEx)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, commEx, SessionInstance);
                            }
                            catch (SocketException socketEx)
                            {   // Occurs when the server is shutting down and the socket is unexpetedly closed.
                                ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, socketEx, SessionInstance);
                            }
                            catch (Exception exception)
                            {
                                Logger.DoLog("Receptacle:double OffsetZeroPointZ: Got exception!", Logger.LogLevel.Error, exception);
                                throw;
                            }
                        }
                        // Required for Rollback functionality
                        scope.Commit(); 
                    }
                }
			}
		}
        #endregion Property Get/Set Code for OffsetZeroPointZ

        #region Property Get\Set Code for SizeX
        /// <summary>
        ///The overall x dimensions (length) of the clear (e.g., not filled with solder paste) area of the stencil aperture. Default: 0.0
        /// </summary>
		/// <value>
		/// Value (double) for SizeX.<p>Example: 6.6</p>
		/// </value>
        [DefaultValue(0)]
		[RangeValue(0, 999.999)]
		[Documentation("The overall x dimensions (length) of the clear (e.g., not filled with solder paste) area of the stencil aperture. Default: 0.0")]
		[Model(false)]
		[PropertyStereoType(PropertyType.Primitive)]  // This property is defined as STATE within the model.
        public double SizeX
		{
			get
			{
                // Resource objects answer from the field set by LoadData. Every other instance
                // makes a server round trip on each read, retried like the writes.
                if (IsResourceObject)
                {
                    return _fieldSizeX;
                }
                else
                {
                    // Stays 0 unless a server call succeeds before the loop ends.
                    double returnValue = 0;

                    int retryAttempts = 0;
                    while (retryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            // Only allow this method when the service is alive or the session is initializing.
                            if (SessionInstance.IsServiceAlive || SessionInstance.IsInitializing)
                            {
                                returnValue = GetChannel().get_SizeX(OID, ParentId, ServerObjectId);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            else
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
                            }
                        }
                        catch (CommunicationException commEx)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, commEx, SessionInstance);
                        }
                        catch (SocketException socketEx)
                        {   // Occurs when the server is shutting down and the socket is unexpetedly closed.
                            ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, socketEx, SessionInstance);
                        }
                        catch (Exception exception)
                        {
                            Logger.DoLog("Receptacle:double SizeX: Got exception!", Logger.LogLevel.Error, exception);
                            throw;
                        }
                    }
                    return returnValue; 
                }
			}
    		set
			{

                // Every assignment goes to the server, even one equal to the current value, and no
                // rollback entry is recorded. _fieldSizeX is refreshed only by LoadData.
                using (TransactionScope scope = new TransactionScope(SessionInstance))
                {
                    int retryAttempts = 0;
                    while (retryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            // Only allow this method when the service is alive or the session is initializing.
                            if (SessionInstance.IsServiceAlive || SessionInstance.IsInitializing)
                            {
                                GetChannel().set_SizeX(OID, ParentId, ServerObjectId, (double)value);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            else
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
                            }
                        }
                        catch (CommunicationException commEx)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, commEx, SessionInstance);
                        }
                        catch (SocketException socketEx)
                        {   // Occurs when the server is shutting down and the socket is unexpetedly closed.
                            ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, socketEx, SessionInstance);
                        }
                        catch (Exception exception)
                        {
                            Logger.DoLog("Receptacle:double SizeX: Got exception!", Logger.LogLevel.Error, exception);
                            throw;
                        }
                    }
                    // Required for Rollback functionality
                    scope.Commit(); 
                }
			}
		}
        #endregion Property Get/Set Code for SizeX

        #region Property Get\Set Code for SizeY
        /// <summary>
        ///The overall y dimension of the clear (e.g., not filled with solder paste) area of the stencil aperture. Default: 0.0
        /// </summary>
		/// <value>
		/// Value (double) for SizeY.<p>Example: 6.6</p>
		/// </value>
        [DefaultValue(0)]
		[RangeValue(0, 999.999)]
		[Documentation("The overall y dimension of the clear (e.g., not filled with solder paste) area of the stencil aperture. Default: 0.0")]
		[Model(false)]
		[PropertyStereoType(PropertyType.Primitive)]  // This property is defined as STATE within the model.
        public double SizeY
		{
			get
			{
                // Same rule as SizeX: the cached field is used only for resource objects, and
                // every other read calls the server.
                if (IsResourceObject)
                {
                    return _fieldSizeY;
                }
                else
                {
                    // Returned as 0 unless a server call succeeds.
                    double returnValue = 0;

                    int retryAttempts = 0;
                    while (retryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            // Only allow this method when the service is alive or the session is initializing.
                            if (SessionInstance.IsServiceAlive || SessionInstance.IsInitializing)
                            {
                                returnValue = GetChannel().get_SizeY(OID, ParentId, ServerObjectId);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            else
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
                            }
                        }
                        catch (CommunicationException commEx)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, commEx, SessionInstance);
                        }
                        catch (SocketException socketEx)
                        {   // Occurs when the server is shutting down and the socket is unexpetedly closed.
                            ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, socketEx, SessionInstance);
                        }
                        catch (Exception exception)
                        {
                            Logger.DoLog("Receptacle:double SizeY: Got exception!", Logger.LogLevel.Error, exception);
                            throw;
                        }
                    }
                    return returnValue; 
                }
			}
    		set
			{

                // As with SizeX, each assignment calls the server with no equality check and no
                // rollback entry, and the cached field is left as loaded.
                using (TransactionScope scope = new TransactionScope(SessionInstance))
                {
                    int retryAttempts = 0;
                    while (retryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            // Only allow this method when the service is alive or the session is initializing.
                            if (SessionInstance.IsServiceAlive || SessionInstance.IsInitializing)
                            {
                                GetChannel().set_SizeY(OID, ParentId, ServerObjectId, (double)value);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            else
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
                            }
                        }
                        catch (CommunicationException commEx)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, commEx, SessionInstance);
                        }
                        catch (SocketException socketEx)
                        {   // Occurs when the server is shutting down and the socket is unexpetedly closed.
                            ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, socketEx, SessionInstance);
                        }
                        catch (Exception exception)
                        {
                            Logger.DoLog("Receptacle:double SizeY: Got exception!", Logger.LogLevel.Error, exception);
                            throw;
                        }
                    }
                    // Required for Rollback functionality
                    scope.Commit(); 
                }
			}
		}
        #endregion Property Get/Set Code for SizeY

        #region Property Get\Set Code for SizeZ
        /// <summary>
        ///Read only. Z dimensions (height) of an object.
        /// </summary>
		/// <value>
		/// Value (double) for SizeZ.<p>Example: 6.6</p>
		/// </value>
        [DefaultValue(0)]
		[RangeValue(0, 999.999)]
		[Documentation("Read only. Z dimensions (height) of an object.")]
		[Model(false)]
		[PropertyStereoType(PropertyType.Primitive)]  // This property is defined as STATE within the model.
        public double SizeZ
		{
			get
			{
                // Same rule as SizeX: the cached field is used only for resource objects.
                if (IsResourceObject)
                {
                    return _fieldSizeZ;
                }
                else
                {
                    // Returned as 0 unless a server call succeeds.
                    double returnValue = 0;

                    int retryAttempts = 0;
                    while (retryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            // Only allow this method when the service is alive or the session is initializing.
                            if (SessionInstance.IsServiceAlive || SessionInstance.IsInitializing)
                            {
                                returnValue = GetChannel().get_SizeZ(OID, ParentId, ServerObjectId);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            else
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
                            }
                        }
                        catch (CommunicationException commEx)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, commEx, SessionInstance);
                        }
                        catch (SocketException socketEx)
                        {   // Occurs when the server is shutting down and the socket is unexpetedly closed.
                            ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, socketEx, SessionInstance);
                        }
                        catch (Exception exception)
                        {
                            Logger.DoLog("Receptacle:double SizeZ: Got exception!", Logger.LogLevel.Error, exception);
                            throw;
                        }
                    }
                    return returnValue; 
                }
			}
    		set
			{

                // As with SizeX, each assignment calls the server with no equality check and no
                // rollback entry.
                using (TransactionScope scope = new TransactionScope(SessionInstance))
                {
                    int retryAttempts = 0;
                    while (retryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            // Only allow this method when the service is alive or the session is initializing.
                            if (SessionInstance.IsServiceAlive || SessionInstance.IsInitializing)
                            {
                                GetChannel().set_SizeZ(OID, ParentId, ServerObjectId, (double)value);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            else
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
                            }
                        }
                        catch (CommunicationException commEx)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, commEx, SessionInstance);
                        }
                        catch (SocketException socketEx)
                        {   // Occurs when the server is shutting down and the socket is unexpetedly closed.
                            ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, socketEx, SessionInstance);
                        }
                        catch (Exception exception)
                        {
                            Logger.DoLog("Receptacle:double SizeZ: Got exception!", Logger.LogLevel.Error, exception);
                            throw;
                        }
                    }
                    // Required for Rollback functionality
                    scope.Commit(); 
                }
			}
		}
        #endregion Property Get/Set Code for SizeZ

        #region Property Get\Set Code for Color
        /// <summary>
        ///Changes an object's color in SIPLACE Pro Desk.
        /// </summary>
		/// <value>
		/// Value (System.Drawing.Color) for Color.
		/// </value>
        [DefaultValue(null)]
		[Documentation("Changes an object's color in SIPLACE Pro Desk.")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]  // This property is defined as STATE within the model.
        public System.Drawing.Color Color
		{
			get
			{


			    return _fieldColor;
			}
    		// Color.Equals compares the name and known-colour state as well as the ARGB value. If
    		// the field holds Color.Red, assigning Color.FromArgb(255, 255, 0, 0) still counts as
    		// a change, goes to the server and records a rollback entry.
    		set
			{

                // Only perform logic if values are different
                if (_fieldColor.Equals(value) == false)
                {
					// Support for Rollback functionality, this object can manage and undo interactions that occur in the Session.
                    using (TransactionScope scope = new TransactionScope(SessionInstance))
                    {
                        int retryAttempts = 0;
                        while (retryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                // Only allow this method when the service is alive or the session is initializing.
                                if (SessionInstance.IsServiceAlive || SessionInstance.IsInitializing)
                                {
                                    // As with the offsets, the server call comes before the
                                    // rollback entry and the field write, so a failed call changes
                                    // nothing locally.
                                    GetChannel().set_Color(OID, ParentId, ServerObjectId, (Color)value);
									// Recorded as a boxed Color for the cast in IUndo.Undo.
									RollbackManager.Set(_fieldColor, PropertyId.Receptacle_Color, this); // Support for Rollback functionality, this object can manage and undo interactions that occur in the Session.
									_fieldColor = value;
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                else
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
                                }
                            }
                            catch (CommunicationException commEx)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, commEx, SessionInstance);
                            }
                            catch (SocketException socketEx)
                            {   // Occurs when the server is shutting down and the socket is unexpetedly closed.
                                ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, socketEx, SessionInstance);
                            }
                            catch (Exception exception)
                            {
                                Logger.DoLog("Receptacle:System.Drawing.Color Color: Got exception!", Logger.LogLevel.Error, exception);
                                throw;
                            }
                        }
                        // Required for Rollback functionality
                        scope.Commit(); 
                    }
                }
			}
		}
        #endregion Property Get/Set Code for Color


        #region Non-Property Methods for GetOffsetZeroPoint
        /// <summary>
        /// GetOffsetZeroPoint exposes the offset zero point through out parameters. Position depends on objects origin.
        /// </summary>
		/// <param name="pdX">Receives the X value.</param>
		/// <param name="pdY">Receives the Y value.</param>
		/// <param name="pdZ">Receives the Z value.</param>
        public void GetOffsetZeroPoint(out double pdX, out double pdY, out double pdZ) 
		{
            try
            {
				// The locals stay 0 unless the channel call succeeds, so the out values are 0, 0,
				// 0 when no attempt gets through.
				double outX = 0;
				double outY = 0;
				double outZ = 0;
				pdX = 0;
				pdY = 0;
				pdZ = 0;

				// Support for Rollback functionality, this object can manage and undo interactions that occur in the Session.
				using (TransactionScope scope = new TransactionScope(SessionInstance))
				{
					int retryAttempts = 0;
					while (retryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
					{
						// This inner try has no general catch. Other exceptions leave the using
						// block without Commit and are logged and rethrown by the outer catch.
						try
						{
							// Only allow this method when the service is alive or the session is initializing.
							if ((SessionInstance.IsServiceAlive) || (SessionInstance.IsInitializing))
							{
								// The offset is read from the server rather than from the cached
								// fields, so it can differ from OffsetZeroPointX/Y/Z until a load
								// or notification updates them.
								GetChannel().GetOffsetZeroPoint(OID, ParentId, ServerObjectId, out outX, out outY, out outZ);
                                SessionInstance.IsServiceAlive = true;
								break;
							}
							else
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
							}
						}
						catch (CommunicationException commEx)
						{
							ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, commEx, SessionInstance);
						}
						catch (SocketException socketEx)
						{  // Occurs when the server is shutting down and the socket is unexpetedly closed.
							ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, socketEx, SessionInstance);
						}
					}
					pdX = (double)outX;
					pdY = (double)outY;
					pdZ = (double)outZ;
					// Required for Rollback functionality
					scope.Commit();
				}
            }
            catch (Exception exception)
            {
                // Also logs exceptions thrown by the retry helpers inside the loop.
                Logger.DoLog("Receptacle.GetOffsetZeroPoint(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
        }
        #endregion


        #region Non-Property Methods for SetOffsetZeroPoint
        /// <summary>
        /// SetOffsetZeroPoint sets the offset zero point. Position depends on objects origin.
        /// </summary>
		/// <param name="dX">The X value.</param>
		/// <param name="dY">The Y value.</param>
		/// <param name="dZ">The Z value.</param>
        public void SetOffsetZeroPoint(double dX, double dY, double dZ) 
		{
            try
            {
				double inX = dX;
				double inY = dY;
				double inZ = dZ;

				// Support for Rollback functionality, this object can manage and undo interactions that occur in the Session.
				using (TransactionScope scope = new TransactionScope(SessionInstance))
				{
					int retryAttempts = 0;
					while (retryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							// Only allow this method when the service is alive or the session is initializing.
							if ((SessionInstance.IsServiceAlive) || (SessionInstance.IsInitializing))
							{
								// A single call sets all three axes on the server, unlike the
								// single-axis setters, which each record their own rollback entry.
								GetChannel().SetOffsetZeroPoint(OID, ParentId, ServerObjectId, inX, inY, inZ);
                                SessionInstance.IsServiceAlive = true;
								break;
							}
							else
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
							}
						}
						catch (CommunicationException commEx)
						{
							ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, commEx, SessionInstance);
						}
						catch (SocketException socketEx)
						{  // Occurs when the server is shutting down and the socket is unexpetedly closed.
							ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, socketEx, SessionInstance);
						}
					}
					// Required for Rollback functionality
					scope.Commit();
				}
				// This runs after the scope has committed. It writes the three cached offset
				// fields and registers the object through RequiresReloadOnRollback, because the
				// combined call recorded no per-axis entries for IUndo.Undo.
				OnSetOffsetZeroPointBusinessRuleCheck(dX, dY, dZ);
            }
            catch (Exception exception)
            {
                Logger.DoLog("Receptacle.SetOffsetZeroPoint(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
        }
        #endregion



        #region Non-Property Methods for GetSize
        /// <summary>
        /// GetSize exposes the x, y and z size dimensions through out parameters.
        /// </summary>
		/// <param name="pdX">Receives the X value.</param>
		/// <param name="pdY">Receives the Y value.</param>
		/// <param name="pdZ">Receives the Z value.</param>
        public void GetSize(out double pdX, out double pdY, out double pdZ) 
		{
            try
            {
				// As in GetOffsetZeroPoint, the out values are 0, 0, 0 unless the channel call
				// succeeds.
				double outX = 0;
				double outY = 0;
				double outZ = 0;
				pdX = 0;
				pdY = 0;
				pdZ = 0;

				// Support for Rollback functionality, this object can manage and undo interactions that occur in the Session.
				using (TransactionScope scope = new TransactionScope(SessionInstance))
				{
					int retryAttempts = 0;
					while (retryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							// Only allow this method when the service is alive or the session is initializing.
							if ((SessionInstance.IsServiceAlive) || (SessionInstance.IsInitializing))
							{
								// Sizes come from the server for every instance, including
								// resource objects, whose SizeX getter reads the cached field
								// instead.
								GetChannel().GetSize(OID, ParentId, ServerObjectId, out outX, out outY, out outZ);
                                SessionInstance.IsServiceAlive = true;
								break;
							}
							else
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
							}
						}
						catch (CommunicationException commEx)
						{
							ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, commEx, SessionInstance);
						}
						catch (SocketException socketEx)
						{  // Occurs when the server is shutting down and the socket is unexpetedly closed.
							ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, socketEx, SessionInstance);
						}
					}
					pdX = (double)outX;
					pdY = (double)outY;
					pdZ = (double)outZ;
					// Required for Rollback functionality
					scope.Commit();
				}
            }
            catch (Exception exception)
            {
                Logger.DoLog("Receptacle.GetSize(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
        }
        #endregion


        #region Non-Property Methods for SetSize
        /// <summary>
        /// SetSize sets the x, y and z size dimensions.
        /// </summary>
		/// <param name="dX">The X value.</param>
		/// <param name="dY">The Y value.</param>
		/// <param name="dZ">The Z value.</param>
        public void SetSize(double dX, double dY, double dZ) 
		{
            try
            {
				double inX = dX;
				double inY = dY;
				double inZ = dZ;

				// Support for Rollback functionality, this object can manage and undo interactions that occur in the Session.
				using (TransactionScope scope = new TransactionScope(SessionInstance))
				{
					int retryAttempts = 0;
					while (retryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							// Only allow this method when the service is alive or the session is initializing.
							if ((SessionInstance.IsServiceAlive) || (SessionInstance.IsInitializing))
							{
								// All three sizes are set in one call, and nothing is cached
								// locally, matching the single size setters.
								GetChannel().SetSize(OID, ParentId, ServerObjectId, inX, inY, inZ);
                                SessionInstance.IsServiceAlive = true;
								break;
							}
							else
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
							}
						}
						catch (CommunicationException commEx)
						{
							ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, commEx, SessionInstance);
						}
						catch (SocketException socketEx)
						{  // Occurs when the server is shutting down and the socket is unexpetedly closed.
							ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, socketEx, SessionInstance);
						}
					}
					// Required for Rollback functionality
					scope.Commit();
				}
				OnSetSizeBusinessRuleCheck(dX, dY, dZ);
            }
            catch (Exception exception)
            {
                Logger.DoLog("Receptacle.SetSize(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
        }
        #endregion


		#region OnUpdatedAssociation
        /// <summary>
        /// Called when [updated association].
        /// </summary>
		protected override void OnUpdatedAssociation()
		{
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting Receptacle.OnUpdatedAssociation()");
            }
            int retryAttempts = 0;
            while (retryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
            {
                try
                {
                    // Only allow this method when the service is alive or the session is initializing.
                    if (SessionInstance.IsServiceAlive || SessionInstance.IsInitializing)
                    {
                        // Runs without a TransactionScope and sends _aid as its integer value.
                        GetChannel().AssociationChanged_Int(ServerObjectId, ParentId, ServerObjectId, (int) _aid);
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    else
                    {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
					}
				}
                catch (CommunicationException commEx)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, commEx, SessionInstance);
                }
                catch (SocketException socketEx)
                {  // Occurs when the server is shutting down and the socket is unexpetedly closed.
                    ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, socketEx, SessionInstance);
                }
                catch (Exception exception)
                {
                    Logger.DoLog("Receptacle.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, exception);
                    throw;
                }
            }
		}
		#endregion

		#region GetChannel code
        /// <summary>
        /// Gets the WCF Service Channel of type IReceptacle.
        /// </summary>
        /// <returns>WCF Service Channel of type IReceptacle.</returns>
        private IReceptacle GetChannel()
        {
            // Looked up by contract name for this session on every call. Because each retry calls
            // GetChannel again, every attempt uses whatever channel SessionManager holds for this
            // session at that moment.
            return SessionManager.GetChannel<IReceptacle>("IReceptacle", SessionInstance);
        }
        /// <summary>
        /// Gets the WCF Service Channel of type object.
        /// </summary>
        /// <returns>Gets the Proxy of type object.</returns>
        object IProxy.GetProxy()
        {
            // The same channel as GetChannel, typed as object for callers through IProxy.
            return GetChannel();
        }
		#endregion





        #region Find Methods
        #region FindObject
        /// <summary>
        /// Returns the Object whose Oid matches passed Oid.
        /// </summary>
        /// <param name="nOid">Oid of the Object that you want returned.</param>
        public override IObject FindObject(int nOid)
        {
            IObject reference = null;

            if (Logger.IsDebugEnabled)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting Receptacle[{1}]:FindObject({0})", nOid, OID);
            }

            try
            {
                reference = InternalFindObject(nOid);
            }
            catch (Exception exception)
            {
                Logger.DoLog("Receptacle.FindObject(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
            finally
            {
                // reference is still null when InternalFindObject throws, so this not-gated log
                // reports "did not find" both for a miss and for a failure.
                if (reference != null)
                {
                    Logger.DoLog("Receptacle[{2}].FindObject({0}) found object type: {1}", nOid, reference.GetType().Name, OID);
                }
                else
                {
                    Logger.DoLog("Receptacle[{1}].FindObject({0}) did not find Object", nOid, OID);
                }
            }
            return reference;
        }
        #endregion FindObject
        #region FindObjectDeep
        /// <summary>
        /// Returns the Object whose Oid matches passed Oid (Deep recursive search).
        /// </summary>
        /// <param name="nOid">Oid of the Object that you want returned.</param>
        public override IObject FindObjectDeep(int nOid)
        {
            IObject reference = null;

            if (Logger.IsDebugEnabled)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting Receptacle[{1}]:FindObjectDeep({0})", nOid, OID);
            }

            try
            {
                reference = InternalFindObjectDeep(nOid);
            }
            catch (Exception exception)
            {
                Logger.DoLog("Receptacle.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
            finally
            {
                // As in FindObject, a thrown search is logged here as "did not find".
                if (reference != null)
                {
                    Logger.DoLog("Receptacle[{2}].FindObjectDeep({0}) found object type: {1}", nOid, reference.GetType().Name, OID);
                }
                else
                {
                    Logger.DoLog("Receptacle[{1}].FindObjectDeep({0}) did not find Object", nOid, OID);
                }
            }
            return reference;
        }
        #endregion FindObjectDeep
        #region GetChildServerObjects
        /// <summary>
        /// Gets a list of unique ServerObject referenced by this object.
        /// </summary>
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            // Checked before the try so that the finally block, which reads
            // dictServerObjects.Count, never sees null.
            if (dictServerObjects == null) { throw new ArgumentNullException("dictServerObjects"); }

            if (Logger.IsDebugEnabled)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting Receptacle[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID);
            }

            try
            {
                InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception exception)
            {
                Logger.DoLog("Receptacle.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
            finally
            {
                // Count is the dictionary's total, including entries the caller added before this
                // call.
                Logger.DoLog("Receptacle[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID, dictServerObjects.Count);
            }
        }
        #endregion GetChildServerObjects                    
        #region GetChildSubObjects
        /// <summary>
        /// Gets a list of child SubObjects referenced by this object.
        /// </summary>
        public override void GetChildSubObjects(List<IObject> childObjects)
        {
            // InternalGetChildSubObjects adds to the list without a null check of its own.
            if (childObjects == null) { throw new ArgumentNullException("childObjects"); }

            try
            {
                InternalGetChildSubObjects(childObjects);
            }
            catch (Exception exception)
            {
                Logger.DoLog("Receptacle.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
        }
        #endregion GetChildSubObjects
        #region FindServerObject
        /// <summary>
        /// Returns ServerObject referenced by this object that matches ServerObjectId.
        /// </summary>
        /// <param name="nServerObjectId">ServerObject that you want returned.</param>
        public override IObject FindServerObject(int nServerObjectId)
        {
            IObject reference = null;

            if (Logger.IsDebugEnabled)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting Receptacle[{1}]:FindServerObject({0})", nServerObjectId, OID);
            }

            try
            {
                reference = InternalFindServerObject(nServerObjectId);
            }
            catch (Exception exception)
            {
                Logger.DoLog("Receptacle.FindServerObject(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
            finally
            {
                // A thrown search leaves reference null and is logged as "did not find".
                if (reference != null)
                {
                    Logger.DoLog("Receptacle[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, reference.GetType().Name, OID);
                }
                else
                {
                    Logger.DoLog("Receptacle[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID);
                }
            }
            return reference;
        }
        #endregion FindServerObject
        #region IsReferencedInHierarchy
        /// <summary>
        /// Checks to see if an object exists within the ServerObjectTree.
        /// </summary>
        /// <param name="nOid">Object id (Oid) of the object you want to search for.</param>
        public override bool IsReferencedInHierarchy(int nOid)
        {
            bool bFound = false;

            if (Logger.IsDebugEnabled)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting Receptacle[{1}]:IsReferencedInHierarchy({0})", nOid, OID);
            }

            try
            {
                bFound = InternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception exception)
            {
                Logger.DoLog("Receptacle.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
            finally
            {
                // Reports false when InternalIsReferencedInHierarchy throws, since bFound keeps
                // its initial value.
                Logger.DoLog("Receptacle[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, bFound, OID);
            }
            return bFound;
        }
        #endregion IsReferencedInHierarchy
        #endregion Find Methods




        #region UNDO
        /// <summary>
        /// This method Undoes the changes to the object's state if a transaction fails.
        /// </summary>
        void IUndo.Undo(UndoOperation operation)
        {
			// Only the first UndoProperty is read, because each setter records a single property
			// per RollbackManager.Set call.
			UndoProperty up = operation[0];
			PropertyId property = up.Id;
			object value = up.Value;

            // Must match declaration for data member 
            switch (property)
            {
                case PropertyId.Receptacle_OffsetZeroPointX:
						Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + property + "] Value ] [" +_fieldOffsetZeroPointX + "] " +
		                    "Orig Value = [" + value + "].", "Undo");
					    object tempOffsetZeroPointX = _fieldOffsetZeroPointX;
					    // The unboxing cast needs the stored object to be exactly a boxed double,
					    // which is what RollbackManager.Set received from the setter. A boxed int
					    // or float here would throw InvalidCastException.
					    _fieldOffsetZeroPointX = (double) value;
					    value = tempOffsetZeroPointX;
                        break;
                case PropertyId.Receptacle_OffsetZeroPointY:
						Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + property + "] Value ] [" +_fieldOffsetZeroPointY + "] " +
		                    "Orig Value = [" + value + "].", "Undo");
					    object tempOffsetZeroPointY = _fieldOffsetZeroPointY;
					    _fieldOffsetZeroPointY = (double) value;
					    value = tempOffsetZeroPointY;
                        break;
                case PropertyId.Receptacle_OffsetZeroPointZ:
						Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + property + "] Value ] [" +_fieldOffsetZeroPointZ + "] " +
		                    "Orig Value = [" + value + "].", "Undo");
					    object tempOffsetZeroPointZ = _fieldOffsetZeroPointZ;
					    _fieldOffsetZeroPointZ = (double) value;
					    value = tempOffsetZeroPointZ;
                        break;
                case PropertyId.Receptacle_Color:
						Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + property + "] Value ] [" +_fieldColor + "] " +
		                    "Orig Value = [" + value + "].", "Undo");
					    object tempColor = _fieldColor;
					    // As with the offsets, the recorded value must be a boxed
					    // System.Drawing.Color, as the Color setter passes it.
					    _fieldColor = (System.Drawing.Color) value;
					    value = tempColor;
                        break;
                default:
                    // Property ids without a case here go to OnCustomUndo. The size ids are among
                    // them, since the size setters record no entry of their own.
                    value = OnCustomUndo(property, value);
                    break;
            }
        }
        #endregion UNDO




        #region InternalFindObject
        /// <summary>
        /// Returns the Object whose Oid matches passed Oid.
        /// </summary>
        /// <param name="nOid">Oid of the Object that you want returned.</param>
        public override IObject InternalFindObject(int nOid)
        {
            try
            {
                // This object matches before its children are searched, so a child with the same
                // OID is never returned.
                if (OID == nOid) { return (IObject)this; }

                IObject returnValue = null;

                returnValue = OnInternalFindObject(nOid);
                return returnValue;
            }
            catch (Exception exception)
            {
                Logger.DoLog("Receptacle.InternalFindObject(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
        }
        #endregion InternalFindObject

        #region InternalFindObjectDeep
        /// <summary>
        /// Returns the Object whose Oid matches passed Oid (Deep recursive search).
        /// </summary>
        /// <param name="nOid">Oid of the Object that you want returned.</param>
        public override IObject InternalFindObjectDeep(int nOid)
        {
            try
            {
                IObject returnValue = null;
                // The self match comes first here too, before the deep search through the hook.
                if (OID == nOid) { return (IObject)this; }

                returnValue = OnInternalFindObjectDeep(nOid);

                return returnValue;
            }
            catch (Exception exception)
            {
                Logger.DoLog("Receptacle.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
        }
        #endregion InternalFindObjectDeep


		#region InternalFindServerObject
        /// <summary>
        /// Returns ServerObject referenced by this object that matches ServerObjectId.
        /// </summary>
        /// <param name="nServerObjectId">ServerObject that you want returned.</param>
        public override IObject InternalFindServerObject(int nServerObjectId)
        {
            try
            {
                // There is no self check, since this class derives from NonServerObjectBase. The
                // search is left wholly to OnInternalFindServerObject.
                IObject returnValue = null;

                returnValue = OnInternalFindServerObject(nServerObjectId);
                return returnValue;
            }
            catch (Exception exception)
            {
                Logger.DoLog("Receptacle.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
        }
		#endregion InternalFindServerObject

		#region InternalGetChildServerObjects
        /// <summary>
        /// Gets a list of unique ServerObject referenced by this object.  This is a Helper method, please call GetChildServerObjects to populate method.
        /// </summary>
        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            try
            {
				// The parameter is a copy, so only the hook sees the increment. Called with level
				// 0, OnInternalGetChildServerObjects receives 1, and the caller's variable stays
				// 0.
				nHierarchyLevel++;

				OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception exception)
            {
                Logger.DoLog("Receptacle.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
        }
		#endregion InternalGetChildServerObjects

		#region InternalGetChildSubObjects Code
        /// <summary>
        /// Gets a list of child SubObjects referenced by this object.  This is a Helper method, please call GetChildSubObjects to populate method.
        /// </summary>
        public override void InternalGetChildSubObjects(List<IObject> childObjects)
        {
            try
            {
                // Add the current object as an IObject to the list...
				childObjects.Add((IObject)this);

			   // This object is added before the hook runs, so it comes before its children in the
			   // list. Nothing here skips an object the list already holds.
			   OnInternalGetChildSubObjects(childObjects);
            }
            catch (Exception exception)
            {
                Logger.DoLog("Receptacle.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
        }
		#endregion InternalGetChildSubObjects Code

        #region InternalIsReferencedInHierarchy
        /// <summary>
        /// Checks to see if an object exists within the ServerObjectTree.
        /// </summary>
        /// <param name="nOid">Object id (Oid) of the object you want to search for.</param>
        public override bool InternalIsReferencedInHierarchy(int nOid)
        {
            try
            {
                // match found return true.
                if (OID == nOid) { return true; }

                // A self match returns true before the children are consulted.
                return OnInternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception exception)
            {
                Logger.DoLog("Receptacle.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
        }
        #endregion InternalIsReferencedInHierarchy


		#region ProcessCreateNotification Code
		/// <summary>
		/// Processes the create notification.
		/// </summary>
		/// <param name="notificationCreate">The notification create.</param>
		internal override void ProcessCreateNotification(NotificationCreateSubObject notificationCreate)
		{
			
			AssociationId aid = (AssociationId) notificationCreate.AID_Int;


			OnCustomProcessCreateNotification(notificationCreate);
		}
        #endregion ProcessCreateNotification Code

        #region ProcessDeleteSubObjectNotification Code
        /// <summary>
        /// Process Delete Sub-Object  Notification.
        /// </summary>
        /// <param name="nDeleteSubObjectOid">Sub-object Oid to delete.</param>
        internal override bool ProcessDeleteSubObjectNotification(int nDeleteSubObjectOid)
        {
            return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        }
        #endregion ProcessDeleteSubObjectNotification Code

        #region ProcessUpdateNotification Code
		/// <summary>
		/// Processes the update notification packets.
		/// </summary>
		internal override void ProcessUpdateNotification(NotificationUpdate notificationUpdate)
		{
		    // Packets are handled in list order, so of two packets for the same property, the
		    // later one is processed last.
		    foreach (NotificationUpdatePacket notificationPacket in notificationUpdate.Packets)
			{
				int nNewObjectVersion = notificationPacket.Version;
                // The packet's int is cast to PropertyId without validation, so an undefined value
                // simply reaches the default case.
                switch ((PropertyId) notificationPacket.PropertyId_Int)
				{
                    case PropertyId.Receptacle_OffsetZeroPointX:
						// Each offset packet hands its version and new value to
						// SetVersionAndUpdate, which writes the field by reference. No server call
						// is made.
						SetVersionAndUpdate<double>(PropertyId.Receptacle_OffsetZeroPointX, nNewObjectVersion, ref _fieldOffsetZeroPointX, (double)notificationPacket.NewValue);
						break;
                    case PropertyId.Receptacle_OffsetZeroPointY:
						SetVersionAndUpdate<double>(PropertyId.Receptacle_OffsetZeroPointY, nNewObjectVersion, ref _fieldOffsetZeroPointY, (double)notificationPacket.NewValue);
						break;
                    case PropertyId.Receptacle_OffsetZeroPointZ:
						SetVersionAndUpdate<double>(PropertyId.Receptacle_OffsetZeroPointZ, nNewObjectVersion, ref _fieldOffsetZeroPointZ, (double)notificationPacket.NewValue);
						break;
					case PropertyId.Receptacle_Color:
						// Colour is read from the packet's ColorValue rather than NewValue and is
						// written directly, without a version passing through SetVersionAndUpdate.
						_fieldColor = notificationPacket.ColorValue;
						break;
				    default:
						// Ids without a case here, including the size ids, go to
						// OnCustomProcessUpdateNotification.
						OnCustomProcessUpdateNotification(notificationPacket);
						break;
				}
			}
		}
        #endregion ProcessUpdateNotification Code
    }
}
