/*
 * Keeps a client-side copy of a remote grid panel definition and sends each property change to a
 * server channel. The definition covers pitches, package size, outline, transparency, correction
 * method, a char-keyed package-type map, two fiducial lists and a package map. Constructors and
 * Reload fetch a data contract and pass it to LoadData, which fills the fields and reconciles the
 * child objects under LockObject. Setters call the channel first, then record the old value with
 * RollbackManager, then write the field, so Undo can swap the value back. Server notifications
 * update fields and children without a round trip, and the Find and GetChild methods walk the four
 * children in a fixed order.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.ComponentModel;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Collections;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using ProxyArch = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using ProxyBizTypes = Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects {
    /// <summary>
    ///  Process parameter of a grid which is a set of package types. This include information like row and column pitch and package shape.
    ///  If the package type for the given field in request is not set, it is interpreted that there is no package present at that field.
    /// </summary>
    [Serializable]
    public sealed class GridPanelType : NonServerObjectBase, System.Runtime.Serialization.IDeserializationCallback, IProxy, IUndo   {
        /// <summary>
        /// This field has no initializer, so it holds default(Color), which equals Color.Empty,
        /// until LoadData, an update notification or the Color setter assigns it. The two
        /// constructors that never call LoadData keep that value unless a GridPanelType_Color
        /// packet arrives.
        /// </summary>
        private Color _fieldColor;
        /// <summary>
        /// Child fiducial list, held by reference. LoadData reloads it in place when the incoming
        /// data has the same OID and object type, and otherwise swaps in another instance. A create
        /// notification fills it only while it is null or has OID 0, and a delete notification for
        /// its OID sets it to null.
        /// </summary>
        private FiducialList _fieldFiducials;
        /// <summary>
        /// The package-type map, keyed by a single char. It is the one child built directly in
        /// constructors and LoadData. For a non-resource object its Adding, Removing and Clearing
        /// events are wired to handlers that push each change to the server. LoadData fills it
        /// through AddInternal, RemoveInternal and ClearInternal.
        /// </summary>
        private DictionaryProxy<char, GridPackageType> _fieldPackageTypes;
        /// <summary>
        /// Child map of where each package type sits on the grid. It follows the same
        /// reuse-or-replace rule as the fiducial list, under association id
        /// GridPanelType_m_spPackageArray.
        /// </summary>
        private GridPackageMap _fieldPackageArray;
        /// <summary>
        /// A second FiducialList child with the same type as _fieldFiducials. The two are told
        /// apart only by the association id used when they are created:
        /// GridPanelType_m_spHeightMeasurementPoints here and GridPanelType_m_spFiducials for the
        /// other.
        /// </summary>
        private FiducialList _fieldHeightMeasurementPoints;
        /// <summary>
        /// The starting values 5, 5, 4 and 4 match the DefaultValue attributes of RowPitch,
        /// ColumnPitch, PackageSizeX and PackageSizeY. Constructors that reach LoadData overwrite
        /// them with server data. They survive only in the notification and association-id
        /// constructors, until an update packet replaces them.
        /// </summary>
        private double _fieldRowPitch = 5d;
        private double _fieldColumnPitch = 5d;
        private double _fieldPackageSizeX = 4d;
        private double _fieldPackageSizeY = 4d;
        /// <summary>
        /// Both enum fields start at Undefined, the value named in their DefaultValue attributes.
        /// LoadData later assigns them by casting the integer members CorrectionMethod_Int and
        /// Shape_Int back to the enum type.
        /// </summary>
        private ProxyBizTypes.PositionCorrectionMethod _fieldCorrectionMethod = ProxyBizTypes.PositionCorrectionMethod.Undefined;
        /// <summary>
        /// Starts false, like DefaultValue(false) on Transparent. The level in the next field is
        /// documented as evaluated only when this flag is true.
        /// </summary>
        private bool _fieldTransparent = false;
        /// <summary>
        /// 50 matches DefaultValue(50) and lies inside RangeValue(0, 100) of TransparencyLevel.
        /// Nothing in this class clamps it, so a server value outside that range is stored as
        /// received.
        /// </summary>
        private int _fieldTransparencyLevel = 50;
        private ProxyBizTypes.GridOutlineShape _fieldShape = ProxyBizTypes.GridOutlineShape.Undefined;
        /// <summary>
        /// Outline sizes and array offsets start at zero, matching their DefaultValue(0)
        /// attributes. The offsets may later hold negative values, since their range attributes
        /// span -2000 to 2000.
        /// </summary>
        private double _fieldOutlineSizeX = 0d;
        private double _fieldOutlineSizeY = 0d;
        private double _fieldPackageArrayOffsetX = 0d;
        private double _fieldPackageArrayOffsetY = 0d;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="dRowPitch">Optional argument<br/>
        /// RowPitch of grid panel.</param>
        /// <param name="dColumnPitch">Optional argument<br/>
        /// ColumnPitch of grid panel.</param>
        /// <param name="objColor">Optional argument<br/>
        /// Color of outline shape in GOP.</param>
        /// <param name="dPackageSizeX">Optional argument<br/>
        /// X shape of specific panel type.</param>
        /// <param name="dPackageSizeY">Optional argument<br/>
        /// Y shape of specific panel type.</param>
        /// <param name="objCorrectionMethod">Optional argument<br/>
        /// Specifies the way how panel can be corrected.</param>
        /// <param name="bTransparent">Optional argument<br/>
        /// Used to make the outline shape in GOP transparent.</param>
        /// <param name="nTransparencyLevel">Optional argument<br/>
        /// Used to make the outline shape in GOP transparent.</param>
        /// <param name="objShape">Optional argument<br/>
        /// Shape of grid outline shape in GOP.</param>
        /// <param name="dOutlineSizeX">Optional argument<br/>
        /// X outline size of grid outline shape in GOP.</param>
        /// <param name="dOutlineSizeY">Optional argument<br/>
        /// Y outline size of grid outline shape in GOP.</param>
        /// <param name="dPackageArrayOffsetX">Optional argument<br/>
        /// PackageArrayOffsetX.</param>
        /// <param name="dPackageArrayOffsetY">Optional argument<br/>
        /// PackageArrayOffsetY.</param>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use GridPanelType(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public GridPanelType(double? dRowPitch, double? dColumnPitch, Color? objColor, double? dPackageSizeX, double? dPackageSizeY, ProxyBizTypes.PositionCorrectionMethod? objCorrectionMethod, bool? bTransparent, int? nTransparencyLevel, ProxyBizTypes.GridOutlineShape? objShape, double? dOutlineSizeX, double? dOutlineSizeY, double? dPackageArrayOffsetX, double? dPackageArrayOffsetY)  {
            // The log text is a fixed string, so the IsDebugEnabled check only avoids the call
            // itself. This overload calls the base constructor without a session, unlike the
            // overload that takes ProxyArch.Session, so SessionInstance and the channel come from
            // whatever session the base supplies by default.
            if (Logger.IsDebugEnabled) {
                Logger.DoLog("Starting GridPanelType(dRowPitch,dColumnPitch,objColor,dPackageSizeX,dPackageSizeY,(DataContractBizTypes.PositionCorrectionMethod)(int)objCorrectionMethod,bTransparent,nTransparencyLevel,(DataContractBizTypes.GridOutlineShape)(int)objShape,dOutlineSizeX,dOutlineSizeY,dPackageArrayOffsetX,dPackageArrayOffsetY)");
            }
            // Creation runs inside one TransactionScope that is committed only after the retry
            // loop. If an exception leaves the loop, the using block disposes the scope without
            // Commit having been called.
            using (TransactionScope scope = new TransactionScope(SessionInstance)) {
                // Nothing in this loop increments attempts. The counter advances only through the
                // ref parameter of ForceCheckAlive and HandleCommunicationError, and the loop
                // stops once it reaches SessionInstance.MaxNumberOfRetryAttempts.
                int attempts = 0;
                while (attempts < (int)SessionInstance.MaxNumberOfRetryAttempts) {
                    try {
                        // When the service is known to be down and the session is not
                        // initializing, the call is skipped and ForceCheckAlive probes instead;
                        // continue then re-tests the loop condition. While IsInitializing is true,
                        // the call is tried even if IsServiceAlive is false.
                        if (SessionInstance.IsServiceAlive == false && 
                            SessionInstance.IsInitializing == false) {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempts);
                            continue;
                        }
                        // A new data contract is built on every attempt, and only arguments that
                        // carry a value are copied into it. For example, dRowPitch = 2.5 with all
                        // other arguments null sends RowPitch 2.5. Every other member stays at
                        // whatever the contract type initialises it to.
                        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GridPanelType data = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GridPanelType();
                        if (dRowPitch.HasValue) {
                            data.RowPitch = dRowPitch.Value;
                        }
                        if (dColumnPitch.HasValue) {
                            data.ColumnPitch = dColumnPitch.Value;
                        }
                        if (objColor.HasValue) {
                            data.Color = objColor.Value;
                        }
                        if (dPackageSizeX.HasValue) {
                            data.PackageSizeX = dPackageSizeX.Value;
                        }
                        if (dPackageSizeY.HasValue) {
                            data.PackageSizeY = dPackageSizeY.Value;
                        }
                        // Enum arguments cross the channel as integers through
                        // CorrectionMethod_Int and Shape_Int. LoadData casts them back, so the
                        // numeric values of the proxy enums are what the server receives and
                        // returns.
                        if (objCorrectionMethod.HasValue) {
                            data.CorrectionMethod_Int = (int)objCorrectionMethod.Value;
                        }
                        if (bTransparent.HasValue) {
                            data.Transparent = bTransparent.Value;
                        }
                        if (nTransparencyLevel.HasValue) {
                            data.TransparencyLevel = nTransparencyLevel.Value;
                        }
                        if (objShape.HasValue) {
                            data.Shape_Int = (int)objShape.Value;
                        }
                        if (dOutlineSizeX.HasValue) {
                            data.OutlineSizeX = dOutlineSizeX.Value;
                        }
                        if (dOutlineSizeY.HasValue) {
                            data.OutlineSizeY = dOutlineSizeY.Value;
                        }
                        if (dPackageArrayOffsetX.HasValue) {
                            data.PackageArrayOffsetX = dPackageArrayOffsetX.Value;
                        }
                        if (dPackageArrayOffsetY.HasValue) {
                            data.PackageArrayOffsetY = dPackageArrayOffsetY.Value;
                        }
                        // The server creates the object from the supplied data and returns its own
                        // data contract. LoadData then sets OID and every field from that reply,
                        // so any value the server changes or fills in wins over the arguments
                        // passed here.
                        LoadData(GetChannel().CreateWithInitialData(data));
                        // Marking the service alive after a successful call lets later calls on
                        // this session skip the ForceCheckAlive branch. The break leaves the loop
                        // so Commit runs.
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (System.ServiceModel.CommunicationException exception) {
                        ReliableChannelHelper.HandleCommunicationError(ref attempts, exception, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException exception) {
                        ReliableChannelHelper.HandleCommunicationError(ref attempts, exception, SessionInstance);
                    }
                    catch (Exception exception) {
                        Logger.DoLog("GridPanelType(double? dRowPitch,double? dColumnPitch,System.Drawing.Color? objColor,double? dPackageSizeX,double? dPackageSizeY,ProxyBizTypes.PositionCorrectionMethod? objCorrectionMethod,bool? bTransparent,int? nTransparencyLevel,ProxyBizTypes.GridOutlineShape? objShape,double? dOutlineSizeX,double? dOutlineSizeY,double? dPackageArrayOffsetX,double? dPackageArrayOffsetY): Got exception!", Logger.LogLevel.Error, exception);
                        throw;
                    }
                }
                // Commit is reached after a successful break and also when the loop ends because
                // attempts hit the limit. In the second case LoadData never ran, and the fields
                // keep their initializer values.
                scope.Commit();
            }
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="dRowPitch">Optional argument<br/>
        /// RowPitch of grid panel.</param>
        /// <param name="dColumnPitch">Optional argument<br/>
        /// ColumnPitch of grid panel.</param>
        /// <param name="objColor">Optional argument<br/>
        /// Color of outline shape in GOP.</param>
        /// <param name="dPackageSizeX">Optional argument<br/>
        /// X shape of specific panel type.</param>
        /// <param name="dPackageSizeY">Optional argument<br/>
        /// Y shape of specific panel type.</param>
        /// <param name="objCorrectionMethod">Optional argument<br/>
        /// Specifies the way how panel can be corrected.</param>
        /// <param name="bTransparent">Optional argument<br/>
        /// Used to make the outline shape in GOP transparent.</param>
        /// <param name="nTransparencyLevel">Optional argument<br/>
        /// Used to make the outline shape in GOP transparent.</param>
        /// <param name="objShape">Optional argument<br/>
        /// Shape of grid outline shape in GOP.</param>
        /// <param name="dOutlineSizeX">Optional argument<br/>
        /// X outline size of grid outline shape in GOP.</param>
        /// <param name="dOutlineSizeY">Optional argument<br/>
        /// Y outline size of grid outline shape in GOP.</param>
        /// <param name="dPackageArrayOffsetX">Optional argument<br/>
        /// PackageArrayOffsetX.</param>
        /// <param name="dPackageArrayOffsetY">Optional argument<br/>
        /// PackageArrayOffsetY.</param>
        /// <param name="session">The ProxyArch.Session instance that is associated with this proxy object.</param>
        public GridPanelType(double? dRowPitch, double? dColumnPitch, Color? objColor, double? dPackageSizeX, double? dPackageSizeY, ProxyBizTypes.PositionCorrectionMethod? objCorrectionMethod, bool? bTransparent, int? nTransparencyLevel, ProxyBizTypes.GridOutlineShape? objShape, double? dOutlineSizeX, double? dOutlineSizeY, double? dPackageArrayOffsetX, double? dPackageArrayOffsetY, ProxyArch.Session session): base(session)  {
            // Same flow as the obsolete overload, except that the session given here goes to the
            // base constructor. SessionInstance, the retry limit and the channel returned by
            // GetChannel all belong to that session.
            if (Logger.IsDebugEnabled) {
                Logger.DoLog("Starting GridPanelType(dRowPitch,dColumnPitch,objColor,dPackageSizeX,dPackageSizeY,(DataContractBizTypes.PositionCorrectionMethod)(int)objCorrectionMethod,bTransparent,nTransparencyLevel,(DataContractBizTypes.GridOutlineShape)(int)objShape,dOutlineSizeX,dOutlineSizeY,dPackageArrayOffsetX,dPackageArrayOffsetY)");
            }
            // Creation and loading share one transaction on the passed session. A rethrown
            // exception disposes the scope uncommitted, and attempts again advances only through
            // the helpers below.
            using (TransactionScope scope = new TransactionScope(SessionInstance)) {
                int attempts = 0;
                while (attempts < (int)SessionInstance.MaxNumberOfRetryAttempts) {
                    try {
                        if (SessionInstance.IsServiceAlive == false && 
                            SessionInstance.IsInitializing == false) {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempts);
                            continue;
                        }
                        // Only arguments with HasValue are copied. For example, objColor =
                        // Color.Red with everything else null sends only Color, and the server's
                        // reply, loaded below, supplies all other fields.
                        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GridPanelType data = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GridPanelType();
                        if (dRowPitch.HasValue) {
                            data.RowPitch = dRowPitch.Value;
                        }
                        if (dColumnPitch.HasValue) {
                            data.ColumnPitch = dColumnPitch.Value;
                        }
                        if (objColor.HasValue) {
                            data.Color = objColor.Value;
                        }
                        if (dPackageSizeX.HasValue) {
                            data.PackageSizeX = dPackageSizeX.Value;
                        }
                        if (dPackageSizeY.HasValue) {
                            data.PackageSizeY = dPackageSizeY.Value;
                        }
                        if (objCorrectionMethod.HasValue) {
                            data.CorrectionMethod_Int = (int)objCorrectionMethod.Value;
                        }
                        if (bTransparent.HasValue) {
                            data.Transparent = bTransparent.Value;
                        }
                        if (nTransparencyLevel.HasValue) {
                            data.TransparencyLevel = nTransparencyLevel.Value;
                        }
                        if (objShape.HasValue) {
                            data.Shape_Int = (int)objShape.Value;
                        }
                        if (dOutlineSizeX.HasValue) {
                            data.OutlineSizeX = dOutlineSizeX.Value;
                        }
                        if (dOutlineSizeY.HasValue) {
                            data.OutlineSizeY = dOutlineSizeY.Value;
                        }
                        if (dPackageArrayOffsetX.HasValue) {
                            data.PackageArrayOffsetX = dPackageArrayOffsetX.Value;
                        }
                        if (dPackageArrayOffsetY.HasValue) {
                            data.PackageArrayOffsetY = dPackageArrayOffsetY.Value;
                        }
                        // Fields are taken from the returned contract, not from the arguments, so
                        // a value the server adjusts during creation is what the proxy then shows.
                        LoadData(GetChannel().CreateWithInitialData(data));
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (System.ServiceModel.CommunicationException exception) {
                        ReliableChannelHelper.HandleCommunicationError(ref attempts, exception, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException exception) {
                        ReliableChannelHelper.HandleCommunicationError(ref attempts, exception, SessionInstance);
                    }
                    catch (Exception exception) {
                        Logger.DoLog("GridPanelType(double? dRowPitch,double? dColumnPitch,System.Drawing.Color? objColor,double? dPackageSizeX,double? dPackageSizeY,ProxyBizTypes.PositionCorrectionMethod? objCorrectionMethod,bool? bTransparent,int? nTransparencyLevel,ProxyBizTypes.GridOutlineShape? objShape,double? dOutlineSizeX,double? dOutlineSizeY,double? dPackageArrayOffsetX,double? dPackageArrayOffsetY, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, exception);
                        throw;
                    }
                }
                scope.Commit();
            }
        }
        
        /// <summary>
        /// Ignores its row and column arguments and reloads the whole object from the server. It
        /// then registers this object with the session through RequiresReloadOnRollback. Reload
        /// runs first, so the registration happens only if the reload did not throw.
        /// </summary>
        private void OnSetGridSizeBusinessRuleCheck(int lRows, int lColumns)
        {
            Reload();
            SessionInstance.RequiresReloadOnRollback(this);
        }

        /// <summary>
        /// Runs after deserialization has rebuilt the fields. The session is attached before
        /// anything else because the cache registration and the parent fix-up below both work
        /// through it.
        /// </summary>
        void System.Runtime.Serialization.IDeserializationCallback.OnDeserialization(System.Object sender)
        {
            SetSessionInstance(Session.InitializingSessionForDeserialization);
            // Only resource objects go into the static non-server cache, keyed by OID. The null
            // check skips the registration when _session is null.
            if (_session != null && IsResourceObject)
            {
                _session.ObjectCache.AddStaticNonServer(OID, this);
            }
            // Parent links are restored last, after any cache registration, for this object and
            // its children.
            this.SetParentsAfterDeserialization();
        }

        #region Constructor
        /// <summary>
        /// Constructor
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use GridPanelType(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public GridPanelType()  {
            // Unlike the overloads that take initial data, this constructor opens no
            // TransactionScope around Create and LoadData.
            if (Logger.IsDebugEnabled) {
                Logger.DoLog("Starting GridPanelType()");
            }
            int attempts = 0;
            while (attempts < (int)SessionInstance.MaxNumberOfRetryAttempts) {
                try {
                    if (SessionInstance.IsServiceAlive == false && 
                        SessionInstance.IsInitializing == false) {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempts);
                        continue;
                    }
                    // Create() sends no initial values, so every field ends up with what the
                    // server chooses for a new object, copied in by LoadData.
                    LoadData(GetChannel().Create());
                    SessionInstance.IsServiceAlive = true;
                    // Returns rather than breaks because nothing follows the loop. If attempts
                    // reach the limit instead, the constructor finishes without LoadData ever
                    // running, leaving the fields at their initializers and _fieldPackageTypes
                    // null.
                    return;
                }
                catch (System.ServiceModel.CommunicationException exception) {
                    ReliableChannelHelper.HandleCommunicationError(ref attempts, exception, SessionInstance);
                }
                catch (System.Net.Sockets.SocketException exception) {
                    ReliableChannelHelper.HandleCommunicationError(ref attempts, exception, SessionInstance);
                }
                catch (Exception exception) {
                    Logger.DoLog("GridPanelType(): Got exception!", Logger.LogLevel.Error, exception);
                    throw;
                }
            }
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="session">The ProxyArch.Session instance that is associated with this proxy object.</param>
        public GridPanelType(ProxyArch.Session session): base(session)  {
            // Session-aware form of the parameterless constructor. Its debug text matches the
            // obsolete overload, so these log lines do not tell the two apart.
            if (Logger.IsDebugEnabled) {
                Logger.DoLog("Starting GridPanelType()");
            }
            int attempts = 0;
            while (attempts < (int)SessionInstance.MaxNumberOfRetryAttempts) {
                try {
                    if (SessionInstance.IsServiceAlive == false && 
                        SessionInstance.IsInitializing == false) {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempts);
                        continue;
                    }
                    // Same Create-then-LoadData sequence as the obsolete overload, but on the
                    // channel of the passed session and without a transaction scope.
                    LoadData(GetChannel().Create());
                    SessionInstance.IsServiceAlive = true;
                    return;
                }
                catch (System.ServiceModel.CommunicationException exception) {
                    ReliableChannelHelper.HandleCommunicationError(ref attempts, exception, SessionInstance);
                }
                catch (System.Net.Sockets.SocketException exception) {
                    ReliableChannelHelper.HandleCommunicationError(ref attempts, exception, SessionInstance);
                }
                catch (Exception exception) {
                    Logger.DoLog("GridPanelType(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, exception);
                    throw;
                }
            }
        }

        #endregion

        #region Internal Constructor
        /// <summary>
        /// internal constructor only used from other objects.
        /// </summary>
        internal GridPanelType(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GridPanelType data, IObject parent, SiplacePro.Proxy.Architecture.Objects.Session session): base (session) {
            // SetParent gets true as its second argument here and false in the constructor that
            // also receives an association id. Apart from storing _aid, that flag is the only
            // difference between the two data-based constructors.
            SetParent(parent, true, true);
            // LoadData runs before the cache registration. The OID from data, possibly remapped
            // through MapOids, is therefore already set when AddToServerObjectSubObjectCache is
            // called.
            LoadData(data);
            AddToServerObjectSubObjectCache(parent);
        }
        /// <summary>
        /// internal constructor only used from other objects.
        /// </summary>
        internal GridPanelType(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GridPanelType data, IObject parent, AssociationId aid, SiplacePro.Proxy.Architecture.Objects.Session session): base (session) {
            SetParent(parent, false, true);
            LoadData(data);
            // The association id is stored after loading. OnUpdatedAssociation later sends it to
            // the server as an int.
            _aid = aid;
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// internal constructor only used from other objects.
        /// </summary>
        internal GridPanelType(IObject parent, NotificationCreateSubObject notificationCreate, SiplacePro.Proxy.Architecture.Objects.Session session): base (session, notificationCreate) {
            // Built from a create notification with no data contract, so the object type is set
            // explicitly here instead of by LoadData.
            SetParent(parent, false, true);
            UpdateObjectType(ObjectType.GridPanelType);
            // Update packets carried by the create notification are applied before the
            // package-type map exists. ProcessUpdateNotification has no PackageTypes case, so none
            // of its cases reads the still-null map.
            if (notificationCreate.NotificationUpdate != null) {
                ProcessUpdateNotification(notificationCreate.NotificationUpdate);
            }


            // The key flag list has one entry, false, for the single char key. The same
            // one-element list is built wherever this class creates the DictionaryProxy.
            List<bool> packageTypesKeyIsValueType = new List<bool>();
            packageTypesKeyIsValueType.Add(false);
            // The map starts empty here. Entries arrive later through ProcessCreateNotification,
            // which forwards GridPanelType_m_spPackageTypes notifications to the dictionary.
            _fieldPackageTypes = new DictionaryProxy<char, GridPackageType>(SessionInstance, this, AssociationId.GridPanelType_m_spPackageTypes, false, packageTypesKeyIsValueType);
            _fieldPackageTypes.DictionaryAdding += new DictionaryChangeEvent(OnPackageTypesAdding);
            _fieldPackageTypes.DictionaryRemoving += new DictionaryChangeEvent(OnPackageTypesRemoving);
            _fieldPackageTypes.DictionaryClearing += new DictionaryChangeEvent(OnPackageTypesClearing);


            // IsLoaded is set true without any server data having been loaded. For a resource
            // object, a later LoadData call therefore returns at once.
            IsLoaded = true;
            AddToServerObjectSubObjectCache(parent);
        }
        /// <summary>
        /// internal constructor only used from other objects.
        /// </summary>
        internal GridPanelType(IObject parent, AssociationId aid, SiplacePro.Proxy.Architecture.Objects.Session session): base (session) {
            // Association-id constructor. Like the notification constructor, it loads nothing from
            // the server, builds an empty package-type map with server-forwarding handlers, and
            // keeps the field initializers as the current values.
            SetParent(parent, false, true);
            UpdateObjectType(ObjectType.GridPanelType);

            List<bool> packageTypesKeyIsValueType = new List<bool>();
            packageTypesKeyIsValueType.Add(false);
            _fieldPackageTypes = new DictionaryProxy<char, GridPackageType>(SessionInstance, this, AssociationId.GridPanelType_m_spPackageTypes, false, packageTypesKeyIsValueType);
            _fieldPackageTypes.DictionaryAdding += new DictionaryChangeEvent(OnPackageTypesAdding);
            _fieldPackageTypes.DictionaryRemoving += new DictionaryChangeEvent(OnPackageTypesRemoving);
            _fieldPackageTypes.DictionaryClearing += new DictionaryChangeEvent(OnPackageTypesClearing);

            _aid = aid;
            IsLoaded = true;
            AddToServerObjectSubObjectCache(parent);
        }

        #endregion

        #region Initialization of the object
        /// <summary>
        /// The as-cast yields null for any other contract type, and such data is ignored without an
        /// error.
        /// </summary>
        internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data) {
            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GridPanelType d = data as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GridPanelType;
            if (d != null) {
                LoadData(d);
            }
        }
        /// <summary>
        /// Contract data from the creating constructors, the internal data constructors, Reload and
        /// LoadDataFromBase all passes through this method. The whole load runs under LockObject,
        /// so two loads into the same proxy do not interleave.
        /// </summary>
        internal void LoadData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GridPanelType data) {
           // load data as defined in SIPLACE Pro template:
           lock(LockObject) 
           {
              // For a loaded resource object the method returns before touching anything. Reload
              // still performs its server call for such an object, but the fetched data is dropped
              // here.
              if (IsLoaded && IsResourceObject) return;  // avoid serivce calls in case of resource  initial loading
              Logger.DoLog("Loading GridPanelType with OID: {0}", data.OID);
              // IsLoaded stays false for the duration of the load and is set true only at the end.
              // If an exception is thrown partway, it stays false.
              IsLoaded = false;
              // A negative OID found in SessionInstance.MapOids is replaced by its mapped value,
              // and the data contract itself is changed too. For example, data.OID = -5 with
              // MapOids[-5] = 1234 gives OID 1234. A negative OID without an entry is kept as is.
              if (data.OID < 0)
              {
                if (SessionInstance.MapOids.ContainsKey(data.OID))
                {
                  data.OID = SessionInstance.MapOids[data.OID];
                }  
              }

              // SetOid runs before base.LoadData and before the two cache calls that key this
              // object by OID.
              SetOid(data.OID);
              base.LoadData(data);
              // The object is entered in the cache both as a non-server reference and as newly
              // created, under the same OID.
              SessionInstance.ObjectCache.AddNonServerReference(OID, this);
              SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID, this);
                // Scalar fields are copied straight from the contract, with no equality check and
                // no RollbackManager entry. Values that arrive through a load therefore cannot be
                // reversed through Undo.
                _fieldRowPitch = data.RowPitch;
                _fieldColumnPitch = data.ColumnPitch;
                _fieldColor = data.Color;
                _fieldPackageSizeX = data.PackageSizeX;
                _fieldPackageSizeY = data.PackageSizeY;
                // Casting an int to an enum never fails in C#, so a number with no named member is
                // stored as that raw value.
                _fieldCorrectionMethod = (ProxyBizTypes.PositionCorrectionMethod)data.CorrectionMethod_Int;
                _fieldTransparent = data.Transparent;
                _fieldTransparencyLevel = data.TransparencyLevel;
                _fieldShape = (ProxyBizTypes.GridOutlineShape)data.Shape_Int;
                _fieldOutlineSizeX = data.OutlineSizeX;
                _fieldOutlineSizeY = data.OutlineSizeY;
                _fieldPackageArrayOffsetX = data.PackageArrayOffsetX;
                _fieldPackageArrayOffsetY = data.PackageArrayOffsetY;
                // Reuse rule for composite children: if the current child has the same OID and
                // object type as the incoming one, it reloads in place and keeps the reference
                // callers may hold. Otherwise another instance is fetched or created with this
                // object as parent. Example: current OID 40 and incoming 40 of the same type
                // reloads; incoming 41 replaces it.
                if(data.Fiducials != null) {
                    if (_fieldFiducials != null && _fieldFiducials.OID == data.Fiducials.OID && _fieldFiducials.ObjectType == (ObjectType)data.Fiducials.ObjectType_Int) {
                        _fieldFiducials.LoadData(data.Fiducials);
                    } else {
                        _fieldFiducials = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FiducialList, FiducialList>(SessionInstance, data.Fiducials, this, AssociationId.GridPanelType_m_spFiducials, false);
                    }
                } else {
                    // A missing child in the data drops the local reference; nothing is sent to
                    // the server.
                    _fieldFiducials = null;
                }

                // On the first load the dictionary is created and filled from the data. Later
                // loads reconcile the existing dictionary instead, so the same dictionary instance
                // is kept across reloads.
                if (_fieldPackageTypes == null)
                {
                  List<bool> packageTypesKeyIsValueType = new List<bool>();
                  packageTypesKeyIsValueType.Add(false);
                  // For a resource object, the dictionary is created without the association id
                  // and with no change handlers attached. This class therefore forwards no edits
                  // made through it to the server.
                  if (IsResourceObject)
                  {
                    _fieldPackageTypes = new DictionaryProxy<char, GridPackageType>(SessionInstance, this, false, packageTypesKeyIsValueType);
                  }
                  else
                  {
                    _fieldPackageTypes = new DictionaryProxy<char, GridPackageType>(SessionInstance, this, AssociationId.GridPanelType_m_spPackageTypes, false, packageTypesKeyIsValueType);
                    _fieldPackageTypes.DictionaryAdding += new DictionaryChangeEvent(OnPackageTypesAdding);
                    _fieldPackageTypes.DictionaryRemoving += new DictionaryChangeEvent(OnPackageTypesRemoving);
                    _fieldPackageTypes.DictionaryClearing += new DictionaryChangeEvent(OnPackageTypesClearing);
                  }
                  if (data.PackageTypes != null)
                  {
                    // Each value is materialised with the dictionary, not this object, as its
                    // parent. It is then added with AddInternal, with -1 as the last argument.
                    foreach (var pair in data.PackageTypes)
                    {
                      var primitiveKey = pair.Key;
                      var key = primitiveKey;
                      var value = pair.Value;
                      var objectValue = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GridPackageType, GridPackageType>(SessionInstance, value, _fieldPackageTypes, AssociationId.GridPanelType_m_spPackageTypes, false);
                      _fieldPackageTypes.AddInternal(key, objectValue, -1);
                    }
                  }
                }
                else
                {
                  if (data.PackageTypes != null)
                  {
                    Dictionary<char, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GridPackageType> itemsNotToBeRemoved;
                    // The helper compares the current entries with the incoming map. It returns
                    // the entries to drop and, through itemsNotToBeRemoved, the ones to keep.
                    var itemsToBeRemoved = CollectionHelper.GetItemsToBeRemovedPrimiveKeyValueType<char, GridPackageType, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GridPackageType>(_fieldPackageTypes, data.PackageTypes, out itemsNotToBeRemoved);
                    
                    foreach (var pair in data.PackageTypes)
                    {
                      var primitiveKey = pair.Key;
                      var key = primitiveKey;
                      var value = pair.Value;
                      var objectValue = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GridPackageType, GridPackageType>(SessionInstance, value, _fieldPackageTypes, AssociationId.GridPanelType_m_spPackageTypes, false);
                      // A key not yet present is simply added with the freshly obtained object.
                      if (!_fieldPackageTypes.ContainsKey(key))
                      {
                        _fieldPackageTypes.AddInternal(key, objectValue, -1);
                      }
                      else
                      {
                        // A present key that is in itemsNotToBeRemoved is removed and re-added.
                        // The entry then points at the object just returned by
                        // GetOrCreateNonserver, even if that differs from the old one.
                        if (itemsNotToBeRemoved.ContainsKey(key))
                        {
                          _fieldPackageTypes.RemoveInternal(key);
                          _fieldPackageTypes.AddInternal(key, objectValue, -1);
                        }
                        else if (_fieldPackageTypes.ContainsKey(key))
                        {
                          // Note: This case could not occur, because we calculated with CollectionHelper::GetItemsToBeRemoved.
                        }
                      }
                    }

                    // Removals run only after all incoming keys are processed. Example: current
                    // {A, B} and incoming {B, C}, with the helper reporting A to drop and B to
                    // keep. C is added, B is replaced, and then A is removed.
                    foreach (var pair in itemsToBeRemoved)
                    {
                      _fieldPackageTypes.RemoveInternal(pair.Key);
                    }
                    
                    // A second pass over the removed values sets their parent back to the
                    // dictionary and re-adds them to its sub-object cache. It runs only after
                    // every removal is done, and it skips null values.
                    foreach (var pair in itemsToBeRemoved)
                    {
                      if (pair.Value != null)
                      {
                        pair.Value.SetParent(_fieldPackageTypes, false, true);
                        pair.Value.AddToServerObjectSubObjectCache(_fieldPackageTypes);
                      }
                    }
                  }
                  else
                  {
                    // A null PackageTypes in the data empties the existing map. On a first load,
                    // the same case leaves the new map empty.
                    _fieldPackageTypes.ClearInternal();
                  }
                }
                // The package map follows the same reuse-or-replace rule as the fiducials, under
                // its own association id.
                if(data.PackageArray != null) {
                    if (_fieldPackageArray != null && _fieldPackageArray.OID == data.PackageArray.OID && _fieldPackageArray.ObjectType == (ObjectType)data.PackageArray.ObjectType_Int) {
                        _fieldPackageArray.LoadData(data.PackageArray);
                    } else {
                        _fieldPackageArray = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GridPackageMap, GridPackageMap>(SessionInstance, data.PackageArray, this, AssociationId.GridPanelType_m_spPackageArray, false);
                    }
                } else {
                    _fieldPackageArray = null;
                }
                // Height-measurement points use the same FiducialList rule. Their association id
                // keeps them distinct from Fiducials.
                if(data.HeightMeasurementPoints != null) {
                    if (_fieldHeightMeasurementPoints != null && _fieldHeightMeasurementPoints.OID == data.HeightMeasurementPoints.OID && _fieldHeightMeasurementPoints.ObjectType == (ObjectType)data.HeightMeasurementPoints.ObjectType_Int) {
                        _fieldHeightMeasurementPoints.LoadData(data.HeightMeasurementPoints);
                    } else {
                        _fieldHeightMeasurementPoints = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FiducialList, FiducialList>(SessionInstance, data.HeightMeasurementPoints, this, AssociationId.GridPanelType_m_spHeightMeasurementPoints, false);
                    }
                } else {
                    _fieldHeightMeasurementPoints = null;
                }
                // Resource objects are also placed in the static non-server cache, the same
                // registration OnDeserialization performs.
                if (IsResourceObject)
                {
                  SessionInstance.ObjectCache.AddStaticNonServer(OID, this);
                }
                UpdateObjectType(ObjectType.GridPanelType);
                // The object type is fixed before the completion hook runs, so OnLoadDataComplete
                // sees a fully populated object.
                OnLoadDataComplete(data);
              IsLoaded = true;
           }
        }
        #endregion

        #region Reload implementations
        /// <summary>
        /// Loads a new copy of the object from the SIPLACE Pro Server<br/>
        /// And replaces the Object instances Property Values with that new data
        /// </summary>
        public override void Reload()  {
            // Public refresh. It fetches the current contract by OID, ParentId and ServerObjectId
            // and hands it to LoadData. No TransactionScope is opened here, unlike in the setters.
            if (Logger.IsDebugEnabled) {
                Logger.DoLog("Starting GridPanelType.Reload()");
            }
            int attempts = 0;
            while (attempts < (int)SessionInstance.MaxNumberOfRetryAttempts) {
                try {
                    if (SessionInstance.IsServiceAlive == false && 
                        SessionInstance.IsInitializing == false) {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempts);
                        continue;
                    }
                    Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GridPanelType data = GetChannel().Reload(OID, ParentId, ServerObjectId);
                    // For a loaded resource object, the early return in LoadData means the fetched
                    // values are not applied, although the server call above was made.
                    LoadData(data);
                    SessionInstance.IsServiceAlive = true;
                    break;
                }
                catch (System.ServiceModel.CommunicationException exception) {
                    ReliableChannelHelper.HandleCommunicationError(ref attempts, exception, SessionInstance);
                }
                catch (System.Net.Sockets.SocketException exception) {
                    ReliableChannelHelper.HandleCommunicationError(ref attempts, exception, SessionInstance);
                }
                catch (Exception exception) {
                    Logger.DoLog("GridPanelType.Reload(): Got exception!", Logger.LogLevel.Error, exception);
                    throw;
                }
            }
        }
        #endregion

        #region Trigger implementation
        /// <summary>
        /// Handler for DictionaryAdding on the package-type map. It passes the value to
        /// ValidateObjectSessionInstances, then sends the char key and the value's OID to the
        /// server in its own transaction. There is no retry loop, so a communication failure
        /// propagates and the scope is disposed uncommitted. The return value is always -1.
        /// </summary>
        private int OnPackageTypesAdding(object sender, DictionaryChangeArgs args)  {
            int lrc = -1;
            using (TransactionScope scope = new TransactionScope(SessionInstance)) {
                ValidateObjectSessionInstances(args.Value);
                // The cast means a value that is not a GridPackageType throws
                // InvalidCastException. That happens after validation and before the server
                // receives anything.
                GetChannel().PackageTypesAdd(OID, ParentId, ServerObjectId, (char)args.Key, ((GridPackageType)args.Value).OID);
                scope.Commit();
            }
            return lrc;
        }

        /// <summary>
        /// Removal sends only the key, with no value OID. Like the add handler, it has no retry
        /// loop and always returns -1.
        /// </summary>
        private int OnPackageTypesRemoving(object sender, DictionaryChangeArgs args)  {
            int lrc = -1;
            using (TransactionScope scope = new TransactionScope(SessionInstance)) {
                GetChannel().PackageTypesRemove(OID, ParentId, ServerObjectId, (char)args.Key);
                scope.Commit();
            }
            return lrc;
        }

        /// <summary>
        /// Clearing sends a single call for the whole map rather than one removal per key.
        /// </summary>
        private int OnPackageTypesClearing(object sender, DictionaryChangeArgs args)  {
            int lrc = -1;
            using (TransactionScope scope = new TransactionScope(SessionInstance)) {
                GetChannel().PackageTypesClear(OID, ParentId, ServerObjectId);
                scope.Commit();
            }
            return lrc;
        }

        #endregion

        #region Get/Set implementation
        /// <summary>
        /// Pitch of the rows (in Y direction) in mm.
        /// </summary>
        [RangeValue(0, 99999)]
        [DefaultValue(5)]
        [Documentation("Pitch of the rows (in Y direction) in mm.")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public double RowPitch  {
            get {
                return _fieldRowPitch;
            }
            set {
                // Double.Equals treats NaN as equal to NaN and 0.0 as equal to -0.0. Setting
                // either pair a second time returns here, with no server call and no rollback
                // entry.
                if (_fieldRowPitch.Equals(value)) return;
                // The value is not checked against RangeValue(0, 99999) here, so 100000 would be
                // sent to the server unchanged.
                using (TransactionScope scope = new TransactionScope(SessionInstance)) {
                    int attempts = 0;
                    while (attempts < (int)SessionInstance.MaxNumberOfRetryAttempts) {
                        try {
                            if (SessionInstance.IsServiceAlive == false && 
                                SessionInstance.IsInitializing == false) {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempts);
                                continue;
                            }
                            // The server is updated first. Only after it accepts does
                            // RollbackManager record the old value and the field change, so a
                            // throwing call leaves both untouched. Example: 5 to 7.5 sends 7.5,
                            // records 5 under GridPanelType_RowPitch, then stores 7.5.
                            GetChannel().set_RowPitch(OID, ParentId, ServerObjectId, value);
                            RollbackManager.Set(_fieldRowPitch, PropertyId.GridPanelType_RowPitch, this);
                            _fieldRowPitch = value;
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (System.ServiceModel.CommunicationException exception) {
                            ReliableChannelHelper.HandleCommunicationError(ref attempts, exception, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException exception) {
                            ReliableChannelHelper.HandleCommunicationError(ref attempts, exception, SessionInstance);
                        }
                        catch (Exception exception) {
                            Logger.DoLog("GridPanelType:double RowPitch: Got exception!", Logger.LogLevel.Error, exception);
                            throw;
                        }
                    }
                    // Commit also runs if the retries run out without success; the field then
                    // still holds the old value.
                    scope.Commit();
                }
            }
        }

        /// <summary>
        /// Pitch of the columns (in X direction) in mm.
        /// </summary>
        [RangeValue(0, 99999)]
        [DefaultValue(5)]
        [Documentation("Pitch of the columns (in X direction) in mm.")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public double ColumnPitch  {
            get {
                return _fieldColumnPitch;
            }
            set {
                // An equal value returns before a transaction scope is even created, so repeated
                // assignments cost nothing.
                if (_fieldColumnPitch.Equals(value)) return;
                using (TransactionScope scope = new TransactionScope(SessionInstance)) {
                    int attempts = 0;
                    while (attempts < (int)SessionInstance.MaxNumberOfRetryAttempts) {
                        try {
                            if (SessionInstance.IsServiceAlive == false && 
                                SessionInstance.IsInitializing == false) {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempts);
                                continue;
                            }
                            GetChannel().set_ColumnPitch(OID, ParentId, ServerObjectId, value);
                            // The previous pitch is captured before the assignment that follows.
                            // Recording after the write would store the new value, and Undo would
                            // then change nothing.
                            RollbackManager.Set(_fieldColumnPitch, PropertyId.GridPanelType_ColumnPitch, this);
                            _fieldColumnPitch = value;
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (System.ServiceModel.CommunicationException exception) {
                            ReliableChannelHelper.HandleCommunicationError(ref attempts, exception, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException exception) {
                            ReliableChannelHelper.HandleCommunicationError(ref attempts, exception, SessionInstance);
                        }
                        catch (Exception exception) {
                            Logger.DoLog("GridPanelType:double ColumnPitch: Got exception!", Logger.LogLevel.Error, exception);
                            throw;
                        }
                    }
                    scope.Commit();
                }
            }
        }

        /// <summary>
        /// Changes an object's color in SIPLACE Pro Desk.
        /// </summary>
        [Documentation("Changes an object's color in SIPLACE Pro Desk.")]
        [DefaultValue(null)]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public Color Color  {
            get {
                return _fieldColor;
            }
            set {
                // Color.Equals compares the name as well as the ARGB value. Color.Red and
                // Color.FromArgb(255, 0, 0) are therefore unequal, and assigning one over the
                // other still calls the server.
                if (_fieldColor.Equals(value)) return;
                using (TransactionScope scope = new TransactionScope(SessionInstance)) {
                    int attempts = 0;
                    while (attempts < (int)SessionInstance.MaxNumberOfRetryAttempts) {
                        try {
                            if (SessionInstance.IsServiceAlive == false && 
                                SessionInstance.IsInitializing == false) {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempts);
                                continue;
                            }
                            // The Color struct is passed to set_Color whole. When the server
                            // reports a change, ProcessUpdateNotification reads it from the
                            // packet's ColorValue rather than NewValue.
                            GetChannel().set_Color(OID, ParentId, ServerObjectId, value);
                            RollbackManager.Set(_fieldColor, PropertyId.GridPanelType_Color, this);
                            _fieldColor = value;
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (System.ServiceModel.CommunicationException exception) {
                            ReliableChannelHelper.HandleCommunicationError(ref attempts, exception, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException exception) {
                            ReliableChannelHelper.HandleCommunicationError(ref attempts, exception, SessionInstance);
                        }
                        catch (Exception exception) {
                            Logger.DoLog("GridPanelType:System.Drawing.Color Color: Got exception!", Logger.LogLevel.Error, exception);
                            throw;
                        }
                    }
                    scope.Commit();
                }
            }
        }

        /// <summary>
        /// Size of a package in X
        /// </summary>
        [RangeValue(0, 99999)]
        [DefaultValue(4)]
        [Documentation("Size of a package in X")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public double PackageSizeX  {
            get {
                return _fieldPackageSizeX;
            }
            set {
                // An unchanged size returns early, before any channel traffic or rollback entry.
                if (_fieldPackageSizeX.Equals(value)) return;
                using (TransactionScope scope = new TransactionScope(SessionInstance)) {
                    int attempts = 0;
                    while (attempts < (int)SessionInstance.MaxNumberOfRetryAttempts) {
                        try {
                            if (SessionInstance.IsServiceAlive == false && 
                                SessionInstance.IsInitializing == false) {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempts);
                                continue;
                            }
                            // RangeValue(0, 99999) is not applied here, so a negative size such as
                            // -1 reaches the server as given.
                            GetChannel().set_PackageSizeX(OID, ParentId, ServerObjectId, value);
                            // The old size goes to RollbackManager under
                            // GridPanelType_PackageSizeX, the key Undo switches on to restore it.
                            RollbackManager.Set(_fieldPackageSizeX, PropertyId.GridPanelType_PackageSizeX, this);
                            _fieldPackageSizeX = value;
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (System.ServiceModel.CommunicationException exception) {
                            ReliableChannelHelper.HandleCommunicationError(ref attempts, exception, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException exception) {
                            ReliableChannelHelper.HandleCommunicationError(ref attempts, exception, SessionInstance);
                        }
                        catch (Exception exception) {
                            Logger.DoLog("GridPanelType:double PackageSizeX: Got exception!", Logger.LogLevel.Error, exception);
                            throw;
                        }
                    }
                    scope.Commit();
                }
            }
        }

        /// <summary>
        /// Size of the package itself in Y direction.
        /// </summary>
        [RangeValue(0, 99999)]
        [DefaultValue(4)]
        [Documentation("Size of the package itself in Y direction.")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public double PackageSizeY  {
            get {
                return _fieldPackageSizeY;
            }
            set {
                // Same pattern as PackageSizeX. Example: changing 4 to 3.2 sends 3.2, records 4,
                // then stores 3.2; assigning 3.2 again returns here.
                if (_fieldPackageSizeY.Equals(value)) return;
                using (TransactionScope scope = new TransactionScope(SessionInstance)) {
                    int attempts = 0;
                    while (attempts < (int)SessionInstance.MaxNumberOfRetryAttempts) {
                        try {
                            if (SessionInstance.IsServiceAlive == false && 
                                SessionInstance.IsInitializing == false) {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempts);
                                continue;
                            }
                            GetChannel().set_PackageSizeY(OID, ParentId, ServerObjectId, value);
                            RollbackManager.Set(_fieldPackageSizeY, PropertyId.GridPanelType_PackageSizeY, this);
                            _fieldPackageSizeY = value;
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (System.ServiceModel.CommunicationException exception) {
                            ReliableChannelHelper.HandleCommunicationError(ref attempts, exception, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException exception) {
                            ReliableChannelHelper.HandleCommunicationError(ref attempts, exception, SessionInstance);
                        }
                        catch (Exception exception) {
                            Logger.DoLog("GridPanelType:double PackageSizeY: Got exception!", Logger.LogLevel.Error, exception);
                            throw;
                        }
                    }
                    scope.Commit();
                }
            }
        }

        /// <summary>
        /// Determines the position correction method the station will
        /// use to correct the component positions while placing.
        /// </summary>
        [DefaultValue(ProxyBizTypes.PositionCorrectionMethod.Undefined)]
        [Documentation("Determines the position correction method the station will use to correct the component positions while placing.")]
        [Model(true)]
        public ProxyBizTypes.PositionCorrectionMethod CorrectionMethod  {
            get {
                return _fieldCorrectionMethod;
            }
            set {
                // Enum equality compares the underlying values, so reassigning the current method
                // is a no-op.
                if (_fieldCorrectionMethod.Equals(value)) return;
                using (TransactionScope scope = new TransactionScope(SessionInstance)) {
                    int attempts = 0;
                    while (attempts < (int)SessionInstance.MaxNumberOfRetryAttempts) {
                        try {
                            if (SessionInstance.IsServiceAlive == false && 
                                SessionInstance.IsInitializing == false) {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempts);
                                continue;
                            }
                            // The method is sent as its integer value through
                            // set_CorrectionMethod_Int. The rollback entry keeps the enum itself,
                            // which Undo casts back.
                            GetChannel().set_CorrectionMethod_Int(OID, ParentId, ServerObjectId, (int)value);
                            RollbackManager.Set(_fieldCorrectionMethod, PropertyId.GridPanelType_CorrectionMethod, this);
                            _fieldCorrectionMethod = value;
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (System.ServiceModel.CommunicationException exception) {
                            ReliableChannelHelper.HandleCommunicationError(ref attempts, exception, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException exception) {
                            ReliableChannelHelper.HandleCommunicationError(ref attempts, exception, SessionInstance);
                        }
                        catch (Exception exception) {
                            Logger.DoLog("GridPanelType:ProxyBizTypes.PositionCorrectionMethod CorrectionMethod: Got exception!", Logger.LogLevel.Error, exception);
                            throw;
                        }
                    }
                    scope.Commit();
                }
            }
        }

        /// <summary>
        /// Defines all fiducials of the grid panel type
        /// </summary>
        [Documentation("Defines all fiducials of the grid panel type")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [Model(true)]
        [PropertyStereoType(PropertyType.Composite)]
        public FiducialList Fiducials {
            // Read-only reference to the child list. It is null when the server data has none, and
            // LoadData or a notification may swap it for another instance, so a reference kept by
            // a caller can go stale.
            get => _fieldFiducials;
        }

        /// <summary>
        /// Determines whether the grid panel type is shown transparent in SIPLACE Pro Desk.
        /// </summary>
        [DefaultValue(false)]
        [Documentation("Determines whether the grid panel type is shown transparent in SIPLACE Pro Desk.")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public bool Transparent  {
            get {
                return _fieldTransparent;
            }
            set {
                // Setting the current bool returns without server traffic; only a real flip
                // reaches the channel.
                if (_fieldTransparent.Equals(value)) return;
                using (TransactionScope scope = new TransactionScope(SessionInstance)) {
                    int attempts = 0;
                    while (attempts < (int)SessionInstance.MaxNumberOfRetryAttempts) {
                        try {
                            if (SessionInstance.IsServiceAlive == false && 
                                SessionInstance.IsInitializing == false) {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempts);
                                continue;
                            }
                            GetChannel().set_Transparent(OID, ParentId, ServerObjectId, value);
                            RollbackManager.Set(_fieldTransparent, PropertyId.GridPanelType_Transparent, this);
                            _fieldTransparent = value;
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (System.ServiceModel.CommunicationException exception) {
                            ReliableChannelHelper.HandleCommunicationError(ref attempts, exception, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException exception) {
                            ReliableChannelHelper.HandleCommunicationError(ref attempts, exception, SessionInstance);
                        }
                        catch (Exception exception) {
                            Logger.DoLog("GridPanelType:bool Transparent: Got exception!", Logger.LogLevel.Error, exception);
                            throw;
                        }
                    }
                    scope.Commit();
                }
            }
        }

        /// <summary>
        /// The level of transparency. Is evaluated if Transparent property is set to true.
        /// </summary>
        [RangeValue(0, 100)]
        [DefaultValue(50)]
        [Documentation("The level of transparency. Is evaluated if Transparent property is set to true.")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public int TransparencyLevel  {
            get {
                return _fieldTransparencyLevel;
            }
            set {
                // Only a changed level reaches the channel.
                if (_fieldTransparencyLevel.Equals(value)) return;
                using (TransactionScope scope = new TransactionScope(SessionInstance)) {
                    int attempts = 0;
                    while (attempts < (int)SessionInstance.MaxNumberOfRetryAttempts) {
                        try {
                            if (SessionInstance.IsServiceAlive == false && 
                                SessionInstance.IsInitializing == false) {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempts);
                                continue;
                            }
                            // No clamp to RangeValue(0, 100) is applied, so 150 is sent to the
                            // server unchanged and, if accepted, stored.
                            GetChannel().set_TransparencyLevel(OID, ParentId, ServerObjectId, value);
                            RollbackManager.Set(_fieldTransparencyLevel, PropertyId.GridPanelType_TransparencyLevel, this);
                            _fieldTransparencyLevel = value;
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (System.ServiceModel.CommunicationException exception) {
                            ReliableChannelHelper.HandleCommunicationError(ref attempts, exception, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException exception) {
                            ReliableChannelHelper.HandleCommunicationError(ref attempts, exception, SessionInstance);
                        }
                        catch (Exception exception) {
                            Logger.DoLog("GridPanelType:int TransparencyLevel: Got exception!", Logger.LogLevel.Error, exception);
                            throw;
                        }
                    }
                    scope.Commit();
                }
            }
        }

        /// <summary>
        /// Map of package types
        /// </summary>
        [Documentation("Map of package types")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [Model(true)]
        [CollectionType("char", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Char)]
        [CollectionType("GridPackageType", CollectionTypeAttribute.PartType.Value, 1, ObjectStereotype.Object)]
        [PropertyStereoType(PropertyType.Collection)]
        public DictionaryProxy<char, GridPackageType> PackageTypes {
            // Returns the live dictionary. Adding, removing or clearing through it calls the
            // server via the handlers wired in the constructors or LoadData, except for resource
            // objects. It is null only if no path built it, for example when the retry loop never
            // reached LoadData.
            get => _fieldPackageTypes;
        }

        /// <summary>
        /// Defines the distribution of the package types on the grid panel type.
        /// </summary>
        [Documentation("Defines the distribution of the package types on the grid panel type.")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [Model(true)]
        [PropertyStereoType(PropertyType.Composite)]
        public GridPackageMap PackageArray {
            // Read-only child reference that follows the same replace-or-null rules as Fiducials.
            get => _fieldPackageArray;
        }

        /// <summary>
        /// Defines the shape of the grid outline
        /// </summary>
        [DefaultValue(ProxyBizTypes.GridOutlineShape.Undefined)]
        [Documentation("Defines the shape of the grid outline")]
        [Model(true)]
        public ProxyBizTypes.GridOutlineShape Shape  {
            get {
                return _fieldShape;
            }
            set {
                // Enum equality on the underlying value decides the early return.
                if (_fieldShape.Equals(value)) return;
                using (TransactionScope scope = new TransactionScope(SessionInstance)) {
                    int attempts = 0;
                    while (attempts < (int)SessionInstance.MaxNumberOfRetryAttempts) {
                        try {
                            if (SessionInstance.IsServiceAlive == false && 
                                SessionInstance.IsInitializing == false) {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempts);
                                continue;
                            }
                            // The shape travels as an int through set_Shape_Int, mirroring how
                            // LoadData reads Shape_Int back.
                            GetChannel().set_Shape_Int(OID, ParentId, ServerObjectId, (int)value);
                            RollbackManager.Set(_fieldShape, PropertyId.GridPanelType_Shape, this);
                            _fieldShape = value;
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (System.ServiceModel.CommunicationException exception) {
                            ReliableChannelHelper.HandleCommunicationError(ref attempts, exception, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException exception) {
                            ReliableChannelHelper.HandleCommunicationError(ref attempts, exception, SessionInstance);
                        }
                        catch (Exception exception) {
                            Logger.DoLog("GridPanelType:ProxyBizTypes.GridOutlineShape Shape: Got exception!", Logger.LogLevel.Error, exception);
                            throw;
                        }
                    }
                    scope.Commit();
                }
            }
        }

        /// <summary>
        /// Size of the outline shape in X direction.
        /// </summary>
        [RangeValue(0, 2000)]
        [DefaultValue(0)]
        [Documentation("Size of the outline shape in X direction.")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public double OutlineSizeX  {
            get {
                return _fieldOutlineSizeX;
            }
            set {
                // RangeValue(0, 2000) is narrower than the package ranges, but the value is still
                // sent as given.
                if (_fieldOutlineSizeX.Equals(value)) return;
                using (TransactionScope scope = new TransactionScope(SessionInstance)) {
                    int attempts = 0;
                    while (attempts < (int)SessionInstance.MaxNumberOfRetryAttempts) {
                        try {
                            if (SessionInstance.IsServiceAlive == false && 
                                SessionInstance.IsInitializing == false) {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempts);
                                continue;
                            }
                            // Server first, then the rollback record of the old size, then the
                            // field, the same order every setter here keeps.
                            GetChannel().set_OutlineSizeX(OID, ParentId, ServerObjectId, value);
                            RollbackManager.Set(_fieldOutlineSizeX, PropertyId.GridPanelType_OutlineSizeX, this);
                            _fieldOutlineSizeX = value;
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (System.ServiceModel.CommunicationException exception) {
                            ReliableChannelHelper.HandleCommunicationError(ref attempts, exception, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException exception) {
                            ReliableChannelHelper.HandleCommunicationError(ref attempts, exception, SessionInstance);
                        }
                        catch (Exception exception) {
                            Logger.DoLog("GridPanelType:double OutlineSizeX: Got exception!", Logger.LogLevel.Error, exception);
                            throw;
                        }
                    }
                    scope.Commit();
                }
            }
        }

        /// <summary>
        /// Size of the outline shape in Y direction.
        /// </summary>
        [RangeValue(0, 2000)]
        [DefaultValue(0)]
        [Documentation("Size of the outline shape in Y direction.")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public double OutlineSizeY  {
            get {
                return _fieldOutlineSizeY;
            }
            set {
                // An equal outline size returns early, without a channel call or rollback entry.
                if (_fieldOutlineSizeY.Equals(value)) return;
                using (TransactionScope scope = new TransactionScope(SessionInstance)) {
                    int attempts = 0;
                    while (attempts < (int)SessionInstance.MaxNumberOfRetryAttempts) {
                        try {
                            if (SessionInstance.IsServiceAlive == false && 
                                SessionInstance.IsInitializing == false) {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempts);
                                continue;
                            }
                            GetChannel().set_OutlineSizeY(OID, ParentId, ServerObjectId, value);
                            RollbackManager.Set(_fieldOutlineSizeY, PropertyId.GridPanelType_OutlineSizeY, this);
                            _fieldOutlineSizeY = value;
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (System.ServiceModel.CommunicationException exception) {
                            ReliableChannelHelper.HandleCommunicationError(ref attempts, exception, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException exception) {
                            ReliableChannelHelper.HandleCommunicationError(ref attempts, exception, SessionInstance);
                        }
                        catch (Exception exception) {
                            Logger.DoLog("GridPanelType:double OutlineSizeY: Got exception!", Logger.LogLevel.Error, exception);
                            throw;
                        }
                    }
                    scope.Commit();
                }
            }
        }

        /// <summary>
        /// Shifts the package array by an X offset
        /// </summary>
        [RangeValue(-2000, 2000)]
        [DefaultValue(0)]
        [Documentation("Shifts the package array by an X offset")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public double PackageArrayOffsetX  {
            get {
                return _fieldPackageArrayOffsetX;
            }
            set {
                // Negative offsets are within RangeValue(-2000, 2000). For example, -12.5 is sent
                // and stored as is.
                if (_fieldPackageArrayOffsetX.Equals(value)) return;
                using (TransactionScope scope = new TransactionScope(SessionInstance)) {
                    int attempts = 0;
                    while (attempts < (int)SessionInstance.MaxNumberOfRetryAttempts) {
                        try {
                            if (SessionInstance.IsServiceAlive == false && 
                                SessionInstance.IsInitializing == false) {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempts);
                                continue;
                            }
                            GetChannel().set_PackageArrayOffsetX(OID, ParentId, ServerObjectId, value);
                            // The old offset is recorded under GridPanelType_PackageArrayOffsetX,
                            // so Undo can restore it.
                            RollbackManager.Set(_fieldPackageArrayOffsetX, PropertyId.GridPanelType_PackageArrayOffsetX, this);
                            _fieldPackageArrayOffsetX = value;
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (System.ServiceModel.CommunicationException exception) {
                            ReliableChannelHelper.HandleCommunicationError(ref attempts, exception, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException exception) {
                            ReliableChannelHelper.HandleCommunicationError(ref attempts, exception, SessionInstance);
                        }
                        catch (Exception exception) {
                            Logger.DoLog("GridPanelType:double PackageArrayOffsetX: Got exception!", Logger.LogLevel.Error, exception);
                            throw;
                        }
                    }
                    scope.Commit();
                }
            }
        }

        /// <summary>
        /// Shifts the package array by an Y offset
        /// </summary>
        [RangeValue(-2000, 2000)]
        [DefaultValue(0)]
        [Documentation("Shifts the package array by an Y offset")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public double PackageArrayOffsetY  {
            get {
                return _fieldPackageArrayOffsetY;
            }
            set {
                // Same early return and ordering as the X offset. A move from 0 to 3 records 0 for
                // Undo.
                if (_fieldPackageArrayOffsetY.Equals(value)) return;
                using (TransactionScope scope = new TransactionScope(SessionInstance)) {
                    int attempts = 0;
                    while (attempts < (int)SessionInstance.MaxNumberOfRetryAttempts) {
                        try {
                            if (SessionInstance.IsServiceAlive == false && 
                                SessionInstance.IsInitializing == false) {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempts);
                                continue;
                            }
                            GetChannel().set_PackageArrayOffsetY(OID, ParentId, ServerObjectId, value);
                            RollbackManager.Set(_fieldPackageArrayOffsetY, PropertyId.GridPanelType_PackageArrayOffsetY, this);
                            _fieldPackageArrayOffsetY = value;
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (System.ServiceModel.CommunicationException exception) {
                            ReliableChannelHelper.HandleCommunicationError(ref attempts, exception, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException exception) {
                            ReliableChannelHelper.HandleCommunicationError(ref attempts, exception, SessionInstance);
                        }
                        catch (Exception exception) {
                            Logger.DoLog("GridPanelType:double PackageArrayOffsetY: Got exception!", Logger.LogLevel.Error, exception);
                            throw;
                        }
                    }
                    scope.Commit();
                }
            }
        }

        /// <summary>
        /// List of fiducial placements which are used for height measurement and not for vision system.
        /// </summary>
        [Documentation("List of fiducial placements which are used for height measurement and not for vision system.")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [Model(true)]
        [PropertyStereoType(PropertyType.Composite)]
        public FiducialList HeightMeasurementPoints {
            // Read-only and possibly null. The same FiducialList type as Fiducials, handled by
            // separate branches in every load, notification and search method.
            get => _fieldHeightMeasurementPoints;
        }


        /// <summary>
        /// Get the Name of the Object
        /// </summary>
        [Model(false)]
        public string Name  {
            get {
                // Name has no backing field, so every read is a server round trip. If the loop
                // ends without a successful call, null is returned.
                string lrc = null;
                int attempts = 0;
                while (attempts < (int)SessionInstance.MaxNumberOfRetryAttempts) {
                    try {
                        if (SessionInstance.IsServiceAlive == false && 
                            SessionInstance.IsInitializing == false) {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempts);
                            continue;
                        }
                        lrc = GetChannel().get_Name(OID, ParentId, ServerObjectId);
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (System.ServiceModel.CommunicationException exception) {
                        ReliableChannelHelper.HandleCommunicationError(ref attempts, exception, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException exception) {
                        ReliableChannelHelper.HandleCommunicationError(ref attempts, exception, SessionInstance);
                    }
                    catch (Exception exception) {
                        Logger.DoLog("GridPanelType:string Name: Got exception!", Logger.LogLevel.Error, exception);
                        throw;
                    }
                }
                return lrc;
            }
            set {
                // The setter has no equality check and records nothing with RollbackManager, and
                // Undo has no Name case. A name change is therefore not reversed by this object's
                // undo.
                using (TransactionScope scope = new TransactionScope(SessionInstance)) {
                    int attempts = 0;
                    while (attempts < (int)SessionInstance.MaxNumberOfRetryAttempts) {
                        try {
                            if (SessionInstance.IsServiceAlive == false && 
                                SessionInstance.IsInitializing == false) {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempts);
                                continue;
                            }
                            GetChannel().set_Name(OID, ParentId, ServerObjectId, value);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (System.ServiceModel.CommunicationException exception) {
                            ReliableChannelHelper.HandleCommunicationError(ref attempts, exception, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException exception) {
                            ReliableChannelHelper.HandleCommunicationError(ref attempts, exception, SessionInstance);
                        }
                        catch (Exception exception) {
                            Logger.DoLog("GridPanelType:string Name: Got exception!", Logger.LogLevel.Error, exception);
                            throw;
                        }
                    }
                    scope.Commit();
                }
            }
        }

        /// <summary>
        /// Get the geometrical size in X of the Object
        /// </summary>
        [Model(false)]
        public double SizeX  {
            get {
                // Computed on the server on each read. 0 is returned if no attempt succeeds, which
                // callers cannot tell apart from a real size of zero.
                double lrc = 0d;
                int attempts = 0;
                while (attempts < (int)SessionInstance.MaxNumberOfRetryAttempts) {
                    try {
                        if (SessionInstance.IsServiceAlive == false && 
                            SessionInstance.IsInitializing == false) {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempts);
                            continue;
                        }
                        lrc = GetChannel().get_SizeX(OID, ParentId, ServerObjectId);
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (System.ServiceModel.CommunicationException exception) {
                        ReliableChannelHelper.HandleCommunicationError(ref attempts, exception, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException exception) {
                        ReliableChannelHelper.HandleCommunicationError(ref attempts, exception, SessionInstance);
                    }
                    catch (Exception exception) {
                        Logger.DoLog("GridPanelType:double SizeX: Got exception!", Logger.LogLevel.Error, exception);
                        throw;
                    }
                }
                return lrc;
            }
        }

        /// <summary>
        /// Get the geometrical size in Y of the Object
        /// </summary>
        [Model(false)]
        public double SizeY  {
            get {
                // Same as SizeX for the Y direction: a fresh server call each time, with 0 as the
                // fallback.
                double lrc = 0d;
                int attempts = 0;
                while (attempts < (int)SessionInstance.MaxNumberOfRetryAttempts) {
                    try {
                        if (SessionInstance.IsServiceAlive == false && 
                            SessionInstance.IsInitializing == false) {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempts);
                            continue;
                        }
                        lrc = GetChannel().get_SizeY(OID, ParentId, ServerObjectId);
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (System.ServiceModel.CommunicationException exception) {
                        ReliableChannelHelper.HandleCommunicationError(ref attempts, exception, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException exception) {
                        ReliableChannelHelper.HandleCommunicationError(ref attempts, exception, SessionInstance);
                    }
                    catch (Exception exception) {
                        Logger.DoLog("GridPanelType:double SizeY: Got exception!", Logger.LogLevel.Error, exception);
                        throw;
                    }
                }
                return lrc;
            }
        }

        /// <summary>
        /// Number of rows (m) in this matrix. Rows represent Packages with respect to the y-Axis.
        /// </summary>
        [RangeValue(1, 999999)]
        [DefaultValue(1)]
        [Documentation("Number of rows (m) in this matrix. Rows represent Packages with respect to the y-Axis.")]
        [Model(false)]
        public int Rows  {
            get {
                // The row count comes from the server on every access. A 0 result means either the
                // server returned 0 or no attempt succeeded, since lrc starts at 0.
                int lrc = 0;
                int attempts = 0;
                while (attempts < (int)SessionInstance.MaxNumberOfRetryAttempts) {
                    try {
                        if (SessionInstance.IsServiceAlive == false && 
                            SessionInstance.IsInitializing == false) {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempts);
                            continue;
                        }
                        lrc = GetChannel().get_Rows(OID, ParentId, ServerObjectId);
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (System.ServiceModel.CommunicationException exception) {
                        ReliableChannelHelper.HandleCommunicationError(ref attempts, exception, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException exception) {
                        ReliableChannelHelper.HandleCommunicationError(ref attempts, exception, SessionInstance);
                    }
                    catch (Exception exception) {
                        Logger.DoLog("GridPanelType:int Rows: Got exception!", Logger.LogLevel.Error, exception);
                        throw;
                    }
                }
                return lrc;
            }
        }

        /// <summary>
        /// Number of columns (n) in this matrix. Rows represent Packages with respect to the x-Axis.
        /// </summary>
        [RangeValue(1, 999999)]
        [DefaultValue(1)]
        [Documentation("Number of columns (n) in this matrix. Rows represent Packages with respect to the x-Axis.")]
        [Model(false)]
        public int Columns  {
            get {
                // Column count read from the server on each access, with the same 0 fallback as
                // Rows.
                int lrc = 0;
                int attempts = 0;
                while (attempts < (int)SessionInstance.MaxNumberOfRetryAttempts) {
                    try {
                        if (SessionInstance.IsServiceAlive == false && 
                            SessionInstance.IsInitializing == false) {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempts);
                            continue;
                        }
                        lrc = GetChannel().get_Columns(OID, ParentId, ServerObjectId);
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (System.ServiceModel.CommunicationException exception) {
                        ReliableChannelHelper.HandleCommunicationError(ref attempts, exception, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException exception) {
                        ReliableChannelHelper.HandleCommunicationError(ref attempts, exception, SessionInstance);
                    }
                    catch (Exception exception) {
                        Logger.DoLog("GridPanelType:int Columns: Got exception!", Logger.LogLevel.Error, exception);
                        throw;
                    }
                }
                return lrc;
            }
        }

        /// <summary>
        /// Gets package at given row and column.
        /// </summary>
        /// <param name="lRow">Id of the row. Expects a number from 1 to number of rows.</param>
        /// <param name="lColumn">Id of the column. Expects a number from 1 to number of columns.</param>
        /// <param name="packageType">Out parameter<br/>
        /// Package in the for the given id.</param>
        /// <param name="dOffsetX">Out parameter<br/>
        /// In X direction of the mounter's coordinate system.</param>
        /// <param name="dOffsetY">Out parameter<br/>
        /// In Y direction of the mounter's coordinate system.</param>
        public void GetPackage(int lRow, int lColumn, out GridPackageType packageType, out double dOffsetX, out double dOffsetY)  {
            // unpack the passed objects:
            try {
                // Arguments are copied into locals and the out parameters are preset, because C#
                // requires every out parameter to be assigned before the method returns. That
                // includes the case where the retry loop ends without a successful call;
                // packageType is then null and both offsets are 0.
                int __lp_row = lRow;
                int __lp_column = lColumn;
                Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GridPackageType __gp_packageType = null;
                packageType = null;
                double __gp_offsetX = 0d;
                dOffsetX = 0d;
                double __gp_offsetY = 0d;
                dOffsetY = 0d;
                using (TransactionScope scope = new TransactionScope(SessionInstance)) {
                    int attempts = 0;
                    while (attempts < (int)SessionInstance.MaxNumberOfRetryAttempts) {
                        try {
                            if (SessionInstance.IsServiceAlive == false && 
                                SessionInstance.IsInitializing == false) {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempts);
                                continue;
                            }
                            // Row and column are documented as 1-based, but no check is made here;
                            // a 0 or out-of-range index goes to the server as given.
                            GetChannel().GetPackage(OID, ParentId, ServerObjectId, __lp_row, __lp_column, out __gp_packageType, out __gp_offsetX, out __gp_offsetY);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (System.ServiceModel.CommunicationException exception) {
                            ReliableChannelHelper.HandleCommunicationError(ref attempts, exception, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException exception) {
                            // Only communication and socket errors are caught inside the loop. Any
                            // other exception skips the remaining assignments and reaches the
                            // outer catch.
                            ReliableChannelHelper.HandleCommunicationError(ref attempts, exception, SessionInstance);
                        }
                    }
                    {
                        // The package proxy is created only when ServerParentNamed is set and the
                        // server returned a package. Otherwise packageType stays null, even when
                        // the server did return one.
                        if (ServerParentNamed != null) {
                            if (__gp_packageType != null) {
                                packageType = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GridPackageType, GridPackageType>(SessionInstance, __gp_packageType, this, false);
                            }
                        }
                    }
                    {
                        // The offsets are copied whether or not a package was returned.
                        dOffsetX = __gp_offsetX;
                    }
                    {
                        dOffsetY = __gp_offsetY;
                    }

                    scope.Commit();
                }
            }
            catch (Exception exception) {
                // Exceptions from anywhere in the method, including the transaction scope, are
                // logged once here and rethrown, and the scope is left uncommitted.
                Logger.DoLog("GridPanelType.GetPackage(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
        }
        #endregion

        #region OnUpdatedAssociation implementation
        /// <summary>
        /// Triggers the called object know it should update itself from the server.
        /// </summary>
        protected override void OnUpdatedAssociation()  {
            if (Logger.IsDebugEnabled) {
                Logger.DoLog("Starting GridPanelType.OnUpdatedAssociation()");
            }
            int attempts = 0;
            while (attempts < (int)SessionInstance.MaxNumberOfRetryAttempts) {
                try {
                    if (SessionInstance.IsServiceAlive == false && 
                        SessionInstance.IsInitializing == false) {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempts);
                        continue;
                    }
                    // Tells the server that the association stored in _aid changed. ServerObjectId
                    // is passed as both the first and the third argument, with ParentId between
                    // them. No TransactionScope is used here.
                    GetChannel().AssociationChanged_Int(ServerObjectId, ParentId, ServerObjectId, (int)_aid);
                    SessionInstance.IsServiceAlive = true;
                    break;
                }
                catch (System.ServiceModel.CommunicationException exception) {
                    ReliableChannelHelper.HandleCommunicationError(ref attempts, exception, SessionInstance);
                }
                catch (System.Net.Sockets.SocketException exception) {
                    ReliableChannelHelper.HandleCommunicationError(ref attempts, exception, SessionInstance);
                }
                catch (Exception exception) {
                    Logger.DoLog("GridPanelType.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, exception);
                    throw;
                }
            }
        }
        #endregion


        private IGridPanelType GetChannel()
        {
            // A channel is looked up on every call, by contract name and session, rather than kept
            // in a field.
            return SessionManager.GetChannel<IGridPanelType>("IGridPanelType", SessionInstance);
        }
        
        Object Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IProxy.GetProxy()
        {
          // Exposes the same per-call channel as GetChannel through the IProxy interface.
          return GetChannel();
        }

        internal override void ProcessCreateNotification(NotificationCreateSubObject notificationCreate) {
            // The association id in the notification selects which child is created.
            switch ((AssociationId)notificationCreate.AID_Int) {
                case AssociationId.GridPanelType_m_spFiducials:
                    // An existing child with a nonzero OID is kept. Only a missing child, or one
                    // whose OID is still 0, is replaced by the notified object.
                    if (_fieldFiducials == null || _fieldFiducials.OID == 0) {
                        _fieldFiducials = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<FiducialList>(SessionInstance, notificationCreate, this);
                    }
                    break;
                case AssociationId.GridPanelType_m_spPackageTypes:
                    // Package-type entries are created by the dictionary itself, which receives
                    // the notification unchanged.
                    _fieldPackageTypes.ProcessCreateNotification(notificationCreate);
                    break;
                case AssociationId.GridPanelType_m_spPackageArray:
                    if (_fieldPackageArray == null || _fieldPackageArray.OID == 0) {
                        _fieldPackageArray = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<GridPackageMap>(SessionInstance, notificationCreate, this);
                    }
                    break;
                case AssociationId.GridPanelType_m_spHeightMeasurementPoints:
                    if (_fieldHeightMeasurementPoints == null || _fieldHeightMeasurementPoints.OID == 0) {
                        _fieldHeightMeasurementPoints = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<FiducialList>(SessionInstance, notificationCreate, this);
                    }
                    break;

                default:
                    // Unknown association ids go to the custom hook. The return has the same
                    // effect as a break, since nothing follows the switch.
                    OnCustomProcessCreateNotification(notificationCreate);
                    return;
            }
        }

        internal override bool ProcessDeleteSubObjectNotification(int nDeleteSubObjectOid) {
            // Children are checked in the order fiducials, package types, package map, height
            // points. The first match handles the delete and returns true, and the custom hook is
            // asked only if none matched.
            if(_fieldFiducials != null) {
                if(_fieldFiducials.OID == nDeleteSubObjectOid) {
                    // via Collection::RemoveInternal(IObject) the parent of destroyed object are set empty
                    // for this reason it is not possible to transfer data
                    // via the Session.ObjectCache are all referenced of this object found
                    // do first the data transfer and later the destruction from the parent
                    if (ServerParentNamed != null) {
                        // The named server parent drops the child before the field is cleared, so
                        // the removal still sees the object with its references intact.
                        ServerParentNamed.RemoveSubObject(_fieldFiducials);
                    }
                    _fieldFiducials = null;
                    return true;
                }
            }
            // The dictionary is queried without a null check, so this method expects
            // _fieldPackageTypes to have been created by a constructor or LoadData.
            if (_fieldPackageTypes.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid) == true) {
                return true;
            }
            if(_fieldPackageArray != null) {
                if(_fieldPackageArray.OID == nDeleteSubObjectOid) {
                    // via Collection::RemoveInternal(IObject) the parent of destroyed object are set empty
                    // for this reason it is not possible to transfer data
                    // via the Session.ObjectCache are all referenced of this object found
                    // do first the data transfer and later the destruction from the parent
                    if (ServerParentNamed != null) {
                        ServerParentNamed.RemoveSubObject(_fieldPackageArray);
                    }
                    _fieldPackageArray = null;
                    return true;
                }
            }
            if(_fieldHeightMeasurementPoints != null) {
                if(_fieldHeightMeasurementPoints.OID == nDeleteSubObjectOid) {
                    // via Collection::RemoveInternal(IObject) the parent of destroyed object are set empty
                    // for this reason it is not possible to transfer data
                    // via the Session.ObjectCache are all referenced of this object found
                    // do first the data transfer and later the destruction from the parent
                    if (ServerParentNamed != null) {
                        ServerParentNamed.RemoveSubObject(_fieldHeightMeasurementPoints);
                    }
                    _fieldHeightMeasurementPoints = null;
                    return true;
                }
            }
            return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        }
        internal override void ProcessUpdateNotification(NotificationUpdate notificationUpdate) {
            // Applies each packet in turn. For every property except Color, the packet's version
            // goes to SetVersionAndUpdate along with the new value.
            foreach(NotificationUpdatePacket notificationPacket in notificationUpdate.Packets) {
                int version = notificationPacket.Version;
                switch ((PropertyId)notificationPacket.PropertyId_Int) {
                    case PropertyId.GridPanelType_RowPitch:
                        // NewValue is unboxed, so it must hold exactly the field's type. A boxed
                        // int 5 for RowPitch would throw InvalidCastException, while a boxed 5.0
                        // is accepted.
                        SetVersionAndUpdate(PropertyId.GridPanelType_RowPitch, version, ref _fieldRowPitch, (double)notificationPacket.NewValue);
                        break;
                    case PropertyId.GridPanelType_ColumnPitch:
                        SetVersionAndUpdate(PropertyId.GridPanelType_ColumnPitch, version, ref _fieldColumnPitch, (double)notificationPacket.NewValue);
                        break;
                    case PropertyId.GridPanelType_Color:
                        // Color comes from ColorValue and is assigned directly, with no version
                        // passed.
                        _fieldColor = notificationPacket.ColorValue;
                        break;
                    case PropertyId.GridPanelType_PackageSizeX:
                        SetVersionAndUpdate(PropertyId.GridPanelType_PackageSizeX, version, ref _fieldPackageSizeX, (double)notificationPacket.NewValue);
                        break;
                    case PropertyId.GridPanelType_PackageSizeY:
                        SetVersionAndUpdate(PropertyId.GridPanelType_PackageSizeY, version, ref _fieldPackageSizeY, (double)notificationPacket.NewValue);
                        break;
                    case PropertyId.GridPanelType_CorrectionMethod:
                        SetVersionAndUpdate(PropertyId.GridPanelType_CorrectionMethod, version, ref _fieldCorrectionMethod, (ProxyBizTypes.PositionCorrectionMethod)notificationPacket.NewValue);
                        break;
                    case PropertyId.GridPanelType_Fiducials:
                        // Object-valued packets replace the child reference through
                        // SetVersionAndUpdate. The cast throws if NewValue has another type, but a
                        // null NewValue passes it.
                        SetVersionAndUpdate(PropertyId.GridPanelType_Fiducials, version, ref _fieldFiducials, (FiducialList)notificationPacket.NewValue);
                        break;
                    case PropertyId.GridPanelType_Transparent:
                        SetVersionAndUpdate(PropertyId.GridPanelType_Transparent, version, ref _fieldTransparent, (bool)notificationPacket.NewValue);
                        break;
                    case PropertyId.GridPanelType_TransparencyLevel:
                        SetVersionAndUpdate(PropertyId.GridPanelType_TransparencyLevel, version, ref _fieldTransparencyLevel, (int)notificationPacket.NewValue);
                        break;
                    case PropertyId.GridPanelType_PackageArray:
                        SetVersionAndUpdate(PropertyId.GridPanelType_PackageArray, version, ref _fieldPackageArray, (GridPackageMap)notificationPacket.NewValue);
                        break;
                    case PropertyId.GridPanelType_Shape:
                        SetVersionAndUpdate(PropertyId.GridPanelType_Shape, version, ref _fieldShape, (ProxyBizTypes.GridOutlineShape)notificationPacket.NewValue);
                        break;
                    case PropertyId.GridPanelType_OutlineSizeX:
                        SetVersionAndUpdate(PropertyId.GridPanelType_OutlineSizeX, version, ref _fieldOutlineSizeX, (double)notificationPacket.NewValue);
                        break;
                    case PropertyId.GridPanelType_OutlineSizeY:
                        SetVersionAndUpdate(PropertyId.GridPanelType_OutlineSizeY, version, ref _fieldOutlineSizeY, (double)notificationPacket.NewValue);
                        break;
                    case PropertyId.GridPanelType_PackageArrayOffsetX:
                        SetVersionAndUpdate(PropertyId.GridPanelType_PackageArrayOffsetX, version, ref _fieldPackageArrayOffsetX, (double)notificationPacket.NewValue);
                        break;
                    case PropertyId.GridPanelType_PackageArrayOffsetY:
                        SetVersionAndUpdate(PropertyId.GridPanelType_PackageArrayOffsetY, version, ref _fieldPackageArrayOffsetY, (double)notificationPacket.NewValue);
                        break;
                    case PropertyId.GridPanelType_HeightMeasurementPoints:
                        SetVersionAndUpdate(PropertyId.GridPanelType_HeightMeasurementPoints, version, ref _fieldHeightMeasurementPoints, (FiducialList)notificationPacket.NewValue);
                        break;

                    default:
                        // Unknown property ids go to the custom hook. Here continue behaves like
                        // break, because nothing follows the switch in the loop body.
                        OnCustomProcessUpdateNotification(notificationPacket);
                        continue;
                }
            }
        }




        #region Search object trees for child objects
        /// <summary>
        /// Find object for the OID given by the parameter. 
        /// </summary>
        /// <param name="nOid">OID of the object to be found</param>
        /// <returns>Found Object or null if not found </returns>
        public override IObject FindObject(int nOid) {
            // Public wrapper around InternalFindObject that adds logging. The finally block logs
            // the outcome even when an exception is rethrown, and then reports not found, because
            // lrc is still null.
            IObject lrc = null;
            if (Logger.IsDebugEnabled) {
                Logger.DoLog("Starting GridPanelType[{1}]:FindObject({0})", nOid, this.OID);
            }
            try {
                lrc = InternalFindObject(nOid);
            } catch (Exception exception) {
                Logger.DoLog("GridPanelType.FindObject(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            } finally{
                if (lrc != null) {
                    Logger.DoLog("GridPanelType[{2}].FindObject({0}) found object type: {1}", nOid, lrc.GetType().Name, OID);
                } else {
                    Logger.DoLog("GridPanelType[{1}].FindObject({0}) did not find Object", nOid, OID);
                }
            }
            return lrc;
        }

        /// <summary>
        ///  Find object for the OID given by the parameter.
        /// </summary>
        /// <param name="nOid">OID of the object to be found.</param>
        /// <returns>Found Object or null if not found.</returns>
        public override IObject FindObjectDeep(int nOid) {
            // Same wrapper pattern over InternalFindObjectDeep, with identical logging behaviour
            // on success, miss and exception.
            IObject lrc = null;
            if (Logger.IsDebugEnabled) {
                Logger.DoLog("Starting GridPanelType[{1}]:FindObjectDeep({0})", nOid, this.OID);
            }
            try {
                lrc = InternalFindObjectDeep(nOid);
            } catch (Exception exception) {
                Logger.DoLog("GridPanelType.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            } finally{
                if (lrc != null) {
                    Logger.DoLog("GridPanelType[{2}].FindObjectDeep({0}) found object type: {1}", nOid, lrc.GetType().Name, OID);
                } else {
                    Logger.DoLog("GridPanelType[{1}].FindObjectDeep({0}) did not find Object", nOid, OID);
                }
            }
            return lrc;
        }

        /// <summary>
        /// Retrieves direct child server objects contained in this object.<br/>
        /// Found objects are all Non-Aggregation Objects and Containment for sub objects except }for Composite.<br/>
        /// Result is added to dictionary with object Id as Key and Hierarchy Level as value.
        /// </summary>
        /// <param name="bOnlyIncludeLoaded">Only return objects that are loaded.</param>
        /// <param name="nHierarchyLevel">The level in the hierarchy relative to the root object that was called</param>
        /// <param name="dictServerObjects">Resulting objects.</param>
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)  {
            // The null check runs before any logging, so a null dictionary fails at once with
            // ArgumentNullException.
            if (dictServerObjects == null) {
                throw new System.ArgumentNullException("dictServerObjects");
            }
            if (Logger.IsDebugEnabled) {
                Logger.DoLog("Starting GridPanelType[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID);
            }
            try {
                InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            } catch (Exception exception) {
                Logger.DoLog("GridPanelType.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            } finally{
                // The final log reports the dictionary's total count, which includes entries the
                // caller added before this call.
                Logger.DoLog("GridPanelType[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID, dictServerObjects.Count);
            }
        }

        /// <summary>
        /// Get all child subojects including the sub-objects of sub-objects<br/>
        /// this is useful for undo-facilities<br/>
        /// only (named) sub-objects are returned, no non-named child objects
        /// </summary>
        /// <param name="childObjects">Collection of the all sub objects.</param>
        public override void GetChildSubObjects(List<IObject> childObjects)  {
            // Fails fast on a null list, then delegates; exceptions are logged and rethrown
            // unchanged.
            if (childObjects == null) throw new System.ArgumentNullException("childObjects");
            try {
                InternalGetChildSubObjects(childObjects);
            } catch (Exception exception) {
                Logger.DoLog("GridPanelType.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
        }

        /// <summary>
        /// Returns an IObject that represents the ServerObject referenced with.<br/>
        /// the given ServerObjectId. <br/>
        /// If no local representation of this object exists, null is returned (likely it is useful to call IProxy:GetChildServerObjects() first).
        /// </summary>
        /// <param name="nServerObjectId">ServerObject Id of the object to be found.</param>
        /// <returns>Found Object or null if not found.</returns>
        public override IObject FindServerObject(int nServerObjectId) {
            // Wrapper over InternalFindServerObject with the same finally-logging rule as
            // FindObject.
            IObject lrc = null;
            if (Logger.IsDebugEnabled) {
                Logger.DoLog("Starting GridPanelType[{1}]:FindServerObject({0})", nServerObjectId, this.OID);
            }
            try {
                lrc = InternalFindServerObject(nServerObjectId);
            } catch (Exception exception) {
                Logger.DoLog("GridPanelType.FindServerObject(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            } finally{
                if (lrc != null) {
                    Logger.DoLog("GridPanelType[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, lrc.GetType().Name, OID);
                } else {
                    Logger.DoLog("GridPanelType[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID);
                }
            }
            return lrc;
        }

        /// <summary>
        /// Determines whether an object is referenced within the hierarchy. <br/>
        /// E.g. one object might be referenced by multiple other objects, but is only present one time in the hierarchy.
        /// </summary>
        /// <param name="nOid">The object id to check.</param>
        /// <returns>True if contained in hierarchy.</returns>
        public override bool IsReferencedInHierarchy(int nOid) {
            // Wrapper over InternalIsReferencedInHierarchy. The finally block logs false when an
            // exception is rethrown, because lrc keeps its initial value.
            bool lrc = false;
            if (Logger.IsDebugEnabled) {
                Logger.DoLog("Starting GridPanelType[{1}]:IsReferencedInHierarchy({0})", nOid, this.OID);
            }
            try {
                lrc = InternalIsReferencedInHierarchy(nOid);
            } catch (Exception exception) {
                Logger.DoLog("GridPanelType.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            } finally{
                Logger.DoLog("GridPanelType[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, lrc, OID);
            }
            return lrc;
        }




        #endregion

        #region IUndo lo level implementation.
        /// <summary>
        /// Reverts one property change recorded by a setter. Only the first UndoProperty of the
        /// operation is read; its stored value is swapped into the field, and the current value
        /// moves into obj. Example: RowPitch changed from 5 to 7.5 records 5, so Undo sets the
        /// field back to 5 and obj becomes 7.5.
        /// </summary>
        void Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IUndo.Undo(SiplacePro.Proxy.Architecture.Rollback.UndoOperation operation) {
            SiplacePro.Proxy.Architecture.Rollback.UndoProperty up = operation[0];
            PropertyId id = up.Id;
            object obj = up.Value;
            // Only scalar properties have cases here. Fiducials, PackageTypes, PackageArray and
            // HeightMeasurementPoints go to OnCustomUndo, and Name is never recorded by its
            // setter.
            switch (id) {
                case PropertyId.GridPanelType_RowPitch:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID.ToString() + "] PropertyId [" + id.ToString() + "] Value ] [" + _fieldRowPitch.ToString() + "] Orig Value = [" + obj.ToString() + "].", "Undo");
                    object tempRowPitch = _fieldRowPitch;
                    // Unboxing must match the stored type. The setters record the field itself, so
                    // a double field gets back a boxed double.
                    _fieldRowPitch = (double)obj;
                    obj = tempRowPitch;
                    break;
                case PropertyId.GridPanelType_ColumnPitch:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID.ToString() + "] PropertyId [" + id.ToString() + "] Value ] [" + _fieldColumnPitch.ToString() + "] Orig Value = [" + obj.ToString() + "].", "Undo");
                    object tempColumnPitch = _fieldColumnPitch;
                    _fieldColumnPitch = (double)obj;
                    obj = tempColumnPitch;
                    break;
                case PropertyId.GridPanelType_Color:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID.ToString() + "] PropertyId [" + id.ToString() + "] Value ] [" + _fieldColor.ToString() + "] Orig Value = [" + obj.ToString() + "].", "Undo");
                    object tempColor = _fieldColor;
                    // Color is a struct, so the cast unboxes the recorded copy, and the log above
                    // prints both values with Color.ToString.
                    _fieldColor = (Color)obj;
                    obj = tempColor;
                    break;
                case PropertyId.GridPanelType_PackageSizeX:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID.ToString() + "] PropertyId [" + id.ToString() + "] Value ] [" + _fieldPackageSizeX.ToString() + "] Orig Value = [" + obj.ToString() + "].", "Undo");
                    object tempPackageSizeX = _fieldPackageSizeX;
                    _fieldPackageSizeX = (double)obj;
                    obj = tempPackageSizeX;
                    break;
                case PropertyId.GridPanelType_PackageSizeY:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID.ToString() + "] PropertyId [" + id.ToString() + "] Value ] [" + _fieldPackageSizeY.ToString() + "] Orig Value = [" + obj.ToString() + "].", "Undo");
                    object tempPackageSizeY = _fieldPackageSizeY;
                    _fieldPackageSizeY = (double)obj;
                    obj = tempPackageSizeY;
                    break;
                case PropertyId.GridPanelType_CorrectionMethod:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID.ToString() + "] PropertyId [" + id.ToString() + "] Value ] [" + _fieldCorrectionMethod.ToString() + "] Orig Value = [" + obj.ToString() + "].", "Undo");
                    object tempCorrectionMethod = _fieldCorrectionMethod;
                    // The recorded enum is unboxed to its own type. Its ToString in the log gives
                    // the member name, or the number when the value has no name.
                    _fieldCorrectionMethod = (ProxyBizTypes.PositionCorrectionMethod)obj;
                    obj = tempCorrectionMethod;
                    break;
                case PropertyId.GridPanelType_Transparent:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID.ToString() + "] PropertyId [" + id.ToString() + "] Value ] [" + _fieldTransparent.ToString() + "] Orig Value = [" + obj.ToString() + "].", "Undo");
                    object tempTransparent = _fieldTransparent;
                    _fieldTransparent = (bool)obj;
                    obj = tempTransparent;
                    break;
                case PropertyId.GridPanelType_TransparencyLevel:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID.ToString() + "] PropertyId [" + id.ToString() + "] Value ] [" + _fieldTransparencyLevel.ToString() + "] Orig Value = [" + obj.ToString() + "].", "Undo");
                    object tempTransparencyLevel = _fieldTransparencyLevel;
                    _fieldTransparencyLevel = (int)obj;
                    obj = tempTransparencyLevel;
                    break;
                case PropertyId.GridPanelType_Shape:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID.ToString() + "] PropertyId [" + id.ToString() + "] Value ] [" + _fieldShape.ToString() + "] Orig Value = [" + obj.ToString() + "].", "Undo");
                    object tempShape = _fieldShape;
                    _fieldShape = (ProxyBizTypes.GridOutlineShape)obj;
                    obj = tempShape;
                    break;
                case PropertyId.GridPanelType_OutlineSizeX:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID.ToString() + "] PropertyId [" + id.ToString() + "] Value ] [" + _fieldOutlineSizeX.ToString() + "] Orig Value = [" + obj.ToString() + "].", "Undo");
                    object tempOutlineSizeX = _fieldOutlineSizeX;
                    _fieldOutlineSizeX = (double)obj;
                    obj = tempOutlineSizeX;
                    break;
                case PropertyId.GridPanelType_OutlineSizeY:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID.ToString() + "] PropertyId [" + id.ToString() + "] Value ] [" + _fieldOutlineSizeY.ToString() + "] Orig Value = [" + obj.ToString() + "].", "Undo");
                    object tempOutlineSizeY = _fieldOutlineSizeY;
                    _fieldOutlineSizeY = (double)obj;
                    obj = tempOutlineSizeY;
                    break;
                case PropertyId.GridPanelType_PackageArrayOffsetX:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID.ToString() + "] PropertyId [" + id.ToString() + "] Value ] [" + _fieldPackageArrayOffsetX.ToString() + "] Orig Value = [" + obj.ToString() + "].", "Undo");
                    object tempPackageArrayOffsetX = _fieldPackageArrayOffsetX;
                    _fieldPackageArrayOffsetX = (double)obj;
                    obj = tempPackageArrayOffsetX;
                    break;
                case PropertyId.GridPanelType_PackageArrayOffsetY:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID.ToString() + "] PropertyId [" + id.ToString() + "] Value ] [" + _fieldPackageArrayOffsetY.ToString() + "] Orig Value = [" + obj.ToString() + "].", "Undo");
                    object tempPackageArrayOffsetY = _fieldPackageArrayOffsetY;
                    _fieldPackageArrayOffsetY = (double)obj;
                    obj = tempPackageArrayOffsetY;
                    break;

                default:
                    // The hook's result replaces obj for properties without a case here.
                    obj = OnCustomUndo(id, obj);
                    break;
            }
        }
        #endregion

        #region Search object trees for child objects custom implementation
        /// <summary>
        /// Find object for the OID given by the parameter. </summary>
        public override IObject InternalFindObject(int nOid) {
            // Searches depth-first. This object is checked first, then each child's subtree before
            // that child's own OID, in the order fiducials, package types, package map, height
            // points. The first hit is returned, so if two children match the same OID the earlier
            // one wins.
            try {
                // recursive for childobjects for known objects in SIPLACE Pro template
                if (OID == nOid) {
                    return this;
                }
                SiplacePro.Proxy.Architecture.Interfaces.IObject obj = null;
                if(_fieldFiducials != null) {
                    obj = ((SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldFiducials).InternalFindObject(nOid);
                    if(obj != null) {
                        return obj;
                    }
                    if(_fieldFiducials.OID == nOid) {
                        return _fieldFiducials;
                    }
                }
                if(_fieldPackageTypes != null) {
                    obj = ((SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldPackageTypes).InternalFindObject(nOid);
                    if (obj != null) {
                        return obj;
                    }
                    if(_fieldPackageTypes.OID == nOid) {
                        return _fieldPackageTypes;
                    }
                }
                if(_fieldPackageArray != null) {
                    obj = ((SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldPackageArray).InternalFindObject(nOid);
                    if(obj != null) {
                        return obj;
                    }
                    if(_fieldPackageArray.OID == nOid) {
                        return _fieldPackageArray;
                    }
                }
                if(_fieldHeightMeasurementPoints != null) {
                    obj = ((SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldHeightMeasurementPoints).InternalFindObject(nOid);
                    if(obj != null) {
                        return obj;
                    }
                    if(_fieldHeightMeasurementPoints.OID == nOid) {
                        return _fieldHeightMeasurementPoints;
                    }
                }
                // Reached only when nothing matched. The hook's result, possibly null, is returned
                // as is.
                obj = OnInternalFindObject(nOid);
                return obj;
            } catch (Exception exception) {
                Logger.DoLog("GridPanelType.InternalFindObject(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
        }

        /// <summary>
        /// Find object by Object Id in all direct and indirect  sub objects. All object types checked, all lazy loaded<br/>
        /// objects are requested from SIPLACE server on demand.<br/>
        /// </summary>
        /// <param name="nOid"></param>
        public override IObject InternalFindObjectDeep(int nOid) {
            // Same order and the same first-hit rule as InternalFindObject, but each child is
            // searched with its deep variant.
            try {
                IObject compare = null;
                // recursive for childobjects for known objects in SIPLACE Pro template
                if(OID == nOid)
                {
                  return this;
                }
                if(_fieldFiducials != null)
                {
                  compare = ((SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldFiducials).InternalFindObjectDeep(nOid);
                  if (compare != null)
                  {
                    return compare;
                  }
                  if(_fieldFiducials.OID == nOid)
                  {
                    return _fieldFiducials;
                  }
                }
                if(_fieldPackageTypes != null) {
                    compare = ((SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldPackageTypes).InternalFindObjectDeep(nOid);
                    if (compare != null) {
                        return compare;
                    }
                    if(_fieldPackageTypes.OID == nOid) {
                        return _fieldPackageTypes;
                    }
                }
                if(_fieldPackageArray != null)
                {
                  compare = ((SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldPackageArray).InternalFindObjectDeep(nOid);
                  if (compare != null)
                  {
                    return compare;
                  }
                  if(_fieldPackageArray.OID == nOid)
                  {
                    return _fieldPackageArray;
                  }
                }
                if(_fieldHeightMeasurementPoints != null)
                {
                  compare = ((SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldHeightMeasurementPoints).InternalFindObjectDeep(nOid);
                  if (compare != null)
                  {
                    return compare;
                  }
                  if(_fieldHeightMeasurementPoints.OID == nOid)
                  {
                    return _fieldHeightMeasurementPoints;
                  }
                }
                // The deep custom hook is the last resort. Its null result means not found.
                compare = OnInternalFindObjectDeep(nOid);
                return compare;
            } catch (Exception exception) {
                Logger.DoLog("GridPanelType.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
        }

        /// <summary>
        /// Returns an IObject that represents the ServerObject.
        /// </summary>
        public override IObject InternalFindServerObject(int nServerObjectId) {
            // Unlike the OID searches, this method never matches this object itself. Only the four
            // children are searched, then the hook.
            try {
                IObject compare = null;
                // recursive for childobjects for known objects in SIPLACE Pro template
                if(_fieldFiducials != null) {
                    compare = ((SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldFiducials).InternalFindServerObject(nServerObjectId);
                    if(compare != null) {
                        return compare;
                    }
                }
                if(_fieldPackageTypes != null) {
                    compare = ((SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldPackageTypes).InternalFindServerObject(nServerObjectId);
                    if(compare != null) {
                        return compare;
                    }
                }
                if(_fieldPackageArray != null) {
                    compare = ((SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldPackageArray).InternalFindServerObject(nServerObjectId);
                    if(compare != null) {
                        return compare;
                    }
                }
                if(_fieldHeightMeasurementPoints != null) {
                    compare = ((SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldHeightMeasurementPoints).InternalFindServerObject(nServerObjectId);
                    if(compare != null) {
                        return compare;
                    }
                }
                compare = OnInternalFindServerObject(nServerObjectId);
                return compare;
            } catch (Exception exception) {
                Logger.DoLog("GridPanelType.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
        }

        /// <summary>
        /// Gets direct child server objects contained in this object. 
        /// </summary>
        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects) {
            try {
                // The level is raised once before descending, so every child sees the caller's
                // level plus one. Called with 0, the children report at 1 and their own children
                // at 2.
                nHierarchyLevel++;
                // recursive for childobjects for known objects in SIPLACE Pro template
                if(_fieldFiducials != null && _fieldFiducials.IsResourceObject == false) {
                    ((SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldFiducials).InternalGetChildServerObjects(bOnlyIncludeLoaded,  nHierarchyLevel, dictServerObjects);
                }
                // Resource children are skipped entirely, and bOnlyIncludeLoaded is passed
                // unchanged to each child that is visited.
                if(_fieldPackageTypes != null && _fieldPackageTypes.IsResourceObject == false) {
                    ((SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldPackageTypes).InternalGetChildServerObjects(bOnlyIncludeLoaded,  nHierarchyLevel, dictServerObjects);
                }
                if(_fieldPackageArray != null && _fieldPackageArray.IsResourceObject == false) {
                    ((SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldPackageArray).InternalGetChildServerObjects(bOnlyIncludeLoaded,  nHierarchyLevel, dictServerObjects);
                }
                if(_fieldHeightMeasurementPoints != null && _fieldHeightMeasurementPoints.IsResourceObject == false) {
                    ((SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldHeightMeasurementPoints).InternalGetChildServerObjects(bOnlyIncludeLoaded,  nHierarchyLevel, dictServerObjects);
                }
                OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            } catch (Exception exception) {
                Logger.DoLog("GridPanelType.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
        }

        /// <summary>
        /// Gets all child objects including the sub-objects of sub-objects
        /// </summary>
        public override void InternalGetChildSubObjects(List<IObject> childObjects) {
            try {
                // This object is added first, ahead of its children, so callers receive parents
                // before sub-objects.
                childObjects.Add(this);
                // recursive for childobjects for known objects in SIPLACE Pro template
                if(_fieldFiducials != null && 
                 _fieldFiducials.IsResourceObject == false &&  
                _fieldFiducials.IsNamedObject == false) {
                    ((SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldFiducials).InternalGetChildSubObjects(childObjects);
                }
                // A child is descended into only when it is neither a resource object nor a named
                // object.
                if(_fieldPackageTypes != null && 
                 _fieldPackageTypes.IsResourceObject == false &&  
                _fieldPackageTypes.IsNamedObject == false) {
                    ((SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldPackageTypes).InternalGetChildSubObjects(childObjects);
                }
                if(_fieldPackageArray != null && 
                 _fieldPackageArray.IsResourceObject == false &&  
                _fieldPackageArray.IsNamedObject == false) {
                    ((SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldPackageArray).InternalGetChildSubObjects(childObjects);
                }
                if(_fieldHeightMeasurementPoints != null && 
                 _fieldHeightMeasurementPoints.IsResourceObject == false &&  
                _fieldHeightMeasurementPoints.IsNamedObject == false) {
                    ((SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldHeightMeasurementPoints).InternalGetChildSubObjects(childObjects);
                }
                OnInternalGetChildSubObjects(childObjects);
            } catch (Exception exception) {
                Logger.DoLog("GridPanelType.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
        }

        /// <summary>
        /// Determines whether an object is referenced within the hierarchy.
        /// </summary>
        public override bool InternalIsReferencedInHierarchy(int nOid) {
            // Returns true as soon as this object, any child subtree or any child's own OID
            // matches. The hook decides only when none did.
            try {
                // recursive for childobjects for known objects in SIPLACE Pro template
                if(OID == nOid) {
                    return true;
                }
                if(_fieldFiducials != null) {
                    if(((SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldFiducials).InternalIsReferencedInHierarchy(nOid) == true) {
                        return true;
                    }
                    if(_fieldFiducials.OID == nOid) {
                        return true;
                    }
                }
                if(_fieldPackageTypes != null) {
                    if(((SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldPackageTypes).InternalIsReferencedInHierarchy(nOid) == true) {
                        return true;
                    }
                    if(_fieldPackageTypes.OID == nOid) {
                        return true;
                    }
                }
                if(_fieldPackageArray != null) {
                    if(((SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldPackageArray).InternalIsReferencedInHierarchy(nOid) == true) {
                        return true;
                    }
                    if(_fieldPackageArray.OID == nOid) {
                        return true;
                    }
                }
                if(_fieldHeightMeasurementPoints != null) {
                    if(((SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldHeightMeasurementPoints).InternalIsReferencedInHierarchy(nOid) == true) {
                        return true;
                    }
                    if(_fieldHeightMeasurementPoints.OID == nOid) {
                        return true;
                    }
                }
                return OnInternalIsReferencedInHierarchy(nOid);
            } catch (Exception exception) {
                Logger.DoLog("GridPanelType.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
        }
        #endregion
    }
}
