/*
 * Keeps a local copy of one barcode placement's settings and keeps it in step with a remote
 * service reached through GetChannel. The settings are three flags, an X and Y position, a
 * referenced FiducialType and an owned PrinterLightingType. Data arrives through LoadData, from a
 * server Create or Reload, from a parent handing over a data object, or from create and update
 * notifications. Each property setter sends the change to the server first, then records the old
 * value with RollbackManager and updates the field inside a TransactionScope; Undo swaps recorded
 * values back. The Find and GetChild methods walk the Type reference and the Lighting sub-object
 * before handing off to the On... hooks, and every server call runs under LockObject in the same
 * retry loop built on ReliableChannelHelper.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics.CodeAnalysis;
    using System.ComponentModel;
    using Cyretix.As.Oib.Common.Utilities;
    using System.IO;
    using System.Linq;
    using System.Runtime.Serialization;
    using System.Security;
    using System.ServiceModel;
    using System.Xml.Serialization;
    using Cyretix.As.Oib.Common.Proxy.Logging;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
    using Interfaces = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
    using DataObjectsBiz = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
    using DataObjectsArch = Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture;
    using ProxyArch = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
    using ProxyBiz = Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects;

    /// <summary>
    /// Class implementing the proxy version of the PrinterBarcodePlacement business object.
    /// </summary>
    /// <remarks>
    /// Represents all parameters that a placement position of a fiducial can set.
    /// 
    /// </remarks>
    [SuppressMessage("Microsoft.Performance", "CA1813:AvoidUnsealedAttributes", Justification = "Classes derived from this attribute are not available in this interface.")]
    [Serializable]
    [SuppressMessage("Microsoft.Design", "CA1003:UseGenericEventHandlerInstances", Justification = "Not used over web services.")]
    [SuppressMessage("Microsoft.Design", "CA1001:TypesThatOwnDisposableFieldsShouldBeDisposable", Justification = "Cleanup is done in HandleCommunicationError.")]
    [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification = "Generated code can not determine the amount of class coupling.")]
    [SuppressMessage("Microsoft.Naming", "CA1716:IdentifiersShouldNotMatchKeywords", Justification = "Keyword used by Windows Workflow Foundation")]
    public sealed class PrinterBarcodePlacement : NonServerObjectBase, IDeserializationCallback, Interfaces.IProxy, Interfaces.IUndo
    {
        /// <summary>
        /// On deserialization of the object re-connect to its Session.
        /// </summary>
        void IDeserializationCallback.OnDeserialization(object sender)
        {
            // Rebinds the object to the session that Session.InitializingSessionForDeserialization
            // exposes, so deserialization has to happen while that session is set.
            SetSessionInstance(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session.InitializingSessionForDeserialization);
            // Only resource objects are put back into the session's static cache under OID_Long;
            // without a session the cache step is skipped, but parents are still restored.
            if (_session != null && IsResourceObject)
            {
                _session.ObjectCache.AddStaticNonServer(OID_Long, this);
            }
            SetParentsAfterDeserialization();
        }
        #region Class Attributes
        /// <summary>
        /// Uses the session chosen by the base constructor and asks the server to create a new
        /// placement, then loads the returned data into this proxy.
        /// </summary>
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors", Justification = "Servers do not call the constructors, they use InternalFindObject in parent object.")]
        [SuppressMessage("Microsoft.Usage", "CA1806:DoNotIgnoreMethodResults", Justification = "Constructors do not return an instance of the object.")]
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use PrinterBarcodePlacement(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public PrinterBarcodePlacement() : base()
        {
            using (var scope = new Log4NetRuntimeContextScope("PrinterBarcodePlacement()"))
            {
                // The start message is written only at debug level; the error path below logs
                // unconditionally.
                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting PrinterBarcodePlacement()");
                }

                // Attempt counter for the retry loop. This method never increments it itself; only
                // ForceCheckAlive and HandleCommunicationError receive it by ref, so they alone
                // decide when the loop gives up.
                var nNumberOfAttempts = 0;
                // Holding LockObject across the whole loop keeps a setter or Reload on the same
                // instance from interleaving with the load.
                lock (LockObject)
                {
                    // If the counter reaches MaxNumberOfRetryAttempts without a successful Create,
                    // the loop ends without throwing and LoadData is never reached.
                    while (nNumberOfAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        // Each pass does one of two things. It only probes the connection when the
                        // session is neither alive nor initializing, and then goes round again;
                        // otherwise it makes the real call.
                        try
                        {
                            // Check if we are already connected to server
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
	                            // Check if we are connected
	                            ProxyArch.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNumberOfAttempts);	                            
                            }
                            else
                            {
                                // Used in the constructor, so ok to call the virtual method.
                                LoadData(GetChannel().Create());
                                // A successful call proves the channel works, so the session is
                                // marked alive and later callers skip the probe.
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (CommunicationException ce)
                        {
                            // Communication and socket failures are passed to the helper together
                            // with the counter, and the loop then tries again.
                            ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref nNumberOfAttempts, ce, SessionInstance);
	                    }
                        catch (System.Net.Sockets.SocketException se)
                        {
                            ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref nNumberOfAttempts, se, SessionInstance);
                        }
                        catch (Exception e)
                        {
                            // Any other exception type is logged at error level and rethrown at
                            // once, ending the loop.
                            Logger.DoLog("PrinterBarcodePlacement(): Got exception!", Logger.LogLevel.Error, e);
                            throw;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Same create-and-load sequence as the parameterless constructor, but against the session
        /// given, which is needed when more than one adapter session is open.
        /// </summary>
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors", Justification = "Servers do not call the constructors, they use InternalFindObject in parent object.")]
        public PrinterBarcodePlacement(ProxyArch.Session session)
            : base(session)
        {
            using (var scope = new Log4NetRuntimeContextScope("PrinterBarcodePlacement(ProxyArch.Session session)"))
            {
                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting PrinterBarcodePlacement()");
                }

                // The session passed to the base constructor supplies the retry limit, the
                // liveness flags and the channel used in this loop.
                var nNumberOfAttempts = 0;
                lock (LockObject)
                {
                    while (nNumberOfAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            // Check if we are already connected to server
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                // Check if we are connected
                                ProxyArch.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNumberOfAttempts);

                            }
                            else
                            {
                                // Used in the constructor, so ok to call the virtual method.
                                LoadData(GetChannel().Create());
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (CommunicationException ce)
                        {
                            ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref nNumberOfAttempts, ce, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException se)
                        {
                            ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref nNumberOfAttempts, se, SessionInstance);
                        }
                        catch (Exception e)
                        {
                            Logger.DoLog("PrinterBarcodePlacement(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, e);
                            throw;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Builds a proxy from data the parent already holds, without any server call. The parent
        /// is set before LoadData and before the registration in the parent server object's
        /// sub-object cache.
        /// </summary>
        internal PrinterBarcodePlacement(DataObjectsBiz.PrinterBarcodePlacement data, Interfaces.IObject parent, ProxyArch.Session session)
            : base(session)
        {
            SetParent(parent, true, true);
            LoadData(data);

            AddToServerObjectSubObjectCache(parent);
        }
        /// <summary>
        /// Same as the previous constructor, but it stores the association id in _aid, which
        /// OnUpdatedAssociation later sends to the server; it passes false instead of true as the
        /// second SetParent argument.
        /// </summary>
        internal PrinterBarcodePlacement(DataObjectsBiz.PrinterBarcodePlacement data, Interfaces.IObject parent, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId aid, ProxyArch.Session session)
            : base(session)
        {
            SetParent(parent, false, true);
            LoadData(data);
            _aid = aid;

            AddToServerObjectSubObjectCache(parent);
        }
        /// <summary>
        /// Builds a proxy from a create notification. The base constructor takes the notification,
        /// the object type is set explicitly, and any update bundled with it is applied before the
        /// object is marked loaded.
        /// </summary>
        internal PrinterBarcodePlacement(Interfaces.IObject parent, DataObjectsArch.Notifications.NotificationCreateSubObject notificationCreate, ProxyArch.Session session)
            : base(session, notificationCreate)
        {
            SetParent(parent, false, true);
            UpdateObjectType(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.PrinterBarcodePlacement);

            // A create notification may arrive without an update part; then the fields keep their
            // type defaults: false, 0 and null.
            if (notificationCreate.NotificationUpdate != null)
            {
                ProcessUpdateNotification(notificationCreate.NotificationUpdate);
            }
            // Marked loaded directly, since this path never calls LoadData.
            IsLoaded = true;

            AddToServerObjectSubObjectCache(parent);
        }
		/// <summary>
		/// Creates a proxy known only by parent and association id. No data is loaded, yet IsLoaded
		/// is set, so the properties read as their defaults until a notification or Reload fills
		/// them.
		/// </summary>
		internal PrinterBarcodePlacement(Interfaces.IObject parent, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId aid, ProxyArch.Session session)
			: base(session)
		{
			SetParent(parent, false, true);
			UpdateObjectType(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.PrinterBarcodePlacement);
			_aid = aid;

			IsLoaded = true;
			AddToServerObjectSubObjectCache(parent);
		}
		#endregion Class Attributes
        #region Public Methods

        /// <summary>
        /// Entry point used through the base class. Data of any other type is ignored silently
        /// rather than rejected.
        /// </summary>
        internal override void LoadDataFromBase(DataObjectsArch.BaseClasses.ObjectBase data)
        {
            if (data is DataObjectsBiz.PrinterBarcodePlacement)
            {
                LoadData((DataObjectsBiz.PrinterBarcodePlacement)data);
            }
        }
        /// <summary>
        /// Copies a data object into the proxy. An already loaded resource object is left
        /// untouched, so later loads cannot overwrite it. Otherwise IsLoaded is dropped for the
        /// duration and set again only at the end, so an exception part way through leaves the
        /// object marked unloaded.
        /// </summary>
        internal void LoadData(DataObjectsBiz.PrinterBarcodePlacement data)
        {
            lock (LockObject)
            {
                if (IsLoaded && IsResourceObject)
                {
                    return;
                }

                Logger.DoLog("Loading PrinterBarcodePlacement with OID: {0}",  data.OID_Long);
                IsLoaded = false;
                // Negative OIDs are looked up in the session's MapOids, and a hit rewrites the
                // data object itself; e.g. -3 mapped to 5120 means SetOid and both caches use
                // 5120. A negative OID without a mapping is kept as it is.
                if (data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey(data.OID_Long))
                {
                    data.OID_Long = SessionInstance.MapOids[data.OID_Long];
                }

                // SetOid has to come before the cache calls below, which are keyed on OID_Long.
                SetOid(data.OID_Long);
                // Base data is loaded after the OID is fixed, so the base class sees the mapped
                // OID, and before this class's own fields.
                base.LoadData(data);
	
	            // Registered as newly created under the final OID before the property fields are
	            // copied.
	            SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID_Long, this);
	            _fieldCameraBarcodeReadingEnabled = data.CameraBarcodeReadingEnabled;
	            _fieldPositionX = data.PositionX;
	            _fieldPositionY = data.PositionY;
	            _fieldUsedForVerification = data.UsedForVerification;
	            _fieldUsedForTraceability = data.UsedForTraceability;
					// Only the OID of the referenced FiducialType is stored. The cached instance
					// is cleared so the Type getter resolves the new reference lazily instead of
					// returning a stale object.
					_fieldTypeId.SetOID(data.Type_Long, SessionInstance);
									_fieldType = null;
				if (data.Lighting != null)
				{
					// The existing Lighting proxy is reused and reloaded in place only when both
					// OID and object type match, so holders of that instance see the new values.
					// Otherwise an instance is fetched or created under the Lighting association
					// with this object as parent.
					if (_fieldLighting != null && _fieldLighting.OID_Long == data.Lighting.OID_Long && (int)_fieldLighting.ObjectType == data.Lighting.ObjectType_Int)
					{
						_fieldLighting.LoadData(data.Lighting);
					}
					else
					{
						_fieldLighting = ProxyArch.ObjectInstanceHelper.GetOrCreateNonserver<DataObjectsBiz.PrinterLightingType, ProxyBiz.PrinterLightingType>(SessionInstance, data.Lighting, this, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.PrinterBarcodePlacement_m_spLighting, false);
					}
				}
				else
				{
					// Data without Lighting drops the local sub-object.
					_fieldLighting = null;
				}

	            // Resource objects are also kept in the static cache, as OnDeserialization does.
	            if (IsResourceObject)
	            {
		            SessionInstance.ObjectCache.AddStaticNonServer(OID_Long, this);
	            }
	            UpdateObjectType(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.PrinterBarcodePlacement);
                // The hook sees all copied fields but runs while IsLoaded is still false.
                OnLoadDataComplete(data);
	            IsLoaded = true;
            }
        }

		/// <summary>
		/// Fetches current data from the server and loads it through LoadData. LoadData returns
		/// early for an already loaded resource object, so such an object is not refreshed by this
		/// call.
		/// </summary>
		[SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes", Justification = "Rethrowing the exception after logging it and aborting.")]
		[SuppressMessage("Microsoft.Usage", "CA1806:DoNotIgnoreMethodResults", Justification = "Ignoring return because we are just referencing the object")]
        public override void Reload()
        {
	        using (var scope = new Log4NetRuntimeContextScope("Reload"))
	        {
		        if (Logger.IsDebugEnabled)
		        {
                    Logger.DoLog("Starting PrinterBarcodePlacement.Reload()");
		        }

                var nNumberOfAttempts = 0;
                lock (LockObject)
                {
                    while (nNumberOfAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            // Check if we are already connected to server
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                // Check if we are connected
                                ProxyArch.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNumberOfAttempts);
                            }
                            else
                            {
                                // The server call is keyed by OID_Long, ParentId_Long and
                                // ServerObjectId, so all three must already be set.
                                var data = GetChannel().Reload_Long(OID_Long, ParentId_Long, ServerObjectId);
                                // LoadData takes LockObject again while this method holds it; a C#
                                // lock is reentrant on the same thread, so this does not block.
                                LoadData(data);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (CommunicationException ce)
                        {
                            ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref nNumberOfAttempts, ce, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException se)
                        {
                            ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref nNumberOfAttempts, se, SessionInstance);
                        }
                        catch (Exception e)
                        {
                            Logger.DoLog("PrinterBarcodePlacement.Reload(): Got exception!", Logger.LogLevel.Error, e);
                            throw;
                        }
                    }
                }
	        }
        }
	#endregion Public Methods
	#region Persistent Object Properties
	#region CameraBarcodeReadingEnabled
        ///<summary>
        ///Represents a boolean value if an ID marker was detected to activate camera barcode reading.
        ///    
        ///</summary>
                [Architecture.Attributes.PropertyStereoType(Proxy.Architecture.Types.PropertyType.Primitive)]
        [Architecture.Attributes.Model(true)]
        [Architecture.Attributes.Documentation("")]
        [DefaultValue(false)]
        public bool CameraBarcodeReadingEnabled
        {
            // Reads only the local field; no server call is made.
            get { return _fieldCameraBarcodeReadingEnabled; }
            set
            {
                using (new Log4NetRuntimeContextScope("set_bool CameraBarcodeReadingEnabled"))
                {
                    // An unchanged value returns before any transaction or server call, so
                    // repeated assignments of the same flag cost nothing.
                    if (_fieldCameraBarcodeReadingEnabled.Equals(value))
                    {
                        return;
                    }
                    // The transaction groups the server call with the rollback record. An
                    // exception escapes without reaching Commit.
                    using (ProxyArch.TransactionScope transaction = new ProxyArch.TransactionScope(SessionInstance))
                    {
                        var nNumberOfAttempts = 0;
                        lock (LockObject)
                        {
                            while (nNumberOfAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    // Check if we are already connected to server
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        // Check if we are connected
                                        ProxyArch.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNumberOfAttempts);                                        
                                    }
                                    else 
                                    {
										// Order matters. The server is updated first, so if it
										// throws, neither the rollback record nor the local field
										// has changed. The old value is recorded before it is
										// overwritten, because it would be lost afterwards.
										GetChannel().set_CameraBarcodeReadingEnabled_Long(OID_Long, ParentId_Long, ServerObjectId, value);
										RollbackManager.Set(_fieldCameraBarcodeReadingEnabled, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.PrinterBarcodePlacement_CameraBarcodeReadingEnabled, this);
                                        _fieldCameraBarcodeReadingEnabled = value;
										SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (CommunicationException ce)
                                {
                                    ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref nNumberOfAttempts, ce, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException se)
                                {
                                    ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref nNumberOfAttempts, se, SessionInstance);
                                }
                                catch (Exception e)
                                {
                                    Logger.DoLog("PrinterBarcodePlacement:bool CameraBarcodeReadingEnabled: Got exception!", Logger.LogLevel.Error, e);
                                    throw;
                                }
                            }
                        }
                        // Reached after the lock is released, both after a successful break and
                        // after the loop runs out of attempts.
                        transaction.Commit();
                    }
                }
            }
        }
        /// <summary>
        /// Local copy, written by the setter, LoadData, update notifications and Undo.
        /// </summary>
        private bool _fieldCameraBarcodeReadingEnabled;
	#endregion
	#region PositionX
        ///<summary>
        ///Represents the x-position of the fiducial mark.
        ///    
        ///</summary>
                [Architecture.Attributes.PropertyStereoType(Proxy.Architecture.Types.PropertyType.Primitive)]
        [Architecture.Attributes.Model(true)]
        [Architecture.Attributes.Documentation("")]
        [Architecture.Attributes.RangeValue(-368.3, +600)]
        [DefaultValue(0)]
        public double PositionX
        {
            get { return _fieldPositionX; }
            set
            {
                using (new Log4NetRuntimeContextScope("set_double PositionX"))
                {
                    // double.Equals treats NaN as equal to NaN and 0.0 as equal to -0.0, so those
                    // assignments are skipped as unchanged.
                    if (_fieldPositionX.Equals(value))
                    {
                        return;
                    }
                    using (ProxyArch.TransactionScope transaction = new ProxyArch.TransactionScope(SessionInstance))
                    {
                        var nNumberOfAttempts = 0;
                        lock (LockObject)
                        {
                            while (nNumberOfAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    // Check if we are already connected to server
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        // Check if we are connected
                                        ProxyArch.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNumberOfAttempts);                                        
                                    }
                                    else 
                                    {
										// The value is sent as given; the RangeValue bounds of
										// -368.3 to 600 on this property are not compared in this
										// setter.
										GetChannel().set_PositionX_Long(OID_Long, ParentId_Long, ServerObjectId, value);
										RollbackManager.Set(_fieldPositionX, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.PrinterBarcodePlacement_PositionX, this);
                                        _fieldPositionX = value;
										SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (CommunicationException ce)
                                {
                                    ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref nNumberOfAttempts, ce, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException se)
                                {
                                    ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref nNumberOfAttempts, se, SessionInstance);
                                }
                                catch (Exception e)
                                {
                                    Logger.DoLog("PrinterBarcodePlacement:double PositionX: Got exception!", Logger.LogLevel.Error, e);
                                    throw;
                                }
                            }
                        }
                        transaction.Commit();
                    }
                }
            }
        }
        /// <summary>
        /// Local X position, written by the setter, LoadData, update notifications and Undo.
        /// </summary>
        private double _fieldPositionX;
	#endregion
	#region PositionY
        ///<summary>
        ///Represents the y-position of the fiducial mark.
        ///    
        ///</summary>
                [Architecture.Attributes.PropertyStereoType(Proxy.Architecture.Types.PropertyType.Primitive)]
        [Architecture.Attributes.Model(true)]
        [Architecture.Attributes.Documentation("")]
        [Architecture.Attributes.RangeValue(-12.5, +860.6)]
        [DefaultValue(0)]
        public double PositionY
        {
            get { return _fieldPositionY; }
            set
            {
                using (new Log4NetRuntimeContextScope("set_double PositionY"))
                {
                    // Same equality rule as PositionX, including the NaN and signed zero cases.
                    if (_fieldPositionY.Equals(value))
                    {
                        return;
                    }
                    using (ProxyArch.TransactionScope transaction = new ProxyArch.TransactionScope(SessionInstance))
                    {
                        var nNumberOfAttempts = 0;
                        lock (LockObject)
                        {
                            while (nNumberOfAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    // Check if we are already connected to server
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        // Check if we are connected
                                        ProxyArch.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNumberOfAttempts);                                        
                                    }
                                    else 
                                    {
										// The RangeValue bounds of -12.5 to 860.6 are likewise not
										// applied here. The server call again comes before the
										// rollback record, for the same reason as in PositionX.
										GetChannel().set_PositionY_Long(OID_Long, ParentId_Long, ServerObjectId, value);
										RollbackManager.Set(_fieldPositionY, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.PrinterBarcodePlacement_PositionY, this);
                                        _fieldPositionY = value;
										SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (CommunicationException ce)
                                {
                                    ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref nNumberOfAttempts, ce, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException se)
                                {
                                    ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref nNumberOfAttempts, se, SessionInstance);
                                }
                                catch (Exception e)
                                {
                                    Logger.DoLog("PrinterBarcodePlacement:double PositionY: Got exception!", Logger.LogLevel.Error, e);
                                    throw;
                                }
                            }
                        }
                        transaction.Commit();
                    }
                }
            }
        }
        /// <summary>
        /// Local Y position, written by the same four paths as the X position.
        /// </summary>
        private double _fieldPositionY;
	#endregion
	#region Type
        ///<summary>
        ///Represents the fiducial type.
        ///    
        ///</summary>
                [Architecture.Attributes.PropertyStereoType(Proxy.Architecture.Types.PropertyType.Coupler)]
        [Architecture.Attributes.Model(true)]
        [Architecture.Attributes.Documentation("")]
        [Architecture.Attributes.SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework")]
		[TypeConverter(typeof(ExpandableObjectConverter))]
        [DefaultValue(null)]
        public FiducialType Type
        {
	        get
	        {
						using (new Log4NetRuntimeContextScope("get_ProxyBiz.FiducialType Type"))
						{
							try
							{
								// Lazy resolution: the coupler holds the OID, and the instance is
								// fetched or created only on first read. A coupler that is not
								// loaded yields null.
								if ((_fieldType == null) && (_fieldTypeId.IsLoaded))
								{
									_fieldType = ProxyArch.ObjectInstanceHelper.GetOrCreateServerFromCoupler<FiducialType>(SessionInstance, _fieldTypeId);
								}
								return _fieldType;
							}
							catch (Exception e)
							{
								// Resolution failures are logged and rethrown to the reader.
								Logger.DoLog("PrinterBarcodePlacement:ProxyBiz.FiducialType Type: Got exception!", Logger.LogLevel.Error, e);
								throw;
							}
						}
					}
            set
            {
                using (new Log4NetRuntimeContextScope("set_ProxyBiz.FiducialType Type"))
                {
					// Skips when the same instance is already cached, or when there is no
					// reference and null is assigned. If the instance has not been resolved yet
					// (_fieldType null but coupler loaded), assigning the referenced object is not
					// seen as unchanged and still goes to the server.
					if ((_fieldType != null && _fieldType.Equals(value)) || ((!_fieldTypeId.IsLoaded) && (value == null)))
					{
						return;
					}
					// The session check on the new value runs before any transaction or server
					// call.
					ValidateObjectSessionInstances(value);

					using (ProxyArch.TransactionScope transaction = new ProxyArch.TransactionScope(SessionInstance))
					{
						var nNumberOfAttempts = 0;
						lock (LockObject)
						{
							while (nNumberOfAttempts < SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									// Check if we are already connected to server
									if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
									{
										// Check if we are connected
										ProxyArch.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNumberOfAttempts);
									}
									else 
									{
                                        // A non-null value is sent as its OID through the
                                        // reference call. Null uses the separate set_Type_Long
                                        // call, which is marked obsolete, hence the suppressed
                                        // CS0612 and CS0618 warnings.
                                        if (value != null)
                                        {
                                            GetChannel().set_TypeRef_Long(OID_Long, ParentId_Long, ServerObjectId, value.OID_Long);
                                            // The coupler takes the new OID before the rollback
                                            // record, which stores the previous instance; Undo
                                            // rebuilds the coupler from that instance.
                                            _fieldTypeId.SetOID(value.OID_Long, SessionInstance);
                                            RollbackManager.Set(_fieldType, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.PrinterBarcodePlacement_TypeRef, this);
                                            _fieldType = value;
                                        }
                                        else
                                        {
#pragma warning disable 612,618
                                            GetChannel().set_Type_Long(OID_Long, ParentId_Long, ServerObjectId, null);
#pragma warning restore 612,618
	                                        // Clearing writes OID 0, the same value Undo writes
	                                        // when it restores a null reference.
	                                        _fieldTypeId.SetOID(0, SessionInstance);
	                                        RollbackManager.Set(_fieldType, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.PrinterBarcodePlacement_TypeRef, this);
	                                        _fieldType = null;									
                                        }
										// Set after either branch, since both made a server call.
										SessionInstance.IsServiceAlive = true;
										break;
									}
								}
								catch (CommunicationException ce)
								{
									ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref nNumberOfAttempts, ce, SessionInstance);
								}
								catch (System.Net.Sockets.SocketException se)
								{
									ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref nNumberOfAttempts, se, SessionInstance);
								}
								catch (Exception e)
								{
									Logger.DoLog("PrinterBarcodePlacement:ProxyBiz.FiducialType Type: Got exception!", Logger.LogLevel.Error, e);
									throw;
								}
							}
						}
						transaction.Commit();
					}
				}
            }
        }
		/// <summary>
		/// Holds the referenced FiducialType's OID and whether one is set (IsLoaded). It is
		/// readonly, so the same coupler object is kept for the object's lifetime and only its OID
		/// changes.
		/// </summary>
		[SuppressMessage("Microsoft.Usage", "CA2235:MarkAllNonSerializableFields", Justification = "Serialized as a coupler.")]
        private readonly ProxyArch.Coupler _fieldTypeId = new ProxyArch.Coupler();
		/// <summary>
		/// Cached instance for the coupler's OID. It may be null while the coupler is loaded, until
		/// the getter or a search resolves it.
		/// </summary>
		private FiducialType _fieldType;
	#endregion

	#region Lighting
        ///<summary>
        ///Represents the type of light to use when verifying a fiducial mark.
        ///    
        ///</summary>
                [Architecture.Attributes.PropertyStereoType(Proxy.Architecture.Types.PropertyType.Composite)]
        [Architecture.Attributes.Model(true)]
        [Architecture.Attributes.Documentation("")]
		[TypeConverter(typeof(ExpandableObjectConverter))]
        public PrinterLightingType Lighting
        {
	        // Read-only. The Lighting sub-object is replaced only by LoadData and by create,
	        // delete and update notifications.
	        get
	        {
	            return _fieldLighting;
	        }
        }
        /// <summary>
        /// Owned sub-object for the Lighting association; null when the data had none or a delete
        /// notification removed it.
        /// </summary>
        private Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.PrinterLightingType _fieldLighting;
	#endregion
	#region UsedForVerification
        ///<summary>
        ///Represents a boolean value if the fiducial mark is used for verification.
        ///    
        ///</summary>
                [Architecture.Attributes.PropertyStereoType(Proxy.Architecture.Types.PropertyType.Primitive)]
        [Architecture.Attributes.Model(true)]
        [Architecture.Attributes.Documentation("")]
        [DefaultValue(false)]
        public bool UsedForVerification
        {
            get { return _fieldUsedForVerification; }
            set
            {
                using (new Log4NetRuntimeContextScope("set_bool UsedForVerification"))
                {
                    // Same early return as the other flag setters when the value is unchanged.
                    if (_fieldUsedForVerification.Equals(value))
                    {
                        return;
                    }
                    using (ProxyArch.TransactionScope transaction = new ProxyArch.TransactionScope(SessionInstance))
                    {
                        var nNumberOfAttempts = 0;
                        lock (LockObject)
                        {
                            while (nNumberOfAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    // Check if we are already connected to server
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        // Check if we are connected
                                        ProxyArch.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNumberOfAttempts);                                        
                                    }
                                    else 
                                    {
										// Same sequence as the other primitive setters: server
										// first, then the rollback record of the old flag, then
										// the field.
										GetChannel().set_UsedForVerification_Long(OID_Long, ParentId_Long, ServerObjectId, value);
										RollbackManager.Set(_fieldUsedForVerification, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.PrinterBarcodePlacement_UsedForVerification, this);
                                        _fieldUsedForVerification = value;
										SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (CommunicationException ce)
                                {
                                    ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref nNumberOfAttempts, ce, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException se)
                                {
                                    ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref nNumberOfAttempts, se, SessionInstance);
                                }
                                catch (Exception e)
                                {
                                    Logger.DoLog("PrinterBarcodePlacement:bool UsedForVerification: Got exception!", Logger.LogLevel.Error, e);
                                    throw;
                                }
                            }
                        }
                        transaction.Commit();
                    }
                }
            }
        }
        /// <summary>
        /// Local flag, written by the setter, LoadData, update notifications and Undo.
        /// </summary>
        private bool _fieldUsedForVerification;
	#endregion
	#region UsedForTraceability
        ///<summary>
        ///Represents a boolean value if the fiducial mark is used for laser operation verification.
        ///    
        ///</summary>
                [Architecture.Attributes.PropertyStereoType(Proxy.Architecture.Types.PropertyType.Primitive)]
        [Architecture.Attributes.Model(true)]
        [Architecture.Attributes.Documentation("")]
        [DefaultValue(false)]
        public bool UsedForTraceability
        {
            get { return _fieldUsedForTraceability; }
            set
            {
                using (new Log4NetRuntimeContextScope("set_bool UsedForTraceability"))
                {
                    // An unchanged flag returns before a transaction is opened.
                    if (_fieldUsedForTraceability.Equals(value))
                    {
                        return;
                    }
                    using (ProxyArch.TransactionScope transaction = new ProxyArch.TransactionScope(SessionInstance))
                    {
                        var nNumberOfAttempts = 0;
                        lock (LockObject)
                        {
                            while (nNumberOfAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    // Check if we are already connected to server
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        // Check if we are connected
                                        ProxyArch.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNumberOfAttempts);                                        
                                    }
                                    else 
                                    {
										// Server call, rollback record, field update, in that
										// order, so a failed call leaves the flag and the rollback
										// history unchanged.
										GetChannel().set_UsedForTraceability_Long(OID_Long, ParentId_Long, ServerObjectId, value);
										RollbackManager.Set(_fieldUsedForTraceability, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.PrinterBarcodePlacement_UsedForTraceability, this);
                                        _fieldUsedForTraceability = value;
										SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (CommunicationException ce)
                                {
                                    ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref nNumberOfAttempts, ce, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException se)
                                {
                                    ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref nNumberOfAttempts, se, SessionInstance);
                                }
                                catch (Exception e)
                                {
                                    Logger.DoLog("PrinterBarcodePlacement:bool UsedForTraceability: Got exception!", Logger.LogLevel.Error, e);
                                    throw;
                                }
                            }
                        }
                        transaction.Commit();
                    }
                }
            }
        }
        /// <summary>
        /// Local flag, written by the same four paths as the other flags.
        /// </summary>
        private bool _fieldUsedForTraceability;
	#endregion
	#endregion
	#region Private Methods
        #endregion
        #region Service Connection
		#region Internal Methods
		/// <summary>
		/// Reports this object's association id, taken from _aid and cast to int, to the server,
		/// using the same retry loop and lock as the setters. Only the two constructors that take
		/// an AssociationId set _aid in this class.
		/// </summary>
		protected override void OnUpdatedAssociation()
		{
			using (new Log4NetRuntimeContextScope("OnUpdatedAssociation"))
			{
				if (Logger.IsDebugEnabled)
				{
                    Logger.DoLog("Starting PrinterBarcodePlacement.OnUpdatedAssociation()");
				}

				var nNumberOfAttempts = 0;
				lock (LockObject)
				{
					while (nNumberOfAttempts < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							// Check if we are already connected to server
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								// Check if we are connected
								ProxyArch.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNumberOfAttempts);								
							}
							else
							{
								GetChannel().AssociationChanged_Int_Long(ServerObjectId, ParentId_Long, ServerObjectId, (int)_aid);
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (CommunicationException ce)
						{
							ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref nNumberOfAttempts, ce, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException se)
						{
							ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref nNumberOfAttempts, se, SessionInstance);
						}
						catch (Exception e)
						{
							Logger.DoLog("PrinterBarcodePlacement.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, e);
							throw;
						}
					}
				}
			}
		}
		/// <summary>
		/// A channel is requested from SessionManager on every call, keyed by the contract name and
		/// this object's session, rather than held in a field; each retry pass therefore uses
		/// whatever channel the session provides at that moment.
		/// </summary>
		private Contracts.Service.Business.Objects.IPrinterBarcodePlacement GetChannel()
        {
            return ProxyArch.SessionManager.GetChannel<Contracts.Service.Business.Objects.IPrinterBarcodePlacement>("IPrinterBarcodePlacement", SessionInstance);
        }

        #region IProxy Members
        /// <summary>
        /// Exposes the same channel that GetChannel returns, typed as object.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1033:InterfaceMethodsShouldBeCallableByChildTypes", Justification = "Calls method explicitly so no need to call method in child type.")]
        Object Interfaces.IProxy.GetProxy()
        {
            return GetChannel();
        }
        #endregion
	    /// <summary>
	    /// Applies a server notice that a sub-object was created under this object, dispatched by
	    /// association id.
	    /// </summary>
	    internal override void ProcessCreateNotification(DataObjectsArch.Notifications.NotificationCreateSubObject notificationCreate)
	    {
				switch (notificationCreate.AID_Int)
				{
					case (int)Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.PrinterBarcodePlacement_m_spLighting:
						// Creates the Lighting proxy only when none exists or the existing one has
						// OID 0, so a notice for a Lighting that is already loaded does not
						// replace that instance.
						if (_fieldLighting == null || _fieldLighting.OID_Long == 0)
						{
							_fieldLighting = ProxyArch.ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<ProxyBiz.PrinterLightingType>(SessionInstance, notificationCreate, this);
						}
						break;
					// Associations this class does not own go to the custom hook.
					default:
						OnCustomProcessCreateNotification(notificationCreate);
						break;
				}
		}
        /// <summary>
        /// Returns true when the deleted OID is this object's Lighting. The sub-object is first
        /// removed from the named server parent, if there is one, and then dropped locally. Other
        /// OIDs go to the custom hook, whose answer is returned.
        /// </summary>
        internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
        {
				if (_fieldLighting != null && _fieldLighting.OID_Long == nDeleteSubObjectOid)
				{
					if (ServerParentNamed != null)
					{
						ServerParentNamed.RemoveSubObject(_fieldLighting);
					}
					_fieldLighting = null;
					return true;
				}
        		return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        }

        /// <summary>
        /// Applies property changes pushed by the server, one packet at a time in list order; each
        /// packet carries a property id, a version and the new value.
        /// </summary>
        internal override void ProcessUpdateNotification(DataObjectsArch.Notifications.NotificationUpdate notificationUpdate)
        {
            foreach (DataObjectsArch.Notifications.NotificationUpdatePacket packet in notificationUpdate.Packets)
            {
                int nVersion = packet.Version;
                // The cast of packet.NewValue must match the property type, a bool for the flags
                // and a double for the positions; a boxed value of another type throws
                // InvalidCastException.
                switch ((Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId)packet.PropertyId_Int)
                {
                    case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.PrinterBarcodePlacement_CameraBarcodeReadingEnabled:
        				 this.SetVersionAndUpdate(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.PrinterBarcodePlacement_CameraBarcodeReadingEnabled, nVersion, ref _fieldCameraBarcodeReadingEnabled, (bool)packet.NewValue);
                        break;
                    case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.PrinterBarcodePlacement_PositionX:
        				 this.SetVersionAndUpdate(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.PrinterBarcodePlacement_PositionX, nVersion, ref _fieldPositionX, (double)packet.NewValue);
                        break;
                    case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.PrinterBarcodePlacement_PositionY:
        				 this.SetVersionAndUpdate(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.PrinterBarcodePlacement_PositionY, nVersion, ref _fieldPositionY, (double)packet.NewValue);
                        break;
                    case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.PrinterBarcodePlacement_TypeRef:
                        // The reference case passes both the cached instance and the coupler with
                        // the new OID as a long, since this property is kept in two fields.
                        this.SetVersionAndUpdateReference<FiducialType>(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.PrinterBarcodePlacement_TypeRef, nVersion, ref _fieldType, _fieldTypeId, (long)packet.NewValue);
                        break;
                    case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.PrinterBarcodePlacement_Lighting:
        				 this.SetVersionAndUpdate(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.PrinterBarcodePlacement_Lighting, nVersion, ref _fieldLighting, (ProxyBiz.PrinterLightingType)packet.NewValue);
                        break;
                    case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.PrinterBarcodePlacement_UsedForVerification:
        				 this.SetVersionAndUpdate(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.PrinterBarcodePlacement_UsedForVerification, nVersion, ref _fieldUsedForVerification, (bool)packet.NewValue);
                        break;
                    case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.PrinterBarcodePlacement_UsedForTraceability:
        				 this.SetVersionAndUpdate(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.PrinterBarcodePlacement_UsedForTraceability, nVersion, ref _fieldUsedForTraceability, (bool)packet.NewValue);
                        break;
                    // Unknown property ids go to the custom hook instead of being dropped.
                    default:
                        OnCustomProcessUpdateNotification(packet);
                        break;
                }
            }
        }
        /// <summary>
        /// Restores one recorded value, reading only the first entry of the operation. Each case
        /// logs the current and the recorded value, writes the recorded one back to the field and
        /// holds the displaced value in value.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1033:InterfaceMethodsShouldBeCallableByChildTypes", Justification = "Calls method explicitly so no need to call method in child type.")]
        void Interfaces.IUndo.Undo(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback.UndoOperation operation)
        {
            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback.UndoProperty prop = operation[0];
            Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId nPropertyId = prop.Id;
            object value = prop.Value;
            switch (nPropertyId)
            {
            	 case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.PrinterBarcodePlacement_CameraBarcodeReadingEnabled:
                    // The cast back to bool relies on the recorded value having that type.
                    // RollbackManager.Set stored the field itself before the change, which boxes a
                    // bool.
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + nPropertyId + "] Value ] [" + _fieldCameraBarcodeReadingEnabled + "] Orig Value = [" + value + "].", "Undo");
            		object oldValue = _fieldCameraBarcodeReadingEnabled;
            		_fieldCameraBarcodeReadingEnabled = (bool)value;
            		value = oldValue;
            		break;
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.PrinterBarcodePlacement_PositionX:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + nPropertyId + "] Value ] [" + _fieldPositionX + "] Orig Value = [" + value + "].", "Undo");
            		object fieldPositionX = _fieldPositionX;
            		_fieldPositionX = (double)value;
            		value = fieldPositionX;
            		break;
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.PrinterBarcodePlacement_PositionY:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + nPropertyId + "] Value ] [" + _fieldPositionY + "] Orig Value = [" + value + "].", "Undo");
            		object fieldPositionY = _fieldPositionY;
            		_fieldPositionY = (double)value;
            		value = fieldPositionY;
            		break;
                // For the reference, the cached instance and the coupler are restored together.
                // Restoring an instance with OID 77 sets the coupler to 77; restoring null sets it
                // to 0.
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.PrinterBarcodePlacement_TypeRef:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + nPropertyId + "] Value ] [" + _fieldType + "] Orig Value = [" + value + "].", "Undo");
					FiducialType fieldType = _fieldType;
					_fieldType = (FiducialType) value;
					if (_fieldType != null)
					{
						_fieldTypeId.SetOID(_fieldType.OID_Long, SessionInstance);
					}
					else
					{
						_fieldTypeId.SetOID(0, SessionInstance);
					}
					value = fieldType;
                	break;
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.PrinterBarcodePlacement_UsedForVerification:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + nPropertyId + "] Value ] [" + _fieldUsedForVerification + "] Orig Value = [" + value + "].", "Undo");
            		object fieldUsedForVerification = _fieldUsedForVerification;
            		_fieldUsedForVerification = (bool)value;
            		value = fieldUsedForVerification;
            		break;
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.PrinterBarcodePlacement_UsedForTraceability:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + nPropertyId + "] Value ] [" + _fieldUsedForTraceability + "] Orig Value = [" + value + "].", "Undo");
            		object fieldUsedForTraceability = _fieldUsedForTraceability;
            		_fieldUsedForTraceability = (bool)value;
            		value = fieldUsedForTraceability;
            		break;
            // Any other property id is handed to OnCustomUndo, whose result replaces value.
            default:
                value = OnCustomUndo(nPropertyId, value);
            	break;
            }
        }

		/// <summary>
		/// Int overloads widen to long and delegate; the cast loses no value.
		/// </summary>
		[SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "dictServerObjects", Justification = "Null checked earlier.")]
		[SuppressMessage("Microsoft.Design", "CA1043:UseIntegralOrStringArgumentForIndexers")]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override Interfaces.IObject FindObject(int nOid)
		{
			return FindObject((long) nOid);
		}
		/// <summary>
		/// Public wrapper over InternalFindObject that adds logging. The finally block logs either
		/// the type found or a miss, and because ret is still null when an exception is rethrown,
		/// that case is logged as a miss.
		/// </summary>
		public override Interfaces.IObject FindObject(long nOid)
		{
			Interfaces.IObject ret = null;
			if(Logger.IsDebugEnabled)
			{
                Logger.DoLog("Starting PrinterBarcodePlacement[{1}]:FindObject({0})",  nOid, OID_Long);
			}
			try
			{
				ret = InternalFindObject(nOid);
				return ret;
			}
			catch(Exception e)
			{
				Logger.DoLog("PrinterBarcodePlacement.FindObject(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
			finally
			{
				if(ret != null)
				{
                    Logger.DoLog("PrinterBarcodePlacement[{2}].FindObject({0}) found object type: {1}",  nOid, ret.GetType().Name, OID_Long);
				}
				else
				{
                    Logger.DoLog("PrinterBarcodePlacement[{1}].FindObject({0}) did not find Object",  nOid, OID_Long);
				}
			}
		}
		/// <summary>
		/// Widening wrapper for the deep search.
		/// </summary>
		[SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "dictServerObjects", Justification = "Null checked earlier.")]
		[SuppressMessage("Microsoft.Design", "CA1043:UseIntegralOrStringArgumentForIndexers")]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override Interfaces.IObject FindObjectDeep(int nOid)
		{
			return FindObjectDeep((long) nOid);
		}
		/// <summary>
		/// Same wrapper for the deep search, which, unlike InternalFindObject, also looks through
		/// the referenced FiducialType.
		/// </summary>
		public override Interfaces.IObject FindObjectDeep(long nOid)
		{
			using (new Log4NetRuntimeContextScope("FindObjectDeep"))		
			{
				Interfaces.IObject ret = null;
				if(Logger.IsDebugEnabled)
				{
                    Logger.DoLog("Starting PrinterBarcodePlacement[{1}]:FindObjectDeep({0})",  nOid, OID_Long);
				}
				try
				{
					ret = InternalFindObjectDeep(nOid);
					return ret;
				}
				catch(Exception e)
				{
					Logger.DoLog("PrinterBarcodePlacement.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, e);
					throw;
				}
				finally
				{
					if(ret != null)
					{
                        Logger.DoLog("PrinterBarcodePlacement[{2}].FindObjectDeep({0}) found object type: {1}",  nOid, ret.GetType().Name, OID_Long);
					}
					else
					{
                        Logger.DoLog("PrinterBarcodePlacement[{1}].FindObjectDeep({0}) did not find Object",  nOid, OID_Long);
					}
				}
			}
		}

		/// <summary>
		/// Collects server objects reachable from here into dictServerObjects with their hierarchy
		/// level. A null argument is rejected before logging, and the final log reports the
		/// dictionary's total count, which includes entries present before this call.
		/// </summary>
		[SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "dictServerObjects", Justification = "Null checked earlier.")]
		public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
		{
			using (new Log4NetRuntimeContextScope("GetChildServerObjects"))
			{
				if(dictServerObjects == null)
				{
					throw new ArgumentNullException("dictServerObjects");
				}
				if(Logger.IsDebugEnabled)
				{
                    Logger.DoLog("Starting PrinterBarcodePlacement[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long);
				}

				try
				{
					InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}
				catch(Exception e)
				{
					Logger.DoLog("PrinterBarcodePlacement.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, e);
					throw;
				}
				finally
				{
                    Logger.DoLog("PrinterBarcodePlacement[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long, dictServerObjects.Count);
				}
			}
		}

		/// <summary>
		/// Adds this object and its owned sub-objects to childObjects; a null list throws
		/// ArgumentNullException before anything is added.
		/// </summary>
		public override void GetChildSubObjects(List<Interfaces.IObject> childObjects)
		{

			if(childObjects == null)
			{
				throw new ArgumentNullException("childObjects");
			}

			try
			{
				InternalGetChildSubObjects(childObjects);
			}
			catch(Exception e)
			{
				Logger.DoLog("PrinterBarcodePlacement.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}			
		}
		/// <summary>
		/// Widening wrapper; server object ids below int range pass through unchanged.
		/// </summary>
		[SuppressMessage("Microsoft.Design", "CA1043:UseIntegralOrStringArgumentForIndexers")]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override Interfaces.IObject FindServerObject(int nServerObjectId)
		{
			return FindServerObject((long)nServerObjectId);
		}
		/// <summary>
		/// Logging wrapper over InternalFindServerObject with the same hit or miss reporting as
		/// FindObject.
		/// </summary>
		public override Interfaces.IObject FindServerObject(long nServerObjectId)
		{
			Interfaces.IObject ret = null;
			if(Logger.IsDebugEnabled)
			{
                Logger.DoLog("Starting PrinterBarcodePlacement[{1}]:FindServerObject({0})",  nServerObjectId, OID_Long);
			}
			try
			{
				ret = InternalFindServerObject(nServerObjectId);
				return ret;
			}
			catch(Exception e)
			{
				Logger.DoLog("PrinterBarcodePlacement.FindServerObject(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
			finally
			{
				if(ret != null)
				{
                    Logger.DoLog("PrinterBarcodePlacement[{2}].FindServerObject({0}) found object type: {1}",  nServerObjectId, ret.GetType().Name, OID_Long);
				}
				else
				{
                    Logger.DoLog("PrinterBarcodePlacement[{1}].FindServerObject({0}) did not find Object",  nServerObjectId, OID_Long);
				}
			}
		}
		/// <summary>
		/// Widening wrapper for the reference check.
		/// </summary>
		[SuppressMessage("Microsoft.Design", "CA1043:UseIntegralOrStringArgumentForIndexers")]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override bool IsReferencedInHierarchy(int nOid)
		{
			return IsReferencedInHierarchy((long)nOid);
		}
		/// <summary>
		/// Wrapper that logs the result, true or false, in its finally block; when an exception is
		/// rethrown, false is logged.
		/// </summary>
		public override bool IsReferencedInHierarchy(long nOid)
		{
			using (new Log4NetRuntimeContextScope("IsReferencedInHierarchy"))
			{
				bool ret = false;
				if(Logger.IsDebugEnabled)
				{
                    Logger.DoLog("Starting PrinterBarcodePlacement[{1}]:IsReferencedInHierarchy({0})",  nOid, OID_Long);
				}
				try
				{
					ret = InternalIsReferencedInHierarchy(nOid);
					return ret;
				}
				catch(Exception e)
				{
					Logger.DoLog("PrinterBarcodePlacement.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, e);
					throw;
				}
				finally
				{
                    Logger.DoLog("PrinterBarcodePlacement[{2}].IsReferencedInHierarchy({0}) returning: {1}",  nOid, ret, OID_Long);
				}
			}
		}
		#endregion

		#region Implementation Methods
		/// <summary>
		/// Widening wrapper for the shallow search.
		/// </summary>
		[SuppressMessage("Microsoft.Design", "CA1043:UseIntegralOrStringArgumentForIndexers")]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override Interfaces.IObject InternalFindObject(int nOid)
		{
			return InternalFindObject((long)nOid);
		}
		/// <summary>
		/// Shallow search by OID: this object, then Lighting and its subtree, then the hook. The
		/// referenced FiducialType is not searched here; InternalFindObjectDeep covers it.
		/// </summary>
		public override Interfaces.IObject InternalFindObject(long nOid)
		{
		    Interfaces.IObject ret;
			try
			{
				if(OID_Long == nOid)
				{
                        ret = this;
                        return ret;
                    }
				Interfaces.IObject obj = null;
					if (_fieldLighting != null)
					{
						if (_fieldLighting.OID_Long == nOid)
						{
							ret = _fieldLighting;
							return ret;
						}
						obj = ((Interfaces.InternalIObject)_fieldLighting).InternalFindObject(nOid);
						if (obj != null)
						{
							ret = obj;
						    return ret;
						}
					}
                // A null from the hook means the OID was not found below this object.
                ret = OnInternalFindObject(nOid);
			}
			catch(Exception e)
			{
				Logger.DoLog("PrinterBarcodePlacement.InternalFindObject(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
		    return ret;
		}
		[SuppressMessage("Microsoft.Design", "CA1043:UseIntegralOrStringArgumentForIndexers")]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override Interfaces.IObject InternalFindObjectDeep(int nOid)
		{
			return InternalFindObjectDeep((long)nOid);
		}
		/// <summary>
		/// Deep search order: this object, then the FiducialType, then Lighting, then the hook; the
		/// first match wins. The FiducialType is resolved from the coupler first if needed, which
		/// can create a proxy instance as a side effect.
		/// </summary>
		public override Interfaces.IObject InternalFindObjectDeep(long nOid)
		{
			try 
			{
				Interfaces.IObject ret = null;
				if(OID_Long == nOid)
				{
					return this;
				}
					if ((_fieldType == null) && (_fieldTypeId.IsLoaded))
					{
						// The resolved instance is cached, so later reads of Type reuse it.
						_fieldType = ProxyArch.ObjectInstanceHelper.GetOrCreateServerFromCoupler<FiducialType>(SessionInstance, _fieldTypeId);
					}
					if (_fieldType != null)
					{
						if (_fieldType.OID_Long == nOid)
						{
							return _fieldType;
						}
						ret = ((Interfaces.InternalIObject)_fieldType).InternalFindObjectDeep(nOid);
						if (ret != null)
						{
							return ret;
						}
					}
					if (_fieldLighting != null)
					{
						if (_fieldLighting.OID_Long == nOid)
						{
							return _fieldLighting;
						}
						ret = ((Interfaces.InternalIObject)_fieldLighting).InternalFindObjectDeep(nOid);
						if (ret != null)
						{
							return ret;
						}
					}
				ret = OnInternalFindObjectDeep(nOid);
			    return ret;
			}
			catch(Exception e)
			{
				Logger.DoLog("PrinterBarcodePlacement.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
		}
		[SuppressMessage("Microsoft.Design", "CA1043:UseIntegralOrStringArgumentForIndexers")]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override Interfaces.IObject InternalFindServerObject(int nServerObjectId)
		{
			return InternalFindServerObject((long)nServerObjectId);
		}
		/// <summary>
		/// Matches by server object id. The coupler's OID is compared without resolving the
		/// FiducialType, which is fetched only on a match; Lighting is searched next, then the
		/// hook.
		/// </summary>
		public override Interfaces.IObject InternalFindServerObject(long nServerObjectId)
		{
			try
			{
				Interfaces.IObject ret = null;
				if (_fieldTypeId.IsLoaded && _fieldTypeId.OID == nServerObjectId)
				{
					if (_fieldType == null)
					{
						_fieldType = ProxyArch.ObjectInstanceHelper.GetOrCreateServerFromCoupler<FiducialType>(SessionInstance, _fieldTypeId);
					}
					Logger.DoLog("FindServerObject({0}) found {1}.",  nServerObjectId, _fieldType.ObjectType);
					return _fieldType;
				}
				if (_fieldLighting != null)
					{
						ret = ((Interfaces.InternalIObject)_fieldLighting).InternalFindServerObject(nServerObjectId);
						if (ret != null)
						{
							return ret;
						}
					}
				ret = OnInternalFindServerObject(nServerObjectId);
				return ret;
			}
			catch(Exception e)
			{
				Logger.DoLog("PrinterBarcodePlacement.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
		}
		/// <summary>
		/// Adds the FiducialType, if it is a server object, one level deeper than the caller's
		/// level, then recurses into it and into Lighting unless Lighting is a resource object.
		/// With bOnlyIncludeLoaded false, an unresolved reference is fetched first; with true, it
		/// is skipped. Example: called with level 2, the FiducialType is stored with 3, unless an
		/// earlier walk already stored it, in which case the first level is kept.
		/// </summary>
		[SuppressMessage("Microsoft.Design", "CA1043:UseIntegralOrStringArgumentForIndexers")]
		[SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "dictServerObjects", Justification = "Null checked earlier.")]
		public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
		{
			try
			{
				// The increment changes only this call's copy of the level, so the caller's value
				// is unaffected.
				nHierarchyLevel++;
				if (!bOnlyIncludeLoaded && _fieldType == null && _fieldTypeId.IsLoaded)
				{
					_fieldType = ProxyArch.ObjectInstanceHelper.GetOrCreateServerFromCoupler<FiducialType>(SessionInstance, _fieldTypeId);
				}
				if (_fieldType != null && _fieldType.IsServerObject)
				{
					if (!dictServerObjects.ContainsKey(_fieldType))
					{
						dictServerObjects.Add(_fieldType, nHierarchyLevel);
					}
					((Interfaces.InternalIObject)_fieldType).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}
				// Lighting itself is not added to the dictionary here; only what its own walk
				// collects below it is.
				if (_fieldLighting != null && !_fieldLighting.IsResourceObject)
				{
					((Interfaces.InternalIObject)_fieldLighting).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}
                OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			}
			catch(Exception e)
			{
				Logger.DoLog("PrinterBarcodePlacement.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
		}
		/// <summary>
		/// Adds this object first, then recurses into Lighting only when it is neither a resource
		/// nor a named object, then lets the hook add more; the list is not checked for duplicates.
		/// </summary>
		[SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "childObjects", Justification = "Null checked earlier.")]
		public override void InternalGetChildSubObjects(List<Interfaces.IObject> childObjects)
		{
			try
			{
				childObjects.Add(this);
				if (_fieldLighting != null && !_fieldLighting.IsResourceObject && !_fieldLighting.IsNamedObject)
				{
					((Interfaces.InternalIObject)_fieldLighting).InternalGetChildSubObjects(childObjects);
				}
                OnInternalGetChildSubObjects(childObjects);
			}
			catch(Exception e)
			{
				Logger.DoLog("PrinterBarcodePlacement.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
		}
		[SuppressMessage("Microsoft.Design", "CA1043:UseIntegralOrStringArgumentForIndexers")]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override bool InternalIsReferencedInHierarchy(int nOid)
		{
			return InternalIsReferencedInHierarchy((long)nOid);
		}
		/// <summary>
		/// True if the OID is this object, the FiducialType, Lighting or anything below them, or if
		/// the hook says so. The coupler is not resolved here, so a FiducialType that has not been
		/// fetched yet is not examined.
		/// </summary>
		public override bool InternalIsReferencedInHierarchy(long nOid)
		{
			try
			{
				if(OID_Long == nOid)
				{
					return true;
				}
					if (_fieldType != null)
					{
						if (_fieldType.OID_Long == nOid)
						{
							return true;
						}
						if (((Interfaces.InternalIObject)_fieldType).InternalIsReferencedInHierarchy(nOid))
						{
							return true;
						}
					}
					if (_fieldLighting != null)
					{
						if (_fieldLighting.OID_Long == nOid)
						{
							return true;
						}
						if (((Interfaces.InternalIObject)_fieldLighting).InternalIsReferencedInHierarchy(nOid))
						{
							return true;
						}
					}
				// Reached only when neither this object nor either child matched.
				return OnInternalIsReferencedInHierarchy(nOid);
			}
			catch(Exception e)
			{
				Logger.DoLog("PrinterBarcodePlacement.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
		}
		#endregion
		#endregion
	}
}
