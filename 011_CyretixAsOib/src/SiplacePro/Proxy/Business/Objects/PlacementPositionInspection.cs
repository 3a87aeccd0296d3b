/*
 * Client-side proxy for one placement position inspection object held by a server. It keeps local
 * copies of length, width, X and Y offset and the omit flag, plus a dictionary of camera blobs
 * keyed by a camera type and a blob vision type. Public constructors ask the server to create the
 * object and copy the returned data in through LoadData; internal constructors build the proxy
 * from server data or from notifications. Persistent property setters send the change to the
 * server, record the old value for rollback, then update the field, while transient properties
 * read and write the server on each access. Every remote call runs in the same retry loop bounded
 * by the session's MaxNumberOfRetryAttempts.
 */
#pragma warning disable 1591

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    using System;

    /// <summary>
    /// The class is serializable and also implements IDeserializationCallback, so once a serialized
    /// graph has been rebuilt, OnDeserialization below attaches a session, re-registers resource
    /// objects in the cache and restores parent links. IUndo lets the rollback machinery hand
    /// recorded property values back to this object, and IProxy exposes the typed service channel.
    /// </summary>
    [System.Serializable()]
    public sealed class PlacementPositionInspection : Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.NonServerObjectBase, System.Runtime.Serialization.IDeserializationCallback, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IProxy, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IUndo
    {

        #region Fields

        /// <summary>
        /// Dictionary of CameraBlob values keyed by a pair of a CameraType object and a
        /// BlobVisionType enum value. It stays null until LoadData or one of the two internal
        /// building constructors creates it, which is why every find and hierarchy method further
        /// down tests it for null before use.
        /// </summary>
        private Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryProxy<System.Collections.Generic.KeyValuePair<CameraType, Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BlobVisionType>, CameraBlob> _fieldCameraBlobs;
        /// <summary>
        /// These five fields hold the local copies of the persistent properties. LoadData fills
        /// them straight from server data, the setters change them only after the server call
        /// succeeds, update notifications change them through SetVersionAndUpdate, and Undo swaps
        /// recorded values back in without any server call.
        /// </summary>
        private double _fieldLength = 0;
        private double _fieldWidth = 0;
        private double _fieldOffsetX = 0;
        private double _fieldOffsetY = 0;
        private bool _fieldOmit = false;

        #endregion

        #region Constructor(s)

#pragma warning disable 684

        /// <summary>
        /// Constructor with no session but with initial data that will create an instance on the server.
        /// Should normally not be used because there is no possibility to specify which service should be contacted.
        /// The method was therefore marked as obsolete because it will select a random service.
        /// </summary>

        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use PlacementPositionInspection(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public PlacementPositionInspection(double? dLength, double? dWidth, double? dOffsetX, double? dOffsetY, bool? bOmit)
        {
            // The start message is written only when debug logging is on; failures are logged at
            // Error level in the catch blocks whatever the log level.
            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting PlacementPositionInspection(dLength,dWidth,dOffsetX,dOffsetY,bOmit)");
            }
            // The whole create runs in one transaction scope that is committed only after the
            // retry loop ends. An exception that escapes the loop leaves the scope without a
            // commit when the using block disposes it.
            using (var scope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
            {
                // Each pass of this loop is one attempt. The counter i is passed by reference to
                // the helpers below, so they can change how many attempts remain, and a successful
                // pass leaves the loop early through break.
                for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; i++)
                {
                    try
                    {
                        // When the session has marked the service as down and is not still
                        // initializing, no call is tried in this pass: ForceCheckAlive probes the
                        // service with the counter by reference, and continue moves on to the next
                        // attempt.
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance,ref i);
                            continue;
                        }
                        // A fresh data contract object is filled only from the arguments that have
                        // a value. A null argument leaves that member as the contract object
                        // starts, so passing dLength 5.0 and null for the rest sends just Length
                        // set to 5.0 plus the contract's initial values.
                        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PlacementPositionInspection dataPlacementPositionInspection = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PlacementPositionInspection();
                         
                        if (dLength.HasValue)
                        {
                            dataPlacementPositionInspection.Length = dLength.Value;
                        }
                         
                        if (dWidth.HasValue)
                        {
                            dataPlacementPositionInspection.Width = dWidth.Value;
                        }
                         
                        if (dOffsetX.HasValue)
                        {
                            dataPlacementPositionInspection.OffsetX = dOffsetX.Value;
                        }
                         
                        if (dOffsetY.HasValue)
                        {
                            dataPlacementPositionInspection.OffsetY = dOffsetY.Value;
                        }
                         
                        if (bOmit.HasValue)
                        {
                            dataPlacementPositionInspection.Omit = bOmit.Value;
                        }
                        // The server creates the object from the initial data and returns its
                        // data; LoadData then copies OID, scalar values and camera blobs into this
                        // proxy. The alive flag is set only after both steps succeed, and break
                        // ends the retries.
                        LoadData(GetChannel().CreateWithInitialData(dataPlacementPositionInspection));
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (System.ServiceModel.CommunicationException ex)
                    {
                        // Communication and socket errors are not rethrown here; the shared helper
                        // receives the counter by reference, the error and the session, and unless
                        // it throws, the loop goes on to the next attempt.
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException ex)
                    {
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        // Any other exception type is logged at Error level with the constructor
                        // signature and rethrown, which ends the retry loop at once and skips the
                        // commit below.
                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("PlacementPositionInspection(double? dLength,double? dWidth,double? dOffsetX,double? dOffsetY,bool? bOmit): Got exception!", 
                                                          Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                        throw;
                    }
                }

                // Reached after a successful create and also after the attempts run out without an
                // escaping exception; in that second case LoadData has not run for this object.
                scope.Commit();
            }
        }

        /// <summary>
        /// Constructor with session created before that will create an instance on the server with
        /// respect to the specified Session.
        /// </summary>
        public PlacementPositionInspection(double? dLength, double? dWidth, double? dOffsetX, double? dOffsetY, bool? bOmit, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
            : base(session) 
        {
            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting PlacementPositionInspection(dLength,dWidth,dOffsetX,dOffsetY,bOmit)");
            }
            // The create flow matches the obsolete constructor above step for step; only the base
            // constructor call, which receives the caller's session, and the log text differ, so
            // every SessionInstance use below goes through that base.
            using (var scope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
            {
                for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; i++)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance,ref i);
                            continue;
                        }
                        // As above, null arguments are not copied, so the server receives only the
                        // values the caller supplied alongside whatever the contract object starts
                        // with.
                        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PlacementPositionInspection dataPlacementPositionInspection = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PlacementPositionInspection();
                         
                        if (dLength.HasValue)
                        {
                            dataPlacementPositionInspection.Length = dLength.Value;
                        }
                         
                        if (dWidth.HasValue)
                        {
                            dataPlacementPositionInspection.Width = dWidth.Value;
                        }
                         
                        if (dOffsetX.HasValue)
                        {
                            dataPlacementPositionInspection.OffsetX = dOffsetX.Value;
                        }
                         
                        if (dOffsetY.HasValue)
                        {
                            dataPlacementPositionInspection.OffsetY = dOffsetY.Value;
                        }
                         
                        if (bOmit.HasValue)
                        {
                            dataPlacementPositionInspection.Omit = bOmit.Value;
                        }
                        // Create with initial data followed by LoadData; the alive flag is set and
                        // the loop left only after both returned without an exception.
                        LoadData(GetChannel().CreateWithInitialData(dataPlacementPositionInspection));
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (System.ServiceModel.CommunicationException ex)
                    {
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException ex)
                    {
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        // The logged signature text names the session overload so failures of the
                        // two data constructors can be told apart in the log.
                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("PlacementPositionInspection(double? dLength,double? dWidth,double? dOffsetX,double? dOffsetY,bool? bOmit, ProxyArch.Session session): Got exception!", 
                                                          Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                        throw;
                    }
                }

                scope.Commit();
            }
        }

     
        /// <summary>
        /// Called once the whole serialized graph has been rebuilt. The object is first bound to
        /// the session meant for deserialization, then added to the static non-server cache only
        /// when that session is not null and this is a resource object, and parent links are
        /// restored last.
        /// </summary>
        void System.Runtime.Serialization.IDeserializationCallback.OnDeserialization(object sender)
        {
            SetSessionInstance(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session.InitializingSessionForDeserialization);
            if (_session != null && IsResourceObject)
            {
                _session.ObjectCache.AddStaticNonServer(OID, this);
            }
            SetParentsAfterDeserialization();
        }
        /// <summary>
        /// Constructor with no session and no initial data that will create an instance on the server.
        /// Should normally not be used because there is no possibility to specify which service should be contacted.
        /// The method was therefore marked as obsolete because it will select a random service.
        /// </summary>

        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use PlacementPositionInspection(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public PlacementPositionInspection()
        {
            // Unlike the constructors with initial data, this one opens no transaction scope: the
            // server creates the object through Create with its own starting values, and LoadData
            // copies the result.
            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting PlacementPositionInspection()");
            }
            // Same retry pattern as the other remote calls: dead service and not initializing
            // means a forced alive check and the next pass; communication and socket errors go to
            // the helper; anything else is logged and rethrown.
            for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; i++)
            {
                try
                {
                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                    {
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance,ref i);
                        continue;
                    }
                    // Create takes no arguments, so Length, Width, offsets and Omit arrive with
                    // whatever values the server chose, and the camera blob dictionary is built
                    // from what it returns.
                    LoadData(GetChannel().Create());
                    SessionInstance.IsServiceAlive = true;
                    break;
                }
                catch (System.ServiceModel.CommunicationException ex)
                {
                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                }
                catch (System.Net.Sockets.SocketException ex)
                {
                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                }
                catch (Exception ex)
                {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("PlacementPositionInspection(): Got exception!", 
                                                      Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                    throw;
                }
            }
        }

        /// <summary>
        /// Constructor with session created before that will create an instance on the server with
        /// respect to the specified Session.
        /// </summary>
        public PlacementPositionInspection(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
            : base(session) 
        {
            // Session-bound form of the parameterless constructor; the create and load steps are
            // the same and no transaction scope is opened here either.
            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting PlacementPositionInspection()");
            }
            for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; i++)
            {
                try
                {
                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                    {
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance,ref i);
                        continue;
                    }
                    // The server's data is loaded into this proxy, then the session is marked
                    // alive; a communication or socket error before this point sends the loop to
                    // another attempt.
                    LoadData(GetChannel().Create());
                    SessionInstance.IsServiceAlive = true;
                    break;
                }
                catch (System.ServiceModel.CommunicationException ex)
                {
                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                }
                catch (System.Net.Sockets.SocketException ex)
                {
                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                }
                catch (Exception ex)
                {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("PlacementPositionInspection(ProxyArch.Session session): Got exception!", 
                                                      Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                    throw;
                }
            }
        }

        #endregion

        /// <summary>
        /// Internal Constructor called from ProxyServer when receiving data from server as reference.
        /// This constructor should NEVER be called by the application.
        /// </summary>
        internal PlacementPositionInspection(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PlacementPositionInspection data, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
            : base(session) 
        {
            // The parent is set before LoadData so the object is already linked when its data is
            // loaded, and it joins the parent's sub-object cache only afterwards, once LoadData
            // has set its OID from the data.
            SetParent(parent,true, true);
            LoadData(data);
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Internal Constructor called from ProxyServer when receiving data from server as association.
        /// This constructor should NEVER be called by the application.
        /// </summary>
        internal PlacementPositionInspection(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PlacementPositionInspection data, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId aid, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
            : base(session) 
        {
            // Same order as the reference constructor, with different SetParent flags; the
            // association id is stored after loading and is later sent to the server by
            // OnUpdatedAssociation.
            SetParent(parent, false, true);
            LoadData(data);
            _aid = aid;
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Internal Constructor called from ProxyServer when newly notified by server as association or composition.
        /// This constructor should NEVER be called by the application.
        /// </summary>
        internal PlacementPositionInspection(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
            : base(session, notificationCreate) 
        {
            // Built from a create notification instead of a data object, so LoadData is not called
            // here: the object type is set, an update carried by the notification is applied, an
            // empty camera blob dictionary with handlers is built, and IsLoaded is set by hand.
            SetParent(parent, false, true); 
            UpdateObjectType(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.PlacementPositionInspection);
            // A create notification may carry no update; the scalar fields then keep their
            // starting values of 0 and false.
            if (notificationCreate.NotificationUpdate != null)
            {
                // This runs before _fieldCameraBlobs exists, which is fine for the five scalar
                // properties, but packets for other property ids go to
                // OnCustomProcessUpdateNotification while the dictionary is still null.
                ProcessUpdateNotification(notificationCreate.NotificationUpdate);
            }
            // A list of two flags, both false, handed to the dictionary constructor; the same
            // two-entry list is built wherever this class creates the dictionary.
            System.Collections.Generic.List<bool> pairShallowMemberInfo = new System.Collections.Generic.List<bool>(); pairShallowMemberInfo.Add(false); pairShallowMemberInfo.Add(false);
            _fieldCameraBlobs = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryProxy<System.Collections.Generic.KeyValuePair<CameraType, Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BlobVisionType>, CameraBlob>(SessionInstance, this, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.PlacementPositionInspection_m_spCameraBlobs, false, pairShallowMemberInfo);
            // The three handlers below send each add, remove or clear reported by these events to
            // the server; a dictionary created without them, as for resource objects in LoadData,
            // makes no such calls from this class.
            _fieldCameraBlobs.DictionaryAdding += OnCameraBlobsAdding;
            _fieldCameraBlobs.DictionaryRemoving += OnCameraBlobsRemoving;
            _fieldCameraBlobs.DictionaryClearing += OnCameraBlobsClearing;
            IsLoaded = true;
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Internal Constructor called when writing back to server this constructor should NEVER be called by the application.
        /// </summary>
        internal PlacementPositionInspection(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId aid, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
            : base(session) 
        {
            // Used when a new object is written back under a parent: no data is loaded and no
            // server create call is made here; the object starts with default scalars and an empty
            // dictionary wired to the server handlers.
            SetParent(parent, false, true); 
            UpdateObjectType(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.PlacementPositionInspection);
            System.Collections.Generic.List<bool> pairShallowMemberInfo = new System.Collections.Generic.List<bool>(); pairShallowMemberInfo.Add(false); pairShallowMemberInfo.Add(false);
            _fieldCameraBlobs = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryProxy<System.Collections.Generic.KeyValuePair<CameraType, Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BlobVisionType>, CameraBlob>(SessionInstance, this, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.PlacementPositionInspection_m_spCameraBlobs, false, pairShallowMemberInfo);
            _fieldCameraBlobs.DictionaryAdding += OnCameraBlobsAdding;
            _fieldCameraBlobs.DictionaryRemoving += OnCameraBlobsRemoving;
            _fieldCameraBlobs.DictionaryClearing += OnCameraBlobsClearing;
            // The association id is stored before IsLoaded is set, and the object joins the
            // parent's cache last, after everything else is in place.
            _aid = aid;
            IsLoaded = true;
            AddToServerObjectSubObjectCache(parent);
        }

        #region Helpers

        /// <summary>
        /// Used by the @ProxyServer to load the object.
        /// This method should NEVER be used by the application.
        /// </summary>
        internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data)
        {
            // The as cast means data of any other contract type, or null, is ignored without an
            // exception and the object keeps its current state.
            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PlacementPositionInspection datatype = data as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PlacementPositionInspection;
            if (datatype != null)
            {
                LoadData(datatype);
            }
        }

        /// <summary>
        /// Used by the @ProxyServer to load the object.
        /// This method should NEVER be used by the application.
        /// </summary>
        internal void LoadData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PlacementPositionInspection data) 
        {
            // The whole load runs under LockObject, so two loads on the same proxy cannot
            // interleave their field and dictionary updates.
            lock(LockObject)
            {
                // An already loaded resource object is never loaded again, so repeated loads of a
                // shared resource keep the first data; any other object is reloaded on every call,
                // including the one made by Reload.
                if (IsLoaded && IsResourceObject) return;
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Loading PlacementPositionInspection with OID: {0}", data.OID);
                // IsLoaded stays false for the whole load and turns true only at the very end; if
                // a step below throws, the object is left marked as not loaded.
                this.IsLoaded = false;

                // Negative OIDs are looked up in the session's MapOids and replaced when found.
                // Example: data with OID -5 and MapOids holding -5 to 1234 loads as OID 1234; a
                // negative OID with no mapping is kept as it is.
                if (data.OID < 0)
                {
                    if (SessionInstance.MapOids.ContainsKey(data.OID))
                    {
                        data.OID = SessionInstance.MapOids[data.OID];
                    }
                }
                // The final OID is set before base loading and before the cache entry below, so
                // the newly created cache is keyed by the mapped value, not the negative one.
                SetOid(data.OID);
                base.LoadData(data);
                SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID, this);
                
                // Fields are written directly rather than through the setters, so loading makes no
                // server call and records nothing for rollback.
                this._fieldLength = data.Length;
                this._fieldWidth = data.Width;
                this._fieldOffsetX = data.OffsetX;
                this._fieldOffsetY = data.OffsetY;
                this._fieldOmit = data.Omit;
                // A null dictionary means first load: the dictionary is built and filled from the
                // data. Otherwise the existing dictionary is merged with the incoming entries so
                // its identity is kept across reloads.
                if (this._fieldCameraBlobs == null)
                {
                    System.Collections.Generic.List<bool> pairShallowMemberInfo = new System.Collections.Generic.List<bool>(); pairShallowMemberInfo.Add(false); pairShallowMemberInfo.Add(false);
                    // A resource object gets a dictionary without association id and with no
                    // change handlers; any other object gets the association id and the three
                    // handlers that forward changes to the server.
                    if (IsResourceObject)
                    {
                        this._fieldCameraBlobs = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryProxy<System.Collections.Generic.KeyValuePair<CameraType, Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BlobVisionType>, CameraBlob>(SessionInstance, this, false, pairShallowMemberInfo);                        
                    }
                    else
                    {
                        this._fieldCameraBlobs = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryProxy<System.Collections.Generic.KeyValuePair<CameraType, Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BlobVisionType>, CameraBlob>(SessionInstance, this, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.PlacementPositionInspection_m_spCameraBlobs, false, pairShallowMemberInfo);
                        this._fieldCameraBlobs.DictionaryAdding += OnCameraBlobsAdding;
                        this._fieldCameraBlobs.DictionaryRemoving += OnCameraBlobsRemoving;
                        this._fieldCameraBlobs.DictionaryClearing += OnCameraBlobsClearing;
                    }
                    // On first load a null collection in the data leaves the new dictionary empty.
                    if (data.CameraBlobs_Int != null)
                    {
                        foreach (System.Collections.Generic.KeyValuePair<System.Collections.Generic.KeyValuePair<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CameraType,int>,Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CameraBlob> entry in data.CameraBlobs_Int)
                        {
                            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CameraType dataSKey = entry.Key.Key;
                             // The key's CameraType part is resolved through
                             // ObjectInstanceHelper.GetOrCreateServer in this session, so equal
                             // server objects map to the proxy instance that helper returns.
                             CameraType skey = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateServer<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CameraType, CameraType>(SessionInstance, dataSKey);
                            
                             int eKey = entry.Key.Value;
                            // The int part of the key is cast straight to BlobVisionType; C#
                            // accepts any int in such a cast, so a number without a named member
                            // still becomes a key.
                            Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BlobVisionType ekey = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BlobVisionType)eKey;
                             Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CameraBlob dataPValue = entry.Value;
                             // The value proxy is looked up or created with the dictionary as its
                             // owner and the camera blob association id, marking it as a member of
                             // this collection.
                             CameraBlob pvalue = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CameraBlob,CameraBlob>(SessionInstance, dataPValue, _fieldCameraBlobs, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.PlacementPositionInspection_m_spCameraBlobs, false);
                            // Each converted pair is stored with AddInternal and the index
                            // argument -1, the same form the merge branch below uses for new keys.
                            _fieldCameraBlobs.AddInternal(new System.Collections.Generic.KeyValuePair<CameraType, Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BlobVisionType>(skey, ekey), pvalue, -1);
                        }
                    }
                }
                else
                {
                    if (data.CameraBlobs_Int != null)
                    {
                        // Keys to drop are worked out from the current dictionary and the incoming
                        // data before anything is added, so entries added in the loop below are
                        // never among them.
                        System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<CameraType,Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BlobVisionType>> markItemsToBeRemoved = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.CollectionHelper.GetItemsToBeRemovedIObjectKeyAndEnumKey(ref _fieldCameraBlobs,data.CameraBlobs_Int);
                        foreach (System.Collections.Generic.KeyValuePair<System.Collections.Generic.KeyValuePair<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CameraType, int>, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CameraBlob> entry in data.CameraBlobs_Int)
                        {
                            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CameraType dataSKey = entry.Key.Key;
                             CameraType skey = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateServer<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CameraType, CameraType>(SessionInstance, dataSKey);
                             int eKey = entry.Key.Value;
                            Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BlobVisionType ekey = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BlobVisionType)eKey;
                             Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CameraBlob dataPValue = entry.Value;
                             CameraBlob pvalue = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CameraBlob,CameraBlob>(SessionInstance, dataPValue, _fieldCameraBlobs, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.PlacementPositionInspection_m_spCameraBlobs, false);
                            System.Collections.Generic.KeyValuePair<CameraType, Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BlobVisionType> itemKey = new System.Collections.Generic.KeyValuePair<CameraType, Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BlobVisionType>(skey, ekey);
                            // Only keys not yet present are added; for a key already in the
                            // dictionary the existing entry is not replaced, even though pvalue
                            // was looked up for it. Example: current pair (A, 1) to x and incoming
                            // (A, 1) to y keeps the entry x.
                            if (!_fieldCameraBlobs.ContainsKey(itemKey))
                            {
                                _fieldCameraBlobs.AddInternal(itemKey, pvalue, -1);
                            }
                        }
                        // Removals run after all additions, using the list computed before the
                        // merge began.
                        foreach (System.Collections.Generic.KeyValuePair<CameraType,Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BlobVisionType> key in markItemsToBeRemoved)
                        {
                            _fieldCameraBlobs.RemoveInternal(key);
                        }
                    }
                    else
                    {
                        // On a reload, a null collection in the data empties the existing
                        // dictionary rather than leaving the old entries.
                        _fieldCameraBlobs.ClearInternal();
                    }
                }
                // Resource objects are also put in the static non-server cache after every load,
                // in addition to the newly created cache entry made earlier.
                if (IsResourceObject)
                {
                    SessionInstance.ObjectCache.AddStaticNonServer(OID, this);
                }
                UpdateObjectType(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.PlacementPositionInspection);
                // The completion hook runs while the lock is still held and before IsLoaded is
                // set, so it still sees the object marked as not loaded.
                OnLoadDataComplete(data);

                this.IsLoaded = true;
            }
        }
  
        /// <summary>
        /// Force the object to discard it local data and reload from server 
        /// This method will throw an exception if the object does not exist on the server  
        /// </summary>
        public override void Reload()        
        {
            // Reload fetches the data by OID, parent id and server object id and hands it to
            // LoadData; for an already loaded resource object LoadData returns at once, so such a
            // reload keeps the local values.
            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting PlacementPositionInspection.Reload()");
            }
            for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; i++)
            {
                try
                {
                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                    {
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance,ref i);
                        continue;
                    }
                    // The server copy replaces the local fields, and on a reload the dictionary is
                    // merged rather than rebuilt, keeping its instance.
                    Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PlacementPositionInspection refreshObject = GetChannel().Reload(OID, ParentId, ServerObjectId);
                    LoadData(refreshObject);
                    SessionInstance.IsServiceAlive = true;
                    break;
                }
                catch (System.ServiceModel.CommunicationException ex)
                {
                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                }
                catch (System.Net.Sockets.SocketException ex)
                {
                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                }
                catch (Exception ex)
                {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("PlacementPositionInspection.Reload(): Got exception!", 
                                                      Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                    throw;
                }
            }
        }  
        #endregion

        #region Event handlers

        /// <summary>
        /// Called when the dictionary reports an add. The change is sent to the server inside its
        /// own transaction scope, and the handler always returns -1.
        /// </summary>
        private int OnCameraBlobsAdding(object sender, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryChangeArgs args)
        {
            int nResult = -1;
            using (var scope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
            {
                // The boxed key is cast back to the pair type; a key of any other type would throw
                // InvalidCastException here, before any server call.
                System.Collections.Generic.KeyValuePair<CameraType, Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BlobVisionType> itemKey = (System.Collections.Generic.KeyValuePair<CameraType, Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BlobVisionType>) args.Key;
                // Both the camera type key and the value are checked against this object's session
                // before anything is sent.
                ValidateObjectSessionInstances(itemKey.Key);ValidateObjectSessionInstances(args.Value);
                // The server receives this object's identity, the camera type's OID, the blob
                // vision type as an int and the value's OID; the value must be a CameraBlob or the
                // cast throws.
                GetChannel().CameraBlobs_IntAdd(OID, ParentId, ServerObjectId, itemKey.Key.OID, (int)itemKey.Value, ((CameraBlob)args.Value).OID);
                scope.Commit();
            }
            return nResult;
        }

        /// <summary>
        /// Called when the dictionary reports a removal; only the two key parts are sent, the
        /// camera type as its OID and the blob vision type as an int.
        /// </summary>
        private int OnCameraBlobsRemoving(object sender, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryChangeArgs args)
        {
            int nResult = -1;
            using (var scope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
            {
                System.Collections.Generic.KeyValuePair<CameraType, Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BlobVisionType> itemKey = (System.Collections.Generic.KeyValuePair<CameraType, Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BlobVisionType>) args.Key;
                GetChannel().CameraBlobs_IntRemove(OID, ParentId, ServerObjectId, itemKey.Key.OID, (int)itemKey.Value);
                scope.Commit();
            }
            return nResult;
        }

        /// <summary>
        /// Called when the dictionary reports a clear; the server is told to drop every entry of
        /// this object's camera blob collection in one call.
        /// </summary>
        private int OnCameraBlobsClearing(object sender, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryChangeArgs args)
        {
            int nResult = -1;
            using (var scope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
            {
                GetChannel().CameraBlobs_IntClear(OID, ParentId, ServerObjectId);
                scope.Commit();
            }
            return nResult;
        }
        #endregion

        #region Persistent Properties

        /// <summary>
        /// Length of the inspection area in [mm].
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.RangeValue(0, 9999)]
        [System.ComponentModel.DefaultValueAttribute(0)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Length of the inspection area in [mm].")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public double Length
        {
            // Reads the local copy only; no server call is made, so the value is what the last
            // load, setter, notification or undo left.
            get 
            { 
                return this._fieldLength; 
            }

            set
            {
                // Setting the current value again makes no server call and records nothing.
                // double.Equals treats NaN as equal to NaN, so setting NaN twice is also skipped.
                if (_fieldLength.Equals(value)) return;
                // The scope wraps both the server call and the rollback record; it is committed
                // only after the loop, and an escaping exception leaves it uncommitted.
                using (var scope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
                {
                    for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; i++)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance,ref i);
                                continue;
                            }
                            // The server is updated first; the old value is recorded and the field
                            // changed only after that call returns, so a failed call leaves the
                            // local value untouched.
                            GetChannel().set_Length(OID, ParentId, ServerObjectId, value);
                            // The previous value is recorded under the Length property id before
                            // being overwritten; Undo later swaps it back into _fieldLength.
                            RollbackManager.Set(_fieldLength, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.PlacementPositionInspection_Length, this);
                            _fieldLength = value;
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (System.ServiceModel.CommunicationException ex)
                        {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException ex)
                        {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("PlacementPositionInspection:double Length: Got exception!", 
                                                              Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                    scope.Commit();
                }
            }
        }
        
        /// <summary>
        /// Width of the inspection area in [mm].
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.RangeValue(0, 9999)]
        [System.ComponentModel.DefaultValueAttribute(0)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Width of the inspection area in [mm].")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public double Width
        {
            get 
            { 
                return this._fieldWidth; 
            }

            set
            {
                // Same rules as Length: an equal value returns at once without server call or
                // rollback record.
                if (_fieldWidth.Equals(value)) return;
                using (var scope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
                {
                    for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; i++)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance,ref i);
                                continue;
                            }
                            // Server first, then the old width is recorded for rollback, then the
                            // field is updated, in that order.
                            GetChannel().set_Width(OID, ParentId, ServerObjectId, value);
                            RollbackManager.Set(_fieldWidth, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.PlacementPositionInspection_Width, this);
                            _fieldWidth = value;
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (System.ServiceModel.CommunicationException ex)
                        {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException ex)
                        {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("PlacementPositionInspection:double Width: Got exception!", 
                                                              Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                    scope.Commit();
                }
            }
        }
        
        /// <summary>
        /// Offset in X of the inspection area, relative to the placement position in [mm].
        /// </summary>
        [System.ComponentModel.DefaultValueAttribute(0)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Offset in X of the inspection area, relative to the placement position in [mm].")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public double OffsetX
        {
            get 
            { 
                return this._fieldOffsetX; 
            }

            set
            {
                // The offset is compared with Equals, so 0.0 and -0.0 count as different values
                // and a change between them still reaches the server.
                if (_fieldOffsetX.Equals(value)) return;
                using (var scope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
                {
                    for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; i++)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance,ref i);
                                continue;
                            }
                            // Server call, rollback record under the OffsetX id and field update
                            // follow the same order as the other setters.
                            GetChannel().set_OffsetX(OID, ParentId, ServerObjectId, value);
                            RollbackManager.Set(_fieldOffsetX, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.PlacementPositionInspection_OffsetX, this);
                            _fieldOffsetX = value;
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (System.ServiceModel.CommunicationException ex)
                        {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException ex)
                        {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("PlacementPositionInspection:double OffsetX: Got exception!", 
                                                              Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                    scope.Commit();
                }
            }
        }
        
        /// <summary>
        /// Offset in Y of the inspection area, relative to the placement position in [mm].
        /// </summary>
        [System.ComponentModel.DefaultValueAttribute(0)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Offset in Y of the inspection area, relative to the placement position in [mm].")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public double OffsetY
        {
            get 
            { 
                return this._fieldOffsetY; 
            }

            set
            {
                // An equal value skips all work; only a different value opens the transaction
                // scope and the retry loop.
                if (_fieldOffsetY.Equals(value)) return;
                using (var scope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
                {
                    for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; i++)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance,ref i);
                                continue;
                            }
                            // The old OffsetY value is recorded only after the server accepted the
                            // new one.
                            GetChannel().set_OffsetY(OID, ParentId, ServerObjectId, value);
                            RollbackManager.Set(_fieldOffsetY, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.PlacementPositionInspection_OffsetY, this);
                            _fieldOffsetY = value;
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (System.ServiceModel.CommunicationException ex)
                        {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException ex)
                        {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("PlacementPositionInspection:double OffsetY: Got exception!", 
                                                              Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                    scope.Commit();
                }
            }
        }
        
        /// <summary>
        /// If omit is set, the inspection will be skipped.
        /// </summary>
        [System.ComponentModel.DefaultValueAttribute(false)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("If omit is set, the inspection will be skipped.")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public bool Omit
        {
            get 
            { 
                return this._fieldOmit; 
            }

            set
            {
                // Setting Omit to its current value makes no server call.
                if (_fieldOmit.Equals(value)) return;
                using (var scope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
                {
                    for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; i++)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance,ref i);
                                continue;
                            }
                            // Server first, then the previous flag is recorded for rollback, then
                            // the field changes; Undo swaps the flag back locally.
                            GetChannel().set_Omit(OID, ParentId, ServerObjectId, value);
                            RollbackManager.Set(_fieldOmit, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.PlacementPositionInspection_Omit, this);
                            _fieldOmit = value;
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (System.ServiceModel.CommunicationException ex)
                        {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException ex)
                        {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("PlacementPositionInspection:bool Omit: Got exception!", 
                                                              Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                    scope.Commit();
                }
            }
        }
        
        /// <summary>
        /// Contains the data, which was taught at the station.
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Contains the data, which was taught at the station.")]
        [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionType("CameraType", Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionTypeAttribute.PartType.Key, 1, Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectStereotype.StaticObject)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionType("BlobVisionType", Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionTypeAttribute.PartType.Key, 2, Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectStereotype.Enum)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionType("CameraBlob", Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionTypeAttribute.PartType.Value, 1, Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectStereotype.Object)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Collection)]
        public Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryProxy<System.Collections.Generic.KeyValuePair<CameraType,Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BlobVisionType>,CameraBlob> CameraBlobs
        {
            // Returns the live dictionary, not a copy; changes made through it reach the server
            // through the handlers when they are attached. Before any load it can be null.
            get 
            { 
                return _fieldCameraBlobs; 
            }
        }

        #endregion

        #region Transient Properties

        /// <summary>
        /// Length of the inspection area in [mm]. if not taught the property returns the length
        /// of the component shape
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.RangeValue(0, 9999)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Length of the inspection area in [mm]. if not taught the property returns the length of the component shape")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(false)]
        public double DisplayLength
        {
            get 
            { 
                // Transient value with no local field: each read asks the server. If the attempts
                // run out without an escaping exception, the starting value 0 is returned.
                double value = 0;
                for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; i++)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance,ref i);
                            continue;
                        }
                        value = GetChannel().get_DisplayLength(OID, ParentId, ServerObjectId);
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (System.ServiceModel.CommunicationException ex)
                    {
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException ex)
                    {
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("PlacementPositionInspection:double DisplayLength: Got exception!", 
                                                          Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
                return value; 
            }

            set 
            {
                // The setter makes no equality check and keeps no local copy or rollback record,
                // so every assignment goes to the server, including the current value.
                using (var scope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
                {
                    for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; i++)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance,ref i);
                                continue;
                            }
                            GetChannel().set_DisplayLength(OID, ParentId, ServerObjectId, value);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (System.ServiceModel.CommunicationException ex)
                        {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException ex)
                        {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("PlacementPositionInspection:double DisplayLength: Got exception!", 
                                                              Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                    scope.Commit();
                }
            }
        }
        

        /// <summary>
        /// Width of the inspection area in [mm].
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.RangeValue(0, 9999)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Width of the inspection area in [mm].")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(false)]
        public double DisplayWidth
        {
            get 
            { 
                // Read from the server on every access; 0 is returned when no attempt succeeded
                // and nothing was thrown.
                double value = 0;
                for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; i++)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance,ref i);
                            continue;
                        }
                        value = GetChannel().get_DisplayWidth(OID, ParentId, ServerObjectId);
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (System.ServiceModel.CommunicationException ex)
                    {
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException ex)
                    {
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("PlacementPositionInspection:double DisplayWidth: Got exception!", 
                                                          Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
                return value; 
            }

            set 
            {
                // Like DisplayLength, every assignment is sent to the server without comparison
                // and nothing is recorded for undo.
                using (var scope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
                {
                    for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; i++)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance,ref i);
                                continue;
                            }
                            GetChannel().set_DisplayWidth(OID, ParentId, ServerObjectId, value);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (System.ServiceModel.CommunicationException ex)
                        {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException ex)
                        {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("PlacementPositionInspection:double DisplayWidth: Got exception!", 
                                                              Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                    scope.Commit();
                }
            }
        }
        

        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(false)]
        public bool TeachDataAvailable
        {
            get 
            { 
                // Read-only transient flag fetched from the server on each access; false is
                // returned when no attempt succeeded and nothing was thrown.
                bool value = false;
                for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; i++)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance,ref i);
                            continue;
                        }
                        value = GetChannel().get_TeachDataAvailable(OID, ParentId, ServerObjectId);
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (System.ServiceModel.CommunicationException ex)
                    {
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException ex)
                    {
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("PlacementPositionInspection:bool TeachDataAvailable: Got exception!", 
                                                          Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
                return value; 
            }
        }
        

        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(false)]
        public bool Inspect
        {
            get 
            { 
                // Fetched from the server on each read; false is the result when the attempts run
                // out without an escaping exception.
                bool value = false;
                for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; i++)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance,ref i);
                            continue;
                        }
                        value = GetChannel().get_Inspect(OID, ParentId, ServerObjectId);
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (System.ServiceModel.CommunicationException ex)
                    {
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException ex)
                    {
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("PlacementPositionInspection:bool Inspect: Got exception!", 
                                                          Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
                return value; 
            }

            set 
            {
                // Each assignment is sent to the server inside a transaction scope; the proxy
                // keeps no local value of this flag.
                using (var scope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
                {
                    for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; i++)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance,ref i);
                                continue;
                            }
                            GetChannel().set_Inspect(OID, ParentId, ServerObjectId, value);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (System.ServiceModel.CommunicationException ex)
                        {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException ex)
                        {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("PlacementPositionInspection:bool Inspect: Got exception!", 
                                                              Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                    scope.Commit();
                }
            }
        }
        

        #endregion

        /// <summary>
        /// Called automatically by the base class whenever the object's association channgs.
        /// This method should never be called by the application.
        /// </summary>
        protected override void OnUpdatedAssociation()
        {
            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting PlacementPositionInspection.OnUpdatedAssociation()");
            }
            for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; i++)
            {
                try
                {
                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                    {
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance,ref i);
                        continue;
                    }
                    // The association id is cast to int for the call; it is assigned in this class
                    // only by the association and write-back constructors.
                    GetChannel().AssociationChanged_Int(ServerObjectId, ParentId, ServerObjectId, (int)_aid);
                    SessionInstance.IsServiceAlive = true;
                    break;
                }
                catch (System.ServiceModel.CommunicationException ex)
                {
                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                }
                catch (System.Net.Sockets.SocketException ex)
                {
                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                }
                catch (Exception ex)
                {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("PlacementPositionInspection.OnUpdatedAssociation(): Got exception!", 
                                                      Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                    throw;
                }
            }
        }

        /// <summary>
        /// Helper to obtain the WCF service proxy.
        /// This method should NEVER be called by the application.
        /// </summary>
        private Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IPlacementPositionInspection GetChannel()
        {
            // The channel is looked up by the interface name and the session each time it is
            // needed, and the result is cast to the typed service interface.
            return (Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IPlacementPositionInspection)(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.SessionManager.GetChannel<Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IPlacementPositionInspection>("IPlacementPositionInspection", SessionInstance));
        }

        /// <summary>
        /// Called automatically by proxy architecture to get WCF proxy.
        /// This method should NEVER be called by the application.
        /// </summary>
        System.Object Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IProxy.GetProxy()
        {
            // Returns the same typed channel GetChannel gives, as a plain object.
            return GetChannel();
        }

        #region Notifications

        /// <summary>
        /// Called automatically when new events is received from the server by a Create notification.
        /// This method should NEVER be called by the application.
        /// </summary>
        internal override void ProcessCreateNotification(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate)
        {
            // The notification's int association id is cast to the proxy enum to pick the target
            // collection.
            Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId aid = (Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId)notificationCreate.AID_Int;
            switch(aid)
            {
              case Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.PlacementPositionInspection_m_spCameraBlobs:
              {
                // Creates for the camera blob association are handed to the dictionary and
                // handling stops there; any other association id falls through to the custom hook.
                _fieldCameraBlobs.ProcessCreateNotification(notificationCreate);
                return;
              }

            }
            OnCustomProcessCreateNotification(notificationCreate);
        }

        /// <summary>
        /// Called automatically when new events is received from the server by a DeleteSubObject notification.
        /// This method should NEVER be called by the application.
        /// </summary>
        internal override bool ProcessDeleteSubObjectNotification(Int32 nDeleteSubObjectOid)
        {
            // The dictionary gets the first chance to handle the deletion; only if it reports
            // false is the custom hook asked, and its answer is returned.
            if (_fieldCameraBlobs.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
            { 
                return true; 
            }
            return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        }

        /// <summary>
        /// Called automatically when new increment of an object is received from the server by an Update notification.
        /// This method should NEVER be called by the application.
        /// </summary>
        internal override void ProcessUpdateNotification(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdate notificationUpdate)
        {
            // Each packet in the update is applied in order; a packet for a property this class
            // does not hold goes to the custom hook.
            foreach(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdatePacket notificationPacket in notificationUpdate.Packets)
            {
                int newVersion = notificationPacket.Version;
                switch((Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId)notificationPacket.PropertyId_Int)
                {
                    case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.PlacementPositionInspection_Length:
                    {
                        // NewValue is unboxed with a cast, which in C# needs the exact boxed type;
                        // a value boxed as anything but double would throw InvalidCastException
                        // here.
                        SetVersionAndUpdate(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.PlacementPositionInspection_Length, newVersion, ref _fieldLength, (double)notificationPacket.NewValue);
                        break;
                    }

                    case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.PlacementPositionInspection_Width:
                    {
                        SetVersionAndUpdate(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.PlacementPositionInspection_Width, newVersion, ref _fieldWidth, (double)notificationPacket.NewValue);
                        break;
                    }

                    case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.PlacementPositionInspection_OffsetX:
                    {
                        SetVersionAndUpdate(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.PlacementPositionInspection_OffsetX, newVersion, ref _fieldOffsetX, (double)notificationPacket.NewValue);
                        break;
                    }

                    case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.PlacementPositionInspection_OffsetY:
                    {
                        SetVersionAndUpdate(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.PlacementPositionInspection_OffsetY, newVersion, ref _fieldOffsetY, (double)notificationPacket.NewValue);
                        break;
                    }

                    case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.PlacementPositionInspection_Omit:
                    {
                        // The Omit packet must carry a boxed bool; the new version is passed along
                        // with the field so SetVersionAndUpdate can decide whether to apply it.
                        SetVersionAndUpdate(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.PlacementPositionInspection_Omit, newVersion, ref _fieldOmit, (bool)notificationPacket.NewValue);
                        break;
                    }

                    default:
                    {
                        OnCustomProcessUpdateNotification(notificationPacket);
                        break;
                    }
                }
            }
        }
        #endregion

        #region Object hierarchy

        /// <summary>
        /// Locates an object from all children recursively.
        /// This method is not meant to be used by the application and may change its logic at any point in time.
        /// </summary>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObject(Int32 nOid)
        {
            // Logging wrapper around InternalFindObject. The finally block logs found or not found
            // in every case, so a lookup that throws is logged as not found before the error
            // entry.
            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject pReturnObject = null;
            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting PlacementPositionInspection[{1}]:FindObject({0})", nOid, OID);
            }
            try
            {
                pReturnObject = InternalFindObject(nOid);
            }
            catch (Exception ex)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("PlacementPositionInspection.FindObject(): Got exception!", 
                                                  Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (pReturnObject != null)
                {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("PlacementPositionInspection[{2}].FindObject({0}) found object type: {1}", nOid, pReturnObject.GetType().Name, OID);
                }
                else
                {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("PlacementPositionInspection[{1}].FindObject({0}) did not find Object", nOid, OID);
                }
            }
            return pReturnObject;
        }

        /// <summary>
        /// Locates an object from all children - including resource objects - recursively.
        /// This method is not meant to be used by the application and may change its logic at any point in time.
        /// </summary>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObjectDeep(Int32 nOid)
        {
            // Same wrapper shape as FindObject, around InternalFindObjectDeep.
            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject pReturnObject = null;
            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting PlacementPositionInspection[{1}]:FindObjectDeep({0})", nOid, OID);
            }
            try
            {
                pReturnObject = InternalFindObjectDeep(nOid);
            }
            catch (Exception ex)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("PlacementPositionInspection.FindObjectDeep(): Got exception!", 
                                                  Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (pReturnObject != null)
                {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("PlacementPositionInspection[{2}].FindObjectDeep({0}) found object type: {1}", nOid, pReturnObject.GetType().Name, OID);
                }
                else
                {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("PlacementPositionInspection[{1}].FindObjectDeep({0}) did not find Object", nOid, OID);
                }
            }
            return pReturnObject;
        }

        /// <summary>
        /// Adds child objects (non-recursively) to a dictionary with the purpose of fast lookups of ServerObjects.
        /// This method is not meant to be used by the application and may change its logic at any point in time.
        /// </summary>
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, Int32 nHierarchyLevel, System.Collections.Generic.Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, Int32> dictServerObjects)
        {
            // The null check comes before any logging or traversal, so a null dictionary throws
            // ArgumentNullException without touching the hierarchy.
            if (dictServerObjects == null) throw new System.ArgumentNullException("dictServerObjects");
            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting PlacementPositionInspection[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID);
            }
            try
            {
                InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception ex)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("PlacementPositionInspection.GetChildServerObjects(): Got exception!", 
                                                  Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                // The count is logged in finally, so it is also written when the traversal throws,
                // showing how many objects were collected up to then.
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("PlacementPositionInspection[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID, dictServerObjects.Count);
            }
        }

        /// <summary>
        /// Adds child objects (non-recursively) to a list.
        /// This method is not meant to be used by the application and may change its logic at any point in time.
        /// </summary>
        public override void GetChildSubObjects(System.Collections.Generic.List<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject> childObjects)
        {
            // A null list throws before InternalGetChildSubObjects runs; errors from the traversal
            // are logged and rethrown.
            if (childObjects == null) throw new System.ArgumentNullException("childObjects");
            try
            {
                InternalGetChildSubObjects(childObjects);
            }
            catch (Exception ex)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("PlacementPositionInspection.GetChildSubObjects(): Got exception!", 
                                                  Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Logging wrapper around InternalFindServerObject with the same found or not found
        /// reporting in finally.
        /// </summary>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindServerObject(Int32 nServerObjectId)
        {
            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject pReturnObject = null;
            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting PlacementPositionInspection[{1}]:FindServerObject({0})", nServerObjectId, OID);
            }
            try
            {
                pReturnObject = InternalFindServerObject(nServerObjectId);
            }
            catch (Exception ex)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("PlacementPositionInspection.FindServerObject(): Got exception!", 
                                                  Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (pReturnObject != null)
                {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("PlacementPositionInspection[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, pReturnObject.GetType().Name, OID);
                }
                else
                {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("PlacementPositionInspection[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID);
                }
            }
            return pReturnObject;
        }

        /// <summary>
        /// Logging wrapper around InternalIsReferencedInHierarchy; the result is logged in finally,
        /// as false when the check throws.
        /// </summary>
        public override bool IsReferencedInHierarchy(Int32 nOid)
        {
            bool bReturnValue = false;
            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting PlacementPositionInspection[{1}]:IsReferencedInHierarchy({0})", nOid, OID);
            }
            try
            {
                bReturnValue = InternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception ex)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("PlacementPositionInspection.IsReferencedInHierarchy(): Got exception!", 
                                                  Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("PlacementPositionInspection[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, bReturnValue, OID);
            }
            return bReturnValue;
        }

        #endregion

        #region IUndo implementation

        /// <summary>
        /// Only the first UndoProperty of the operation is read. The matching field is swapped with
        /// the recorded value locally, with a log line showing both, and no server call is made.
        /// </summary>
        void Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IUndo.Undo(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback.UndoOperation operation)
        {
            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback.UndoProperty undoproperty = operation[0];
            Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId propertyId = undoproperty.Id;
            object value = undoproperty.Value;
            switch (propertyId)
            {
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.PlacementPositionInspection_Length:
                {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID + "] PropertyId [" + propertyId + "] Value ] [" + this._fieldLength + "] Orig Value = [" + value + "]." , "Undo");
                    object temp = _fieldLength;
                    // The recorded value is unboxed as double, so an undo entry under this id must
                    // hold a boxed double or the cast throws.
                    _fieldLength=(double)value;
                    value = (object)temp;
                    break; 
                }
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.PlacementPositionInspection_Width:
                {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID + "] PropertyId [" + propertyId + "] Value ] [" + this._fieldWidth + "] Orig Value = [" + value + "]." , "Undo");
                    object temp = _fieldWidth;
                    _fieldWidth=(double)value;
                    value = (object)temp;
                    break; 
                }
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.PlacementPositionInspection_OffsetX:
                {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID + "] PropertyId [" + propertyId + "] Value ] [" + this._fieldOffsetX + "] Orig Value = [" + value + "]." , "Undo");
                    object temp = _fieldOffsetX;
                    _fieldOffsetX=(double)value;
                    value = (object)temp;
                    break; 
                }
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.PlacementPositionInspection_OffsetY:
                {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID + "] PropertyId [" + propertyId + "] Value ] [" + this._fieldOffsetY + "] Orig Value = [" + value + "]." , "Undo");
                    object temp = _fieldOffsetY;
                    _fieldOffsetY=(double)value;
                    value = (object)temp;
                    break; 
                }
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.PlacementPositionInspection_Omit:
                {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID + "] PropertyId [" + propertyId + "] Value ] [" + this._fieldOmit + "] Orig Value = [" + value + "]." , "Undo");
                    object temp = _fieldOmit;
                    // The Omit entry must hold a boxed bool.
                    _fieldOmit=(bool)value;
                    value = (object)temp;
                    break; 
                }
                default: 
                {
                    // Property ids not handled here go to OnCustomUndo with the recorded value.
                    value = OnCustomUndo(propertyId, value); 
                    break;
                }
            }
        }

        #endregion

        /// <summary>
        /// This method should NEVER be called by the application.
        /// </summary>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObject(Int32 nOid)
        {
            try
            {
                // Search order is this object, then the dictionary's contents, then the dictionary
                // itself, then the OnInternalFindObject hook; the first match wins.
                if (OID == nOid)
                {
                    return this;
                }
                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject pReturnObject = null;
                if (this._fieldCameraBlobs != null)
                {
                    pReturnObject = ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldCameraBlobs).InternalFindObject(nOid);
                    if (pReturnObject != null)
                    {
                       return pReturnObject;
                    }
                    // The dictionary has its own OID and can itself be the object looked for,
                    // checked only after its contents.
                    if (((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject)_fieldCameraBlobs).OID == nOid)  // Check to see if _fieldCameraBlobs is the Object we are looking for
                    {
                       return _fieldCameraBlobs;
                    }
                }
                // Reached when neither this object nor the dictionary matched, or the dictionary
                // is null; the hook's result, possibly null, is returned.
                pReturnObject  = OnInternalFindObject(nOid);
                return pReturnObject; 
            }
            catch (Exception ex)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("PlacementPositionInspection.InternalFindObject(): Got exception!", 
                                                  Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// This method should NEVER be called by the application.
        /// </summary>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObjectDeep(Int32 nOid)
        {
            try
            {
                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject pReturnObject = null;
                // Same order as InternalFindObject, but the dictionary is searched with its deep
                // variant and the deep hook is asked last.
                if (OID == nOid)
                {
                    return this;
                }
                if (this._fieldCameraBlobs != null)
                { 
                    pReturnObject = ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldCameraBlobs).InternalFindObjectDeep(nOid);
                    if (pReturnObject != null)
                    {
                        return pReturnObject;
                    }
                    if (((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject)_fieldCameraBlobs).OID == nOid)  // Check to see if _fieldCameraBlobs is the Object we are looking for
                    {
                       return _fieldCameraBlobs;
                    }
                }
                pReturnObject = OnInternalFindObjectDeep(nOid);
                return pReturnObject; 
            }
            catch (Exception ex)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("PlacementPositionInspection.InternalFindObjectDeep(): Got exception!", 
                                                  Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// This method should NEVER be called by the application.
        /// </summary>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindServerObject(Int32 nServerObjectId)
        {
            try
            {
                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject pReturnObject = null;
                // This object itself is not compared with the id; only the dictionary's contents
                // and then the hook are searched.
                if (this._fieldCameraBlobs != null)
                { 
                    pReturnObject = ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)(this._fieldCameraBlobs)).InternalFindServerObject(nServerObjectId);
                    if (pReturnObject != null)
                    {
                        return pReturnObject;
                    }
                }
                pReturnObject = OnInternalFindServerObject(nServerObjectId);
                return pReturnObject; 
            }
            catch (Exception ex)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("PlacementPositionInspection.InternalFindServerObject(): Got exception!", 
                                                  Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// This method should NEVER be called by the application.
        /// </summary>
        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, Int32 nHierarchyLevel, System.Collections.Generic.Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, Int32> dictServerObjects)
        {
            try
            {
                // The level is raised by one before descending, so children are recorded one level
                // below this object. Example: called with 2, the dictionary and the hook receive
                // 3.
                nHierarchyLevel = nHierarchyLevel + 1;
                // A dictionary marked as a resource object is skipped, so its members are not
                // collected.
                if (this._fieldCameraBlobs != null && !((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject)(this._fieldCameraBlobs)).IsResourceObject)
                { 
                    ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)(this._fieldCameraBlobs)).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception ex)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("PlacementPositionInspection.InternalGetChildServerObjects(): Got exception!", 
                                                  Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// This method should NEVER be called by the application.
        /// </summary>
        public override void InternalGetChildSubObjects(System.Collections.Generic.List<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject> childObjects)
        {
            try
            {
                // This object is added before its children, so the list holds parents ahead of the
                // objects below them.
                childObjects.Add(this);
                // The dictionary's members are collected only when it is neither a resource object
                // nor a named object.
                if (this._fieldCameraBlobs != null && !((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject)(this._fieldCameraBlobs)).IsResourceObject && !((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject)(this._fieldCameraBlobs)).IsNamedObject)
                { 
                    ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)(this._fieldCameraBlobs)).InternalGetChildSubObjects(childObjects);
                }
                OnInternalGetChildSubObjects(childObjects);
            }
            catch (Exception ex)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("PlacementPositionInspection.InternalGetChildSubObjects(): Got exception!", 
                                                  Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// This method should NEVER be called by the application.
        /// </summary>
        public override bool InternalIsReferencedInHierarchy(Int32 nOid)
        {
            try
            {
                // True as soon as the id matches this object, anything in the dictionary, or the
                // dictionary itself; otherwise the hook decides.
                if (OID == nOid)
                {
                    return true;
                }
                if (this._fieldCameraBlobs != null)
                { 
                    if (((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldCameraBlobs).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                    if (((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject)_fieldCameraBlobs).OID == nOid)  // Check to see if _fieldCameraBlobs is the Object we are looking for
                    {
                       return true;
                    }
                }
                return OnInternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception ex)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("PlacementPositionInspection.InternalIsReferencedInHierarchy(): Got exception!", 
                                                  Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
        }

    }
}
#pragma warning restore 1591
