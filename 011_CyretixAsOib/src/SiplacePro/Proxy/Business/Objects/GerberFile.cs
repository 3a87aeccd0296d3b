/*
 * Mirrors a gerber file record kept by a remote service: the raw data stream, original file name,
 * offsets, scale, angle, coordinate system, a rendering flag and an ordered list of layer display
 * settings. Constructors and Reload get a data contract over the IGerberFile channel and pass it
 * to LoadData, which copies it into the fields and reconciles the child proxies. Setters work the
 * other way: they send the value to the service, then record the old value with RollbackManager
 * and store the new one. Notifications, undo and list-change events also write these fields, and
 * the lookup methods walk the two children.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    #region Using Directives

    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Runtime.Serialization;

    using Cyretix.As.Oib.Common.Proxy.Logging;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
    using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
    using Cyretix.As.Oib.SiplacePro.Proxy.Types;

    using Architecture_BaseClasses = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
    using Architecture_Interfaces = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
    using Architecture_Objects = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
    using Architecture_Rollback = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
    using Architecture_Types = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
    using Business_Objects = Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects;
    using Business_Types = Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
    using DataContractArchitecture_BaseClasses = Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
    using DataContractArchitecture_Notifications = Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
    using DataContractBiz_Objects = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
    using ServiceContractBiz_Objects = Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
    using Types = Cyretix.As.Oib.SiplacePro.Proxy.Types;

    #endregion Using Directives

    ///<summary>The gerber file data, along with its display data</summary>
    [Serializable]
	public sealed class GerberFile : NonServerObjectBase, IDeserializationCallback, Architecture_Interfaces.IProxy, Architecture_Interfaces.IUndo
    {
        #region Private Member Variables

        /// <summary>
        /// Proxy for the raw gerber stream; null when the contract carries none. LoadData reloads
        /// the current instance in place when OID and object type match. The setter and Undo detach
        /// a displaced instance from the sub-object cache before replacing it.
        /// </summary>
        private StreamWrapper _fieldRawGerberData;
        /// <summary>
        /// Starts as an empty string, so the Equals call in the OriginalFileName setter has an
        /// instance to run on before any load. LoadData later overwrites it with whatever the
        /// contract holds.
        /// </summary>
        private string _fieldOriginalFileName = "";
        /// <summary>
        /// X image offset. The property declares a range of -2000 to 2000 through RangeValue.
        /// LoadData copies the contract value unconditionally, and update notifications and undo
        /// write it directly.
        /// </summary>
        private double _fieldOffsetX = 0;
        /// <summary>
        /// Y image offset, handled the same way as the X offset, with its own property id for
        /// rollback, notifications and undo.
        /// </summary>
        private double _fieldOffsetY = 0;
        /// <summary>
        /// Settings collection. It is created once, either by a sub-object constructor or by the
        /// first LoadData. Later loads sync it in place through SyncInternal or ClearInternal
        /// rather than assigning a new proxy, so references to it stay on the same instance.
        /// </summary>
        private ListProxy<GerberLayerDisplaySetting> _fieldGerberLayerDisplaySettings;
        /// <summary>
        /// Scale in percent, starting at 100 to match the property's DefaultValue. The property
        /// declares a range of 1 to 1000.
        /// </summary>
        private double _fieldScale = 100;
        /// <summary>
        /// Rotation angle relative to the board side, starting at 0. Unlike the offsets and the
        /// scale, the property carries no RangeValue attribute.
        /// </summary>
        private double _fieldAngle = 0;
        /// <summary>
        /// Held as the business enum, while the contracts carry it as CoordSys_Int. LoadData and
        /// the setter therefore convert it with an int cast, one in each direction.
        /// </summary>
        private Business_Types.CoordSys _fieldCoordSys = Business_Types.CoordSys.Right0;
        /// <summary>
        /// Starts false, matching the property's DefaultValue. The initial-data constructors only
        /// override it on the service side when the nullable argument has a value.
        /// </summary>
        private bool _fieldConsiderBoardSideCoordSysUponRendering = false;

        #endregion Private Member Variables

        #region Constructors
        /// <summary>
        /// Creates the object on the service with initial values and loads the returned contract.
        /// It takes its session from the parameterless base constructor, whereas the overload below
        /// is bound to a Session passed in. Apart from the logged error text, the two bodies match.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use GerberFile(ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public GerberFile( StreamWrapper objRawGerberData, string strOriginalFileName, double? dOffsetX, double? dOffsetY, double? dScale, double? dAngle, Business_Types.CoordSys? objCoordSys, bool? bConsiderBoardSideCoordSysUponRendering)
        {
            // Log
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting GerberFile(objRawGerberData==null?0:objRawGerberData.OID,strOriginalFileName,dOffsetX,dOffsetY,dScale,dAngle,(DataContractBizTypes.CoordSys)(int)objCoordSys,bConsiderBoardSideCoordSysUponRendering)");
            }

            // The retry loop runs inside one TransactionScope. Commit is called only after the
            // loop exits without an exception, so a rethrown exception leaves the using block
            // through Dispose without Commit.
            using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
            {
                // Retry counter, passed by ref to the helper calls so they can change it. The loop
                // ends on break, on a rethrow, or once the counter reaches the session's
                // MaxNumberOfRetryAttempts. No statement in this method changes it directly.
                int numberOfTries = 0;
                while (numberOfTries < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        // When the session marks the service dead and is not still initializing,
                        // this attempt becomes a forced liveness check. continue then restarts the
                        // loop, so the while condition is checked again against the counter as the
                        // helper left it.
                        if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfTries);
                            continue;
                        }

                        // A fresh contract is built on every attempt, so a retry never reuses a
                        // partly filled instance. A null or missing argument leaves the matching
                        // contract member at the value the contract's own constructor gives it.
                        var data = new DataContractBiz_Objects.GerberFile();
                        if (objRawGerberData != null)
                        {
                            // Only the OID goes into a new contract wrapper. None of the given
                            // wrapper's other data is copied into this request.
                            data.RawGerberData = new DataContractBiz_Objects.StreamWrapper();
                            data.RawGerberData.OID = objRawGerberData.OID;
                        }
                        if (strOriginalFileName != null)
                        {
                            data.OriginalFileName = strOriginalFileName;
                        }
                        if (dOffsetX.HasValue)
                        {
                            data.OffsetX = dOffsetX.Value;
                        }
                        if (dOffsetY.HasValue)
                        {
                            data.OffsetY = dOffsetY.Value;
                        }
                        if (dScale.HasValue)
                        {
                            data.Scale = dScale.Value;
                        }
                        if (dAngle.HasValue)
                        {
                            data.Angle = dAngle.Value;
                        }
                        if (objCoordSys.HasValue)
                        {
                            // The enum crosses the wire as its integer value through CoordSys_Int,
                            // the same representation LoadData casts back when reading a contract.
                            data.CoordSys_Int = (int)objCoordSys.Value;
                        }
                        if (bConsiderBoardSideCoordSysUponRendering.HasValue)
                        {
                            data.ConsiderBoardSideCoordSysUponRendering = bConsiderBoardSideCoordSysUponRendering.Value;
                        }

                        // CreateWithInitialData returns the created object's contract. LoadData
                        // assigns the OID, registers this proxy in the object cache and copies the
                        // fields, so the proxy holds what the service returned rather than the raw
                        // arguments.
                        LoadData(
                             GetChannel().CreateWithInitialData(
                                data
                            )
                        );
                        // A successful round trip marks the service alive again. Later calls then
                        // skip the forced liveness check at the top of their loops.
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (System.ServiceModel.CommunicationException commExc)
                    {
                        // Communication and socket failures are not rethrown. The helper gets the
                        // counter by ref, and whether another attempt follows depends on the
                        // counter after it returns.
                        ReliableChannelHelper.HandleCommunicationError(ref numberOfTries, commExc, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException sockExc)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref numberOfTries, sockExc, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        // Any other exception is logged at error level and rethrown unchanged.
                        // That ends the loop at once and skips the transaction's Commit.
                        Logger.DoLog("GerberFile(ProxyBiz.StreamWrapper objRawGerberData,string strOriginalFileName,double? dOffsetX,double? dOffsetY,double? dScale,double? dAngle,ProxyBizTypes.CoordSys? objCoordSys,bool? bConsiderBoardSideCoordSysUponRendering): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
                transactionScope.Commit();
            }
        }

		/// <summary>
		/// Same create-with-initial-data sequence as the overload above, but base(session) binds it
		/// to the given session first. As a result SessionInstance, GetChannel and every cache call
		/// in the loop refer to that session.
		/// </summary>
		public GerberFile( StreamWrapper objRawGerberData, string strOriginalFileName, double? dOffsetX, double? dOffsetY, double? dScale, double? dAngle, Business_Types.CoordSys? objCoordSys, bool? bConsiderBoardSideCoordSysUponRendering, Session session )
            : base(session)
        {
            // Log
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting GerberFile(objRawGerberData==null?0:objRawGerberData.OID,strOriginalFileName,dOffsetX,dOffsetY,dScale,dAngle,(DataContractBizTypes.CoordSys)(int)objCoordSys,bConsiderBoardSideCoordSysUponRendering)");
            }

            using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
            {
                int numberOfTries = 0;
                while (numberOfTries < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfTries);
                            continue;
                        }

                        var data = new DataContractBiz_Objects.GerberFile();
                        if (objRawGerberData != null)
                        {
                            data.RawGerberData = new DataContractBiz_Objects.StreamWrapper();
                            data.RawGerberData.OID = objRawGerberData.OID;
                        }
                        if (strOriginalFileName != null)
                        {
                            data.OriginalFileName = strOriginalFileName;
                        }
                        if (dOffsetX.HasValue)
                        {
                            data.OffsetX = dOffsetX.Value;
                        }
                        if (dOffsetY.HasValue)
                        {
                            data.OffsetY = dOffsetY.Value;
                        }
                        if (dScale.HasValue)
                        {
                            data.Scale = dScale.Value;
                        }
                        if (dAngle.HasValue)
                        {
                            data.Angle = dAngle.Value;
                        }
                        if (objCoordSys.HasValue)
                        {
                            data.CoordSys_Int = (int)objCoordSys.Value;
                        }
                        if (bConsiderBoardSideCoordSysUponRendering.HasValue)
                        {
                            data.ConsiderBoardSideCoordSysUponRendering = bConsiderBoardSideCoordSysUponRendering.Value;
                        }

                        LoadData(
                             GetChannel().CreateWithInitialData(
                                data
                            )
                        );
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (System.ServiceModel.CommunicationException commExc)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref numberOfTries, commExc, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException sockExc)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref numberOfTries, sockExc, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog("GerberFile(ProxyBiz.StreamWrapper objRawGerberData,string strOriginalFileName,double? dOffsetX,double? dOffsetY,double? dScale,double? dAngle,ProxyBizTypes.CoordSys? objCoordSys,bool? bConsiderBoardSideCoordSysUponRendering, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
                transactionScope.Commit();
            }
        }

        /// <summary>
        /// Binds the rebuilt object to Session.InitializingSessionForDeserialization, then
        /// registers resource objects in that session's static cache under their OID, then restores
        /// parent links. The session has to be set first because the cache step reads _session.
        /// </summary>
        void IDeserializationCallback.OnDeserialization(object sender)
        {
            // Re-establish the encapsulated value of 'SessionInstance' wherever it may be 
            SetSessionInstance(Session.InitializingSessionForDeserialization);

            // Registration is skipped when no session could be bound or when the object is not a
            // resource object.
            if ((_session != null) && (IsResourceObject))
            {
                _session.ObjectCache.AddStaticNonServer(OID, this);
            }

            // Re-initialize 'Parent' References after Serialization.
            SetParentsAfterDeserialization();
        }

        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use GerberFile(ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public GerberFile()
        {
            // Log
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting GerberFile()");
            }
            // Creates an empty object on the service with Create() and loads the result. Unlike
            // the initial-data constructors, this loop is not wrapped in a TransactionScope, so
            // nothing is committed here.
            int numberOfTries = 0;
            while (numberOfTries < SessionInstance.MaxNumberOfRetryAttempts)
            {
                try {
                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                    {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfTries);
                        continue;
                    }

                    // Create() takes no arguments, so every field ends up with the values in the
                    // contract the service returns.
                    LoadData(
                        GetChannel().Create()
                    );
                    SessionInstance.IsServiceAlive = true;
                    break;
                } catch (System.ServiceModel.CommunicationException commExc) {
                    ReliableChannelHelper.HandleCommunicationError(ref numberOfTries, commExc, SessionInstance);
                } catch (System.Net.Sockets.SocketException sockExc) {
                    ReliableChannelHelper.HandleCommunicationError(ref numberOfTries, sockExc, SessionInstance);
                } catch (Exception ex) {
                    Logger.DoLog("GerberFile(): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
            }
        }

		/// <summary>
		/// Session-bound form of the parameterless constructor. base(session) fixes the session
		/// before the retry loop first reads SessionInstance.
		/// </summary>
		public GerberFile( Session session )
            : base(session)
        {
            // Log
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting GerberFile()");
            }
            int numberOfTries = 0;
            while (numberOfTries < SessionInstance.MaxNumberOfRetryAttempts)
            {
                try {
                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                    {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfTries);
                        continue;
                    }

                    LoadData(
                        GetChannel().Create()
                    );
                    SessionInstance.IsServiceAlive = true;
                    break;
                } catch (System.ServiceModel.CommunicationException commExc) {
                    ReliableChannelHelper.HandleCommunicationError(ref numberOfTries, commExc, SessionInstance);
                } catch (System.Net.Sockets.SocketException sockExc) {
                    ReliableChannelHelper.HandleCommunicationError(ref numberOfTries, sockExc, SessionInstance);
                } catch (Exception ex) {
                    Logger.DoLog("GerberFile(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
            }
        }

        #region Constructors For Deserialization
        /// <summary>
        /// Deserialization constructor
        /// </summary>
		internal GerberFile(DataContractBiz_Objects.GerberFile data, IObject parent, Session session)
            : base(session)
        {
            // Builds a proxy from contract data a parent has already fetched, with no service
            // call. The parent is set first, then LoadData assigns the OID and fields, and only
            // after that is the object added to the parent's sub-object cache, by which point its
            // OID is set.
            SetParent(parent, true, true);

            LoadData(data);

            // Set Cache Values, etc.
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Deserialization constructor
        /// </summary>
		internal GerberFile(DataContractBiz_Objects.GerberFile data, IObject parent, Types.AssociationId aid, Session session)
            : base(session)
        {
            // Differs from the previous constructor in the second SetParent argument (false rather
            // than true) and in storing the association id. OnUpdatedAssociation later sends that
            // id to the service.
            SetParent(parent, false, true);

            LoadData(data);

            // Set Cache Values, etc.
            _aid = aid;
            AddToServerObjectSubObjectCache(parent);
        }
        #endregion

        /// <summary>
        /// Constructor which uses CreateSubObject notification data to create a new instance.
        /// </summary>
        internal GerberFile( Architecture_Interfaces.IObject parent, DataContractArchitecture_Notifications.NotificationCreateSubObject notificationCreate, Session session )
            : base(session, notificationCreate)
        {
            // Builds a proxy from a create notification without calling LoadData or the service.
            // The fields keep their initializer values unless the optional update packets
            // overwrite them, and the settings collection is created here because no LoadData will
            // do it.
            SetParent(parent, false, true);
            UpdateObjectType(Types.ObjectType.GerberFile);

            // Set properties to initial notification values
            if (notificationCreate.NotificationUpdate != null)
            {
                // Applied before the collection proxy exists. The property cases in
                // ProcessUpdateNotification write only scalar fields and the raw data reference,
                // never the settings collection.
                ProcessUpdateNotification(notificationCreate.NotificationUpdate);
            }

            // Initialize collection proxies
            _fieldGerberLayerDisplaySettings = new ListProxy<GerberLayerDisplaySetting>(SessionInstance, this, Types.AssociationId.GerberFile_m_spGerberLayerDisplaySettings, false, false);
            // These five subscriptions forward each list change on the settings collection to the
            // service. LoadData sets up the same five for non-resource objects when it creates the
            // collection itself.
            _fieldGerberLayerDisplaySettings.ListAdding += OnGerberLayerDisplaySettingsAdding;
            _fieldGerberLayerDisplaySettings.ListRemoving += OnGerberLayerDisplaySettingsRemoving;
            _fieldGerberLayerDisplaySettings.ListClearing += OnGerberLayerDisplaySettingsClearing;
            _fieldGerberLayerDisplaySettings.ListSwapping += OnGerberLayerDisplaySettingsSwapping;
            _fieldGerberLayerDisplaySettings.ListMoving += OnGerberLayerDisplaySettingsMoving;

            // Set directly because LoadData is not used here. For a resource object it also makes
            // every later LoadData return at its first check.
            IsLoaded = true;

            // Set Cache Values, etc.
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Constructor which creates a new instance for the given parent and association.
        /// </summary>
		internal GerberFile( Architecture_Interfaces.IObject parent, Types.AssociationId aid, Session session )
            : base(session)
        {
            // Creates an empty sub-object proxy with no service call, holding only the field
            // initializer values and an empty settings collection.
            SetParent(parent, false, true);
            UpdateObjectType(Types.ObjectType.GerberFile);

            // Initialize collection proxies
            _fieldGerberLayerDisplaySettings = new ListProxy<GerberLayerDisplaySetting>(SessionInstance, this, Types.AssociationId.GerberFile_m_spGerberLayerDisplaySettings, false, false);
            _fieldGerberLayerDisplaySettings.ListAdding += OnGerberLayerDisplaySettingsAdding;
            _fieldGerberLayerDisplaySettings.ListRemoving += OnGerberLayerDisplaySettingsRemoving;
            _fieldGerberLayerDisplaySettings.ListClearing += OnGerberLayerDisplaySettingsClearing;
            _fieldGerberLayerDisplaySettings.ListSwapping += OnGerberLayerDisplaySettingsSwapping;
            _fieldGerberLayerDisplaySettings.ListMoving += OnGerberLayerDisplaySettingsMoving;

            // Stored so that OnUpdatedAssociation can report this association to the service.
            _aid = aid;
            IsLoaded = true;

            // Set Cache Values, etc.
            AddToServerObjectSubObjectCache(parent);
        }
        #endregion Constructors

        /// <summary>
        /// Entry point for base-typed data. A contract of any other type fails the as-cast and is
        /// ignored without error, leaving the object unchanged.
        /// </summary>
        internal override void LoadDataFromBase(DataContractArchitecture_BaseClasses.ObjectBase data)
        {
            DataContractBiz_Objects.GerberFile derivedData = data as DataContractBiz_Objects.GerberFile;
            if (derivedData != null)
            {
                LoadData(derivedData);
            }
        }	
	
        internal void LoadData(DataContractBiz_Objects.GerberFile data)
        {
            // The whole load runs under LockObject, so two loads on the same instance cannot
            // interleave their field writes and collection syncs.
            lock (LockObject)
            {
                // Once a resource object is loaded, further loads are ignored. Reload and
                // LoadDataFromBase therefore leave a loaded resource object as it is.
                if (IsLoaded && IsResourceObject)
                {
                    return; // Don't overload resource object
                }

                Logger.DoLog("Loading GerberFile with OID: {0}", data.OID);
                // IsLoaded stays false for the whole load and becomes true only on the last line.
                // An exception thrown in between leaves it false.
                IsLoaded = false;

                // If we need to reconcile an OID
                if (data.OID < 0 && SessionInstance.MapOids.ContainsKey(data.OID))
                {
                    // A negative OID the session has remapped is replaced before use. For example,
                    // if MapOids maps -5 to 1234, both the contract's OID and this proxy's OID
                    // become 1234. A negative OID with no mapping, and any non-negative one, is
                    // kept as is.
                    data.OID = SessionInstance.MapOids[data.OID];
                }

                SetOid(data.OID); // We set OID here so we can use it for ObjectCache and Logging, etc.

                // The base class loads its own part of the contract before this class copies its
                // fields and registers in the object cache.
                base.LoadData(data);

                // Add myself to the ObjectCache
                SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID, this);

                // (Instance) Properties
                _fieldOriginalFileName = data.OriginalFileName;
                // The scalars are copied unconditionally, so a load overwrites values set earlier
                // through the setters or notifications.
                _fieldOffsetX = data.OffsetX;
                _fieldOffsetY = data.OffsetY;
                _fieldScale = data.Scale;
                _fieldAngle = data.Angle;
                // The contract's integer is cast straight to the enum, so an integer with no named
                // member is kept as an unnamed enum value rather than rejected.
                _fieldCoordSys = (Business_Types.CoordSys)data.CoordSys_Int;
                _fieldConsiderBoardSideCoordSysUponRendering = data.ConsiderBoardSideCoordSysUponRendering;
				
                // Aggregate Properties
                // ( ProxyBiz.StreamWrapper RawGerberData )
                if (data.RawGerberData != null)
                {
                    // The existing wrapper is reloaded in place only when both its OID and its
                    // object type match the incoming contract. Otherwise a proxy is looked up or
                    // created through the helper and replaces the reference, so the same instance
                    // stays referenced only in the matching case.
                    if (_fieldRawGerberData != null
                        && _fieldRawGerberData.OID == data.RawGerberData.OID
                        && (int)_fieldRawGerberData.ObjectType == data.RawGerberData.ObjectType_Int
                       )
                    {
                        _fieldRawGerberData.LoadData(data.RawGerberData);
                    }
                    else
                    {
                        // The replacement wrapper is obtained with this object as parent and the
                        // RawGerberData association id.
                        _fieldRawGerberData = ObjectInstanceHelper.GetOrCreateNonserver<DataContractBiz_Objects.StreamWrapper, StreamWrapper>(SessionInstance, data.RawGerberData, this, Types.AssociationId.GerberFile_m_spRawGerberData, false /*uses raw data and therefore should not reconcile based on data*/);
                    }
                }
                else
                {
                    // A contract without raw data clears the reference.
                    _fieldRawGerberData = null;
                }

                // Aggregate Collections
                if (_fieldGerberLayerDisplaySettings == null)
                {
                    // The collection is created on the first load only. A resource object gets one
                    // without an association id or change handlers, so edits to it do not pass
                    // through this class's handlers. Every other object gets the association-bound
                    // proxy with all five handlers.
                    if (IsResourceObject)
                    {
                        _fieldGerberLayerDisplaySettings = new ListProxy<GerberLayerDisplaySetting>(SessionInstance, this, false, false);
                    }
                    else
                    {
                        _fieldGerberLayerDisplaySettings = new ListProxy<GerberLayerDisplaySetting>(SessionInstance, this, Types.AssociationId.GerberFile_m_spGerberLayerDisplaySettings, false, false);
                        _fieldGerberLayerDisplaySettings.ListAdding += OnGerberLayerDisplaySettingsAdding;
                        _fieldGerberLayerDisplaySettings.ListRemoving += OnGerberLayerDisplaySettingsRemoving;
                        _fieldGerberLayerDisplaySettings.ListClearing += OnGerberLayerDisplaySettingsClearing;
                        _fieldGerberLayerDisplaySettings.ListSwapping += OnGerberLayerDisplaySettingsSwapping;
                        _fieldGerberLayerDisplaySettings.ListMoving += OnGerberLayerDisplaySettingsMoving;
                    }

                    if (data.GerberLayerDisplaySettings != null)
                    {
                        foreach (var objectPair in data.GerberLayerDisplaySettings)
                        {
                            var item = ObjectInstanceHelper.GetOrCreateNonserver<DataContractBiz_Objects.GerberLayerDisplaySetting, GerberLayerDisplaySetting>(SessionInstance, objectPair, _fieldGerberLayerDisplaySettings, Types.AssociationId.GerberFile_m_spGerberLayerDisplaySettings, false /*uses raw data and therefore should not reconcile based on data*/);
                            // Each contract entry is resolved to a proxy and appended with
                            // AddInternal at position -1, in the contract's order.
                            _fieldGerberLayerDisplaySettings.AddInternal(item, -1);
                        }
                    }
                }
                else
                {
                    if (data.GerberLayerDisplaySettings != null)
                    {
                        // Later loads reconcile instead of rebuilding. The helper returns a map
                        // from positions in the incoming list to proxies already in the
                        // collection, and those proxies are reloaded rather than created again.
                        var newObjectMap = CollectionHelper.GetNewIndexesAndObjects<DataContractBiz_Objects.GerberLayerDisplaySetting, GerberLayerDisplaySetting>(_fieldGerberLayerDisplaySettings, data.GerberLayerDisplaySettings);
                        // Sized to the incoming count because exactly one proxy is added per
                        // incoming entry.
                        var objectList = new List<GerberLayerDisplaySetting>(data.GerberLayerDisplaySettings.Count);
                        var index      = 0;
                        foreach (var objectPair in data.GerberLayerDisplaySettings)
                        {
                            GerberLayerDisplaySetting refObject = null;
                            // Example: with three incoming entries and a map holding positions 0
                            // and 2, entries 0 and 2 reload their existing proxies, entry 1 is
                            // looked up or created through the helper, and objectList ends with
                            // three proxies in incoming order.
                            if (newObjectMap.ContainsKey(index))
                            {
                                refObject = newObjectMap[index];
                                refObject.LoadData(objectPair);
                            }
                            else
                            {
                                refObject = ObjectInstanceHelper.GetOrCreateNonserver<DataContractBiz_Objects.GerberLayerDisplaySetting, GerberLayerDisplaySetting>(SessionInstance, objectPair, _fieldGerberLayerDisplaySettings, Types.AssociationId.GerberFile_m_spGerberLayerDisplaySettings, false /*uses raw data and therefore should not reconcile based on data*/);
                            }
                            objectList.Add(refObject);
                            index++;
                        }
                        // The rebuilt list is handed over whole in one SyncInternal call, after
                        // every entry has been resolved.
                        _fieldGerberLayerDisplaySettings.SyncInternal(objectList);
                    }
                    else
                    {
                        // A null list on a later load empties the collection through
                        // ClearInternal. On the first load a null list simply leaves the new
                        // collection empty.
                        _fieldGerberLayerDisplaySettings.ClearInternal();
                    }
                }
			
                // Resource objects are also placed in the static cache, in addition to the
                // newly-created registration made earlier in this method.
                if (IsResourceObject)
                {
                    SessionInstance.ObjectCache.AddStaticNonServer(OID, this);
                }

                UpdateObjectType(Types.ObjectType.GerberFile);

                // notify derived classes
                OnLoadDataComplete(data);

                // Reached only when the whole contract has been applied. OnLoadDataComplete ran
                // just before, while IsLoaded was still false.
                IsLoaded = true;
            }
        }
        ///<summary>Reload data for this object from the server</summary>
        public override void Reload()
        {
            // Log
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting GerberFile.Reload()");
            }

            int numberOfTries = 0;
            while (numberOfTries < SessionInstance.MaxNumberOfRetryAttempts)
            {
                try
                {
                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                    {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfTries);
                        continue;
                    }

                    // The object is identified to the service by OID, parent id and server object
                    // id. The returned contract goes through LoadData, so a loaded resource object
                    // is not refreshed by Reload.
                    var data = GetChannel().Reload(OID, ParentId, ServerObjectId
                        );

                    LoadData(data);
                    SessionInstance.IsServiceAlive = true;
                    break;
                }
                catch (System.ServiceModel.CommunicationException commExc)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref numberOfTries, commExc, SessionInstance);
                }
                catch (System.Net.Sockets.SocketException sockExc)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref numberOfTries, sockExc, SessionInstance);
                }
                catch (Exception ex)
                {
                    Logger.DoLog("GerberFile.Reload(): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
            }
        }

        /// <summary>
        /// Forwards an add on the settings collection to the service by the item's OID, after
        /// validating the item against this object's session. It always returns -1.
        /// </summary>
        private int OnGerberLayerDisplaySettingsAdding(object sender, ListChangeArgs args)
        {
			var index = -1;
            using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
            {
                // There is no retry loop in the list handlers. A failing service call throws out
                // of the using block before Commit.
                ValidateObjectSessionInstances(args.Item);

                // Only the item's OID is sent. The add call carries no position.
                GetChannel().GerberLayerDisplaySettingsAdd(OID, ParentId, ServerObjectId,
                                                           ((GerberLayerDisplaySetting)args.Item).OID);
                transactionScope.Commit();
            }
            return index;
        }

        private int OnGerberLayerDisplaySettingsRemoving(object sender, ListChangeArgs args)
        {
			var index = -1;
            using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
            {
                // Removal is identified by the item's position, found with IndexOf on the
                // collection when the Removing event fires, not by its OID.
                GetChannel().GerberLayerDisplaySettingsRemove(OID, ParentId, ServerObjectId,
                                                              GerberLayerDisplaySettings.IndexOf(
                                                                  (GerberLayerDisplaySetting)args.Item));
                transactionScope.Commit();
            }
            return index;
        }

        private int OnGerberLayerDisplaySettingsClearing(object sender, ListChangeArgs args)
        {
			var index = -1;
            using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
            {
                // Clear is a single call with no item data and returns -1 like the other handlers.
                GetChannel().GerberLayerDisplaySettingsClear(OID, ParentId, ServerObjectId);
                transactionScope.Commit();
            }
            return index;
        }

        private int OnGerberLayerDisplaySettingsSwapping(object sender, ListChangeArgs args)
        {
			var index = -1;
            using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
            {
                // Value1 and Value2 from the event arguments are passed to the service unchanged.
                // This handler does not interpret them.
                GetChannel().GerberLayerDisplaySettingsSwap(OID, ParentId, ServerObjectId, args.Value1, args.Value2);
                transactionScope.Commit();
            }
            return index;
        }

        private int OnGerberLayerDisplaySettingsMoving(object sender, ListChangeArgs args)
        {
			var index = -1;
            using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
            {
                // Same as the swap handler, with the service's Move operation.
                GetChannel().GerberLayerDisplaySettingsMove(OID, ParentId, ServerObjectId, args.Value1, args.Value2);
                transactionScope.Commit();
            }
            return index;
        }

        #region Public Properties

        ///<summary>Binary stream of parameters/ extended data. For internal use only.</summary>
        [Documentation("Binary stream of parameters/ extended data. For internal use only.")]
        [Model(true)]
		[TypeConverterAttribute(typeof(ExpandableObjectConverter))]
        [PropertyStereoType(Architecture_Types.PropertyType.Aggregate)]
        public Business_Objects.StreamWrapper RawGerberData
        {
            get { return _fieldRawGerberData; }
            set
            {
                // An equal value returns without a service call. When the field is null this check
                // is skipped, so setting null onto null still sends set_RawGerberData with null.
                if ((_fieldRawGerberData != null) && (_fieldRawGerberData.Equals(value)))
                {
                    return;
                }
                // Session validation runs once per set, before the transaction and the retry loop
                // start.
                ValidateObjectSessionInstances(value);
                using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
                {
                    int numberOfTries = 0;
                    while (numberOfTries < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfTries);
                                continue;
                            }
                            // The old wrapper is detached inside the retry loop, before the
                            // service call, and only when the new value is a different instance.
                            if ((_fieldRawGerberData != null) && (!ReferenceEquals(_fieldRawGerberData, value)))
                            {
                                _fieldRawGerberData.RemoveFromSubObjectCacheAndSetParentNull();
                            }
                            if (value != null)
                            {
                                // The service call comes first, so if it throws, the rollback
                                // record and the field are left as they were. On success the
                                // replaced value is recorded for rollback, and the new wrapper is
                                // attached as this object's child and added to the sub-object
                                // cache.
                                GetChannel().set_RawGerberData(OID, ParentId, ServerObjectId,
                                                               value.OID
                                    );
                                RollbackManager.Set(_fieldRawGerberData, Types.PropertyId.GerberFile_RawGerberData, this);
                                _fieldRawGerberData = value;
                                _fieldRawGerberData.SetParent(this, false, true);
                                _fieldRawGerberData.AddToServerObjectSubObjectCache(this);
                            }
                            else
                            {
                                // Clearing sends null in place of an OID, then records the
                                // previous wrapper for rollback before dropping the reference.
                                GetChannel().set_RawGerberData(OID, ParentId, ServerObjectId,
                                                               null
                                    );
                                RollbackManager.Set(_fieldRawGerberData, Types.PropertyId.GerberFile_RawGerberData, this);
                                _fieldRawGerberData = null;
                            }


                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (System.ServiceModel.CommunicationException commExc)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref numberOfTries, commExc, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException sockExc)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref numberOfTries, sockExc, SessionInstance);
                        }
                        catch (Exception e)
                        {
                            Logger.DoLog("GerberFile:ProxyBiz.StreamWrapper RawGerberData: Got exception!", Logger.LogLevel.Error, e);
                            throw;
                        }
                    }
                    transactionScope.Commit();
                }
            }
        }

        ///<summary>The property stores the original file name (full path) for history purposes only. It is not used for any business rules, etc.</summary>
        [RangeValue(256)]
        [Documentation("The property stores the original file name (full path) for history purposes only. It is not used for any business rules, etc.")]
        [Model(true)]
        [DefaultValue("")]
        [PropertyStereoType(Architecture_Types.PropertyType.Primitive)]
        public string OriginalFileName
        {
            get { return _fieldOriginalFileName; }
            set
            {
                // An unchanged value returns early with no service call and no rollback entry. The
                // check calls Equals on the current field, so it requires that field to be
                // non-null.
                if (_fieldOriginalFileName.Equals(value))
                {
                    return;
                }
                using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
                {
                    int numberOfTries = 0;
                    while (numberOfTries < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfTries);
                                continue;
                            }
                            // The order is fixed: the service is told first, then RollbackManager
                            // records the value being replaced, then the field changes. A failed
                            // call therefore leaves neither a rollback entry nor a local change.
                            GetChannel().set_OriginalFileName(OID, ParentId, ServerObjectId,
                                                              value);
                            RollbackManager.Set(_fieldOriginalFileName, Types.PropertyId.GerberFile_OriginalFileName, this);
                            _fieldOriginalFileName = value;


                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (System.ServiceModel.CommunicationException commExc)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref numberOfTries, commExc, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException sockExc)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref numberOfTries, sockExc, SessionInstance);
                        }
                        catch (Exception e)
                        {
                            Logger.DoLog("GerberFile:string OriginalFileName: Got exception!", Logger.LogLevel.Error, e);
                            throw;
                        }
                    }
                    transactionScope.Commit();
                }
            }
        }

        ///<summary>The Offset value in the X direction.</summary>
        [RangeValue(-2000, 2000)]
        [Documentation("The Offset value in the X direction.")]
        [Model(true)]
        [DefaultValue(0)]
        [PropertyStereoType(Architecture_Types.PropertyType.Primitive)]
        public double OffsetX
        {
            get { return _fieldOffsetX; }
            set
            {
                // double.Equals drives the early return, so 0.0 and -0.0 count as equal and NaN
                // equals NaN. Setting the same NaN twice reaches the service only once.
                if (_fieldOffsetX.Equals(value))
                {
                    return;
                }
                using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
                {
                    int numberOfTries = 0;
                    while (numberOfTries < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfTries);
                                continue;
                            }
                            GetChannel().set_OffsetX(OID, ParentId, ServerObjectId,
                                                     value);
                            RollbackManager.Set(_fieldOffsetX, Types.PropertyId.GerberFile_OffsetX, this);
                            _fieldOffsetX = value;


                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (System.ServiceModel.CommunicationException commExc)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref numberOfTries, commExc, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException sockExc)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref numberOfTries, sockExc, SessionInstance);
                        }
                        catch (Exception e)
                        {
                            Logger.DoLog("GerberFile:double OffsetX: Got exception!", Logger.LogLevel.Error, e);
                            throw;
                        }
                    }
                    transactionScope.Commit();
                }
            }
        }

        ///<summary>The Image Offset value in the Y direction.</summary>
        [RangeValue(-2000, 2000)]
        [Documentation("The Image Offset value in the Y direction.")]
        [Model(true)]
        [DefaultValue(0)]
        [PropertyStereoType(Architecture_Types.PropertyType.Primitive)]
        public double OffsetY
        {
            get { return _fieldOffsetY; }
            set
            {
                if (_fieldOffsetY.Equals(value))
                {
                    return;
                }
                using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
                {
                    int numberOfTries = 0;
                    while (numberOfTries < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfTries);
                                continue;
                            }
                            // Same sequence as OffsetX, under the OffsetY property id.
                            GetChannel().set_OffsetY(OID, ParentId, ServerObjectId,
                                                     value);
                            RollbackManager.Set(_fieldOffsetY, Types.PropertyId.GerberFile_OffsetY, this);
                            _fieldOffsetY = value;


                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (System.ServiceModel.CommunicationException commExc)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref numberOfTries, commExc, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException sockExc)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref numberOfTries, sockExc, SessionInstance);
                        }
                        catch (Exception e)
                        {
                            Logger.DoLog("GerberFile:double OffsetY: Got exception!", Logger.LogLevel.Error, e);
                            throw;
                        }
                    }
                    transactionScope.Commit();
                }
            }
        }

        ///<summary>Contains all attributes which are used for the drawing of the gerber data in the context of one board side</summary>
        [Documentation("Contains all attributes which are used for the drawing of the gerber data in the context of one board side")]
        [TypeConverterAttribute(typeof(ExpandableObjectConverter))]
        [Model(true)]
        [CollectionType("GerberLayerDisplaySetting", CollectionTypeAttribute.PartType.Value, 1,
            Types.ObjectStereotype.Object)]
        [PropertyStereoType(Architecture_Types.PropertyType.Collection)]
        public ListProxy<GerberLayerDisplaySetting> GerberLayerDisplaySettings
        {
            get
            {
                return _fieldGerberLayerDisplaySettings;
            }
        }

        ///<summary>The Scale value in percent. This will present the Gerber image with this scaling factor (shrink or enlarge the image) in the drawing engine (or equivalent).</summary>
        [RangeValue(1, 1000)]
        [Documentation("The Scale value in percent. This will present the Gerber image with this scaling factor (shrink or enlarge the image) in the drawing engine (or equivalent).")]
        [Model(true)]
        [DefaultValue(100)]
        [PropertyStereoType(Architecture_Types.PropertyType.Primitive)]
        public double Scale
        {
            get { return _fieldScale; }
            set
            {
                // Scale is a percentage, so 100 is the unscaled size. As with the offsets, the
                // value passes to the service as given.
                if (_fieldScale.Equals(value))
                {
                    return;
                }
                using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
                {
                    int numberOfTries = 0;
                    while (numberOfTries < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfTries);
                                continue;
                            }
                            GetChannel().set_Scale(OID, ParentId, ServerObjectId,
                                                   value);
                            RollbackManager.Set(_fieldScale, Types.PropertyId.GerberFile_Scale, this);
                            _fieldScale = value;


                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (System.ServiceModel.CommunicationException commExc)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref numberOfTries, commExc, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException sockExc)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref numberOfTries, sockExc, SessionInstance);
                        }
                        catch (Exception e)
                        {
                            Logger.DoLog("GerberFile:double Scale: Got exception!", Logger.LogLevel.Error, e);
                            throw;
                        }
                    }
                    transactionScope.Commit();
                }
            }
        }

        ///<summary>Contains the angle of rotation relative to the board side.</summary>
        [Documentation("Contains the angle of rotation relative to the board side.")]
        [Model(true)]
        [DefaultValue(0)]
        [PropertyStereoType(Architecture_Types.PropertyType.Primitive)]
        public double Angle
        {
            get { return _fieldAngle; }
            set
            {
                // Same service-then-rollback-then-field sequence as the other scalar setters,
                // under the Angle property id.
                if (_fieldAngle.Equals(value))
                {
                    return;
                }
                using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
                {
                    int numberOfTries = 0;
                    while (numberOfTries < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfTries);
                                continue;
                            }
                            GetChannel().set_Angle(OID, ParentId, ServerObjectId,
                                                   value);
                            RollbackManager.Set(_fieldAngle, Types.PropertyId.GerberFile_Angle, this);
                            _fieldAngle = value;


                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (System.ServiceModel.CommunicationException commExc)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref numberOfTries, commExc, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException sockExc)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref numberOfTries, sockExc, SessionInstance);
                        }
                        catch (Exception e)
                        {
                            Logger.DoLog("GerberFile:double Angle: Got exception!", Logger.LogLevel.Error, e);
                            throw;
                        }
                    }
                    transactionScope.Commit();
                }
            }
        }

        ///<summary>Coordinate system, distinguishes an object's particular type of coordinate system (e.g., how the gerber data is mirrored).</summary>
        [Documentation("Coordinate system, distinguishes an object's particular type of coordinate system (e.g., how the gerber data is mirrored).")]
        [Model(true)]
        [DefaultValue(Business_Types.CoordSys.Right0)]
        public Business_Types.CoordSys CoordSys
        {
            get { return _fieldCoordSys; }
            set
            {
                if (_fieldCoordSys.Equals(value))
                {
                    return;
                }
                using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
                {
                    int numberOfTries = 0;
                    while (numberOfTries < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfTries);
                                continue;
                            }
                            // The enum is sent as an integer through set_CoordSys_Int, the reverse
                            // of the cast LoadData applies to CoordSys_Int.
                            GetChannel().set_CoordSys_Int(OID, ParentId, ServerObjectId,
                                (int)value);
                            RollbackManager.Set(_fieldCoordSys, Types.PropertyId.GerberFile_CoordSys, this);
                            _fieldCoordSys = value;


                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (System.ServiceModel.CommunicationException commExc)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref numberOfTries, commExc, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException sockExc)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref numberOfTries, sockExc, SessionInstance);
                        }
                        catch (Exception e)
                        {
                            Logger.DoLog("GerberFile:ProxyBizTypes.CoordSys CoordSys: Got exception!", Logger.LogLevel.Error, e);
                            throw;
                        }
                    }
                    transactionScope.Commit();
                }
            }
        }

        ///<summary>Specify whether the visualization of the Gerber data should consider the coordinate system of he board side to which it belongs.</summary>
        [Documentation("Specify whether the visualization of the Gerber data should consider the coordinate system of he board side to which it belongs.")]
        [Model(true)]
        [DefaultValue(false)]
        [PropertyStereoType(Architecture_Types.PropertyType.Primitive)]
        public bool ConsiderBoardSideCoordSysUponRendering
        {
            get { return _fieldConsiderBoardSideCoordSysUponRendering; }
            set
            {
                // bool.Equals provides the early return, so only an actual change of the flag
                // reaches the service.
                if (_fieldConsiderBoardSideCoordSysUponRendering.Equals(value))
                {
                    return;
                }
                using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
                {
                    int numberOfTries = 0;
                    while (numberOfTries < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfTries);
                                continue;
                            }
                            GetChannel().set_ConsiderBoardSideCoordSysUponRendering(OID, ParentId, ServerObjectId,
                                                                                    value);
                            RollbackManager.Set(_fieldConsiderBoardSideCoordSysUponRendering, Types.PropertyId.GerberFile_ConsiderBoardSideCoordSysUponRendering, this);
                            _fieldConsiderBoardSideCoordSysUponRendering = value;


                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (System.ServiceModel.CommunicationException commExc)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref numberOfTries, commExc, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException sockExc)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref numberOfTries, sockExc, SessionInstance);
                        }
                        catch (Exception e)
                        {
                            Logger.DoLog("GerberFile:bool ConsiderBoardSideCoordSysUponRendering: Got exception!", Logger.LogLevel.Error, e);
                            throw;
                        }
                    }
                    transactionScope.Commit();
                }
            }
        }
        #endregion Public Properties
	
        /// <summary>
        /// Notifies the child collections of a change in associations
        /// </summary>
        protected override void OnUpdatedAssociation()
        {
            // Log
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting GerberFile.OnUpdatedAssociation()");
            }

            int numberOfTries = 0;
            while (numberOfTries < SessionInstance.MaxNumberOfRetryAttempts)
            {
                try
                {
                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                    {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfTries);
                        continue;
                    }
                    // Sends this object's association id to the service as an int. In this class
                    // _aid is assigned only by the constructors that take an association id.
                    GetChannel().AssociationChanged_Int(ServerObjectId, ParentId, ServerObjectId, (int)_aid);
                    SessionInstance.IsServiceAlive = true;
                    break;
                }
                catch (System.ServiceModel.CommunicationException commExc)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref numberOfTries, commExc, SessionInstance);
                }
                catch (System.Net.Sockets.SocketException sockExc)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref numberOfTries, sockExc, SessionInstance);
                }
                catch (Exception ex)
                {
                    Logger.DoLog("GerberFile.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
            }
        }	
	
        /// <summary>
        /// A channel is fetched on every call, keyed by the contract name and the current
        /// SessionInstance. It therefore follows whatever session the object holds at the time of
        /// each call.
        /// </summary>
        private ServiceContractBiz_Objects.IGerberFile GetChannel()
	    {
            return SessionManager.GetChannel<ServiceContractBiz_Objects.IGerberFile>("IGerberFile", SessionInstance);
	    }

        #region IProxy Members
        /// <summary>
        /// Exposes the same channel GetChannel returns, through the IProxy interface.
        /// </summary>
        object Architecture_Interfaces.IProxy.GetProxy()
        {
            return GetChannel();
        }

        #endregion	

        internal override void ProcessCreateNotification(DataContractArchitecture_Notifications.NotificationCreateSubObject notificationCreate)
        {
            switch ((Types.AssociationId)notificationCreate.AID_Int)
            {
                case Types.AssociationId.GerberFile_m_spRawGerberData:
                    // A create notification fills the raw data only when there is none yet or the
                    // current wrapper has OID 0. A wrapper with any other OID is kept.
                    if (_fieldRawGerberData == null || _fieldRawGerberData.OID == 0)
                    {
                        _fieldRawGerberData = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<StreamWrapper>(SessionInstance, notificationCreate, this);
                    }
                    break;
                case Types.AssociationId.GerberFile_m_spGerberLayerDisplaySettings:
                    // Creations in the settings association are handed to the collection proxy.
                    // Any other association id goes to the derived-class hook.
                    _fieldGerberLayerDisplaySettings.ProcessCreateNotification(notificationCreate);
                    break;
                default:
                    // Allow derived types to respond to create notification of their parent's properties
                    OnCustomProcessCreateNotification(notificationCreate);
                    break;
            }
        }

        /// <summary>
        /// Returns true as soon as a child owns the deleted OID: first the raw wrapper, then the
        /// settings collection, then the derived hook. The hook's answer is returned when neither
        /// of the first two matches.
        /// </summary>
        internal override bool ProcessDeleteSubObjectNotification(int nDeleteSubObjectOid)
        {
            if (_fieldRawGerberData != null)
            {
                if (_fieldRawGerberData.OID == nDeleteSubObjectOid)
                {
                    // When there is a named server parent, the wrapper is removed from it before
                    // the reference is cleared.
                    if (ServerParentNamed != null)
                    {
                        ServerParentNamed.RemoveSubObject(_fieldRawGerberData);
                    }
                    _fieldRawGerberData = null;
                    return true;
                }
            }
            if (_fieldGerberLayerDisplaySettings.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
            {
                return true;
            }

            return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        }

        /// <summary>
        /// Each packet is written through SetVersionAndUpdate with the packet's version and a ref
        /// to the field, not through the public setters, so the setters' service call and rollback
        /// step are not involved. Packets with unknown property ids go to the derived-class hook.
        /// </summary>
        internal override void ProcessUpdateNotification(DataContractArchitecture_Notifications.NotificationUpdate notificationUpdate)
        {
            foreach (DataContractArchitecture_Notifications.NotificationUpdatePacket updatedProperty in notificationUpdate.Packets)
            {
                var version = updatedProperty.Version;
                switch ((Types.PropertyId)updatedProperty.PropertyId_Int)
                {
                    case Types.PropertyId.GerberFile_RawGerberData:
                        // NewValue is cast to the field's type, so a packet whose value has
                        // another runtime type throws InvalidCastException and the remaining
                        // packets are not applied.
                        SetVersionAndUpdate(Types.PropertyId.GerberFile_RawGerberData, version, ref _fieldRawGerberData, (StreamWrapper)updatedProperty.NewValue);
                        break;
                    case Types.PropertyId.GerberFile_OriginalFileName:
                        SetVersionAndUpdate(Types.PropertyId.GerberFile_OriginalFileName, version, ref _fieldOriginalFileName, (string)updatedProperty.NewValue);
                        break;
                    case Types.PropertyId.GerberFile_OffsetX:
                        SetVersionAndUpdate(Types.PropertyId.GerberFile_OffsetX, version, ref _fieldOffsetX, (double)updatedProperty.NewValue);
                        break;
                    case Types.PropertyId.GerberFile_OffsetY:
                        SetVersionAndUpdate(Types.PropertyId.GerberFile_OffsetY, version, ref _fieldOffsetY, (double)updatedProperty.NewValue);
                        break;
                    case Types.PropertyId.GerberFile_Scale:
                        SetVersionAndUpdate(Types.PropertyId.GerberFile_Scale, version, ref _fieldScale, (double)updatedProperty.NewValue);
                        break;
                    case Types.PropertyId.GerberFile_Angle:
                        SetVersionAndUpdate(Types.PropertyId.GerberFile_Angle, version, ref _fieldAngle, (double)updatedProperty.NewValue);
                        break;
                    case Types.PropertyId.GerberFile_CoordSys:
                        SetVersionAndUpdate(Types.PropertyId.GerberFile_CoordSys, version, ref _fieldCoordSys, (Business_Types.CoordSys)updatedProperty.NewValue);
                        break;
                    case Types.PropertyId.GerberFile_ConsiderBoardSideCoordSysUponRendering:
                        SetVersionAndUpdate(Types.PropertyId.GerberFile_ConsiderBoardSideCoordSysUponRendering, version, ref _fieldConsiderBoardSideCoordSysUponRendering, (bool)updatedProperty.NewValue);
                        break;
                    default:
                        // Allow derived types to respond to create notification of their parent's properties
                        OnCustomProcessUpdateNotification(updatedProperty);
                        break;
                }
            }
        }

        #region Object Internals
        /// <summary>
        /// Finds the ObjectBase object with the given OID by first checking if the
        /// current object is the requested object and then (if the object has
        /// sub-objects) searches there.
        /// If no object is found, null is returned.
        /// This method is used when while looking down the hierarchy of objects searching for a specific
        /// object
        /// (compare with ObjectBase.FindObject(int), which directs the request to the 'root'
        ///   of the hierarchy).
        /// </summary>
        /// <param name="nOid">OID of object being searched for.</param>
        /// <returns>Reference to object, null if not found.</returns>
        public override SiplacePro.Proxy.Architecture.Interfaces.IObject FindObject(int nOid)
        {
            // Log
            Architecture_Interfaces.IObject returnValue = null;
            // The start is logged only at debug level. The result line in finally is written
            // without that check, including when the search throws, in which case returnValue is
            // still null and "did not find" is logged.
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting GerberFile[{1}]:FindObject({0})", nOid, OID);
            }
            try
            {
                returnValue = InternalFindObject(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("GerberFile.FindObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (returnValue != null)
                {
                    Logger.DoLog("GerberFile[{2}].FindObject({0}) found object type: {1}", nOid, returnValue.GetType().Name, OID);
                }
                else
                {
                    Logger.DoLog("GerberFile[{1}].FindObject({0}) did not find Object", nOid, OID);
                }
            }
            return returnValue;
        }

        /// <summary>
        /// Finds the ObjectBase object with the given OID by first checking if the
        /// current object is the requested object and then (if the object has
        /// sub-objects)
        /// searches there. Also looks at reference properties.
        /// If no object is found, null is returned.
        /// This method is used when while looking down the hierarchy of objects searching for a specific
        /// object
        /// (compare with ObjectBase.FindObjectDeep(int), which directs the request to the 'root'
        ///   of the hierarchy).
        /// </summary>
        /// <param name="nOid">OID of object being searched for.</param>
        /// <returns>Reference to object, null if not found.</returns>
        public override SiplacePro.Proxy.Architecture.Interfaces.IObject FindObjectDeep(int nOid)
        {
            // Log
            Architecture_Interfaces.IObject returnValue = null;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting GerberFile[{1}]:FindObjectDeep({0})", nOid, OID);
            }
            try
            {
                returnValue = InternalFindObjectDeep(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("GerberFile.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (returnValue != null)
                {
                    Logger.DoLog("GerberFile[{2}].FindObjectDeep({0}) found object type: {1}", nOid, returnValue.GetType().Name, OID);
                }
                else
                {
                    Logger.DoLog("GerberFile[{1}].FindObjectDeep({0}) did not find Object", nOid, OID);
                }
            }
            return returnValue;
        }

        /// <summary>
        /// Returns all Server Objects that are children of the Server Object (this object or child objects).
        /// </summary>
        /// <param name="bOnlyIncludeLoaded">Only include the objects that are already loaded.  False indicates the subtree should be loaded before returned.</param>
        /// <param name="nHierarchyLevel">The "level" in the hierarchy to start counting levels from.  This is important because the
        /// idea is to not return the children of this object past a fixed number of levels deep.  For example, suppose you are currently
        /// obtaining all the Server Objects of a Board (current object) that are three levels deep, then you would call
        /// GetChildServerObjects with (for example) bOnlyIncludeLoaded = false, nHierarchyLevel = 0, dictServerObjects is an empty Dictionary, nReturnLevelsDeep = 3.</param>
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, Int32 nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            // A null dictionary is rejected before any logging or walking, which matters because
            // the finally block reads its Count.
            if (dictServerObjects == null) throw new ArgumentNullException("dictServerObjects");

            // Log
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting GerberFile[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID);
            }
            try
            {
                InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("GerberFile.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                Logger.DoLog("GerberFile[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID, dictServerObjects.Count);
            }
        }

        /// <summary>
        /// Get all child objects, which would be deleted if this object would be deleted. That's the object itself and all objects in
        ///  composition and association
        /// class:  this is subclass intentionally
        /// </summary>
        /// <param name="childObjects"></param>
        public override void GetChildSubObjects(List<Architecture_Interfaces.IObject> childObjects)
        {
            // A null list is rejected up front because InternalGetChildSubObjects adds this object
            // to it straight away.
            if (childObjects == null) throw new ArgumentNullException("childObjects");

            try
            {
                InternalGetChildSubObjects(childObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("GerberFile.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Find child server object by OID. This is required when the C++ proxy needs to convert a server object OID to a pointer.
        /// The search is down the hierarchy tree from C++ proxy's separate, but corresponding, tree stucture to the C# Proxy tree structure, terminating 
        /// when the child C++ object is found. This is normally in response to a notification, so it is safe to assume that the search will
        /// end because no notifications are sent for declined transactions.
        /// </summary>
        /// <param name="nServerObjectId">Server OID of object being searched for.</param>
        /// <returns>Reference to object, null if not found.</returns>
        public override Architecture_Interfaces.IObject FindServerObject(int nServerObjectId)
        {
            // Log
            Architecture_Interfaces.IObject returnValue = null;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting GerberFile[{1}]:FindServerObject({0})", nServerObjectId, OID);
            }
            try
            {
                returnValue = InternalFindServerObject(nServerObjectId);
            }
            catch (Exception ex)
            {
                Logger.DoLog("GerberFile.FindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (returnValue != null)
                {
                    Logger.DoLog("GerberFile[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, returnValue.GetType().Name, OID);
                }
                else
                {
                    Logger.DoLog("GerberFile[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID);
                }
            }
            return returnValue;
        }

        /// <summary>
        /// Used to test if an object is referenced within a hierarchy of Proxy objects. If the object is found, the boolean True is return,
        /// otherwise a boolean False is returned.
        /// </summary>
        /// <param name="nOid">OID of object being searched for.</param>
        /// <returns>Reference to object, null if not found.</returns>
        public override bool IsReferencedInHierarchy(int nOid)
        {	
            // bFound starts false, so if the search throws, finally logs false before the
            // exception propagates.
            bool bFound = false;
            // Log
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting GerberFile[{1}]:IsReferencedInHierarchy({0})", nOid, OID);
            }
            try
            {
                bFound = InternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("GerberFile.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                Logger.DoLog("GerberFile[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, bFound, OID);
            }	
            return bFound;
        }

        #endregion Object Internals

        #region IUndo Members support

        void Architecture_Interfaces.IUndo.Undo(UndoOperation operation)
        {
            // Only the first UndoProperty of the operation is read. Its Id selects the field, and
            // its Value is written back directly, with no service call and no RollbackManager
            // entry.
            UndoProperty undoProperty = operation[0];
            Types.PropertyId property = undoProperty.Id;
            object value = undoProperty.Value;

            switch (property)
            {
                case Types.PropertyId.GerberFile_RawGerberData:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + property + "] Value ] [" + _fieldRawGerberData + "] Orig Value = [" + value + "].", "Undo");
                    // For raw data, a displaced wrapper is detached from the sub-object cache
                    // unless it is the very instance being restored. The restored wrapper, when
                    // not null, is re-parented and cached again, as in the setter.
                    if (_fieldRawGerberData != null)
                    {
                        if (!ReferenceEquals(_fieldRawGerberData, (StreamWrapper)value))
                        {
                            _fieldRawGerberData.RemoveFromSubObjectCacheAndSetParentNull();
                        }
                    }
                    var originalValueRawGerberData = _fieldRawGerberData;
                    _fieldRawGerberData = (StreamWrapper)value;
                    if (_fieldRawGerberData != null)
                    {
                        _fieldRawGerberData.SetParent(this, false, true);
                        _fieldRawGerberData.AddToServerObjectSubObjectCache(this);
                    }
                    value = originalValueRawGerberData;
                    break;
                case Types.PropertyId.GerberFile_OriginalFileName:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + property + "] Value ] [" + _fieldOriginalFileName + "] Orig Value = [" + value + "].", "Undo");
                    // Scalar cases cast the stored value to the field's type. For example, an
                    // OffsetX undo holding 12.5 sets _fieldOffsetX back to 12.5, and a stored
                    // value of another runtime type throws on the cast.
                    var originalValueOriginalFileName = _fieldOriginalFileName;
                    _fieldOriginalFileName = (String)value;
                    value = originalValueOriginalFileName;
                    break;
                case Types.PropertyId.GerberFile_OffsetX:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + property + "] Value ] [" + _fieldOffsetX + "] Orig Value = [" + value + "].", "Undo");
                    var originalValueOffsetX = _fieldOffsetX;
                    _fieldOffsetX = (Double)value;
                    value = originalValueOffsetX;
                    break;
                case Types.PropertyId.GerberFile_OffsetY:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + property + "] Value ] [" + _fieldOffsetY + "] Orig Value = [" + value + "].", "Undo");
                    var originalValueOffsetY = _fieldOffsetY;
                    _fieldOffsetY = (Double)value;
                    value = originalValueOffsetY;
                    break;
                case Types.PropertyId.GerberFile_Scale:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + property + "] Value ] [" + _fieldScale + "] Orig Value = [" + value + "].", "Undo");
                    var originalValueScale = _fieldScale;
                    _fieldScale = (Double)value;
                    value = originalValueScale;
                    break;
                case Types.PropertyId.GerberFile_Angle:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + property + "] Value ] [" + _fieldAngle + "] Orig Value = [" + value + "].", "Undo");
                    var originalValueAngle = _fieldAngle;
                    _fieldAngle = (Double)value;
                    value = originalValueAngle;
                    break;
                case Types.PropertyId.GerberFile_CoordSys:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + property + "] Value ] [" + _fieldCoordSys + "] Orig Value = [" + value + "].", "Undo");
                    var originalValueCoordSys = _fieldCoordSys;
                    _fieldCoordSys = (Business_Types.CoordSys)value;
                    value = originalValueCoordSys;
                    break;
                case Types.PropertyId.GerberFile_ConsiderBoardSideCoordSysUponRendering:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + property + "] Value ] [" + _fieldConsiderBoardSideCoordSysUponRendering + "] Orig Value = [" + value + "].", "Undo");
                    var originalValueConsiderBoardSideCoordSysUponRendering = _fieldConsiderBoardSideCoordSysUponRendering;
                    _fieldConsiderBoardSideCoordSysUponRendering = (Boolean)value;
                    value = originalValueConsiderBoardSideCoordSysUponRendering;
                    break;


                // Property ids not listed above go to the derived-class hook.
                default:
                    // Allow derived types to undo their parent's properties
                    value = OnCustomUndo(property, value);
                    break;
            }
        }
        #endregion IUndo Members

        #region Overrides of BaseObject
        /// <summary>
        /// The internals of FindObject.
        /// </summary>
        public override Architecture_Interfaces.IObject InternalFindObject(int nOid)
        {
            try
            {
                // Search order: this object, the raw wrapper's subtree, the wrapper itself, the
                // settings collection's subtree, the collection itself, then the derived hook; the
                // first hit wins. For example, an OID held by a settings entry returns at the
                // collection step and the hook is never called.
                if (OID == nOid)
                {
                    return this;
                }
                Architecture_Interfaces.IObject foundObject;

                if (_fieldRawGerberData != null)
                {
                    foundObject = ((Architecture_Interfaces.InternalIObject)_fieldRawGerberData).InternalFindObject(nOid);
                    if (foundObject != null)
                    {
                        return foundObject;
                    }
                    else if (_fieldRawGerberData.OID == nOid)
                    {
                        // Catches the wrapper's own OID when its subtree search returned null.
                        return _fieldRawGerberData;
                    }
                }
                if (_fieldGerberLayerDisplaySettings != null)
                {
                    foundObject = ((Architecture_Interfaces.InternalIObject)_fieldGerberLayerDisplaySettings).InternalFindObject(nOid);
                    if (foundObject != null)
                    {
                        return foundObject;
                    }
                    else if (((Architecture_Interfaces.IObject)_fieldGerberLayerDisplaySettings).OID == nOid)
                    {
                        return _fieldGerberLayerDisplaySettings;
                    }
                }
                // Only when no child matched does the derived-class hook decide, and its result,
                // possibly null, is returned.
                foundObject = OnInternalFindObject(nOid);
                return foundObject;
            }
            catch (Exception ex)
            {
                Logger.DoLog("GerberFile.InternalFindObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// The internals of FindObjectDeep.
        /// </summary>
        public override Architecture_Interfaces.IObject InternalFindObjectDeep(int nOid)
        {
            try
            {
                Architecture_Interfaces.IObject foundObject = null;
                // Same order as InternalFindObject, with the Deep variants called on the children.
                if (OID == nOid)
                {
                    return this;
                }
                if (_fieldRawGerberData != null)
                {
                    foundObject = ((Architecture_Interfaces.InternalIObject)_fieldRawGerberData).InternalFindObjectDeep(nOid);
                    if (foundObject != null)
                    {
                        return foundObject;
                    }
                    else if (_fieldRawGerberData.OID == nOid)
                    {
                        return _fieldRawGerberData;
                    }
                }
                if (_fieldGerberLayerDisplaySettings != null)
                {
                    foundObject = ((Architecture_Interfaces.InternalIObject)_fieldGerberLayerDisplaySettings).InternalFindObjectDeep(nOid);
                    if (foundObject != null)
                    {
                        return foundObject;
                    }
                    else if (((Architecture_Interfaces.IObject)_fieldGerberLayerDisplaySettings).OID == nOid)
                    {
                        return _fieldGerberLayerDisplaySettings;
                    }
                }
                foundObject = OnInternalFindObjectDeep(nOid);
                return foundObject;
            }
            catch (Exception ex)
            {
                Logger.DoLog("GerberFile.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// The internals of FindServerObject.
        /// </summary>
        public override Architecture_Interfaces.IObject InternalFindServerObject(int nServerObjectId)
        {
            try
            {
                // Unlike the other searches, this one never compares this object's own ids. It
                // asks the two children and then the hook.
                Architecture_Interfaces.IObject foundServerObject;
                if (_fieldRawGerberData != null)
                {
                    foundServerObject = ((Architecture_Interfaces.InternalIObject)_fieldRawGerberData).InternalFindServerObject(nServerObjectId);
                    if (foundServerObject != null)
                    {
                        return foundServerObject;
                    }
                }
                if (_fieldGerberLayerDisplaySettings != null)
                {
                    foundServerObject = ((Architecture_Interfaces.InternalIObject)_fieldGerberLayerDisplaySettings).InternalFindServerObject(nServerObjectId);
                    if (foundServerObject != null)
                    {
                        return foundServerObject;
                    }
                }
                foundServerObject = OnInternalFindServerObject(nServerObjectId);
                return foundServerObject;
            }
            catch (Exception ex)
            {
                Logger.DoLog("GerberFile.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
	
        /// <summary>
        /// The internals of GetChildServerObjects.
        /// </summary>
        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, Int32 nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            try
            {
                // The level is raised once before descending, so both children see the same depth:
                // called with 0, the wrapper and the collection each receive 1. The parameter is
                // an int passed by value, so the caller's count is unchanged.
                ++nHierarchyLevel;
                // Resource children are skipped, so neither they nor their subtrees are added to
                // the dictionary from here.
                if (_fieldRawGerberData != null && _fieldRawGerberData.IsResourceObject == false)
                {
                    ((Architecture_Interfaces.InternalIObject)_fieldRawGerberData).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                if (_fieldGerberLayerDisplaySettings != null && ((Architecture_Interfaces.IObject)_fieldGerberLayerDisplaySettings).IsResourceObject == false)
                {
                    ((Architecture_Interfaces.InternalIObject)_fieldGerberLayerDisplaySettings).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("GerberFile.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// The internals of GetChildSubObjects.
        /// class:  this is subclass intentionally
        /// </summary>
        /// <param name="childObjects"></param>
        public override void InternalGetChildSubObjects(List<Architecture_Interfaces.IObject> childObjects)
        {
            try
            {
                // This object is added before its children, so it comes first in the list.
                // Resource children and named children are skipped together with their subtrees.
                childObjects.Add(this);
                if (_fieldRawGerberData != null && _fieldRawGerberData.IsResourceObject == false && _fieldRawGerberData.IsNamedObject == false)
                {
                    ((Architecture_Interfaces.InternalIObject)_fieldRawGerberData).InternalGetChildSubObjects(childObjects);
                }
                if (_fieldGerberLayerDisplaySettings != null && ((Architecture_Interfaces.IObject)_fieldGerberLayerDisplaySettings).IsResourceObject == false && ((Architecture_Interfaces.IObject)_fieldGerberLayerDisplaySettings).IsNamedObject == false)
                {
                    ((Architecture_Interfaces.InternalIObject)_fieldGerberLayerDisplaySettings).InternalGetChildSubObjects(childObjects);
                }
                OnInternalGetChildSubObjects(childObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("GerberFile.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
	
        /// <summary>
        /// The internals of IsReferencedInHierarchy.
        /// </summary>
        public override bool InternalIsReferencedInHierarchy(int nOid)
        {
            try
            {
                // Same order as InternalFindObject, answering true instead of returning the
                // object.
                if (OID == nOid)
                {
                    return true;
                }
                if (_fieldRawGerberData != null)
                {
                    if (((Architecture_Interfaces.InternalIObject)_fieldRawGerberData).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                    else if (_fieldRawGerberData.OID == nOid)
                    {
                        return true;
                    }
                }
                if (_fieldGerberLayerDisplaySettings != null)
                {
                    if (((Architecture_Interfaces.InternalIObject)_fieldGerberLayerDisplaySettings).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                    else if (((Architecture_Interfaces.IObject)_fieldGerberLayerDisplaySettings).OID == nOid)
                    {
                        return true;
                    }
                }
                // When no child matches, the derived-class hook supplies the answer.
                return OnInternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("GerberFile.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        #endregion Overrides of BaseObject
    }
}
