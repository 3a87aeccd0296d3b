namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    using Cyretix.As.Oib.Common.Proxy.Logging;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.EventArguments;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Services;
    using Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces;
    using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
    using Cyretix.As.Oib.SiplacePro.Proxy.Types;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Drawing.Design;
    using System.Runtime.Serialization;

    [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework")]
    [Serializable]
    public sealed partial class TrayReserveType : ServerObjectBase, IReserveType, IDeserializationCallback
    {
        /// <summary>
        /// Available feeder speed profiles/ wait times for this reserve type.
        /// </summary>
        private DictionaryProxy<int, int> _fieldFeederSpeedProfiles;
        /// <summary>
        /// This is a pin as defined by SIPLACE, which means to mark things like position and name, not lead or cable!
        /// All fiducial related attributes and parameters will be replaced by this new object Fiducials, which contain all relevant attributes.
        /// </summary>
        private ListProxy<Fiducial> _fieldFiducials;
        /// <summary>
        /// Holds a matrix for receptacle types which are arranged in a checked pattern.
        /// </summary>
        private ReceptacleMatrix _fieldReceptacleMatrix;
        /// <summary>
        /// The comments associated with this reserve type organized by language.
        /// </summary>
        private DictionaryProxy<int, string> _fieldComments;
        /// <summary>
        /// This is the default feeder type for the ReserveType. If possible a modifiable feeder will return this type.
        /// </summary>
        private IFeederType _fieldDefaultFeederType;
        /// <summary>
        /// The Feeder Types Assigned to this Reserve Type.
        /// </summary>
        private DictionaryProxy<IFeederType, TrayFeederAssignment> _fieldAssignedTrayFeederTypes;
        /// <summary>
        /// Lists the internet locations where additional information for this reserve type can be found.
        /// </summary>
        private ListProxy<ExternalLink> _fieldExternalLinks;
        /// <summary>
        /// This member represents the YUCF placement offsets for each operator pick placement type.
        /// Key is the OperatorPickUpPlaceY 
        /// Value is the y location.
        /// </summary>
        private DictionaryProxy<KeyValuePair<OperatorPickUpPlaceY, double>, double> _fieldPickUpPlaceYRules;
        /// <summary>
        /// Represents the color of this reserve type.
        /// If set to Color.Empty, there is no preferred color defined for this instance. This is the default.
        /// </summary>
        private Color _fieldColor;
        /// <summary>
        /// Determines whether nothing yet, the user, or imported data defined the first receptacle of this tray reserve type.
        /// Note when undefined, the FirstReceptacleLocationX and FirstReceptacleLocationY will return the values of the System first receptacle.
        /// </summary>
        private Business.Types.UsersFirstReceptacle _fieldUsersFirstReceptacle = Business.Types.UsersFirstReceptacle.Undefined;
        /// <summary>
        /// Stores the X-Location of the first receptacle.
        /// </summary>
        private double _fieldFirstReceptacleLocationX = 0;
        /// <summary>
        /// Stores the Y-Location of the first receptacle.
        /// </summary>
        private double _fieldFirstReceptacleLocationY = 0;
        /// <summary>
        /// The default margin of an asymmetric reserve relative to the left X-side of the reserve.
        /// </summary>
        private MarginX _fieldAsymmetricDefaultMarginX = MarginX.Left;
        /// <summary>
        /// The default margin of an asymmetric reserve relative to the top Y-side of the reserve.
        /// </summary>
        private MarginY _fieldAsymmetricDefaultMarginY = MarginY.Top;
        /// <summary>
        /// Specifies whether the component placement can deviate from the center from the carrier.
        /// </summary>
        private bool _fieldAsymmetricMargins = false;
        /// <summary>
        /// Identifies the base ResourceID of the tray reserve type.
        /// </summary>
        private ResourceIDs _fieldBaseTypeID = ResourceIDs.Undefined;
        /// <summary>
        /// Specifies whether the user has completed the entry of each receptacle on the tray.
        /// </summary>
        private bool _fieldIncompleteTrayDescription = false;
        /// <summary>
        /// Total height of the reserve type.
        /// </summary>
        private double _fieldOverallHeight = 0;
        /// <summary>
        /// Identifies the application.
        /// </summary>
        private ReserveSpecies _fieldSpecies = ReserveSpecies.Undefined;
        /// <summary>
        /// Smart pick placement variable.
        /// Represents the Y pick up code for the Operator Specified Pick Up Placement.
        /// </summary>
        private PickUpPlaceY _fieldPickUpPlaceY = PickUpPlaceY.Undefined;
        /// <summary>
        /// Duration of a pick and place cycle for a component from this type of tray.
        /// </summary>
        private int _fieldCycleTime = 0;
        /// <summary>
        /// Variable needed to override tray reserves to take more/less time when picking from the tray.
        /// </summary>
        private int _fieldHeadWaitTime = 0;
        /// <summary>
        /// Exterior dimension for the reserve type (mm) along the X-axis.
        /// </summary>
        private double _fieldSizeX = 0;
        /// <summary>
        /// Exterior dimension for the reserve type (mm) along the Y-axis.
        /// </summary>
        private double _fieldSizeY = 0;
        /// <summary>
        /// The offset of the 0/0-point along the X-axis in mm.
        /// Zero point is where 0/0 is located on the tray in real world, inside of x margins, "real world vs object editor".
        /// </summary>
        private double _fieldOffsetZeroPointX = 0;
        /// <summary>
        /// The offset of the 0/0-point along the Y-axis in mm.
        /// Zero point is where 0/0 is located on the tray in real world, inside of y margins, "real world vs object editor".
        /// </summary>
        private double _fieldOffsetZeroPointY = 0;
        /// <summary>
        /// If TRUE, the component height is considered whe collision checking for the whole reserve type/component combination.
        /// </summary>
        private bool _fieldConsiderComponentHeight = true;
        /// <summary>
        /// The default feeder speed profile for this reserve type.
        /// </summary>
        private int _fieldDefaultFeederSpeedProfile = 0;
        /// <summary>
        /// Defines the coordinate zero of the tray based on the Real-World coordinate system.
        /// Pick up placement type can be set with the method SetPickUpPlaceX.
        /// </summary>
        private PickUpPlaceX _fieldPickUpPlaceX = PickUpPlaceX.Normal;
        /// <summary>
        /// This value indicates the row number of the first receptacle, 1 if it's the first receptacle at all.
        /// </summary>
        private int _fieldNIndexFirstReceptacle = 1;
        /// <summary>
        /// This value indicates the column number of the first receptacle, 1 if its the first receptacle at all.
        /// </summary>
        private int _fieldMIndexFirstReceptacle = 1;
    
        /// <summary>
        /// Available feeder speed profiles/ wait times for this reserve type.
        /// </summary>
        /// <value>
        /// Available feeder speed profiles/ wait times for this reserve type.
        /// </value>
        [Obsolete("This property was removed in SIPLACE Pro V7.0 and will be removed in future versions of OIB")]
        [Documentation("Available feeder speed profiles/ wait times for this reserve type.")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [Model(true)]
        public DictionaryProxy<int, int> FeederSpeedProfiles
        {
            // Returns null until OnLoadData has run once, because the dictionary is created there.
            get
            {
                return _fieldFeederSpeedProfiles;
            }
        }

    
        /// <summary>
        /// Both sizes are written to the local fields directly. The object is then registered so
        /// the session reloads it on rollback, which keeps these fields from keeping values the
        /// rollback discarded.
        /// </summary>
        private void OnSetSizeBusinessRuleCheck(double dX, double dY) {
            _fieldSizeX = dX;
            _fieldSizeY = dY;

    
            this.SessionInstance.RequiresReloadOnRollback(this);
        }

    
        /// <summary>
        /// Same rule as for the size: both offsets are written locally, then the object is marked
        /// for reload on rollback.
        /// </summary>
        private void OnSetOffsetZeroPointBusinessRuleCheck(double dX, double dY) {
            _fieldOffsetZeroPointX = dX;
            _fieldOffsetZeroPointY = dY;

    
            this.SessionInstance.RequiresReloadOnRollback(this);
        }
    
        /// <summary>
        /// Loads object data from the transmitted object.
        /// Transfers the passed server object to the AXP-object.
        /// </summary>
        /// <param name="dataObjectBase">The object from which the data is to be loaded.</param>
        protected override void OnLoadData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase dataObjectBase)
        {
            // The cast throws InvalidCastException if the passed object is not a tray reserve type
            // contract object.
            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayReserveType trayReserveTypeBase = (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayReserveType)dataObjectBase;

            // The first load creates the dictionary and attaches the change handlers exactly once.
            // Later loads reuse the same instance and only reconcile its entries with the server
            // data, so handlers are never attached twice.
            if (_fieldFeederSpeedProfiles == null)
            {
                // set inititial options for DictionaryProxy
                List<bool> options = new List<bool>();
                options.Add(false);

                // The association id links this dictionary to the feeder speed profile association
                // of this object in the session.
                _fieldFeederSpeedProfiles = new DictionaryProxy<int, int>(this.SessionInstance, this, AssociationId.TrayReserveType_m_spFeederSpeedProfiles, false, options);

                // add event handler for internal dictionary operations
                _fieldFeederSpeedProfiles.DictionaryAdding += new DictionaryChangeEvent(OnFeederSpeedProfilesAdding);
                // The add, remove and clear events forward each change to the server through the
                // handlers below. Filling the dictionary here uses AddInternal instead.
                _fieldFeederSpeedProfiles.DictionaryRemoving += new DictionaryChangeEvent(OnFeederSpeedProfilesRemoving);
                _fieldFeederSpeedProfiles.DictionaryClearing += new DictionaryChangeEvent(OnFeederSpeedProfilesClearing);

                // fill dictionary
                if (trayReserveTypeBase.FeederSpeedProfiles_CR != null)
                {
                    // Each server entry maps a key to an inner pair, and the pair is split across
                    // two arguments: the inner Value becomes the dictionary value and the inner
                    // Key is passed as the third argument. For example, the entry {5, {17, 300}}
                    // becomes AddInternal(5, 300, 17).
                    foreach (KeyValuePair<int, KeyValuePair<int, int>> dictEntry in trayReserveTypeBase.FeederSpeedProfiles_CR)
                    {
                        int key = dictEntry.Key;
                        _fieldFeederSpeedProfiles.AddInternal(key, dictEntry.Value.Value, dictEntry.Value.Key);
                    }
                }
            }
            else
            {
                if (trayReserveTypeBase.FeederSpeedProfiles_CR != null)
                {
                    // get all items which have to be removed from dictionary
                    List<int> deletionItems = CollectionHelper.GetItemsToBeRemovedSimple<int, int, int, int>(ref _fieldFeederSpeedProfiles, trayReserveTypeBase.FeederSpeedProfiles_CR);

                    // add all remaining items (except existing)
                    foreach (KeyValuePair<int, KeyValuePair<int, int>> dictEntry in trayReserveTypeBase.FeederSpeedProfiles_CR)
                    {
                        int key = dictEntry.Key;
                        // Only keys missing locally are added. A key that is already present is
                        // left as it is by this loop.
                        if (!_fieldFeederSpeedProfiles.ContainsKey(key))
                        {
                            _fieldFeederSpeedProfiles.AddInternal(key, dictEntry.Value.Value, dictEntry.Value.Key);
                        }
                    }

                    // remove all previously collected items from dictionary
                    foreach (int deleteItem in deletionItems)
                    {
                        _fieldFeederSpeedProfiles.RemoveInternal(deleteItem);
                    }
                }
                else
                {
                    // A null server collection is treated as empty and drops every local entry. On
                    // the first load a null collection instead leaves a new, empty dictionary.
                    _fieldFeederSpeedProfiles.ClearInternal();
                }
            }



        }

    
        [Obsolete]
        private int OnFeederSpeedProfilesAdding(object sender, DictionaryChangeArgs args)
        {
            // Keeps -1 only until the server call returns. If the call throws, the exception
            // propagates and nothing is returned.
            int newId = -1;

    
            // Commit is reached only when the server call returns without throwing.
            using (TransactionScope transactionScope = new TransactionScope(this.SessionInstance))
            {
                // The key and value arrive as objects and are unboxed to int. A key or value of
                // any other type throws InvalidCastException before the server is called.
                newId = GetChannel().FeederSpeedProfilesAdd2(OID, (int)args.Key, (int)args.Value);
                transactionScope.Commit();
            }
            // The id returned by the server is handed back to the dictionary as the result of the
            // add.
            return newId;
        }

        [Obsolete]
        private int OnFeederSpeedProfilesRemoving(object sender, DictionaryChangeArgs args)
        {
            using (TransactionScope transactionScope = new TransactionScope(this.SessionInstance))
            {
                GetChannel().FeederSpeedProfilesRemove(OID, (int)args.Key);
                transactionScope.Commit();
            }
            // Removal yields no new id, so -1 is returned.
            return -1;
        }

        [Obsolete]
        private int OnFeederSpeedProfilesClearing(object sender, DictionaryChangeArgs args)
        {
            using (TransactionScope transactionScope = new TransactionScope(this.SessionInstance))
            {
                // A single server call clears all profiles of this object, identified by OID.
                GetChannel().FeederSpeedProfilesClear(OID);
                transactionScope.Commit();
            }
            return -1;
        }
    
        /// <summary>
        /// Returns the default feeder type of this tray reserve type.
        /// </summary>
        /// <returns>The tray feeder type.</returns>
        public IFeederType ToFeederType()
        {
            return DefaultFeederType;
        }
    
        /// <summary>
        /// This method is called after the object was deserialized.
        /// Doing all necessary stuff.
        /// </summary>
        /// <param name="sender">The sender.</param>
        void IDeserializationCallback.OnDeserialization(object sender)
        {
            // The session must be set first, because the cache registration below reads _session.
            SetSessionInstance(Session.InitializingSessionForDeserialization);
    
            // Only resource objects, and only when a session is present, are registered as static
            // cache entries under their OID.
            if (_session != null && IsResourceObject)
            {
                _session.ObjectCache.AddStaticObject(this.OID, this);
            }
    
            // Parent links are restored last, after the session and the cache entry exist.
            SetParentsAfterDeserialization();
        }
        #region ctors
    
        /// <summary>
        /// Initializes a new TrayReserveType instance.
        /// </summary>
        /// <remarks>
        /// This constructor only works when connecting to one SPI adapter. Please use TrayReserveType(ProxyArch.Session session) if you are connecting to more than one adapter.
        /// </remarks>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use TrayReserveType(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public TrayReserveType() : base()
        {
            // Retry loop for creating the object on the server. numberOfAttempts is advanced only
            // inside the ReliableChannelHelper calls through its ref argument. If the attempts run
            // out, or MaxNumberOfRetryAttempts is zero or less, the loop ends without LoadData and
            // the scope still commits.
            using (TransactionScope transactionScope = new TransactionScope(this.SessionInstance))
            {
                int numberOfAttempts = 0;
                while (numberOfAttempts < this.SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        // While the service is not known to be alive and the session is not
                        // initializing, the loop does not attempt creation. It runs the forced
                        // alive check, which can advance the attempt counter, and then starts the
                        // next pass.
                        if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref numberOfAttempts);
                            // Skips the creation call, so a pass that only checks the connection
                            // never calls CreateFromFolder.
                            continue;
                        }
                        // Without a folder argument, the new object is created in the session's
                        // temporary folder for tray reserve types.
                        int folderId = this.SessionInstance.GetTempFolder(ObjectServerType.TrayReserveType).OID;
                        LoadData(GetChannel().CreateFromFolder(folderId));
                        // Set only after the server call and LoadData both returned, so a failed
                        // creation never marks the service as alive.
                        this.SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (System.ServiceModel.CommunicationException CommunicationExceptionException)
                    {
                        // Communication and socket errors are handed to the helper, which updates
                        // the attempt counter. The loop then retries instead of throwing.
                        ReliableChannelHelper.HandleCommunicationError(ref numberOfAttempts, CommunicationExceptionException, this.SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref numberOfAttempts, ex, this.SessionInstance);
                    }
                    catch (Exception e)
                    {
                        // Any other exception is logged and rethrown with "throw;", which keeps
                        // the original stack trace. Commit is then never reached.
                        Logger.DoLog("TrayReserveType(): Got exception!", Logger.LogLevel.Error, e);
                        throw;
                    }
                }
                // Reached after a successful break or after the attempts are used up.
                transactionScope.Commit();
            }
        }
    
        /// <summary>
        /// Initializes a new TrayReserveType instance.
        /// </summary>
        /// <remarks>
        /// This constructor only works when connecting to one SPI adapter. Please use TrayReserveTypeProxyBiz.Folder folder, ProxyArch.Session session) if you are connecting to more than one adapter.
        /// </remarks>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use TrayReserveTypeProxyBiz.Folder folder, ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public TrayReserveType(Folder folder) : base()
        {
            // Same retry pattern as the parameterless constructor, but the object is created in
            // the given folder.
            using (TransactionScope transactionScope = new TransactionScope(this.SessionInstance))
            {
                int numberOfAttempts = 0;
                while (numberOfAttempts < this.SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref numberOfAttempts);
                            continue;
                        }
                        // A null folder throws inside the try block. It is not a communication
                        // error, so it is logged and rethrown without a retry.
                        LoadData(GetChannel().CreateFromFolder(folder.OID));
                        this.SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (System.ServiceModel.CommunicationException CommunicationExceptionException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref numberOfAttempts, CommunicationExceptionException, this.SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref numberOfAttempts, ex, this.SessionInstance);
                    }
                    catch (Exception e)
                    {
                        Logger.DoLog("TrayReserveType(ProxyBiz.Folder folder): Got exception!", Logger.LogLevel.Error, e);
                        throw;
                    }
                }
                transactionScope.Commit();
            }
        }
    
        /// <summary>
        /// Initializes a new TrayReserveType instance.
        /// </summary>
        /// <remarks>
        /// This constructor only works when connecting to one SPI adapter. Please use TrayReserveType(string strName,string strUserText, ProxyArch.Session session) if you are connecting to more than one adapter.
        /// </remarks>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use TrayReserveType(string strName,string strUserText, ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public TrayReserveType(string strName, string strUserText) : base()
        {
            // Same retry pattern, creating the object in the temporary folder with the given name
            // and user text.
            using (TransactionScope transactionScope = new TransactionScope(this.SessionInstance))
            {
                int numberOfAttempts = 0;
                while (numberOfAttempts < this.SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref numberOfAttempts);
                            continue;
                        }
                        int folderId = this.SessionInstance.GetTempFolder(ObjectServerType.TrayReserveType).OID;
                        // The temporary folder is looked up again on every pass that reaches this
                        // line.
                        LoadData(GetChannel().CreateFromFolderWithNameUserText(folderId, strName, strUserText));
                        this.SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (System.ServiceModel.CommunicationException CommunicationExceptionException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref numberOfAttempts, CommunicationExceptionException, this.SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref numberOfAttempts, ex, this.SessionInstance);
                    }
                    catch (Exception e)
                    {
                        Logger.DoLog("TrayReserveType(string strName,string strUserText): Got exception!", Logger.LogLevel.Error, e);
                        throw;
                    }
                }
                transactionScope.Commit();
            }
        }
    
        /// <summary>
        /// Initializes a new TrayReserveType instance.
        /// </summary>
        /// <remarks>
        /// This constructor only works when connecting to one SPI adapter. Please use TrayReserveType(ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session) if you are connecting to more than one adapter.
        /// </remarks>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use TrayReserveType(ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public TrayReserveType(Folder folder, string strName, string strUserText) : base()
        {
            // Same retry pattern, creating the object in the given folder with name and user text.
            using (TransactionScope transactionScope = new TransactionScope(this.SessionInstance))
            {
                int numberOfAttempts = 0;
                while (numberOfAttempts < this.SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref numberOfAttempts);
                            continue;
                        }
                        LoadData(GetChannel().CreateFromFolderWithNameUserText(folder.OID, strName, strUserText));
                        this.SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (System.ServiceModel.CommunicationException CommunicationExceptionException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref numberOfAttempts, CommunicationExceptionException, this.SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref numberOfAttempts, ex, this.SessionInstance);
                    }
                    catch (Exception e)
                    {
                        Logger.DoLog("TrayReserveType(ProxyBiz.Folder folder,string strName,string strUserText): Got exception!", Logger.LogLevel.Error, e);
                        throw;
                    }
                }
                transactionScope.Commit();
            }
        }

        /// <summary>
        /// Initializes a new TrayReserveType instance.
        /// </summary>
        /// <remarks>
        /// This constructor only works when connecting to one SPI adapter. Please use TrayReserveType(ProxyBiz.Folder folder,string strName, ProxyArch.Session session) if you are connecting to more than one adapter.
        /// </remarks>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use TrayReserveType(ProxyBiz.Folder folder,string strName, ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public TrayReserveType(Folder folder, string strName) : base()
        {
            // Same retry pattern, creating the object in the given folder with only a name.
            using (TransactionScope transactionScope = new TransactionScope(this.SessionInstance))
            {
                int numberOfAttempts = 0;
                while (numberOfAttempts < this.SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref numberOfAttempts);
                            continue;
                        }
                        // No user text is sent, so this uses the name-only server call.
                        LoadData(GetChannel().CreateFromFolderWithName(folder.OID, strName));
                        this.SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (System.ServiceModel.CommunicationException CommunicationExceptionException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref numberOfAttempts, CommunicationExceptionException, this.SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref numberOfAttempts, ex, this.SessionInstance);
                    }
                    catch (Exception e)
                    {
                        Logger.DoLog("TrayReserveType(ProxyBiz.Folder folder,string strName): Got exception!", Logger.LogLevel.Error, e);
                        throw;
                    }
                }
                transactionScope.Commit();
            }
        }
    
        /// <summary>
        /// Initializes a new TrayReserveType instance.
        /// </summary>
        /// <param name="session">The <see cref="ProxyArch.Session">Session</see> which this object instance belongs to.</param>
        public TrayReserveType(Session session) : base(session)
        {
            // Same retry pattern as the parameterless constructor, but bound to the given session
            // through base(session).
            using (TransactionScope transactionScope = new TransactionScope(this.SessionInstance))
            {
                int numberOfAttempts = 0;
                while (numberOfAttempts < this.SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref numberOfAttempts);
                            continue;
                        }
                        int folderId = this.SessionInstance.GetTempFolder(ObjectServerType.TrayReserveType).OID;
                        LoadData(GetChannel().CreateFromFolder(folderId));
                        this.SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (System.ServiceModel.CommunicationException CommunicationExceptionException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref numberOfAttempts, CommunicationExceptionException, this.SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref numberOfAttempts, ex, this.SessionInstance);
                    }
                    catch (Exception e)
                    {
                        Logger.DoLog("TrayReserveType(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, e);
                        throw;
                    }
                }
                transactionScope.Commit();
            }
        }
    
        /// <summary>
        /// Initializes a new TrayReserveType instance.
        /// </summary>
        /// <param name="folder">The <see cref="ProxyBiz.Folder">Folder</see> which the object instance will be placed in.</param>
        /// <param name="session">The <see cref="ProxyArch.Session">Session</see> which this object instance belongs to.</param>
        public TrayReserveType(Folder folder, Session session) : base(session)
        {
            // Same retry pattern in the given folder, bound to the given session.
            using (TransactionScope transactionScope = new TransactionScope(this.SessionInstance))
            {
                int numberOfAttempts = 0;
                while (numberOfAttempts < this.SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref numberOfAttempts);
                            continue;
                        }
                        // A null folder is logged and rethrown here as well, without a retry.
                        LoadData(GetChannel().CreateFromFolder(folder.OID));
                        this.SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (System.ServiceModel.CommunicationException CommunicationExceptionException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref numberOfAttempts, CommunicationExceptionException, this.SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref numberOfAttempts, ex, this.SessionInstance);
                    }
                    catch (Exception e)
                    {
                        Logger.DoLog("TrayReserveType(ProxyBiz.Folder folder, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, e);
                        throw;
                    }
                }
                transactionScope.Commit();
            }
        }
    
        /// <summary>
        /// Initializes a new TrayReserveType instance.
        /// </summary>
        /// <param name="strName">The name of the new object.</param>
        /// <param name="strUserText">The user text of the new object.</param>
        /// <param name="session">The <see cref="ProxyArch.Session">Session</see> which this object instance belongs to.</param>
        public TrayReserveType(string strName, string strUserText, Session session) : base(session)
        {
            // Same retry pattern in the temporary folder with name and user text, bound to the
            // given session.
            using (TransactionScope transactionScope = new TransactionScope(this.SessionInstance))
            {
                int numberOfAttempts = 0;
                while (numberOfAttempts < this.SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref numberOfAttempts);
                            continue;
                        }
                        int folderId = this.SessionInstance.GetTempFolder(ObjectServerType.TrayReserveType).OID;
                        LoadData(GetChannel().CreateFromFolderWithNameUserText(folderId, strName, strUserText));
                        this.SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (System.ServiceModel.CommunicationException CommunicationExceptionException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref numberOfAttempts, CommunicationExceptionException, this.SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref numberOfAttempts, ex, this.SessionInstance);
                    }
                    catch (Exception e)
                    {
                        Logger.DoLog("TrayReserveType(string strName,string strUserText, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, e);
                        throw;
                    }
                }
                transactionScope.Commit();
            }
        }
    
        /// <summary>
        /// Initializes a new TrayReserveType instance.
        /// </summary>
        /// <param name="folder">The <see cref="ProxyBiz.Folder">Folder</see> which the object instance will be placed in.</param>
        /// <param name="strName">The name of the new object.</param>
        /// <param name="strUserText">The user text of the new object.</param>
        /// <param name="session">The <see cref="ProxyArch.Session">Session</see> which this object instance belongs to.</param>
        public TrayReserveType(Folder folder, string strName, string strUserText, Session session) : base(session)
        {
            // Same retry pattern in the given folder with name and user text, bound to the given
            // session.
            using (TransactionScope transactionScope = new TransactionScope(this.SessionInstance))
            {
                int numberOfAttempts = 0;
                while (numberOfAttempts < this.SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref numberOfAttempts);
                            continue;
                        }
                        LoadData(GetChannel().CreateFromFolderWithNameUserText(folder.OID, strName, strUserText));
                        this.SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (System.ServiceModel.CommunicationException CommunicationExceptionException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref numberOfAttempts, CommunicationExceptionException, this.SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref numberOfAttempts, ex, this.SessionInstance);
                    }
                    catch (Exception e)
                    {
                        Logger.DoLog("TrayReserveType(ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, e);
                        throw;
                    }
                }
                transactionScope.Commit();
            }
        }

        /// <summary>
        /// Initializes a new TrayReserveType instance.
        /// </summary>
        /// <param name="folder">The <see cref="ProxyBiz.Folder">Folder</see> which the object instance will be placed in.</param>
        /// <param name="strName">The name of the new object.</param>
        /// <param name="session">The <see cref="ProxyArch.Session">Session</see> which this object instance belongs to.</param>
        public TrayReserveType(Folder folder, string strName, Session session) : base(session)
        {
            // Same retry pattern in the given folder with only a name, bound to the given session.
            using (TransactionScope transactionScope = new TransactionScope(this.SessionInstance))
            {
                int numberOfAttempts = 0;
                while (numberOfAttempts < this.SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref numberOfAttempts);
                            continue;
                        }
                        LoadData(GetChannel().CreateFromFolderWithName(folder.OID, strName));
                        this.SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (System.ServiceModel.CommunicationException CommunicationExceptionException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref numberOfAttempts, CommunicationExceptionException, this.SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref numberOfAttempts, ex, this.SessionInstance);
                    }
                    catch (Exception e)
                    {
                        Logger.DoLog("TrayReserveType(ProxyBiz.Folder folder,string strName, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, e);
                        throw;
                    }
                }
                transactionScope.Commit();
            }
        }
    
        /// <summary>
        /// Internal usage only.
        /// </summary>
        internal TrayReserveType(int nOid, Session session) : base(session)
        {
            // Loads an existing object by OID. Unlike the public constructors, this has no retry
            // loop and no transaction scope of its own.
            Load(nOid);
        }
    
        /// <summary>
        /// Internal usage only.
        /// </summary>
        internal TrayReserveType(string strPath, Session session) : base(session)
        {
            // Loads an existing object by path, also without a retry loop or transaction scope.
            Load(strPath);
        }
    
        /// <summary>
        /// Internal usage only.
        /// </summary>
        internal TrayReserveType(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayReserveType data, Session session) : base(session)
        {
            // Builds the proxy from data that has already been transferred, without a server round
            // trip in this constructor.
            LoadData(data);
        }
    
        /// <summary>
        /// Internal usage only.
        /// </summary>
        internal TrayReserveType(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.NamedObjectBase data, Session session) : base(session)
        {
            // The cast throws InvalidCastException if the named object is not a tray reserve type
            // contract object.
            LoadData((Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayReserveType)data);
        }

        #endregion
    }
}
