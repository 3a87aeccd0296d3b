/*
 * Client-side proxy for one component placed at a position on a board: it holds the placement's
 * offsets, angle, display settings, alternative components and inspection types. Its public
 * constructors ask the server, through the session's channel, to create a new object, optionally
 * with initial values, and then load the returned data. Each such call runs under LockObject in a
 * loop bounded by SessionInstance.MaxNumberOfRetryAttempts, with communication and socket errors
 * handed to ReliableChannelHelper. The internal constructors instead build the object locally for
 * a parent, either from received data or from a create notification, wire up the list and
 * dictionary proxies, and register it in the parent's sub-object cache. After deserialization, the
 * session and the parent links are restored before the object is used.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects {
    #region Using

    using System;
    using System.Runtime.Serialization;
    using System.ServiceModel;
    using System.ServiceModel.Channels;
    using System.Security.Permissions;
    using System.Net.Sockets;
    using System.Collections.Generic;
    using System.Drawing;

    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
    using Cyretix.As.Oib.SiplacePro.Proxy.Types;
    using Cyretix.As.Oib.Common.Proxy.Logging;
    using Cyretix.As.Oib.Common.Utilities;

    #endregion Using

    /// <summary>
    /// A Component is placed on a given position on a Board.
    /// </summary>
    [Serializable]
    public sealed partial class ComponentPlacement : 
#region InheritedClasses
#endregion InheritedClasses
#region AssociationClasses
		NonServerObjectBase
#endregion AssociationClasses
        , IDeserializationCallback, IProxy, IUndo {
        #region Private Members

        #region class members
        private double _fieldOffsetY;
        
        private double _fieldOffsetX;
        
        /// <summary>
        /// Readonly, so this one Coupler instance stays with the object for its whole life and only
        /// its contents can change.
        /// </summary>
        private readonly Coupler _fieldComponentId = new Coupler();
        private Component _fieldComponent;
        
        private double _fieldAngle;
        
        private Color _fieldColor;
        
        private int _fieldLevel;
        
        /// <summary>
        /// The three string fields start as empty strings, so a fresh instance reports "" rather
        /// than null until data is loaded.
        /// </summary>
        private string _fieldCADShape = "";
        
        private string _fieldCADDescription = "";
        
        private string _fieldComponentDescription = "";
        
        private bool _fieldTransparent;
        
        /// <summary>
        /// Starts at 50 and is only replaced when loaded data or a setter supplies another value.
        /// </summary>
        private int _fieldTransparencyLevel = 50;
        
        private bool _fieldTeachPosition;
        
        /// <summary>
        /// Created, with its Adding/Removing/Clearing/Swapping/Moving handlers attached, by the two
        /// parent-based constructors that take no contract data.
        /// </summary>
        private ListProxy<AlternativeComponent> _fieldAlternativeComponents;
        
        private PlacementOffset _fieldPlacementOffset;
        
        private bool _fieldGlue;
        
        private bool _fieldOpticalCenteringOfTopSide;
        
        /// <summary>
        /// Keyed by inspection type, so each PlacementPositionInspectionType can map to at most one
        /// PlacementPositionInspection.
        /// </summary>
        private DictionaryProxy<PlacementPositionInspectionType, PlacementPositionInspection> _fieldInspectionTypes;
        
        private PlacementAccuracySpecification _fieldAccuracy;
        
        private bool _fieldUseAlternativePlacementProcess;
        
        private int _fieldAlternativePlacementProcessIndex;
        
        private bool _fieldOmit;
        
        private bool _fieldExclusive;
        
        /// <summary>
        /// Unlike the other string fields, this one has no initializer, so it stays null until a
        /// value is loaded or set.
        /// </summary>
        private string _fieldRefDesignator;
        #endregion class members
		#region association members
#endregion association members
        #endregion Private Members

        #region Public Properties

        /// <summary>
        /// Angle in degrees
        /// </summary>
        [Documentation("Assign the angle of rotation (degrees)")]
        [System.ComponentModel.DefaultValue(0.0)]
        public double AngleDegrees {
            // Reads and writes go through Angle, scaled by the Globals conversion factors. Setting
            // 90 stores 90 * Globals.DEGTORAD in Angle, and reading multiplies by
            // Globals.RADTODEG, so a value round-trips only up to floating-point rounding.
            get { return Globals.RADTODEG * Angle; }
            set { Angle = value * Globals.DEGTORAD; }
        }

        #endregion Public Properties
        #region Constructors
        
        /// <summary>
        /// Has no base(session) call, so SessionInstance comes from the base class's parameterless
        /// constructor; the server-side creation otherwise matches the session overload below.
        /// </summary>
        [Obsolete(@"This constructor only works when connecting to one SPI adapter. Please use ComponentPlacement(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public ComponentPlacement(double? dOffsetY, double? dOffsetX, Component objComponent, double? dAngle, Color? objColor, int? nLevel, string strCADShape, string strCADDescription, string strComponentDescription, bool? bTransparent, int? nTransparencyLevel, bool? bTeachPosition, PlacementOffset objPlacementOffset, bool? bGlue, bool? bOpticalCenteringOfTopSide, bool? bOmit, bool? bExclusive, string strRefDesignator) {
        using (new Log4NetRuntimeContextScope("ComponentPlacement")) {
            // The message is a fixed string: argument names and expressions appear as text, not
            // their values.
            if (Logger.IsDebugEnabled) Logger.DoLog("Starting ComponentPlacement(dOffsetY,dOffsetX,objComponent==null?0:objComponent.OID,dAngle,objColor,nLevel,strCADShape,strCADDescription,strComponentDescription,bTransparent,nTransparencyLevel,bTeachPosition,objPlacementOffset==null?0:objPlacementOffset.OID,bGlue,bOpticalCenteringOfTopSide,bOmit,bExclusive,strRefDesignator)");
            // The server creation runs inside a transaction scope; an exception that escapes the
            // loop disposes the scope without reaching Commit.
            using (var scope = new TransactionScope(SessionInstance)) {
                // Counts attempts for this call only; the helpers take it by ref and advance it,
                // which is what eventually ends the while loop.
                int nAttempts = 0;
                // The lock is held for the whole retry loop, including any waiting inside the
                // helpers, so other code locking the same object blocks until creation finishes or
                // fails.
                lock (LockObject) {
                    while (nAttempts < SessionInstance.MaxNumberOfRetryAttempts) {
                        try {
                            // When the session is marked dead and is not initializing, no call is
                            // made: ForceCheckAlive probes the service and continue restarts the
                            // loop, which checks the attempt limit again.
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttempts);
                                continue;
                            }
                            // A fresh contract object is filled on every attempt. Only arguments
                            // that are non-null or have a value are copied, so anything passed as
                            // null is left at the contract's default for the server to decide.
                            var objData = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ComponentPlacement();
                            if (dOffsetY.HasValue) {
                                objData.OffsetY=(dOffsetY.Value);
                            }
                            if (dOffsetX.HasValue) {
                                objData.OffsetX=(dOffsetX.Value);
                            }
                            // The component is sent only by its OID_Long, not as a full object.
                            if (objComponent != null) {
                                objData.Component_Long=(objComponent.OID_Long);
                            }
                            if (dAngle.HasValue) {
                                objData.Angle=(dAngle.Value);
                            }
                            if (objColor.HasValue) {
                                objData.Color=(objColor.Value);
                            }
                            if (nLevel.HasValue) {
                                objData.Level=(nLevel.Value);
                            }
                            if (strCADShape != null) {
                                objData.CADShape=(strCADShape);
                            }
                            if (strCADDescription != null) {
                                objData.CADDescription=(strCADDescription);
                            }
                            if (strComponentDescription != null) {
                                objData.ComponentDescription=(strComponentDescription);
                            }
                            if (bTransparent.HasValue) {
                                objData.Transparent=(bTransparent.Value);
                            }
                            if (nTransparencyLevel.HasValue) {
                                objData.TransparencyLevel=(nTransparencyLevel.Value);
                            }
                            if (bTeachPosition.HasValue) {
                                objData.TeachPosition=(bTeachPosition.Value);
                            }
                            // The placement offset is sent as a new contract object carrying just
                            // the OID_Long of the given proxy.
                            if (objPlacementOffset != null) {
                                objData.PlacementOffset=(new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PlacementOffset{OID_Long=(objPlacementOffset.OID_Long)});
                            }
                            if (bGlue.HasValue) {
                                objData.Glue=(bGlue.Value);
                            }
                            if (bOpticalCenteringOfTopSide.HasValue) {
                                objData.OpticalCenteringOfTopSide=(bOpticalCenteringOfTopSide.Value);
                            }
                            if (bOmit.HasValue) {
                                objData.Omit=(bOmit.Value);
                            }
                            if (bExclusive.HasValue) {
                                objData.Exclusive=(bExclusive.Value);
                            }
                            if (strRefDesignator != null) {
                                objData.RefDesignator=(strRefDesignator);
                            }
                            // The server creates the object from the initial data and returns its
                            // full state, which LoadData copies into this proxy.
                            LoadData(GetChannel().CreateWithInitialData(objData));
                            // A successful round trip marks the service alive, so later calls skip
                            // the ForceCheckAlive branch; break then leaves the retry loop.
                            SessionInstance.IsServiceAlive = true;
                            break;
                        } catch (CommunicationException exception) {
                            // Communication and socket failures are not rethrown here: the helper
                            // records the attempt and the loop tries again while attempts remain.
                            ReliableChannelHelper.HandleCommunicationError(ref nAttempts, exception, SessionInstance);
				        } catch (SocketException exception) {
				            ReliableChannelHelper.HandleCommunicationError(ref nAttempts, exception, SessionInstance);
                        } catch (Exception exception) {
                            // Any other exception is logged and rethrown at once, without
                            // retrying, so the lock, the loop and the transaction scope are left
                            // and Commit is skipped.
                            Logger.DoLog("ComponentPlacement(double? dOffsetY,double? dOffsetX,ProxyBiz.Component objComponent,double? dAngle,System.Drawing.Color? objColor,int? nLevel,string strCADShape,string strCADDescription,string strComponentDescription,bool? bTransparent,int? nTransparencyLevel,bool? bTeachPosition,ProxyBiz.PlacementOffset objPlacementOffset,bool? bGlue,bool? bOpticalCenteringOfTopSide,bool? bOmit,bool? bExclusive,string strRefDesignator): Got exception!", Logger.LogLevel.Error, exception);
				            throw;
                        }
                    }
                }
                // Reached after the loop ends, normally through the break after a successful
                // creation.
                scope.Commit();
            }
        }
        }

        /// <summary>
        /// Preferred form of the initializing constructor. The session given to base(session) is
        /// the one whose channel, retry limit and alive flag drive the creation.
        /// </summary>
        public ComponentPlacement(double? dOffsetY, double? dOffsetX, Component objComponent, double? dAngle, Color? objColor, int? nLevel, string strCADShape, string strCADDescription, string strComponentDescription, bool? bTransparent, int? nTransparencyLevel, bool? bTeachPosition, PlacementOffset objPlacementOffset, bool? bGlue, bool? bOpticalCenteringOfTopSide, bool? bOmit, bool? bExclusive, string strRefDesignator, Session session) :
            base(session) {
        using (new Log4NetRuntimeContextScope("ComponentPlacement")) {
            if (Logger.IsDebugEnabled) Logger.DoLog("Starting ComponentPlacement(dOffsetY,dOffsetX,objComponent==null?0:objComponent.OID,dAngle,objColor,nLevel,strCADShape,strCADDescription,strComponentDescription,bTransparent,nTransparencyLevel,bTeachPosition,objPlacementOffset==null?0:objPlacementOffset.OID,bGlue,bOpticalCenteringOfTopSide,bOmit,bExclusive,strRefDesignator)");
            using (var scope = new TransactionScope(SessionInstance)) {
                int nAttempts = 0;
                lock (LockObject) {
                    while (nAttempts < SessionInstance.MaxNumberOfRetryAttempts) {
                        try {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttempts);
                                continue;
                            }
                            var objData = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ComponentPlacement();
                            if (dOffsetY.HasValue) {
                                objData.OffsetY=(dOffsetY.Value);
                            }
                            if (dOffsetX.HasValue) {
                                objData.OffsetX=(dOffsetX.Value);
                            }
                            if (objComponent != null) {
                                objData.Component_Long=(objComponent.OID_Long);
                            }
                            if (dAngle.HasValue) {
                                objData.Angle=(dAngle.Value);
                            }
                            if (objColor.HasValue) {
                                objData.Color=(objColor.Value);
                            }
                            if (nLevel.HasValue) {
                                objData.Level=(nLevel.Value);
                            }
                            if (strCADShape != null) {
                                objData.CADShape=(strCADShape);
                            }
                            if (strCADDescription != null) {
                                objData.CADDescription=(strCADDescription);
                            }
                            if (strComponentDescription != null) {
                                objData.ComponentDescription=(strComponentDescription);
                            }
                            if (bTransparent.HasValue) {
                                objData.Transparent=(bTransparent.Value);
                            }
                            if (nTransparencyLevel.HasValue) {
                                objData.TransparencyLevel=(nTransparencyLevel.Value);
                            }
                            if (bTeachPosition.HasValue) {
                                objData.TeachPosition=(bTeachPosition.Value);
                            }
                            if (objPlacementOffset != null) {
                                objData.PlacementOffset=(new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PlacementOffset{OID_Long=(objPlacementOffset.OID_Long)});
                            }
                            if (bGlue.HasValue) {
                                objData.Glue=(bGlue.Value);
                            }
                            if (bOpticalCenteringOfTopSide.HasValue) {
                                objData.OpticalCenteringOfTopSide=(bOpticalCenteringOfTopSide.Value);
                            }
                            if (bOmit.HasValue) {
                                objData.Omit=(bOmit.Value);
                            }
                            if (bExclusive.HasValue) {
                                objData.Exclusive=(bExclusive.Value);
                            }
                            if (strRefDesignator != null) {
                                objData.RefDesignator=(strRefDesignator);
                            }
                            // Same create-and-load step as the session-less overload; the returned
                            // data decides the values this proxy ends up with.
                            LoadData(GetChannel().CreateWithInitialData(objData));
                            SessionInstance.IsServiceAlive = true;
                            break;
                        } catch (CommunicationException exception) {
                            ReliableChannelHelper.HandleCommunicationError(ref nAttempts, exception, SessionInstance);
				        } catch (SocketException exception) {
				            ReliableChannelHelper.HandleCommunicationError(ref nAttempts, exception, SessionInstance);
                        } catch (Exception exception) {
                            Logger.DoLog("ComponentPlacement(double? dOffsetY,double? dOffsetX,ProxyBiz.Component objComponent,double? dAngle,System.Drawing.Color? objColor,int? nLevel,string strCADShape,string strCADDescription,string strComponentDescription,bool? bTransparent,int? nTransparencyLevel,bool? bTeachPosition,ProxyBiz.PlacementOffset objPlacementOffset,bool? bGlue,bool? bOpticalCenteringOfTopSide,bool? bOmit,bool? bExclusive,string strRefDesignator, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, exception);
				            throw;
                        }
                    }
                }
                // Commits the transaction opened on the supplied session.
                scope.Commit();
            }
        }
        }

        /// <summary>
        /// Lacks the optical-centering argument and forwards null for it, so that value is not sent
        /// and the server default applies.
        /// </summary>
        [Obsolete(@"Please use ComponentPlacement(double? dOffsetY,double? dOffsetX,ProxyBiz.Component objComponent,double? dAngle,System.Drawing.Color? objColor,int? nLevel,string strCADShape,string strCADDescription,string strComponentDescription,bool? bTransparent,int? nTransparencyLevel,bool? bTeachPosition,ProxyBiz.PlacementOffset objPlacementOffset,bool? bGlue,bool? bOpticalCenteringOfTopSide,bool? bOmit,bool? bExclusive,string strRefDesignator, ProxyArch.Session session) instead!")]
        public ComponentPlacement(double? dOffsetY, double? dOffsetX, Component objComponent, double? dAngle, Color? objColor, int? nLevel, string strCADShape, string strCADDescription, string strComponentDescription, bool? bTransparent, int? nTransparencyLevel, bool? bTeachPosition, PlacementOffset objPlacementOffset, bool? bGlue, bool? bOmit, bool? bExclusive, string strRefDesignator, Session session) : this(dOffsetY, dOffsetX, objComponent, dAngle, objColor, nLevel, strCADShape, strCADDescription, strComponentDescription, bTransparent, nTransparencyLevel, bTeachPosition, objPlacementOffset, bGlue, null, bOmit, bExclusive, strRefDesignator, session) { }

        /// <summary>
        /// Also lacks a session; it forwards Session.CurrentSession together with null for optical
        /// centering.
        /// </summary>
        [Obsolete(@"Please use ComponentPlacement(double? dOffsetY,double? dOffsetX,ProxyBiz.Component objComponent,double? dAngle,System.Drawing.Color? objColor,int? nLevel,string strCADShape,string strCADDescription,string strComponentDescription,bool? bTransparent,int? nTransparencyLevel,bool? bTeachPosition,ProxyBiz.PlacementOffset objPlacementOffset,bool? bGlue,bool? bOpticalCenteringOfTopSide,bool? bOmit,bool? bExclusive,string strRefDesignator, ProxyArch.Session session) instead!")]
        public ComponentPlacement(double? dOffsetY, double? dOffsetX, Component objComponent, double? dAngle, Color? objColor, int? nLevel, string strCADShape, string strCADDescription, string strComponentDescription, bool? bTransparent, int? nTransparencyLevel, bool? bTeachPosition, PlacementOffset objPlacementOffset, bool? bGlue, bool? bOmit, bool? bExclusive, string strRefDesignator) : this(dOffsetY, dOffsetX, objComponent, dAngle, objColor, nLevel, strCADShape, strCADDescription, strComponentDescription, bTransparent, nTransparencyLevel, bTeachPosition, objPlacementOffset, bGlue, null, bOmit, bExclusive, strRefDesignator, Session.CurrentSession) { }

        #region Without session

        #region with alternate keys (AKs)
        /// <summary>
        /// Server instantiating constructor.
        ///</summary>        
        [Obsolete(@"This constructor only works when connecting to one SPI adapter. Please use ComponentPlacement(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public ComponentPlacement() {
        // Unlike the initializing constructors, this path has no transaction scope: it only
        // retries Create() and loads the result.
        using (new Log4NetRuntimeContextScope("ComponentPlacement()")) {
            if (Logger.IsDebugEnabled) Logger.DoLog("Starting ComponentPlacement()");
            int nAttempts = 0;
            lock (LockObject) {
                while (nAttempts < SessionInstance.MaxNumberOfRetryAttempts) {
                    try {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttempts);
                            continue;
                        }
                        // Create() takes no initial data, so every value comes back from the
                        // server.
                        LoadData(GetChannel().Create());
                        SessionInstance.IsServiceAlive = true;
                        break;
                    } catch (CommunicationException exception) {
                        ReliableChannelHelper.HandleCommunicationError(ref nAttempts, exception, SessionInstance);
		            } catch (SocketException exception) {
		                ReliableChannelHelper.HandleCommunicationError(ref nAttempts, exception, SessionInstance);
                    } catch (Exception exception) {
                        // Non-communication errors are logged and rethrown immediately;
                        // communication errors above are retried instead.
                        Logger.DoLog("ComponentPlacement(): Got exception!", Logger.LogLevel.Error, exception);
                        throw;
                    }
                }
            }
        }
        }
        #endregion with alternate keys (AKs)
        #endregion without session

        #region with session
        
        #region with alternate keys (AKs)
        /// <summary>
        /// Server instantiating constructor.
        ///</summary>
        public ComponentPlacement(Session session) :
            base(session) {
        // Same create-and-load loop as the parameterless constructor, but bound to the given
        // session through base(session).
        using (new Log4NetRuntimeContextScope("ComponentPlacement(ProxyArch.Session session)")) {
            if (Logger.IsDebugEnabled) Logger.DoLog("Starting ComponentPlacement()");
            int nAttempts = 0;
            lock (LockObject) {
                while (nAttempts < SessionInstance.MaxNumberOfRetryAttempts) {
                    try {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttempts);
                            continue;
                        }
                        // The channel used here belongs to the session passed in, so the object is
                        // created on that session's service.
                        LoadData(GetChannel().Create());
                        SessionInstance.IsServiceAlive = true;
                        break;
                    } catch (CommunicationException exception) {
                        ReliableChannelHelper.HandleCommunicationError(ref nAttempts, exception, SessionInstance);
		            } catch (SocketException exception) {
		                ReliableChannelHelper.HandleCommunicationError(ref nAttempts, exception, SessionInstance);
                    } catch (Exception exception) {
                        Logger.DoLog("ComponentPlacement(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, exception);
                        throw;
                    }
                }
            }
        }
        }
        #endregion with alternate keys (AKs)
        #endregion with session

        /// <summary>
        /// Create NonServer object of class ComponentPlacement.
        /// </summary>
        /// <param name="data">Initial data of ComponentPlacement</param>
        /// <param name="parent">The parent object</param>
        /// <param name="session">Object proxy session.</param>
        internal ComponentPlacement(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ComponentPlacement data, IObject parent, Session session) :
            base(session) {
            // The parent is set before the data is loaded, and the object joins the parent's
            // sub-object cache only after both, so the cache receives a filled object with its
            // parent in place.
            SetParent(parent, true, true);
            LoadData(data);
            AddToServerObjectSubObjectCache(parent);
        }
        /// <summary>
        /// Create NonServer object of class ComponentPlacement.
        /// </summary>
        /// <param name="data">Initial data of ComponentPlacement</param>
        /// <param name="parent">The parent object</param>
        /// <param name="aid">The association id</param>
        /// <param name="session">Object proxy session.</param>
        internal ComponentPlacement(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ComponentPlacement data, IObject parent, AssociationId aid, Session session) :
            base(session) {
            // Differs from the overload above in the second SetParent argument (false) and in
            // keeping the association id.
            SetParent(parent, false, true);
            LoadData(data);
            // The association id is stored after loading.
            _aid = aid;
            AddToServerObjectSubObjectCache(parent);
        }
        
        // This constructor is used for *NON Server* associated class
        internal ComponentPlacement(IObject parent, Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate, Session session) :
            base(session, notificationCreate) {
            // Built from a create notification instead of contract data; the parent is set first
            // so that the following steps can reach it.
            SetParent(parent, false, true);
            UpdateObjectType(ObjectType.ComponentPlacement);
            // A create notification may carry an update; only when it does are those values
            // applied here.
            if (notificationCreate.NotificationUpdate != null) {
                ProcessUpdateNotification(notificationCreate.NotificationUpdate);
            }
            // The list proxy is bound to this object and its association id, and each list
            // operation is routed to the matching On...AlternativeComponents... handler.
            _fieldAlternativeComponents = new ListProxy<AlternativeComponent>(SessionInstance, this, AssociationId.ComponentPlacement_m_spAlternativeComponents, false, false);
            _fieldAlternativeComponents.ListAdding += OnAlternativeComponentsAdding;
            _fieldAlternativeComponents.ListRemoving += OnAlternativeComponentsRemoving;
            _fieldAlternativeComponents.ListClearing += OnAlternativeComponentsClearing;
            _fieldAlternativeComponents.ListSwapping += OnAlternativeComponentsSwapping;
            _fieldAlternativeComponents.ListMoving += OnAlternativeComponentsMoving;
            // A one-element list holding false, passed on to the dictionary proxy's constructor.
            var loadDataInitializer = new List<bool> { false };
            // Built the same way as the list proxy, with Adding, Removing and Clearing routed to
            // the On...InspectionTypes... handlers.
            _fieldInspectionTypes = new DictionaryProxy<PlacementPositionInspectionType, PlacementPositionInspection>(SessionInstance, this, AssociationId.ComponentPlacement_m_spInspectionTypes, false, loadDataInitializer);
            _fieldInspectionTypes.DictionaryAdding += OnInspectionTypesAdding;
            _fieldInspectionTypes.DictionaryRemoving += OnInspectionTypesRemoving;
            _fieldInspectionTypes.DictionaryClearing += OnInspectionTypesClearing;
            // Set only after both collection proxies exist and any update has been applied, then
            // the object is added to the parent's cache.
            IsLoaded = true;
            AddToServerObjectSubObjectCache(parent);
        }

        // This constructor is used in case this is an *NON-Static NON Server* associated class
        internal ComponentPlacement(IObject parent, AssociationId aid, Session session) :
            base(session) {
            // Same setup as the notification constructor, but with no incoming data: only the
            // type, the collection proxies and the association id are set.
            SetParent(parent, false, true);
            UpdateObjectType(ObjectType.ComponentPlacement);
            _fieldAlternativeComponents = new ListProxy<AlternativeComponent>(SessionInstance, this, AssociationId.ComponentPlacement_m_spAlternativeComponents, false, false);
            _fieldAlternativeComponents.ListAdding += OnAlternativeComponentsAdding;
            _fieldAlternativeComponents.ListRemoving += OnAlternativeComponentsRemoving;
            _fieldAlternativeComponents.ListClearing += OnAlternativeComponentsClearing;
            _fieldAlternativeComponents.ListSwapping += OnAlternativeComponentsSwapping;
            _fieldAlternativeComponents.ListMoving += OnAlternativeComponentsMoving;
            var loadDataInitializer = new List<bool> { false };
            _fieldInspectionTypes = new DictionaryProxy<PlacementPositionInspectionType, PlacementPositionInspection>(SessionInstance, this, AssociationId.ComponentPlacement_m_spInspectionTypes, false, loadDataInitializer);
            _fieldInspectionTypes.DictionaryAdding += OnInspectionTypesAdding;
            _fieldInspectionTypes.DictionaryRemoving += OnInspectionTypesRemoving;
            _fieldInspectionTypes.DictionaryClearing += OnInspectionTypesClearing;
            _aid = aid;
            // Marked loaded with no server data at all, so fields keep their initializers until
            // something sets them.
            IsLoaded = true;
            AddToServerObjectSubObjectCache(parent);
        }
        #endregion Constructors
		#region public methods

        /// <summary>
        /// Returns a string representation the object
        /// </summary>
        public override string ToString() {
            // Lists a fixed subset of properties: component, reference designator, X/Y offsets,
            // angle in degrees, omit and exclusive. Example result: "Component: 'C1'
            // ,RefDesignator: 'R5', OffsetX: '1.5' ,OffsetY: '2', AngleDegrees: '90', Omit:
            // 'False', Exclusive: 'False'".
            var builder = new System.Text.StringBuilder();
            try {
                builder.AppendFormatSafe("Component: '{0}' ,", Component);
                builder.AppendFormatSafe("RefDesignator: '{0}', ", RefDesignator);
                builder.AppendFormatSafe("OffsetX: '{0}' ,", OffsetX);
                builder.AppendFormatSafe("OffsetY: '{0}', ", OffsetY);
                builder.AppendFormatSafe("AngleDegrees: '{0}', ", AngleDegrees);
                builder.AppendFormatSafe("Omit: '{0}', ", Omit);
                builder.AppendFormatSafe("Exclusive: '{0}'", Exclusive);
            } catch { }
            return builder.ToString();
        }
        #endregion public methods

        #region Method OnBusinessRuleCheckSetRefDesignator
        /// <summary>
        /// This method represents the business rules that are checked after the property SetRefDesignator was set
        /// </summary>
        private void OnBusinessRuleCheckSetRefDesignator() {
            // Runs after RefDesignator is set. It looks two levels up the parent chain, and only a
            // PlacementList found there is affected; any other ancestor, or a missing one, makes
            // this a no-op.
            if (Parent != null && Parent.Parent != null) {
                var objPlacements = Parent.Parent as PlacementList;
                if (objPlacements != null) {
                    // The list is reloaded right away so it reflects the new designator.
                    objPlacements.Reload();
                    // The list is registered with the session so that a rollback reloads it again
                    // and discards the reloaded state.
                    SessionInstance.RequiresReloadOnRollback(objPlacements);
                }
            }
        }
        #endregion
		#region DeserializationCallback
        /// <summary>
        /// Deserialization leaves no session attached, so the session being initialized for
        /// deserialization is attached first; the cache registration and the parent links below
        /// depend on it.
        /// </summary>
        void IDeserializationCallback.OnDeserialization(Object sender) {
            SetSessionInstance(Session.InitializingSessionForDeserialization);
            // Only resource objects go into the static non-server cache, keyed by OID_Long, and
            // only when a session is present.
            if (_session != null && IsResourceObject) _session.ObjectCache.AddStaticNonServer(OID_Long, this);
            SetParentsAfterDeserialization();
        }
        #endregion

        #region Loader Methods

        #region LoadDataFrom

        /// <summary>
        /// Called with base-class data; only ComponentPlacement contract data is loaded, and any
        /// other type, or null, is ignored without error.
        /// </summary>
        internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data) {
            var objectData = data as
                Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ComponentPlacement;
            if (objectData != null) {
                LoadData(objectData);
            }
        }

        #endregion LoadDataFrom

        #endregion Loader Methods
    }
}
