/*
 * A client-side proxy for a lead pin rectangle held by a remote service: it keeps six values
 * locally (a bright/dark flag, two sizes, two tolerances and a color) and forwards every change to
 * the service over a typed channel taken from the session. The public constructors ask the service
 * to create the object and pass the returned contract data to LoadData. The internal constructors
 * build the proxy from data or notifications that are already present. Each setter calls the
 * service first, then records the old value with the rollback manager, then updates its field;
 * update notifications and Undo write the fields directly. The lookup and child-collection methods
 * log, then hand off to the Internal* methods and their On* hooks.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects {
    using System;
    using System.Collections.Generic;
    using System.Xml.Serialization;
    using System.Runtime.Serialization;
    using System.ServiceModel;
    using System.ServiceModel.Channels;
    using System.Net.Sockets;
    using System.Drawing;
    using Cyretix.As.Oib.SiplacePro.Proxy;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
    using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
    using Cyretix.As.Oib.SiplacePro.Proxy.Types;
    using Cyretix.As.Oib.Common.Proxy.Logging;

    [Serializable()]
    public sealed partial class LeadPinRectangle : NonServerObjectBase, IDeserializationCallback, Architecture.Interfaces.IProxy, Architecture.Interfaces.IUndo {
        /// <summary>
        /// Cached lead color. Until LoadData, a setter or a notification writes it, it holds
        /// default(Color), which is Color.Empty.
        /// </summary>
        private System.Drawing.Color _fieldColor;
        /// <summary>
        /// These initial values match the DefaultValue attributes on the properties. A proxy built
        /// by the association-id load constructor never calls LoadData, so it keeps exactly these
        /// values.
        /// </summary>
        private bool _fieldFeatureIsBright = true;
        /// <summary>
        /// Sizes and tolerances are cached as doubles. Each field is written by LoadData, by its
        /// own setter once the service accepts the value, by ProcessUpdateNotification and by Undo.
        /// </summary>
        private double _fieldSizeX = 0.25d;
        private double _fieldSizeY = 0.15d;
        private double _fieldSizeTolX = 0.15d;
        private double _fieldSizeTolY = 0.15d;
	
        #region Constructors

        /// <summary>
        /// Constructor.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use LeadPinRectangle(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public LeadPinRectangle(
                bool? bFeatureIsBright, 
                double? dSizeX, 
                double? dSizeY, 
                double? dSizeTolX, 
                double? dSizeTolY, 
                Color? objColor)
            : base()
        {
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting LeadPinRectangle(bFeatureIsBright,dSizeX,dSizeY,dSizeTolX,dSizeTolY,objColor)");
            }

            // The create call runs inside a session transaction scope, which is committed only
            // after the loop. If an unexpected exception leaves the using block, the scope is
            // disposed without Commit.
            using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
            {
                // The loop header never increments the counter. It advances only through the
                // helper calls that receive it by ref, so those calls decide how many passes the
                // loop makes before it stops at MaxNumberOfRetryAttempts.
                for (int nRetryAttempts = 0; nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts; )
                {
                    try
                    {
						//Check if service is alive
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							// When the session is marked not alive and is not initializing, the
							// helper gets the counter by ref. The continue then re-tests the loop
							// condition, so repeated failed checks can end the loop without any
							// create call being made.
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
							continue;
						}
						
						// A new contract object is filled only with the arguments the caller
						// supplied. A null argument leaves that property of the contract object as
						// it was constructed, so the service receives only the explicit choices.
						Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LeadPinRectangle data = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LeadPinRectangle();
						if(bFeatureIsBright != null)
						{
							data.FeatureIsBright = (bool)bFeatureIsBright;
						}
						if(dSizeX != null)
						{
							data.SizeX = (double)dSizeX;
						}
						if(dSizeY != null)
						{
							data.SizeY = (double)dSizeY;
						}
						if(dSizeTolX != null)
						{
							data.SizeTolX = (double)dSizeTolX;
						}
						if(dSizeTolY != null)
						{
							data.SizeTolY = (double)dSizeTolY;
						}
						if(objColor != null)
						{
							data.Color = (Color)objColor;
						}
						// The service creates the object from the initial data and returns its
						// contract form. LoadData then takes the OID, the six values and the cache
						// entries from that reply rather than from the arguments.
						LoadData(GetChannel().CreateWithInitialData(data));
						// Reaching this point means the channel call succeeded, so the session is
						// marked alive before the loop is left.
						SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (CommunicationException exception)
                    {
                        // Communication faults are handed to the helper together with the counter,
                        // and the loop then runs again. Whether it retries, waits or gives up
                        // depends on how the helper changes nRetryAttempts.
                        ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, exception, SessionInstance);
                    }
                    catch (SocketException exception)
                    {
                        // Socket errors get the same treatment as WCF communication faults.
                        ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, exception, SessionInstance);
                    }
                    catch (Exception exception)
                    {
                        // Any other exception is logged with the constructor signature and
                        // rethrown unchanged. Construction therefore fails and the transaction
                        // scope is disposed uncommitted.
                        Logger.DoLog("LeadPinRectangle(bool? bFeatureIsBright,double? dSizeX,double? dSizeY,double? dSizeTolX,double? dSizeTolY,System.Drawing.Color? objColor): Got exception!", Logger.LogLevel.Error, exception);
                        throw;
                    }
                }
                // Commit is reached both after a successful break and when the counter reaches the
                // limit without a break.
                transactionScope.Commit();
            }
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        public LeadPinRectangle(
                bool? bFeatureIsBright, 
                double? dSizeX, 
                double? dSizeY, 
                double? dSizeTolX, 
                double? dSizeTolY, 
                Color? objColor, 
                Architecture.Objects.Session session)
            : base(session)
        {
            // This overload behaves like the obsolete one, but it binds the proxy to the given
            // session instead of the default one. Every channel, cache and retry limit used below
            // comes from that session.
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting LeadPinRectangle(bFeatureIsBright,dSizeX,dSizeY,dSizeTolX,dSizeTolY,objColor)");
            }

            // The transaction scope belongs to the supplied session, so its commit affects only
            // that session's transaction.
            using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
            {
                for (int nRetryAttempts = 0; nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts; )
                {
                    try
                    {
						//Check if service is alive
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
							continue;
						}
						
						Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LeadPinRectangle data = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LeadPinRectangle();
						if(bFeatureIsBright != null)
						{
							data.FeatureIsBright = (bool)bFeatureIsBright;
						}
						if(dSizeX != null)
						{
							data.SizeX = (double)dSizeX;
						}
						if(dSizeY != null)
						{
							data.SizeY = (double)dSizeY;
						}
						if(dSizeTolX != null)
						{
							data.SizeTolX = (double)dSizeTolX;
						}
						if(dSizeTolY != null)
						{
							data.SizeTolY = (double)dSizeTolY;
						}
						if(objColor != null)
						{
							data.Color = (Color)objColor;
						}
						// The object OID comes from the service reply. LoadData may replace a
						// negative OID with the one found in the session's MapOids.
						LoadData(GetChannel().CreateWithInitialData(data));
						SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (CommunicationException exception)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, exception, SessionInstance);
                    }
                    catch (SocketException exception)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, exception, SessionInstance);
                    }
                    catch (Exception exception)
                    {
                        // The logged signature names the session overload, so the two constructors
                        // can be told apart in the error log.
                        Logger.DoLog("LeadPinRectangle(bool? bFeatureIsBright,double? dSizeX,double? dSizeY,double? dSizeTolX,double? dSizeTolY,System.Drawing.Color? objColor, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, exception);
                        throw;
                    }
                }
                transactionScope.Commit();
            }
        }

        #endregion Constructors
		/// <summary>
        /// Deserialization callback.
        /// </summary>
        void IDeserializationCallback.OnDeserialization(object sender)
        {
            // The session is taken from a static slot on Session. That slot must be set before a
            // formatter deserializes this object, or the proxy ends up with whatever session it
            // holds.
            SetSessionInstance(Session.InitializingSessionForDeserialization);

            // Only resource objects are put back into the session's static non-server cache, keyed
            // by OID. If no session could be set, registration is skipped.
            if (_session != null && IsResourceObject)
            {
                _session.ObjectCache.AddStaticNonServer(OID, this);
            }
            // Parent links are restored only after the session is set, because
            // SetParentsAfterDeserialization runs against this proxy's session state.
            SetParentsAfterDeserialization();
        }

        #region Constructors
        /// <summary>
        /// Constructor.
        /// Connect to default session.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use LeadPinRectangle(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public LeadPinRectangle() : 
                base()
        {
            // The parameterless form uses the default session. Unlike the initial-data
            // constructors, it runs no transaction scope around the create call.
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting LeadPinRectangle()");
            }

            for (int nRetryAttempts = 0; nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts; )
            {
                try
                {
					//Check if service is alive
					if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
					{
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
						continue;
					}
					
					// Create takes no arguments, so every value cached by LoadData comes from the
					// service's own defaults for a new object, not from the field initializers.
					LoadData(GetChannel().Create());
					SessionInstance.IsServiceAlive = true;
                    break;
                }
                catch (CommunicationException exception)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, exception, SessionInstance);
                }
                catch (SocketException exception)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, exception, SessionInstance);
                }
                catch (Exception exception)
                {
                    Logger.DoLog("LeadPinRectangle(): Got exception!", Logger.LogLevel.Error, exception);
                    throw;
                }
            }
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        public LeadPinRectangle(
                Session session) : 
                base(session)
        {
            // Same flow as the parameterless constructor, but for an explicit session and likewise
            // without a transaction scope.
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting LeadPinRectangle()");
            }

            for (int nRetryAttempts = 0; nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts; )
            {
                try
                {
					//Check if service is alive
					if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
					{
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
						continue;
					}
					
					// The returned data replaces the field initializers. If the call never
					// succeeds within the retry limit, the constructor returns with the
					// initializer values and without an OID from the service.
					LoadData(GetChannel().Create());
					SessionInstance.IsServiceAlive = true;
                    break;
                }
                catch (CommunicationException exception)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, exception, SessionInstance);
                }
                catch (SocketException exception)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, exception, SessionInstance);
                }
                catch (Exception exception)
                {
                    Logger.DoLog("LeadPinRectangle(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, exception);
                    throw;
                }

            }
        }

        #endregion Constructors

        #region Internal constructors

        /// <summary>
        /// Load constructor.
        /// </summary>
        internal LeadPinRectangle(
                Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LeadPinRectangle data,
                IObject parent, 
                Session session) : 
                base(session)
        {
            // This load constructor passes true as the second flag to SetParent, while the
            // association-id and notification constructors pass false. The parent is set before
            // LoadData, so the parent link is already in place when the data is loaded.
            SetParent(parent, true, true);
            // The data is already in hand, so no channel call is made and the proxy is built
            // without any network traffic.
            LoadData(data);

            // add to server subobject cache
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Load constructor.
        /// </summary>
        internal LeadPinRectangle(
                Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LeadPinRectangle data, 
                IObject parent, 
                AssociationId aid, 
                Session session) :
                base(session)
        {
            // This variant loads the same way but also records which association of the parent
            // this object fills.
            SetParent(parent, false, true);
            LoadData(data);
            // _aid is set after LoadData, so any hook that LoadData runs still sees the previous
            // association id.
            _aid = aid;

            // add to server subobject cache
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Create notification constructor.
        /// </summary>
        internal LeadPinRectangle(
                IObject parent, 
                NotificationCreateSubObject notificationCreate, 
                Session session) : 
                base(session, notificationCreate)
        {
            // The base constructor receives the create notification. Here the parent is linked and
            // the object type is fixed before any update packets are applied to the fields.
            SetParent(parent, false, true);
            // The object type is set explicitly because this path never calls LoadData, which is
            // where the other constructors set it.
            UpdateObjectType(ObjectType.LeadPinRectangle); 

            // process updates
            if (notificationCreate.NotificationUpdate != null)
            {
                // Update packets that arrive inside the create notification are applied through
                // the same switch used for later updates. Properties that have no packet keep
                // their initializer values.
                ProcessUpdateNotification(notificationCreate.NotificationUpdate);
            }

            // IsLoaded is set only after the packets are applied. A LoadData on a resource object
            // after this point returns early.
            IsLoaded = true;

            // add to server subobject cache
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Load constructor.
        /// </summary>
        internal LeadPinRectangle(
                IObject parent, 
                AssociationId aid, 
                Session session) : 
                base(session)
        {
            // This constructor makes a placeholder bound to a parent and an association, with no
            // data at all. The fields keep their initializers and the OID is never set here.
            SetParent(parent, false, true);
            UpdateObjectType(ObjectType.LeadPinRectangle); 
            _aid = aid;

            // The object is marked loaded without any data, so a later LoadData on a resource
            // object does nothing.
            IsLoaded = true;

            // add to server subobject cache
            AddToServerObjectSubObjectCache(parent);
        }

        #endregion Internal constructors

        #region Internal Methods
        /// <summary>
        /// The base-typed entry point narrows to this object's contract type. Data of any other
        /// type, or null, is ignored without error and the proxy is left unchanged.
        /// </summary>
        internal override void LoadDataFromBase(ObjectBase data)
        {
            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LeadPinRectangle objData = data as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LeadPinRectangle;
            if(objData != null)
            {
                LoadData(objData);
            }
        }
        internal void LoadData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LeadPinRectangle data)
        {
            // The whole load runs under the object's lock, so a concurrent LoadData or a reader
            // using the same lock never sees a half-copied set of fields.
            lock(LockObject)
            {
                //if already loaded, and local or cached resource then no need to reload
                if (IsLoaded && IsResourceObject)
                {
                    return;
                }

                Logger.DoLog("Loading LeadPinRectangle with OID: {0}",data.OID);
                // IsLoaded stays false while the fields are being replaced and becomes true again
                // only at the end. An exception in between leaves the object marked not loaded.
                IsLoaded = false;
                
                // Negative OIDs are mapped to the ids recorded in the session's MapOids; for
                // example, with MapOids holding -3 mapped to 1042, data.OID -3 is rewritten to
                // 1042 before it is used. A negative OID with no entry is kept as it is.
                if(data.OID < 0)
                {
                    if(SessionInstance.MapOids.ContainsKey(data.OID))
                    {
                        data.OID = SessionInstance.MapOids[data.OID];
                    }
                }
                
                // The OID is fixed before base.LoadData and before the newly-created cache entry,
                // because both use the mapped value. The mapping also rewrites data.OID in the
                // contract object itself.
                SetOid(data.OID);
                base.LoadData(data);
                
                //add to newly created cache if newly created object or resource
                SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID, this);

                // Every cached value is overwritten from the contract data, including values the
                // caller had left null in the create arguments.
                _fieldFeatureIsBright = data.FeatureIsBright;
                _fieldSizeX = data.SizeX;
                _fieldSizeY = data.SizeY;
                _fieldSizeTolX = data.SizeTolX;
                _fieldSizeTolY = data.SizeTolY;
                _fieldColor = data.Color; 
				
                // Resource objects are also put into the static non-server cache under their final
                // OID.
                if (IsResourceObject)
                {
                    SessionInstance.ObjectCache.AddStaticNonServer(OID, this);
                }
				
                // The object type is set on every load, and the completion hook gets the same
                // contract data after all fields are in place.
                UpdateObjectType(ObjectType.LeadPinRectangle);
                OnLoadDataComplete(data);

                // Marking loaded last means the early-return check at the top succeeds only for
                // loads that ran to completion.
                IsLoaded = true;
            }
        }

        #endregion Internal Methods

        #region Interface Methods
        /// <summary>
        /// Update object with latest data from server.
        /// </summary>
        public override void Reload()
        {
            // Reload fetches the current contract data by OID, parent id and server object id, and
            // then passes it to LoadData.
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting LeadPinRectangle.Reload()");
            }

            for (int nRetryAttempts = 0; nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts; )
            {
                try
                {
					//Check if service is alive
					if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
					{
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
						continue;
					}
					
					// All three ids are sent so the service can locate this object within its
					// server object and parent.
					Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LeadPinRectangle data = GetChannel().Reload(OID, ParentId, ServerObjectId);
					// LoadData returns early for a loaded resource object, so for such objects the
					// fetched data is discarded and the cached values stay as they were.
					LoadData(data);
					SessionInstance.IsServiceAlive = true;
                    break;
                }
                catch (CommunicationException exception)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, exception, SessionInstance);
                }
                catch (SocketException exception)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, exception, SessionInstance);
                }
                catch (Exception exception)
                {
                    Logger.DoLog("LeadPinRectangle.Reload(): Got exception!", Logger.LogLevel.Error, exception);
                    throw;
                }
            }
        }
		
        /// <value>
        /// Specifies if lead is brighter than background (contrast)
        /// </value>
        [Documentation("Specifies if lead is brighter than background (contrast)")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        [System.ComponentModel.DefaultValue(true)]
        public bool FeatureIsBright
        {
            [System.Diagnostics.DebuggerStepThrough()]
            get
            {
                return _fieldFeatureIsBright;
            }
            set
            {
                // An unchanged value returns at once, with no service call, no rollback entry and
                // no transaction scope.
                if (_fieldFeatureIsBright.Equals(value))
                {
                    return;
                }
                // Each property change gets its own transaction scope, which is committed after
                // the retry loop exits.
                using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
                {
                    for (int nRetryAttempts = 0; nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts; )
                    {
                        try
                        {
							//Check if service is alive
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
								continue;
							}
							
							// The service is called first. If it throws, no rollback entry is made
							// and the cached field keeps its old value.
							GetChannel().set_FeatureIsBright(OID, ParentId, ServerObjectId, value);
							// The old value is recorded with its property id before the field
							// changes. Undo later receives it by that same id and swaps it back.
							RollbackManager.Set(_fieldFeatureIsBright, PropertyId.LeadPinRectangle_FeatureIsBright, this);
							_fieldFeatureIsBright = value;
							SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (CommunicationException exception)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, exception, SessionInstance);
                        }
                        catch (SocketException exception)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, exception, SessionInstance);
                        }
                        catch (Exception exception)
                        {
                            Logger.DoLog("LeadPinRectangle:bool FeatureIsBright: Got exception!", Logger.LogLevel.Error, exception);
                            throw;
                        }
                    }
                    // Commit is also reached if the loop ran out of attempts without a successful
                    // call. In that case the field is unchanged and no rollback entry exists.
                    transactionScope.Commit();
                }
            }
        }
		
        /// <value>
        /// Length of the lead
        /// </value>
        [Documentation("Length of the lead")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        [System.ComponentModel.DefaultValue(0.25d)]
        [RangeValue(0, 1000)]
        public double SizeX
        {
            [System.Diagnostics.DebuggerStepThrough()]
            get
            {
                return _fieldSizeX;
            }
            set
            {
                // double.Equals treats NaN as equal to NaN, unlike ==, so assigning NaN to a field
                // that already holds NaN returns here without a service call.
                if (_fieldSizeX.Equals(value))
                {
                    return;
                }
                using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
                {
                    for (int nRetryAttempts = 0; nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts; )
                    {
                        try
                        {
							//Check if service is alive
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
								continue;
							}
							
							// The new value is sent as it is. No range check is applied before the
							// call, so limits on size are left to the service.
							GetChannel().set_SizeX(OID, ParentId, ServerObjectId, value);
							RollbackManager.Set(_fieldSizeX, PropertyId.LeadPinRectangle_SizeX, this);
							_fieldSizeX = value;
							SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (CommunicationException exception)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, exception, SessionInstance);
                        }
                        catch (SocketException exception)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, exception, SessionInstance);
                        }
                        catch (Exception exception)
                        {
                            Logger.DoLog("LeadPinRectangle:double SizeX: Got exception!", Logger.LogLevel.Error, exception);
                            throw;
                        }
                    }
                    transactionScope.Commit();
                }
            }
        }
		
        /// <value>
        /// Width of the lead.
        /// </value>
        [Documentation("Width of the lead.")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        [System.ComponentModel.DefaultValue(0.15d)]
        [RangeValue(0, 1000)]
        public double SizeY
        {
            [System.Diagnostics.DebuggerStepThrough()]
            get
            {
                return _fieldSizeY;
            }
            set
            {
                // SizeY follows the same sequence: compare, call the service, record the old
                // value, assign.
                if (_fieldSizeY.Equals(value))
                {
                    return;
                }
                using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
                {
                    for (int nRetryAttempts = 0; nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts; )
                    {
                        try
                        {
							//Check if service is alive
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
								continue;
							}
							
							GetChannel().set_SizeY(OID, ParentId, ServerObjectId, value);
							RollbackManager.Set(_fieldSizeY, PropertyId.LeadPinRectangle_SizeY, this);
							_fieldSizeY = value;
							SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (CommunicationException exception)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, exception, SessionInstance);
                        }
                        catch (SocketException exception)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, exception, SessionInstance);
                        }
                        catch (Exception exception)
                        {
                            Logger.DoLog("LeadPinRectangle:double SizeY: Got exception!", Logger.LogLevel.Error, exception);
                            throw;
                        }
                    }
                    transactionScope.Commit();
                }
            }
        }
		
        /// <value>
        /// Permissible length tolerance of a component's leads permitted by the vision system (in mm's).  Excessively small tolerances result in unusually high rejection rates while larger tolerances can result in skewing.
        /// </value>
        [Documentation("Permissible length tolerance of a component's leads permitted by the vision system (in mm's).  Excessively small tolerances result in unusually high rejection rates while larger tolerances can result in skewing.")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        [System.ComponentModel.DefaultValue(0.15d)]
        [RangeValue(0, 100)]
        public double SizeTolX
        {
            [System.Diagnostics.DebuggerStepThrough()]
            get
            {
                return _fieldSizeTolX;
            }
            set
            {
                // The tolerance setters follow the same sequence. Their old values go to the
                // rollback manager under the tolerance property ids, so Undo restores each one
                // separately.
                if (_fieldSizeTolX.Equals(value))
                {
                    return;
                }
                using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
                {
                    for (int nRetryAttempts = 0; nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts; )
                    {
                        try
                        {
							//Check if service is alive
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
								continue;
							}
							
							GetChannel().set_SizeTolX(OID, ParentId, ServerObjectId, value);
							RollbackManager.Set(_fieldSizeTolX, PropertyId.LeadPinRectangle_SizeTolX, this);
							_fieldSizeTolX = value;
							SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (CommunicationException exception)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, exception, SessionInstance);
                        }
                        catch (SocketException exception)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, exception, SessionInstance);
                        }
                        catch (Exception exception)
                        {
                            Logger.DoLog("LeadPinRectangle:double SizeTolX: Got exception!", Logger.LogLevel.Error, exception);
                            throw;
                        }
                    }
                    transactionScope.Commit();
                }
            }
        }
		
        /// <value>
        /// Permissible width tolerance of a component's leads permitted by the vision system (in mm's).  Excessively small tolerances result in unusually high rejection rates while larger tolerances can result in skewing.
        /// </value>
        [Documentation("Permissible width tolerance of a component's leads permitted by the vision system (in mm's).  Excessively small tolerances result in unusually high rejection rates while larger tolerances can result in skewing.")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        [System.ComponentModel.DefaultValue(0.15d)]
        [RangeValue(0, 100)]
        public double SizeTolY
        {
            [System.Diagnostics.DebuggerStepThrough()]
            get
            {
                return _fieldSizeTolY;
            }
            set
            {
                // As with SizeTolX, an unchanged tolerance causes no traffic at all.
                if (_fieldSizeTolY.Equals(value))
                {
                    return;
                }
                using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
                {
                    for (int nRetryAttempts = 0; nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts; )
                    {
                        try
                        {
							//Check if service is alive
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
								continue;
							}
							
							GetChannel().set_SizeTolY(OID, ParentId, ServerObjectId, value);
							RollbackManager.Set(_fieldSizeTolY, PropertyId.LeadPinRectangle_SizeTolY, this);
							_fieldSizeTolY = value;
							SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (CommunicationException exception)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, exception, SessionInstance);
                        }
                        catch (SocketException exception)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, exception, SessionInstance);
                        }
                        catch (Exception exception)
                        {
                            Logger.DoLog("LeadPinRectangle:double SizeTolY: Got exception!", Logger.LogLevel.Error, exception);
                            throw;
                        }
                    }
                    transactionScope.Commit();
                }
            }
        }
		
        /// <value>
        /// Color of the lead.
        /// </value>
        [Documentation("Color of the lead.")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        [System.ComponentModel.DefaultValue((string)null)]
        public System.Drawing.Color Color
        {
            [System.Diagnostics.DebuggerStepThrough()]
            get
            {
                return _fieldColor;
            }
            set
            {
                // Color.Equals also compares how a color was made, so a named color and the same
                // ARGB value built another way count as different. Such an assignment calls the
                // service.
                if (_fieldColor.Equals(value))
                {
                    return;
                }
                using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
                {
                    for (int nRetryAttempts = 0; nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts; )
                    {
                        try
                        {
							//Check if service is alive
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
								continue;
							}
							
							// The Color struct is passed straight to the channel, and the field is
							// updated only after the call returns.
							GetChannel().set_Color(OID, ParentId, ServerObjectId, value);
							RollbackManager.Set(_fieldColor, PropertyId.LeadPinRectangle_Color, this);
							_fieldColor = value;
							SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (CommunicationException exception)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, exception, SessionInstance);
                        }
                        catch (SocketException exception)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, exception, SessionInstance);
                        }
                        catch (Exception exception)
                        {
                            Logger.DoLog("LeadPinRectangle:System.Drawing.Color Color: Got exception!", Logger.LogLevel.Error, exception);
                            throw;
                        }
                    }
                    transactionScope.Commit();
                }
            }
        }
        #endregion Interface Methods
        #region Transactional Methods
        /// <summary>
        /// Method called when this objects association is updated.
        /// </summary>
        protected override void OnUpdatedAssociation()
        {
            // This runs when the association changes and reports the new association id, cast to
            // int, to the service with the same retry handling as the setters but without a
            // transaction scope.
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting LeadPinRectangle.OnUpdatedAssociation()");
            }

            for (int nRetryAttempts = 0; nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts; )
            {
                try
                {
					//Check if service is alive
					if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
					{
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
						continue;
					}
					
					// The first argument is ServerObjectId where the other channel calls pass OID.
					// The association id is sent as its integer value.
					GetChannel().AssociationChanged_Int(ServerObjectId, ParentId, ServerObjectId, (int)_aid);
					SessionInstance.IsServiceAlive = true;
                    break;
				}
                catch (CommunicationException exception)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, exception, SessionInstance);
                }
                catch (SocketException exception)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, exception, SessionInstance);
                }
                catch (Exception exception)
                {
                    Logger.DoLog("LeadPinRectangle.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, exception);
                    throw;
                }
            }
        }
        #endregion Transactional Methods

        #region Support Methods

        /// <summary>
        /// Get the corresponding WCF channel.
        /// </summary>
        private ILeadPinRectangle GetChannel()
        {
            // The channel is looked up per session by interface name and type, so proxies in
            // different sessions talk to the channel of their own session.
            return (ILeadPinRectangle)SessionManager.GetChannel<ILeadPinRectangle>("ILeadPinRectangle", SessionInstance);
        }

        /// <summary>
        /// Explicit IProxy implementation.
        /// </summary>
        object IProxy.GetProxy()
        {
            // IProxy exposes the same typed channel that the property setters and Reload use.
            return GetChannel();
        }

        /// <summary>
        /// The association id is read from the notification, and handling of the create is then
        /// passed to the custom hook.
        /// </summary>
        internal override void ProcessCreateNotification(NotificationCreateSubObject notificationCreate)
        {
            AssociationId aid = (Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId)notificationCreate.AID_Int;

            OnCustomProcessCreateNotification(notificationCreate);
        }

        internal override bool ProcessDeleteSubObjectNotification(int nDeleteSubObjectOid)
        {
            // This object handles no sub-object deletions itself; the hook's result is returned
            // directly.
            return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        }

        internal override void ProcessUpdateNotification(NotificationUpdate notificationUpdate)
        {
            // Packets are applied in the order they arrive. When several packets target the same
            // property, the last one applied decides the cached value.
            foreach (NotificationUpdatePacket notificationUpdatePacket in notificationUpdate.Packets)
            {
                int nVersion = notificationUpdatePacket.Version;
                // The integer property id is cast to the enum. Ids that are not listed here go to
                // the custom hook, so added properties need either a new case or hook support.
                switch ((PropertyId)notificationUpdatePacket.PropertyId_Int)
                {
                    case PropertyId.LeadPinRectangle_FeatureIsBright:
						// The packet version is passed along with a ref to the field, so
						// SetVersionAndUpdate writes the field directly, bypassing the setter, the
						// service call and the rollback manager.
						SetVersionAndUpdate(PropertyId.LeadPinRectangle_FeatureIsBright, nVersion, ref _fieldFeatureIsBright, (bool)notificationUpdatePacket.NewValue);
                        break;
					case PropertyId.LeadPinRectangle_SizeX:
						// NewValue is unboxed to double. A packet whose value is boxed as another
						// numeric type would throw InvalidCastException here.
						SetVersionAndUpdate(PropertyId.LeadPinRectangle_SizeX, nVersion, ref _fieldSizeX, (double)notificationUpdatePacket.NewValue);
                        break;
					case PropertyId.LeadPinRectangle_SizeY:
						SetVersionAndUpdate(PropertyId.LeadPinRectangle_SizeY, nVersion, ref _fieldSizeY, (double)notificationUpdatePacket.NewValue);
                        break;
					case PropertyId.LeadPinRectangle_SizeTolX:
						SetVersionAndUpdate(PropertyId.LeadPinRectangle_SizeTolX, nVersion, ref _fieldSizeTolX, (double)notificationUpdatePacket.NewValue);
                        break;
					case PropertyId.LeadPinRectangle_SizeTolY:
						SetVersionAndUpdate(PropertyId.LeadPinRectangle_SizeTolY, nVersion, ref _fieldSizeTolY, (double)notificationUpdatePacket.NewValue);
                        break;
					case PropertyId.LeadPinRectangle_Color:
						// Color is read from the packet's ColorValue rather than NewValue and is
						// assigned directly, without the packet version.
						_fieldColor = notificationUpdatePacket.ColorValue;
                        break;
                    default:
                        // Unknown property ids are not dropped; the custom hook decides what to do
                        // with them.
                        OnCustomProcessUpdateNotification(notificationUpdatePacket);
                        break;
                }
            }
        }

        /// <summary>
        /// Public lookup wrapper: it logs the start when debug logging is on, calls
        /// InternalFindObject, and logs failures before rethrowing them.
        /// </summary>
        public override Architecture.Interfaces.IObject FindObject(int nOid)
        {
            Architecture.Interfaces.IObject returnObject = null;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting LeadPinRectangle[{1}]:FindObject({0})" , nOid, OID);
            }
            try
            {
                returnObject = InternalFindObject(nOid);
            }
            catch (Exception exception)
            {
                Logger.DoLog("LeadPinRectangle.FindObject(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
            finally
            {
                // The finally block logs even when InternalFindObject throws. In that case
                // returnObject is still null, so the log says the object was not found before the
                // exception moves on.
                if (returnObject != null)
                {
                    Logger.DoLog("LeadPinRectangle[{2}].FindObject({0}) found object type: {1}", nOid, returnObject.GetType().Name, OID);
                }
                else
                {
                    Logger.DoLog("LeadPinRectangle[{1}].FindObject({0}) did not find Object", nOid, OID);
                }
            }
            return returnObject;
        }

        /// <summary>
        /// Deep lookup follows the same wrapper pattern as FindObject, but calls
        /// InternalFindObjectDeep.
        /// </summary>
        public override Architecture.Interfaces.IObject FindObjectDeep(int nOid)
        {
            Architecture.Interfaces.IObject returnObject = null;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting LeadPinRectangle[{1}]:FindObjectDeep({0})" , nOid, OID);
            }
            try
            {
                returnObject = InternalFindObjectDeep(nOid);
            }
            catch (Exception exception)
            {
                Logger.DoLog("LeadPinRectangle.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
            finally
            {
                if (returnObject != null)
                {
                    Logger.DoLog("LeadPinRectangle[{2}].FindObjectDeep({0}) found object type: {1}", nOid, returnObject.GetType().Name, OID);
                }
                else
                {
                    Logger.DoLog("LeadPinRectangle[{1}].FindObjectDeep({0}) did not find Object", nOid, OID);
                }
            }
            return returnObject;
        }

        public override void GetChildServerObjects(
			bool bOnlyIncludeLoaded, 
			int nHierarchyLevel, 
			Dictionary<ServerObjectBase, int> dictServerObjects)
        {
             // The null check comes before any logging, because the finally block below reads
             // dictServerObjects.Count.
             if (null == dictServerObjects)
			{
				throw new ArgumentNullException("dictServerObjects");
			}
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting LeadPinRectangle[{2}]:GetChildServerObjects({0},{1})" , bOnlyIncludeLoaded, nHierarchyLevel, OID);
            }
            try
            {
                InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception exception)
            {
                Logger.DoLog("LeadPinRectangle.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
            finally
            {
                // The count logged is the dictionary's total size, which includes entries the
                // caller put in before this call.
                Logger.DoLog("LeadPinRectangle[{2}]:GetChildServerObjects({0},{1}) returning {3} objects." , bOnlyIncludeLoaded, nHierarchyLevel, OID, dictServerObjects.Count);
            }
        }
		public override void GetChildSubObjects(List<Architecture.Interfaces.IObject> childObjects)
        {
			 // A null list is rejected before InternalGetChildSubObjects tries to add this object
			 // to it.
			 if (null == childObjects)
			{
				throw new ArgumentNullException("childObjects");
			}
            try
            {
                InternalGetChildSubObjects(childObjects);
            }
            catch (Exception exception)
            {
                Logger.DoLog("LeadPinRectangle.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
        }

        /// <summary>
        /// Server-object lookup logs and delegates in the same way. The search itself is done by
        /// the hook in InternalFindServerObject.
        /// </summary>
        public override Architecture.Interfaces.IObject FindServerObject(int nServerObjectId)
        {
            Architecture.Interfaces.IObject returnObject = null;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting LeadPinRectangle[{1}]:FindServerObject({0})" , nServerObjectId, OID);
            }
            try
            {
                returnObject = InternalFindServerObject(nServerObjectId);
            }
            catch (Exception exception)
            {
                Logger.DoLog("LeadPinRectangle.FindServerObject(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
            finally
            {
                if (returnObject != null)
                {
                    Logger.DoLog("LeadPinRectangle[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, returnObject.GetType().Name, OID);
                }
                else
                {
                    Logger.DoLog("LeadPinRectangle[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID);
                }
            }
            return returnObject;
        }
		
        /// <summary>
        /// The result starts as false, so if the internal check throws, the finally block logs
        /// false before the exception propagates.
        /// </summary>
        public override bool IsReferencedInHierarchy(int nOid)
        {
            bool bReturnValue = false;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting LeadPinRectangle[{1}]:IsReferencedInHierarchy({0})" , nOid, OID);
            }
            try
            {
                bReturnValue = InternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception exception)
            {
                Logger.DoLog("LeadPinRectangle.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, exception);
                throw;


            }
            finally
            {
                Logger.DoLog("LeadPinRectangle[{2}].IsReferencedInHierarchy({0}) returning: {1}" , nOid, bReturnValue, OID);
            }

            return bReturnValue;
        }

        #endregion Support Methods

        #region IUndo Members

        void Architecture.Interfaces.IUndo.Undo(UndoOperation operation)
        {
            // Only the first property in the undo operation is applied. The value stored by the
            // setter's rollback entry is written straight into the matching field.
            UndoProperty undoValue = operation[0];
            PropertyId propertyId = undoValue.Id;
            object previousValue = undoValue.Value;
            switch((PropertyId)propertyId)
            {
                case PropertyId.LeadPinRectangle_FeatureIsBright:
                    // The log shows the current field value and the value being restored, tagged
                    // with the Undo category.
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propertyId + "] Value ] [" + _fieldFeatureIsBright + "] Orig Value = [" + previousValue + "]." , "Undo");
					object tmpFeatureIsBright = _fieldFeatureIsBright;
                    // The stored value is unboxed to the field's type. For example, a SizeX entry
                    // recorded as the double 0.25 restores _fieldSizeX to 0.25, and no service
                    // call is made.
                    _fieldFeatureIsBright = (bool)previousValue;
					previousValue = tmpFeatureIsBright;
                    break;
                case PropertyId.LeadPinRectangle_SizeX:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propertyId + "] Value ] [" + _fieldSizeX + "] Orig Value = [" + previousValue + "]." , "Undo");
					object tmpSizeX = _fieldSizeX;
                    _fieldSizeX = (double)previousValue;
					previousValue = tmpSizeX;
                    break;
                case PropertyId.LeadPinRectangle_SizeY:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propertyId + "] Value ] [" + _fieldSizeY + "] Orig Value = [" + previousValue + "]." , "Undo");
					object tmpSizeY = _fieldSizeY;
                    _fieldSizeY = (double)previousValue;
					previousValue = tmpSizeY;
                    break;
                case PropertyId.LeadPinRectangle_SizeTolX:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propertyId + "] Value ] [" + _fieldSizeTolX + "] Orig Value = [" + previousValue + "]." , "Undo");
					object tmpSizeTolX = _fieldSizeTolX;
                    _fieldSizeTolX = (double)previousValue;
					previousValue = tmpSizeTolX;
                    break;
                case PropertyId.LeadPinRectangle_SizeTolY:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propertyId + "] Value ] [" + _fieldSizeTolY + "] Orig Value = [" + previousValue + "]." , "Undo");
					object tmpSizeTolY = _fieldSizeTolY;
                    _fieldSizeTolY = (double)previousValue;
					previousValue = tmpSizeTolY;
                    break;
                case PropertyId.LeadPinRectangle_Color:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propertyId + "] Value ] [" + _fieldColor + "] Orig Value = [" + previousValue + "]." , "Undo");
					object tmpColor = _fieldColor;
                    _fieldColor = (Color)previousValue;
					previousValue = tmpColor;
                    break;
                default:
                    // Property ids not covered here go to the custom undo hook, which also
                    // receives the stored value.
                    previousValue = OnCustomUndo(propertyId, previousValue);
                    break;
            }
        }

        #endregion IUndo Members
    }

    public sealed partial class LeadPinRectangle
    {
        /// <summary>
        /// The search is local: this object matches its own OID, and anything else is left to the
        /// hook.
        /// </summary>
        public override Architecture.Interfaces.IObject InternalFindObject(int nOid)
        {
            try
            {
                // An OID match returns this object without consulting the hook.
                if (OID == nOid)
                {
                    return this;
                }
				Architecture.Interfaces.IObject retObj = null;
				retObj = OnInternalFindObject(nOid);
				return retObj;
            }
            catch (Exception exception)
            {
                Logger.DoLog("LeadPinRectangle.InternalFindObject(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
        }

        public override Architecture.Interfaces.IObject InternalFindObjectDeep(int nOid)
        {
            try
            {
				Architecture.Interfaces.IObject retObj = null;
                
                // The deep search also checks this object first. The class holds no references to
                // other objects, so the rest is left to OnInternalFindObjectDeep.
                if (OID == nOid)
                {
                    return this;
                }

                //variables that reference other objects
                //none

                retObj = OnInternalFindObjectDeep(nOid);
                // The hook's result, which may be null, is returned unchanged.
                return retObj;
            }
            catch (Exception exception)
            {
                Logger.DoLog("LeadPinRectangle.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
        }

		public override Architecture.Interfaces.IObject InternalFindServerObject(
			int nServerObjectId)
        {
            // Unlike the OID searches, this does not compare the id with anything on this object
            // and relies on the hook alone.
            try
            {
				Architecture.Interfaces.IObject retObj = null;

				//variables that reference other objects
				//none
                retObj = OnInternalFindServerObject(nServerObjectId);
                return retObj;
            }
            catch (Exception exception)
            {
                Logger.DoLog("LeadPinRectangle.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
        }
		public override void InternalGetChildServerObjects(
			bool bOnlyIncludeLoaded, 
			int nHierarchyLevel, 
			Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            // The hierarchy level is an int parameter, so the increment changes only the local
            // copy; for example, a caller passing 2 keeps 2, while the hook receives 3.
            try
            {
                //increment hierarchy level
                nHierarchyLevel++;
				
                //variables that reference other objects
                //none

                OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception exception)
            {
                Logger.DoLog("LeadPinRectangle.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
        }
		public override void InternalGetChildSubObjects(
			List<Architecture.Interfaces.IObject> childObjects)
        {
            try
            {
                // This object is added before the hook runs, so the list is ordered parent-first.
                // Nothing checks for an entry that is already present, so a repeated call adds it
                // again.
                childObjects.Add(this);
				
                //variables that reference other objects
                //none

                OnInternalGetChildSubObjects(childObjects);
            }
            catch (Exception exception)
            {
                Logger.DoLog("LeadPinRectangle.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
        }
        public override bool InternalIsReferencedInHierarchy(int nOid)
        {
            try
            {
                // An object counts as referenced in its own hierarchy when its own OID matches;
                // otherwise the hook decides.
                if (OID == nOid)
                {
                    return true;
                }
                
                //variables that reference other objects
                //none

                return OnInternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception exception)
            {
                Logger.DoLog("LeadPinRectangle.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
        }
    }
}
