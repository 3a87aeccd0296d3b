/*
 * Keeps a client-side copy of a lead-pin round object that a remote service holds. Four local
 * fields mirror the contract data object, and every property change is sent through a per-session
 * channel before the local field changes. Public constructors ask the service to create the
 * object, and internal ones build it from data or notifications received under a parent. Every
 * data path ends in LoadData, which settles the OID and registers the object in the session cache.
 * Remote calls share one retry loop bounded by MaxNumberOfRetryAttempts, and setters record old
 * values with RollbackManager so IUndo.Undo can restore them.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    using Cyretix.As.Oib.Common.Proxy.Logging;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
    using Cyretix.As.Oib.SiplacePro.Contracts.Service;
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

    /// <summary>
    /// LeadPinRound : Object loaded by server.
    /// </summary>
    [Serializable]
    public sealed class LeadPinRound : NonServerObjectBase, IProxy, IUndo, IDeserializationCallback
    {   //*****************************************************************************
        #region private fields
        /// <summary>
        /// Holds default(Color), which is Color.Empty, until LoadData, the Color setter, an update
        /// notification or an undo assigns it.
        /// </summary>
        Color _fieldColor;
        /// <summary>
        /// Starts at true, matching the DefaultValue attribute on FeatureIsBright; LoadData
        /// overwrites it with the value the service sends.
        /// </summary>
        bool _fieldFeatureIsBright = true;
        /// <summary>
        /// Starts at 0.15, matching DefaultValue on Diameter, and keeps that value only until
        /// LoadData copies the service's value in.
        /// </summary>
        double _fieldDiameter = 0.15;
        /// <summary>
        /// Starts at 0.15, matching DefaultValue on DiameterTol; like the other fields it changes
        /// only through LoadData, the setter, a notification or Undo.
        /// </summary>
        double _fieldDiameterTol = 0.15;
        #endregion
        #region constructors

        #region obsolete constructors

        /// <summary>
        /// Differs from the next constructor only in taking its session from the parameterless base
        /// constructor, so any change to the creation logic has to be made in both copies.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use LeadPinRound(ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public LeadPinRound(bool? bFeatureIsBright, double? dDiameter, double? dDiameterTol, Color? objColor)           
            : base() //Will use the current session
        {
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting LeadPinRound(bFeatureIsBright,dDiameter,dDiameterTol,objColor)");
            }

            // The TransactionScope wraps the whole retry loop and is committed once after it;
            // leaving the using block through an exception disposes the scope without reaching
            // Commit.
            using (TransactionScope ts = new TransactionScope(SessionInstance))
            {
                // Retry loop shared by every remote call in this class: each pass either probes
                // the service or performs the call. With MaxNumberOfRetryAttempts of 3 and no
                // helper adjusting nTry, a CommunicationException at nTry 0 and 1 followed by
                // success at nTry 2 uses all three passes.
                for (int nTry = 0; nTry < SessionInstance.MaxNumberOfRetryAttempts; nTry++)
                {
                    try
                    {
                        // The call is attempted when the service is known to be alive or the
                        // session is still initializing; only a session that is neither alive nor
                        // initializing gets a probe instead, which uses up the pass.
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            // The probe replaces the call on this pass; nTry goes by ref so the
                            // helper can change how many passes remain.
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nTry);
                        }
                        else
                        {
                            // Builds a contract data object in which only the nullable arguments
                            // that have a value overwrite its fields, so a null argument leaves
                            // whatever default the contract object holds.
                            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LeadPinRound objDataObj = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LeadPinRound();                            
                            if (bFeatureIsBright.HasValue)
                                objDataObj.FeatureIsBright = bFeatureIsBright.Value;
                            if (dDiameter.HasValue)
                                objDataObj.Diameter = dDiameter.Value;
                            if (dDiameterTol.HasValue)
                                objDataObj.DiameterTol = dDiameterTol.Value;
                            if (objColor.HasValue)
                                objDataObj.Color = objColor.Value;                            
                            // The service creates the object from the initial data and returns the
                            // stored version, which LoadData copies in, including the OID the
                            // service assigned.
                            LoadData(GetChannel().CreateWithInitialData(objDataObj));
                            // A successful call shows that the service is reachable, so the flag
                            // is set and later calls skip the probe.
                            SessionInstance.IsServiceAlive = true;
                            // break ends the loop right after the first success, so later passes
                            // do not repeat the creation.
                            break;
                        }
                    }
                    catch (CommunicationException ex)
                    {                       
                        // attempt recover channel 
                        ReliableChannelHelper.HandleCommunicationError(ref nTry, ex, SessionInstance);                        
                    }
                    catch (SocketException ex)
                    {
                        // attempt recover channel 
                        ReliableChannelHelper.HandleCommunicationError(ref nTry, ex, SessionInstance);                        
                    }
                    catch(Exception ex)
                    {
                        // Any exception other than the two communication types is logged and
                        // rethrown at once, without further retries.
                        Logger.DoLog("LeadPinRound(bool? bFeatureIsBright,double? dDiameter,double? dDiameterTol,System.Drawing.Color? objColor): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
                // Commit is reached after a successful break and also when the attempts run out
                // without one, because the loop ends normally in both cases.
                ts.Commit();
            }
        }

		/// <summary>
		/// Same steps as the obsolete overload, but the object is bound to the given session, so
		/// GetChannel resolves that session's channel.
		/// </summary>
		public LeadPinRound(bool? bFeatureIsBright, double? dDiameter, double? dDiameterTol, Color? objColor, Session session)            
            : base(session)
        {
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting LeadPinRound(bFeatureIsBright,dDiameter,dDiameterTol,objColor)");
            }

            using (TransactionScope ts = new TransactionScope(SessionInstance))
            {
                for (int nTry = 0; nTry < SessionInstance.MaxNumberOfRetryAttempts; nTry++)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nTry);
                        }
                        else
                        {
                            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LeadPinRound objDataObj = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LeadPinRound();                            
                            if (bFeatureIsBright.HasValue)
                                objDataObj.FeatureIsBright = bFeatureIsBright.Value;
                            if (dDiameter.HasValue)
                                objDataObj.Diameter = dDiameter.Value;
                            if (dDiameterTol.HasValue)
                                objDataObj.DiameterTol = dDiameterTol.Value;
                            if (objColor.HasValue)
                                objDataObj.Color = objColor.Value;                            
                            // The data returned by the service goes through LoadData exactly as in
                            // the obsolete overload.
                            LoadData(GetChannel().CreateWithInitialData(objDataObj));
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (CommunicationException ex)
                    {                       
                        // attempt recover channel 
                        ReliableChannelHelper.HandleCommunicationError(ref nTry, ex, SessionInstance);                        
                    }
                    catch (SocketException ex)
                    {
                        // attempt recover channel 
                        ReliableChannelHelper.HandleCommunicationError(ref nTry, ex, SessionInstance);                        
                    }
                    catch(Exception ex)
                    {
                        Logger.DoLog("LeadPinRound(bool? bFeatureIsBright,double? dDiameter,double? dDiameterTol,System.Drawing.Color? objColor, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
                ts.Commit();
            }
        }

        /// <summary>
        /// Runs once the formatter has restored the serializable fields. The session is set first
        /// because the cache registration below reads _session.
        /// </summary>
        void IDeserializationCallback.OnDeserialization(Object sender)
        {
            SetSessionInstance(Session.InitializingSessionForDeserialization);

            // Only resource objects go into the static cache, which matches the rule applied in
            // LoadData.
            if (_session != null && IsResourceObject)
            {
                _session.ObjectCache.AddStaticNonServer(OID, this);
            }

            // Parent links are restored last in the callback, after the session and the cache
            // entry.
            SetParentsAfterDeserialization();
        }
        #endregion
        #region obsolete constructors
        /// <summary>
        /// Asks the service for a new object with default values; unlike the initial-data
        /// overloads, it runs without a TransactionScope.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use LeadPinRound(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public LeadPinRound()            
            : base() // Will use the current session
        {
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting LeadPinRound()");
            }

            for (int nTry = 0; nTry < SessionInstance.MaxNumberOfRetryAttempts; nTry++)
            {
                try
                {
                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                    {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nTry);
                    }
                    else
                    {
                        // Create takes no arguments, so the values come from the service, and
                        // LoadData replaces the field initializers with them.
                        LoadData(GetChannel().Create());
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                }
                catch (CommunicationException ex)
                {
                    // attempt recover channel 
                    ReliableChannelHelper.HandleCommunicationError(ref nTry, ex, SessionInstance);                    
                }
                catch (SocketException ex)
                {
                    // attempt recover channel 
                    ReliableChannelHelper.HandleCommunicationError(ref nTry, ex, SessionInstance);                    
                }
                catch(Exception ex)
                {
                    Logger.DoLog("LeadPinRound(): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
            }
        }

        /// <summary>
        /// Session-bound counterpart of the parameterless constructor; the creation and retry logic
        /// are the same.
        /// </summary>
        public LeadPinRound(Session session)            
            : base(session)
        {
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting LeadPinRound()");
            }

            for (int nTry = 0; nTry < SessionInstance.MaxNumberOfRetryAttempts; nTry++)
            {
                try
                {
                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                    {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nTry);
                    }
                    else
                    {
                        LoadData(GetChannel().Create());
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                }
                catch (CommunicationException ex)
                {
                    // attempt recover channel 
                    ReliableChannelHelper.HandleCommunicationError(ref nTry, ex, SessionInstance);                    
                }
                catch (SocketException ex)
                {
                    // attempt recover channel 
                    ReliableChannelHelper.HandleCommunicationError(ref nTry, ex, SessionInstance);                    
                }
                catch(Exception ex)
                {
                    Logger.DoLog("LeadPinRound(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
            }
        }
        #endregion
        /// <summary>
        /// Local creation of a LeadPinRound
        /// </summary>
        internal LeadPinRound(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LeadPinRound data, IObject parent, Session session)            
            : base(session)
        {
            // The parent is linked before LoadData, and the sub-object cache entry is added only
            // after the fields are loaded.
            SetParent(parent, true, true);
            LoadData(data);

			// Registration comes last so that the cached object already carries its OID and field
			// values.
			AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Local creation of a LeadPinRound whose command/response is of the form:
        /// response param or command param or associated object in "Set" or return value = LeadPinRound
        /// command aid = int
        /// </summary>
        internal LeadPinRound(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LeadPinRound data, IObject parent, AssociationId aid, Session session)            
            : base(session)
        {
            // Same as the previous constructor except for the second SetParent argument and the
            // stored association id, which OnUpdatedAssociation later sends to the service.
            SetParent(parent, false, true);
            LoadData(data);
            _aid = aid;

			AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Builds the object from a create notification pushed by the server. No data object is
        /// loaded, so the fields keep their initializer values unless the embedded update
        /// notification sets them.
        /// </summary>
        internal LeadPinRound(IObject parent, NotificationCreateSubObject notificationCreate, Session session)
            : base(session, notificationCreate)
        {
            SetParent(parent, false, true);
            // The type is set here because LoadData, which normally sets it, is not called on this
            // path.
            UpdateObjectType(ObjectType.LeadPinRound);

            // A create notification may carry no update part, and the fields then keep their
            // initial values.
            if (notificationCreate.NotificationUpdate != null)
            {
                ProcessUpdateNotification(notificationCreate.NotificationUpdate);
            }
            // Marked as loaded here, as LoadData would do at its end.
            IsLoaded = true;

			AddToServerObjectSubObjectCache(parent);
        }

		/// <summary>
		/// Class constructor
		/// </summary>
        internal LeadPinRound(IObject parent, AssociationId aid, Session session)
            : base(session)
        {
            // Links the object to its parent under an association id without any data, so the
            // fields keep their initializer values and the object counts as loaded at once.
            SetParent(parent, false, true);
            UpdateObjectType(ObjectType.LeadPinRound);
            _aid = aid;
            IsLoaded = true;
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Entry point for base-class code that holds a generic data object; anything that is not a
        /// LeadPinRound data object is ignored without error.
        /// </summary>
        internal override void LoadDataFromBase(ObjectBase data)
        {
            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LeadPinRound dataLeadPinRound = data as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LeadPinRound;
            if (dataLeadPinRound != null)
            {
                LoadData(dataLeadPinRound);
            }
        }

        /// <summary>
        /// Copies a contract data object into this proxy under LockObject, so two loads of the same
        /// proxy do not interleave.
        /// </summary>
        internal void LoadData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LeadPinRound data)
        {
            lock (LockObject)
            {
                // A resource object is loaded only once, so later calls, including those from
                // Reload, leave its fields untouched.
                if (IsLoaded && IsResourceObject)
                    return;

                Logger.DoLog("Loading LeadPinRound with OID: {0}", data.OID);

                // IsLoaded stays false while the fields are copied and becomes true again only at
                // the end; if anything throws in between, the object remains marked as not loaded.
                IsLoaded = false;
                //save off new ObjectId
                if(data.OID < 0)
                {
                    // A negative OID is looked up in the session's MapOids and replaced when
                    // found. For example, with data.OID = -5 and MapOids[-5] = 1234, the data
                    // object itself is rewritten to 1234 before SetOid. A negative id that is
                    // missing from the map is kept as it is.
                    if (SessionInstance.MapOids.ContainsKey(data.OID))
                    {
                        data.OID = SessionInstance.MapOids[data.OID];   
                    }
                }
                // The OID has to be set before the cache calls below, which key the object by its
                // OID.
                SetOid(data.OID);   

                base.LoadData(data);
                // Every loaded object is registered among the newly created non-server objects
                // under its OID, whether or not it is a resource object.
                SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID, this);

                // The four local fields take the values sent by the service, replacing the
                // initializer defaults or earlier values.
                _fieldFeatureIsBright = data.FeatureIsBright;
                _fieldDiameter = data.Diameter;
                _fieldDiameterTol = data.DiameterTol;
                _fieldColor = data.Color;

                // If this is a resource object, add it to the static cache
                if (IsResourceObject)
                { 
                    SessionInstance.ObjectCache.AddStaticNonServer(OID, this);
                }
                
                UpdateObjectType(ObjectType.LeadPinRound);
                // Hook for further processing of the same data object; it runs while the lock is
                // still held and before IsLoaded becomes true.
                OnLoadDataComplete(data);
                IsLoaded = true;
            }
        }

        /// <summary>
        /// Fetches the current state from the service and pushes it through LoadData. For a
        /// resource object that is already loaded, LoadData returns early, so the fetched values
        /// are discarded.
        /// </summary>
        public override void Reload()
        {
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting LeadPinRound.Reload()");
            }
            for (int nTry = 0; nTry < SessionInstance.MaxNumberOfRetryAttempts; nTry++)
            {
                try
                {
                    //Verify that the server is there
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nTry);
                        }
                        else
                        {
                            // Identifies the object by OID, parent id and server object id, the
                            // same three values the setters send.
                            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LeadPinRound objDataObj = GetChannel().Reload(OID, ParentId, ServerObjectId);
                            LoadData(objDataObj);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                }
                catch (CommunicationException ex)
                {
                    // attempt recover channel 
                    ReliableChannelHelper.HandleCommunicationError(ref nTry, ex, SessionInstance);                    
                }
                catch (SocketException ex)
                {
                    // attempt recover channel 
                    ReliableChannelHelper.HandleCommunicationError(ref nTry, ex, SessionInstance); 
                }
                catch(Exception ex)
                {
                    Logger.DoLog("LeadPinRound.Reload(): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
            }
        }
        #endregion
        #region public properties
		#region FeatureIsBright
		/// <summary>
        /// Specifies if lead is brighter than background (contrast)
        /// </summary>
        [DefaultValue(true)] 
        [Documentation("Specifies if lead is brighter than background (contrast)")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public bool FeatureIsBright
        { 
            get
            {
 				return _fieldFeatureIsBright;
            }
            // The order of steps matters: the service is updated first, then the old value is
            // recorded with RollbackManager, then the local field changes. If the channel call
            // throws, neither the rollback entry nor the local value changes.
            set
            {
                // An unchanged value returns before any remote call or rollback entry is made.
                if (_fieldFeatureIsBright.Equals(value))
                    return;

                // Each set runs in its own TransactionScope, and an exception leaves the scope
                // without Commit.
                using (TransactionScope ts = new TransactionScope(SessionInstance))
                {
                    for (int nTry = 0; nTry < SessionInstance.MaxNumberOfRetryAttempts; nTry++)
                    {
                    try
                    {
                            //Verify that the server is there
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nTry);
                            }
                            else
                            {
                                GetChannel().set_FeatureIsBright(OID, ParentId, ServerObjectId, value);                               
                                // The value has to be recorded before it is overwritten;
                                // IUndo.Undo later casts the stored object back to bool.
                                RollbackManager.Set(_fieldFeatureIsBright, PropertyId.LeadPinRound_FeatureIsBright, this);
                                // The local field changes only after the service has accepted the
                                // value and the old value has been recorded.
                                _fieldFeatureIsBright = value;
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                    }
                    catch (CommunicationException ex)
                    {
                        // attempt recover channel 
                        ReliableChannelHelper.HandleCommunicationError(ref nTry, ex, SessionInstance);
                    }
                    catch (SocketException ex)
                    {
                        // attempt recover channel 
                        ReliableChannelHelper.HandleCommunicationError(ref nTry, ex, SessionInstance);
                    }
                    catch(Exception ex)
                    {
                        Logger.DoLog("LeadPinRound:bool FeatureIsBright: Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                    }
                    // Committed after the loop whether the call succeeded or the attempts ran out;
                    // an exception thrown from the loop skips it.
                    ts.Commit();
                }
            }
        }
		#endregion
		#region Diameter
		/// <summary>
        /// Diameter of the lead.
        /// </summary>
        [RangeValue(0, 1000)] 
        [DefaultValue(0.15)] 
		[Documentation("Diameter of the lead.")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public double Diameter
        { 
            get
            {
 				return _fieldDiameter;
            }
            set
            {
                // Equals on double compares exact values, so 0.15 and 0.15000000000000002 count as
                // different and the second one causes a remote call.
                if (_fieldDiameter.Equals(value))
                    return;

                using (TransactionScope ts = new TransactionScope(SessionInstance))
                {
                    for (int nTry = 0; nTry < SessionInstance.MaxNumberOfRetryAttempts; nTry++)
                    {
                    try
                    {
                            //Verify that the server is there
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nTry);
                            }
                            else
                            {
                                // The setter does not check the value against RangeValue before
                                // sending it to the service.
                                GetChannel().set_Diameter(OID, ParentId, ServerObjectId, value);                               
                                // The old diameter is stored as a boxed double, which Undo casts
                                // back with (double).
                                RollbackManager.Set(_fieldDiameter, PropertyId.LeadPinRound_Diameter, this);
                                _fieldDiameter = value;
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                    }
                    catch (CommunicationException ex)
                    {
                        // attempt recover channel 
                        ReliableChannelHelper.HandleCommunicationError(ref nTry, ex, SessionInstance);
                    }
                    catch (SocketException ex)
                    {
                        // attempt recover channel 
                        ReliableChannelHelper.HandleCommunicationError(ref nTry, ex, SessionInstance);
                    }
                    catch(Exception ex)
                    {
                        Logger.DoLog("LeadPinRound:double Diameter: Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                    }
                    ts.Commit();
                }
            }
        }
		#endregion
		#region DiameterTol
		/// <summary>
        /// Permissible width tolerance of a component's leads permitted by the vision system (in mm's).  Excessively small tolerances result in unusually high rejection rates while larger tolerances can result in skewing.
        /// </summary>
        [RangeValue(0, 100)] 
        [DefaultValue(0.15)] 
		[Documentation("Permissible width tolerance of a component's leads permitted by the vision system (in mm's).  Excessively small tolerances result in unusually high rejection rates while larger tolerances can result in skewing.")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public double DiameterTol
        { 
            get
            {
 				return _fieldDiameterTol;
            }
            set
            {
                // The same exact double comparison as Diameter decides whether a remote call is
                // made.
                if (_fieldDiameterTol.Equals(value))
                    return;

                using (TransactionScope ts = new TransactionScope(SessionInstance))
                {
                    for (int nTry = 0; nTry < SessionInstance.MaxNumberOfRetryAttempts; nTry++)
                    {
                    try
                    {
                            //Verify that the server is there
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nTry);
                            }
                            else
                            {
                                GetChannel().set_DiameterTol(OID, ParentId, ServerObjectId, value);                               
                                // The previous tolerance is boxed as a double, and Undo casts it
                                // back with (double).
                                RollbackManager.Set(_fieldDiameterTol, PropertyId.LeadPinRound_DiameterTol, this);
                                _fieldDiameterTol = value;
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                    }
                    catch (CommunicationException ex)
                    {
                        // attempt recover channel 
                        ReliableChannelHelper.HandleCommunicationError(ref nTry, ex, SessionInstance);
                    }
                    catch (SocketException ex)
                    {
                        // attempt recover channel 
                        ReliableChannelHelper.HandleCommunicationError(ref nTry, ex, SessionInstance);
                    }
                    catch(Exception ex)
                    {
                        Logger.DoLog("LeadPinRound:double DiameterTol: Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                    }
                    ts.Commit();
                }
            }
        }
		#endregion
		#region Color
		/// <summary>
        /// Color of the lead.
        /// </summary>
        [DefaultValue(null)] 
		[Documentation("Color of the lead.")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public Color Color
        { 
            get
            {
 				return _fieldColor;
            }
            set
            {
                // Color.Equals compares the name and state as well as the ARGB value, so replacing
                // Color.Red with Color.FromArgb(255, 0, 0) counts as a change and is sent to the
                // service.
                if (_fieldColor.Equals(value))
                    return;

                // Color sets run in their own TransactionScope, like the other three setters.
                using (TransactionScope ts = new TransactionScope(SessionInstance))
                {
                    for (int nTry = 0; nTry < SessionInstance.MaxNumberOfRetryAttempts; nTry++)
                    {
                    try
                    {
                            //Verify that the server is there
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nTry);
                            }
                            else
                            {
                                GetChannel().set_Color(OID, ParentId, ServerObjectId, value);                               
                                // The previous Color is boxed as a Color struct, and Undo casts it
                                // back with (Color).
                                RollbackManager.Set(_fieldColor, PropertyId.LeadPinRound_Color, this);
                                _fieldColor = value;
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                    }
                    catch (CommunicationException ex)
                    {
                        // attempt recover channel 
                        ReliableChannelHelper.HandleCommunicationError(ref nTry, ex, SessionInstance);
                    }
                    catch (SocketException ex)
                    {
                        // attempt recover channel 
                        ReliableChannelHelper.HandleCommunicationError(ref nTry, ex, SessionInstance);
                    }
                    catch(Exception ex)
                    {
                        Logger.DoLog("LeadPinRound:System.Drawing.Color Color: Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                    }
                    ts.Commit();
                }
            }
        }
		#endregion
        #endregion
        #region public methods
        /// <summary>
        /// Override that sends the stored association id, as an int, to the service. It uses the
        /// same retry handling as the setters but no TransactionScope.
        /// </summary>
        protected override void OnUpdatedAssociation()
        {
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting LeadPinRound.OnUpdatedAssociation()");
            }
            for (int nTry = 0; nTry < SessionInstance.MaxNumberOfRetryAttempts; nTry++)
            {
                try
                {
                    //Verify that the server is there
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nTry);
                        }
                        else
                        {
                            GetChannel().AssociationChanged_Int(ServerObjectId, ParentId, ServerObjectId, (int)_aid);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                }
                catch (CommunicationException ex)
                {
                    // attempt recover channel 
                    ReliableChannelHelper.HandleCommunicationError(ref nTry, ex, SessionInstance);
                }
                catch (SocketException ex)
                {
                    // attempt recover channel 
                    ReliableChannelHelper.HandleCommunicationError(ref nTry, ex, SessionInstance);
                }
                catch(Exception ex)
                {
                    Logger.DoLog("LeadPinRound.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
            }
        }

        #endregion
        #region privates
        /// <summary>
        /// Resolved on every call from SessionManager by contract name and this object's session,
        /// so each session gets its own channel and no channel reference is kept in the object.
        /// </summary>
        private ILeadPinRound GetChannel()
        {
			return SessionManager.GetChannel<Contracts.Service.Business.Objects.ILeadPinRound>(@"ILeadPinRound", SessionInstance);
        }
        /// <summary>
        /// Exposes the same channel to code that only sees the IProxy interface.
        /// </summary>
        object IProxy.GetProxy()
        {
            return GetChannel();
        }

        #region Notifications

        /// <summary>
        /// All create handling is left to the custom hook.
        /// </summary>
        internal override void ProcessCreateNotification(NotificationCreateSubObject notificationCreate)
        {
            AssociationId aid = (AssociationId)notificationCreate.AID_Int;
            OnCustomProcessCreateNotification(notificationCreate);
        }

        /// <summary>
        /// Returns whatever the custom hook returns for the deleted sub-object's OID.
        /// </summary>
        internal override bool ProcessDeleteSubObjectNotification(int nDeleteSubObjectOid)
        {
            return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        }

        /// <summary>
        /// Applies server-pushed changes packet by packet in the order received, so a later packet
        /// for the same property is applied after an earlier one.
        /// </summary>
        internal override void ProcessUpdateNotification(NotificationUpdate notificationUpdate)
        {
            foreach (NotificationUpdatePacket packet in notificationUpdate.Packets)
            {
                int nVersion = packet.Version;
                // The packet's property id selects the field, and ids for other properties fall
                // through to the custom hook.
                switch ((PropertyId)packet.PropertyId_Int)
                {
					case PropertyId.LeadPinRound_FeatureIsBright:
        				// Passes the packet version, the field by ref and the new value to the
        				// base helper, which decides on the update; the cast requires NewValue to
        				// hold a boxed bool.
        				SetVersionAndUpdate<bool>(PropertyId.LeadPinRound_FeatureIsBright, nVersion, ref _fieldFeatureIsBright, (bool)packet.NewValue);
        				break;
					case PropertyId.LeadPinRound_Diameter:
        				// NewValue must be a boxed double here, because a boxed value of another
        				// numeric type fails this cast.
        				SetVersionAndUpdate<double>(PropertyId.LeadPinRound_Diameter, nVersion, ref _fieldDiameter, (double)packet.NewValue);
        				break;
					case PropertyId.LeadPinRound_DiameterTol:
        				SetVersionAndUpdate<double>(PropertyId.LeadPinRound_DiameterTol, nVersion, ref _fieldDiameterTol, (double)packet.NewValue);
        				break;
					case PropertyId.LeadPinRound_Color:
						// Color is read from the separate ColorValue member rather than NewValue
						// and is assigned directly, without a version.
						_fieldColor = packet.ColorValue;
						break;
        
                    default:
                        // Unknown property ids are passed on, with their whole packet, to the
                        // custom hook.
                        OnCustomProcessUpdateNotification(packet);
                        break;
                }
            }
        }
        #endregion

        #endregion
        #region IObject Members
        /// <summary>
        /// Returns object referenced by oid. This searches across hierarchies.
        /// </summary>
        /// <param name="nOid"></param>
        /// <returns>Object if found otherwise null</returns>
        public override IObject FindObject(int nOid)
        {
            // Public wrapper that logs the start at debug level, delegates to InternalFindObject
            // and logs the outcome in finally. A search that throws therefore logs "did not find"
            // before the exception propagates.
            IObject obj = null;

			if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting LeadPinRound[{1}]:FindObject({0})", nOid, OID);
            }
            try
            {
                obj = InternalFindObject(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("LeadPinRound.FindObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally 
            {
                if (obj != null)
                {
                    Logger.DoLog("LeadPinRound[{2}].FindObject({0}) found object type: {1}", nOid, obj.GetType().Name, OID);
                }
                else
                {
                    Logger.DoLog("LeadPinRound[{1}].FindObject({0}) did not find Object", nOid, OID);
                }
            }

            return obj;
        }
		        
		/// <summary>
		/// Same wrapper pattern as FindObject, over the deep search.
		/// </summary>
		public override IObject FindObjectDeep(int nOid)
        {
            IObject obj = null;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting LeadPinRound[{1}]:FindObjectDeep({0})", nOid, OID);
            }
            try
            {
                obj = InternalFindObjectDeep(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("LeadPinRound.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (obj != null)
                {
                    Logger.DoLog("LeadPinRound[{2}].FindObjectDeep({0}) found object type: {1}", nOid, obj.GetType().Name, OID);
                }
                else
                {
                    Logger.DoLog("LeadPinRound[{1}].FindObjectDeep({0}) did not find Object", nOid, OID);
                }
            }

            return obj;
        }

        /// <summary>
        /// The null check comes before the try block, so the finally block, which reads
        /// dictServerObjects.Count, never sees null.
        /// </summary>
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, Int32 nHierarchyLevel, Dictionary<ServerObjectBase, Int32> dictServerObjects)
        {
            if (dictServerObjects == null)
                throw new ArgumentNullException("dictServerObjects");

            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting LeadPinRound[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID);
            }
            try
            {
                InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("LeadPinRound.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                // Logs the dictionary's total count, which includes entries that were present
                // before this call.
                Logger.DoLog("LeadPinRound[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID, dictServerObjects.Count);
            }
        }

        /// <summary>
        /// Rejects a null list before the traversal, which adds this object first.
        /// </summary>
        public override void GetChildSubObjects(List<IObject> childObjects)
        {
            if (childObjects == null)
                throw new ArgumentNullException("childObjects");

            try
            {
                InternalGetChildSubObjects(childObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("LeadPinRound.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Same wrapper pattern as FindObject, keyed by server object id instead of OID.
        /// </summary>
        public override IObject FindServerObject(int nServerObjectId)
        {
            IObject obj = null;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting LeadPinRound[{1}]:FindServerObject({0})", nServerObjectId, OID);
            }
            try
            {
                obj = InternalFindServerObject(nServerObjectId);
            }
            catch (Exception ex)
            {
                Logger.DoLog("LeadPinRound.FindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (obj != null)
                {
                    Logger.DoLog("LeadPinRound[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, obj.GetType().Name, OID);
                }
                else
                {
                    Logger.DoLog("LeadPinRound[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID);
                }
            }

            return obj;
        }

        /// <summary>
        /// Returns true when this object's OID or any child reported by the hook matches; if the
        /// check throws, the log in finally still reports false.
        /// </summary>
        public override bool IsReferencedInHierarchy(Int32 nOid)
        {
            //Search priamry and secondary hierarchies
            Boolean bIsReferenced = false;

            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting LeadPinRound[{1}]:IsReferencedInHierarchy({0})", nOid, OID);
            }
            try
            {
                bIsReferenced = InternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("LeadPinRound.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                Logger.DoLog("LeadPinRound[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, bIsReferenced, OID);
            }

            return bIsReferenced;
        }
        #endregion

        #region IUndo Members
        /// <summary>
        /// Reverses one recorded property change locally without calling the service, and reads
        /// only the first UndoProperty of the operation.
        /// </summary>
        void IUndo.Undo(UndoOperation operation)
        {
            // operation[0] requires the operation to hold at least one property entry.
            UndoProperty undoProperty = operation[0];
            PropertyId propId = undoProperty.Id;
            object value = undoProperty.Value;

            // Each case swaps the stored original into the field; the cast must match the type
            // boxed by RollbackManager.Set in the matching setter, otherwise an
            // InvalidCastException is thrown.
            switch (propId)
            {
				case PropertyId.LeadPinRound_FeatureIsBright:
					Logger.DoLog(@"Object [" + ObjectTypeName + @"] OID [" + OID + @"] PropertyId [" + propId + @"] Value ] [" + _fieldFeatureIsBright + @"] Orig Value = [" + value + "].", "Undo");
					object nFeatureIsBright = _fieldFeatureIsBright;
        			_fieldFeatureIsBright = (bool)value;
        			value = nFeatureIsBright;
        			break;
				case PropertyId.LeadPinRound_Diameter:
					Logger.DoLog(@"Object [" + ObjectTypeName + @"] OID [" + OID + @"] PropertyId [" + propId + @"] Value ] [" + _fieldDiameter + @"] Orig Value = [" + value + "].", "Undo");
					object nDiameter = _fieldDiameter;
        			_fieldDiameter = (double)value;
        			value = nDiameter;
        			break;
				case PropertyId.LeadPinRound_DiameterTol:
					Logger.DoLog(@"Object [" + ObjectTypeName + @"] OID [" + OID + @"] PropertyId [" + propId + @"] Value ] [" + _fieldDiameterTol + @"] Orig Value = [" + value + "].", "Undo");
					object nDiameterTol = _fieldDiameterTol;
        			_fieldDiameterTol = (double)value;
        			value = nDiameterTol;
        			break;
				case PropertyId.LeadPinRound_Color:
					Logger.DoLog(@"Object [" + ObjectTypeName + @"] OID [" + OID + @"] PropertyId [" + propId + @"] Value ] [" + _fieldColor + @"] Orig Value = [" + value + "].", "Undo");
					object nColor = _fieldColor;
        			_fieldColor = (Color)value;
        			value = nColor;
        			break;
                
                default:
                    // Property ids that this class does not own go to the custom undo hook.
                    value = OnCustomUndo(propId, value);
                    break;
            }
        }
        #endregion

        #region Find Helper
        /// <summary>
        /// Checks this object's own OID first, then asks the hook to search the children; returns
        /// null when neither matches.
        /// </summary>
        public override IObject InternalFindObject(Int32 nOid)
        {
            try
            {

                //Check myself first.
                if (OID == nOid)
                {
                    return this;
                }
                IObject foundObj = null;

                // Go through all children
                foundObj = OnInternalFindObject(nOid);
                
                return foundObj;
            }
            catch (Exception ex)
            {
                Logger.DoLog("LeadPinRound.InternalFindObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

		/// <summary>
		/// Same self check as InternalFindObject, but the children are searched through the deep
		/// hook.
		/// </summary>
		public override IObject InternalFindObjectDeep(Int32 nOid)
        {
            try
            {
                IObject foundObj = null;
                //Check myself first.
                if (OID == nOid)
                {
                    return this;
                }

                foundObj = OnInternalFindObjectDeep(nOid);

                return foundObj;
            }
            catch (Exception ex)
            {
                Logger.DoLog("LeadPinRound.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// There is no self comparison here; only the hook is asked, with the server object id.
        /// </summary>
        public override IObject InternalFindServerObject(int nServerObjectId)
        {
            try
            {
                IObject foundObj = null;

                foundObj = OnInternalFindServerObject(nServerObjectId);
                
                return foundObj;
            }
            catch (Exception ex)
            {
                Logger.DoLog("LeadPinRound.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
		}

        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, Int32 nHierarchyLevel, Dictionary<ServerObjectBase, Int32> dictServerObjects)
        {
            try
            {
                // The level is raised by one before the hook, so children are recorded one level
                // below the caller; for example, a call with 0 passes 1. The increment is local
                // because the parameter is passed by value.
                nHierarchyLevel++;               
                OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("LeadPinRound.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        public override void InternalGetChildSubObjects(List<IObject> childObjects)
        {
            try
            {
                // This object is added before its children, so the list starts with it, followed
                // by the sub-objects the hook adds.
                childObjects.Add(this);
				OnInternalGetChildSubObjects(childObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("LeadPinRound.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        
        /// <summary>
        /// Returns true on a match with its own OID, otherwise whatever the child hook reports.
        /// </summary>
        public override bool InternalIsReferencedInHierarchy(int nOid)
        {
            //Search primary and secondary hierarchies
            try
            {
                //Check myself first.
                if (OID == nOid)
                {
                    // A match on its own OID counts as referenced without consulting the children.
                    return true;
                }           

                //Search children.
                return OnInternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("LeadPinRound.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        #endregion
}

}
