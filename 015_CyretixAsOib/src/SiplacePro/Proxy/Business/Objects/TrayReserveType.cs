/*
 * Proxy for a tray reserve type object that lives on a remote object server. Each constructor asks
 * the server, through GetChannel(), to create a new object either in a given folder or in the
 * session's temporary folder for this type, and passes the returned data object to LoadData.
 * OnLoadData turns such a data object into local state: it builds the FeederSpeedProfiles
 * dictionary on the first load and reconciles it with the server's entries on later loads. That
 * dictionary's adding, removing and clearing events are handled here by forwarding the change to
 * the server inside a session transaction while holding LockObject. After deserialization the
 * object rebinds to the initializing session and, if it is a resource object, registers in the
 * session's object cache.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Runtime.Serialization;
    using System.ServiceModel;
    using System.Windows.Forms;
    
    using Cyretix.As.Oib.Common.Proxy.EngineeringData;
    using Cyretix.As.Oib.Common.Proxy.Interfaces;
    using Cyretix.As.Oib.Common.Proxy.Logging;
    using Cyretix.As.Oib.Common.Proxy.Resources;
    using Cyretix.As.Oib.Common.Proxy.UserManagement.Kernel.UserCredentials;
    using Cyretix.As.Oib.Common.Proxy.UserManagement.UserBackend.Credentials.AccessPermissions;
    using Cyretix.As.Oib.Common.Proxy.UserManagement.UserBackend.Domain.Password;
    using Cyretix.As.Oib.Common.Proxy.UserManagement.UserBackend.Domain.User;
    using Cyretix.As.Oib.Common.Proxy.UserManagement.UserBackend.User;
    using Cyretix.As.Oib.Common.Proxy.UserManagement.UserBackend.UserGroup;
    using Cyretix.As.Oib.Common.Utilities;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.ObjectServerResult;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces;
    using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
    using Cyretix.As.Oib.SiplacePro.Proxy.Types;
    using Newtonsoft.Json;
    
    using ProxyArch = Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
    using ProxyBiz = Cyretix.As.Oib.SiplacePro.Proxy.Business;
    
    /// <summary>
    /// <para>Editor identification:</para>
    /// <para>  Name: Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor</para>
    /// <para>  Assembly: Siemens.SiplacePro.Framework</para>
    /// </summary>
    [SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework")]
    [Serializable]
    public sealed partial class TrayReserveType : ServerObjectBase, ITrayReserveType, IReserveType, IObject, IDeserializationCallback, IProxy, IUndo
    {
        /// <summary>
        /// Backing field of FeederSpeedProfiles. It stays null until OnLoadData runs for the first
        /// time; that first run creates it and subscribes its events, and later runs only update
        /// its entries, so the subscriptions are made once per instance.
        /// </summary>
        private DictionaryProxy<Int32, Int32> _fieldFeederSpeedProfiles;
        private ReserveSpecies _fieldSpecies;
        private ListProxy<Fiducial> _fieldFiducials;
        private ReceptacleMatrix _fieldReceptacleMatrix;
        private PickUpPlaceY _fieldPickUpPlaceY;
        /// <summary>
        /// Keyed by a pair made of an OperatorPickUpPlaceY value and a double, with a double as the
        /// stored value.
        /// </summary>
        private DictionaryProxy<KeyValuePair<OperatorPickUpPlaceY, double>, double> _fieldPickUpPlaceYRules;
        private UsersFirstReceptacle _fieldUsersFirstReceptacle;
        private int _fieldCycleTime;
        private int _fieldHeadWaitTime;
        private double _fieldFirstReceptacleLocationX;
        /// <summary>
        /// Written together with _fieldSizeY by OnSetSizeBusinessRuleCheck, so the two sizes change
        /// as a pair.
        /// </summary>
        private double _fieldSizeX;
        private double _fieldFirstReceptacleLocationY;
        private double _fieldSizeY;
        /// <summary>
        /// Written together with _fieldOffsetZeroPointY by OnSetOffsetZeroPointBusinessRuleCheck.
        /// </summary>
        private double _fieldOffsetZeroPointX;
        private double _fieldOffsetZeroPointY;
        private Color _fieldColor;
        private MarginX _fieldAsymmetricDefaultMarginX;
        private MarginY _fieldAsymmetricDefaultMarginY;
        private int _fieldDefaultFeederSpeedProfile;
        private bool _fieldAsymmetricMargins;
        private DictionaryProxy<Int32, string> _fieldComments;
        private ResourceIDs _fieldBaseTypeID;
        private IFeederType _fieldDefaultFeederType;
        private DictionaryProxy<IFeederType, TrayFeederAssignment> _fieldAssignedTrayFeederTypes;
        private bool _fieldIncompleteTrayDescription;
        private ListProxy<ExternalLink> _fieldExternalLinks;
        private double _fieldOverallHeight;
        /// <summary>
        /// This and the fields below carry initial values (true, Normal, 1 and 1) that apply from
        /// construction until something overwrites them.
        /// </summary>
        private bool _fieldConsiderComponentHeight = true;
        private PickUpPlaceX _fieldPickUpPlaceX = PickUpPlaceX.Normal;
        /// <summary>
        /// Both first-receptacle indices start at 1, not 0.
        /// </summary>
        private int _fieldNIndexFirstReceptacle = 1;
        private int _fieldMIndexFirstReceptacle = 1;
    
        /// <summary>
        /// <para>Available feeder speed profiles/ wait times for this reserve type.</para>
        /// <para>Usable as sub object:R/O</para>
        /// <para>Owned BackLink:Never</para>
        /// <para>Owned BackLink Name:</para>
        /// <para>Owned BackLink Type:</para>
        /// <para>Owned BackLink Design:</para>
        /// <para>Obsolete:This property was removed in SIPLACE Pro V7.0 and will be removed in future versions of OIB</para>
        /// </summary>
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [Documentation("Available feeder speed profiles/ wait times for this reserve type.")]
        [Model(true)]
        [Obsolete("This property was removed in SIPLACE Pro V7.0 and will be removed in future versions of OIB")]
        public DictionaryProxy<Int32, Int32> FeederSpeedProfiles
        {
            // Returns the field as it is, without loading anything, so the result is null until
            // OnLoadData has run once. Callers receive the same proxy instance whose adding,
            // removing and clearing events are handled below, not a copy.
            get
            {
                return this._fieldFeederSpeedProfiles;
            }
        }

        /// <summary>
        /// Stores the new size and marks the object for reload on rollback.
        /// </summary>
        private void OnSetSizeBusinessRuleCheck(double dX, double dY)
        {
            // Both coordinates are stored before the session is called, so if that call throws,
            // the new values are already in the fields.
            this._fieldSizeX = dX;
            this._fieldSizeY = dY;
            this.SessionInstance.RequiresReloadOnRollback(this);
        }
    
        /// <summary>
        /// Stores the new zero point offset and marks the object for reload on rollback.
        /// </summary>
        private void OnSetOffsetZeroPointBusinessRuleCheck(double dX, double dY)
        {
            // Same order as for the size: the X/Y pair is stored first, and the session is told
            // about this object afterwards.
            this._fieldOffsetZeroPointX = dX;
            this._fieldOffsetZeroPointY = dY;
            this.SessionInstance.RequiresReloadOnRollback(this);
        }
    
        /// <summary>
        /// Load local data structure from data object (protected).
        /// </summary>
        /// <param name="dataObjectBase">Pointer to data object.</param>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", Justification = "Generated this way")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode", Justification = "Generated this way")]
        protected override void OnLoadData(ObjectBase dataObjectBase)
        {
            // Pointer to data object
            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayReserveType dataObject = (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayReserveType)dataObjectBase;
    
            // Is member instance initialized?
            if ((this._fieldFeederSpeedProfiles == null))
            {
                // Initialize the member
                List<bool> fieldFlags = new List<bool> { false };
                // The dictionary proxy receives the session, this object as owner and the
                // association ID for this collection, together with a one-entry flag list holding
                // false.
                this._fieldFeederSpeedProfiles = new DictionaryProxy<Int32, Int32>(this.SessionInstance, this, AssociationId.TrayReserveType_m_spFeederSpeedProfiles, false, fieldFlags); // Save object ID and management state
                // These three handlers are attached only here, when the dictionary is first
                // created; the reload branch below reuses the instance, so a reload never attaches
                // a handler twice.
                this._fieldFeederSpeedProfiles.DictionaryAdding += OnFeederSpeedProfilesAdding;
                this._fieldFeederSpeedProfiles.DictionaryRemoving += OnFeederSpeedProfilesRemoving;
                this._fieldFeederSpeedProfiles.DictionaryClearing += OnFeederSpeedProfilesClearing;
                
                // Check if it has a valid value else do nothing
                if ((dataObject.FeederSpeedProfiles_CR_Long != null))
                {
                    // Add new items                
                    foreach (KeyValuePair<Int32, KeyValuePair<Int64, Int32>> item in dataObject.FeederSpeedProfiles_CR_Long)
                    {
                        Int32 localKey = (Int32)item.Key;
                        Int32 localValue = item.Value.Value;
                        {
                            // Get the real instance
                            Int32 localInnerValue = localValue;
                            // The entry is added together with its server-side ID, taken from the
                            // inner pair's key.
                            this._fieldFeederSpeedProfiles.AddInternal(localKey, localInnerValue, item.Value.Key);
                        }
                    }
                }
            }
            else
            {
                // Check if it has a valid value else do nothing
                if (dataObject.FeederSpeedProfiles_CR_Long != null)
                {
                    // Remove items
                    List<Int32> itemsToBeRemoved = CollectionHelper.GetItemsToBeRemovedSimple(ref this._fieldFeederSpeedProfiles, dataObject.FeederSpeedProfiles_CR_Long);
                    
                    // The removal list is computed before this loop runs, from the dictionary as
                    // it was, so keys added in this loop are never among the keys removed
                    // afterwards.
                    foreach (KeyValuePair<Int32, KeyValuePair<Int64, Int32>> item in dataObject.FeederSpeedProfiles_CR_Long)
                    {
                        // Keys already present locally are left as they are, and only missing keys
                        // are added. For example, with local keys 1 and 2 and server entries for 2
                        // and 3, key 3 is added, key 2 keeps its current local value, and the keys
                        // the helper reported are removed afterwards.
                        Int32 localKey = (Int32)item.Key;
                        Int32 localValue = item.Value.Value;
                        // The server-side ID of this entry, stored with the key when the entry is
                        // added.
                        Int64 localOid = item.Value.Key;
                        // Get the real instance
                        Int32 localInnerValue = localValue;
    
                        // Check if it is already there
                        if (!this._fieldFeederSpeedProfiles.ContainsKey(localKey))
                        {
                            // Only keys that are not yet in the dictionary are added, so a key can
                            // never be added twice.
                            this._fieldFeederSpeedProfiles.AddInternal(localKey, localInnerValue, localOid);
                        }
                    }
    
                    // Remove old items
                    foreach (Int32 key in itemsToBeRemoved)
                    {
                        // Removes each key reported by the helper.
                        this._fieldFeederSpeedProfiles.RemoveInternal(key);
                    }
                }
                else
                {
                    // On a reload, a null collection from the server clears every local entry; on
                    // the first load, null simply leaves the new dictionary empty.
                    this._fieldFeederSpeedProfiles.ClearInternal();
                }
            }
        }
    
        /// <summary>
        /// Handles ADD on dictionary FeederSpeedProfiles (OnAdding event).
        /// </summary>
        /// <param name="sender">Ignored.</param>
        /// <param name="args">The change arguments (key/value).</param>
        /// <returns>The new list ID or -1 if list ID was not changed.</returns>
        [Obsolete]
        private Int64 OnFeederSpeedProfilesAdding(object sender, DictionaryChangeArgs args)
        {
            // The scope gives the log entries written during this handler a context named after
            // it.
            using (new Log4NetRuntimeContextScope("OnFeederSpeedProfilesAdding"))
            {
                // Starts at -1, the value for "list ID unchanged", and is replaced by whatever the
                // server returns.
                Int64 newListId = -1;
                // The server call runs inside a session transaction; if the call throws, Commit is
                // skipped and the transaction is disposed without being committed.
                using (TransactionScope transaction = new TransactionScope(this.SessionInstance))
                {
                    // Holding LockObject during the channel call keeps it from running at the same
                    // time as other calls made under the same lock.
                    lock (LockObject)
                    {
                        // Sends the owner's object ID with the key and value cast to Int32; the
                        // server's answer becomes the new list ID that this handler returns to the
                        // dictionary.
                        newListId = GetChannel().FeederSpeedProfilesAdd2_Long(this.OID_Long, (Int32)args.Key, (Int32)args.Value);
                    }
    
                    // Committed only after the server call has returned, so a failed add leaves
                    // nothing committed.
                    transaction.Commit();
                    // The return is inside the transaction's using block, so the transaction is
                    // disposed after it has been committed.
                    return newListId;
                }
            }
        }
    
        /// <summary>
        /// Handles REMOVE on dictionary FeederSpeedProfiles (OnRemoving event).
        /// </summary>
        /// <param name="sender">Ignored.</param>
        /// <param name="args">The change arguments (key/value).</param>
        /// <returns>The new list ID or -1 if list ID was not changed.</returns>
        [Obsolete]
        private Int64 OnFeederSpeedProfilesRemoving(object sender, DictionaryChangeArgs args)
        {
            // Log context for the remove handler.
            using (new Log4NetRuntimeContextScope("OnFeederSpeedProfilesRemoving"))
            {
                // Same transaction pattern as for adding: the commit is reached only if the server
                // call succeeds.
                using (TransactionScope transaction = new TransactionScope(this.SessionInstance))
                {
                    lock (LockObject)
                    {
                        // Only the key is sent; the server identifies the entry by the owner's
                        // object ID and that key.
                        GetChannel().FeederSpeedProfilesRemove_Long(this.OID_Long, (Int32)args.Key);
                    }
    
                    transaction.Commit();
                    // A removal never reports a new list ID.
                    return -1;
                }
            }
        }
    
        /// <summary>
        /// Handles CLEAR on dictionary FeederSpeedProfiles (OnClearing event).
        /// </summary>
        /// <param name="sender">Ignored.</param>
        /// <param name="args">The change arguments (key/value).</param>
        /// <returns>The new list ID or -1 if list ID was not changed.</returns>
        [Obsolete]
        private Int64 OnFeederSpeedProfilesClearing(object sender, DictionaryChangeArgs args)
        {
            // Log context for the clear handler.
            using (new Log4NetRuntimeContextScope("OnFeederSpeedProfilesClearing"))
            {
                // The clear is sent as one server call inside one transaction, not as one removal
                // per key.
                using (TransactionScope transaction = new TransactionScope(this.SessionInstance))
                {
                    lock (LockObject)
                    {
                        // Only the owner's object ID is sent, because the clear applies to the
                        // whole collection.
                        GetChannel().FeederSpeedProfilesClear_Long(this.OID_Long);
                    }
    
                    transaction.Commit();
                    // A clear never reports a new list ID either.
                    return -1;
                }
            }
        }
    
        /// <summary>
        /// Returns the default feeder type.
        /// </summary>
        /// <returns>Feeder type instance.</returns>
        public IFeederType ToFeederType()
        {
            // Returns the object held by the DefaultFeederType property rather than building a new
            // feeder type.
            return this.DefaultFeederType;
        }
    
        #region ISerializable and IDeserializationCallback methods

        /// <summary>
        /// Raises the deserialization notification	
        /// </summary>
        /// <param name="sender">The Sender</param>
        void IDeserializationCallback.OnDeserialization(Object sender)
        {
            // The session must be set first, because the cache registration and the parent links
            // below depend on it.
            SetSessionInstance(Session.InitializingSessionForDeserialization);
            // Only resource objects go into the session's static object cache; the null check
            // skips registration if no session could be bound.
            if (_session!=null && IsResourceObject)
            {
                // The object is registered under its own object ID, so later lookups for that ID
                // in this session find this deserialized instance.
                _session.ObjectCache.AddStaticObject(OID_Long, this);
            }
            // Parent links are restored last, once the object is bound to a session.
            SetParentsAfterDeserialization();
        }
        #endregion // ISerializable and IDeserialization methods

        #region Constructor with and without access to session object
            /// <summary>
            /// Create new TrayReserveType and places it immediately into the temporary folder of the server.
            /// </summary>
            [Obsolete("This constructor only works when connecting to one SPI adapter. Please use TrayReserveType(ProxyArch.Session session) if you are connecting to more than one adapter.")]
            public TrayReserveType() 
            {
                // Every constructor below follows the same pattern: a log scope, a session
                // transaction, and a retry loop under LockObject that asks the server to create
                // the object and loads the returned data.
                using (new Log4NetRuntimeContextScope("TrayReserveType()"))
                {
                    // The creation and the load share one transaction, which is committed after
                    // the retry loop has ended.
                    using (TransactionScope transaction = new TransactionScope(this.SessionInstance))
                    {
                        // Passed by reference to the helpers below, which advance it on each
                        // failed attempt; the loop stops when it reaches the session's maximum or
                        // when creation succeeds.
                        int retryCount = 0;
                        // The lock is held for the whole retry loop, including any reconnect
                        // checks.
                        lock (LockObject)
                        {
                            while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    // If the session has marked the service as not alive and is
                                    // not in the middle of initializing, this attempt only probes
                                    // the connection and does not create anything; the next
                                    // iteration tries again.
                                    if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                                    {
                                        // The helper checks the connection and updates the retry
                                        // count.
                                        ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryCount);
                                    }
                                    else
                                    {
                                        // Without a folder argument, the object is created in the
                                        // session's temporary folder for tray reserve types.
                                        Int64 tempFolderobjectId = this.SessionInstance.GetTempFolder(ObjectServerType.TrayReserveType).OID_Long;
                                        // The server creates the object and returns its data,
                                        // which LoadData turns into this proxy's local state.
                                        LoadData(GetChannel().CreateFromFolder_Long(tempFolderobjectId));
                                        // A successful call shows the service is reachable, so the
                                        // session flag is set back to alive.
                                        SessionInstance.IsServiceAlive = true;
                                        // Leaves the retry loop after the first success.
                                        break;
                                    }
                                }
                                catch (CommunicationException comEx)
                                {
                                    // Communication failures are passed to the helper together
                                    // with the session; the helper updates the retry count so that
                                    // the loop can try again.
                                    ReliableChannelHelper.HandleCommunicationError(ref retryCount, comEx, base.SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException socketEx)
                                {
                                    // Socket errors are handled the same way as communication
                                    // failures.
                                    ReliableChannelHelper.HandleCommunicationError(ref retryCount, socketEx, base.SessionInstance);
                                }
                                catch (Exception e)
                                {
                                    // Any other exception is logged and rethrown unchanged; the
                                    // transaction is then disposed without Commit.
                                    Logger.DoLog("TrayReserveType(): Got exception!", Logger.LogLevel.Error, e);
                                    throw;
                                }
                            }
                        }
                        // Reached once the retry loop has ended.
                        transaction.Commit();
                    }
                }
            }

            /// <summary>
            /// Create new instance and creates it within the target folder object, but does not save it. 
            /// </summary>
            /// <param name="folder">The folder to create the object within.</param>
            [Obsolete("This constructor only works when connecting to one SPI adapter. Please use TrayReserveTypeProxyBiz.Folder folder, ProxyArch.Session session) if you are connecting to more than one adapter.")]
            public TrayReserveType(Folder folder)
            {
                // Same pattern as the parameterless constructor, but the object is created in the
                // given folder.
                using (new Log4NetRuntimeContextScope("TrayReserveType(ProxyBiz.Folder folder)"))
                {
                    using (TransactionScope transaction = new TransactionScope(this.SessionInstance))
                    {
                        int retryCount = 0;
                        lock (LockObject)
                        {
                            while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryCount);
                                    }
                                    else
                                    {
                                        // The folder's object ID is read inside the try block; if
                                        // folder is null, the resulting exception is caught by the
                                        // general handler, logged and rethrown.
                                        LoadData(GetChannel().CreateFromFolder_Long(folder.OID_Long));
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (CommunicationException comEx)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryCount, comEx, base.SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException socketEx)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryCount, socketEx, base.SessionInstance);
                                }
                                catch (Exception e)
                                {
                                    Logger.DoLog("TrayReserveType(ProxyBiz.Folder folder): Got exception!", Logger.LogLevel.Error, e);
                                    throw;
                                }
                            }
                        }
                        transaction.Commit();
                    }
                }
            }

            /// <summary>
            /// Same as TrayReserveType, but with a specified name and user text.
            /// </summary>
            /// <param name="strName">Name.</param>
            /// <param name="strUserText">User text.</param>
            [Obsolete("This constructor only works when connecting to one SPI adapter. Please use TrayReserveType(string strName,string strUserText, ProxyArch.Session session) if you are connecting to more than one adapter.")]
            public TrayReserveType(string strName, string strUserText)
            {
                // Same pattern, creating the object in the temporary folder with the given name
                // and user text.
                using (new Log4NetRuntimeContextScope("TrayReserveType(string strName,string strUserText)"))
                {
                    using (TransactionScope transaction = new TransactionScope(this.SessionInstance))
                    {
                        int retryCount = 0;
                        lock (LockObject)
                        {
                            while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryCount);
                                    }
                                    else
                                    {
                                        Int64 tempFolderobjectId = this.SessionInstance.GetTempFolder(ObjectServerType.TrayReserveType).OID_Long;
                                        // The name and user text are sent with the creation
                                        // request, so the new object carries them from the start.
                                        LoadData(GetChannel().CreateFromFolderWithNameUserText_Long(tempFolderobjectId, strName, strUserText));
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (CommunicationException comEx)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryCount, comEx, base.SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException socketEx)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryCount, socketEx, base.SessionInstance);
                                }
                                catch (Exception e)
                                {
                                    Logger.DoLog("TrayReserveType(string strName,string strUserText): Got exception!", Logger.LogLevel.Error, e);
                                    throw;
                                }
                            }
                        }
                        transaction.Commit();
                    }
                }
            }

            /// <summary>
            /// Same as TrayReserveType, but within a folder and with a specified name and user text (Name should not already be used within the folder).
            /// </summary>
            /// <param name="folder">The folder to create the object within.</param>
            /// <param name="strName">Name.</param>
            /// <param name="strUserText">User text.</param>
            [Obsolete("This constructor only works when connecting to one SPI adapter. Please use TrayReserveType(ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session) if you are connecting to more than one adapter.")]
            public TrayReserveType(Folder folder, string strName, string strUserText)
            {
                // Same pattern, creating the object in the given folder with the given name and
                // user text.
                using (new Log4NetRuntimeContextScope("TrayReserveType(ProxyBiz.Folder folder,string strName,string strUserText)"))
                {
                    using (TransactionScope transaction = new TransactionScope(this.SessionInstance))
                    {
                        int retryCount = 0;
                        lock (LockObject)
                        {
                            while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryCount);
                                    }
                                    else
                                    {
                                        // The folder's ID, the name and the user text all go to
                                        // the server in one creation call.
                                        LoadData(GetChannel().CreateFromFolderWithNameUserText_Long(folder.OID_Long, strName, strUserText));
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (CommunicationException comEx)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryCount, comEx, base.SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException socketEx)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryCount, socketEx, base.SessionInstance);
                                }
                                catch (Exception e)
                                {
                                    Logger.DoLog("TrayReserveType(ProxyBiz.Folder folder,string strName,string strUserText): Got exception!", Logger.LogLevel.Error, e);
                                    throw;
                                }
                            }
                        }
                        transaction.Commit();
                    }
                }
            }

            /// <summary>
            /// Same as TrayReserveType, but within a folder and with a specified name (Name should not already be used within the folder).
            /// </summary>
            /// <param name="folder">The folder to create the object within.</param>
            /// <param name="strName">Name.</param>
            [Obsolete("This constructor only works when connecting to one SPI adapter. Please use TrayReserveType(ProxyBiz.Folder folder,string strName, ProxyArch.Session session) if you are connecting to more than one adapter.")]
            public TrayReserveType(Folder folder, string strName)
            {
                // Same pattern, creating the object in the given folder with only a name.
                using (new Log4NetRuntimeContextScope("TrayReserveType(ProxyBiz.Folder folder,string strName)"))
                {
                    using (TransactionScope transaction = new TransactionScope(this.SessionInstance))
                    {
                        int retryCount = 0;
                        lock (LockObject)
                        {
                            while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryCount);
                                    }
                                    else
                                    {
                                        // Uses the creation call that takes a name only, with no
                                        // user text.
                                        LoadData(GetChannel().CreateFromFolderWithName_Long(folder.OID_Long, strName));
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (CommunicationException comEx)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryCount, comEx, base.SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException socketEx)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryCount, socketEx, base.SessionInstance);
                                }
                                catch (Exception e)
                                {
                                    Logger.DoLog("TrayReserveType(ProxyBiz.Folder folder,string strName): Got exception!", Logger.LogLevel.Error, e);
                                    throw;
                                }
                            }
                        }
                        transaction.Commit();
                    }
                }
            }

            /// <summary>
            /// Create new TrayReserveType and places it immediately into the temporary folder of the server.
            /// </summary>
            /// <param name="session">Handle to the relevant session object.</param>
            public TrayReserveType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : base(session)
            {
                // The base constructor has already run with the given session, so SessionInstance
                // refers to that session in everything below.
                using (new Log4NetRuntimeContextScope("TrayReserveType(ProxyArch.Session session)"))
                {
                    using (TransactionScope transaction = new TransactionScope(this.SessionInstance))
                    {
                        int retryCount = 0;
                        lock (LockObject)
                        {
                            while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryCount);
                                    }
                                    else
                                    {
                                        // The temporary folder is taken from the given session,
                                        // not from any other session.
                                        Int64 tempFolderobjectId = this.SessionInstance.GetTempFolder(ObjectServerType.TrayReserveType).OID_Long;
                                        LoadData(GetChannel().CreateFromFolder_Long(tempFolderobjectId));
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (CommunicationException comEx)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryCount, comEx, base.SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException socketEx)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryCount, socketEx, base.SessionInstance);
                                }
                                catch (Exception e)
                                {
                                    Logger.DoLog("TrayReserveType(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, e);
                                    throw;
                                }
                            }
                        }
                        transaction.Commit();
                    }
                }
            }

            /// <summary>
            /// Create new instance and creates it within the target folder object, but does not save it. 
            /// </summary>
            /// <remarks>
            /// This is the preferred session enabled constructor.
            /// </remarks>
            /// <param name="folder">The folder to create the object within.</param>
            /// <param name="session">Handle to the relevant session object.</param>
            public TrayReserveType(Folder folder, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : base(session)
            {
                // Session-bound version of the folder constructor.
                using (new Log4NetRuntimeContextScope("TrayReserveType(ProxyBiz.Folder folder, ProxyArch.Session session)"))
                {
                    using (TransactionScope transaction = new TransactionScope(this.SessionInstance))
                    {
                        int retryCount = 0;
                        lock (LockObject)
                        {
                            while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryCount);
                                    }
                                    else
                                    {
                                        // Creates the object in the given folder through the given
                                        // session's channel; a null folder ends in the
                                        // logged-and-rethrown path.
                                        LoadData(GetChannel().CreateFromFolder_Long(folder.OID_Long));
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (CommunicationException comEx)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryCount, comEx, base.SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException socketEx)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryCount, socketEx, base.SessionInstance);
                                }
                                catch (Exception e)
                                {
                                    Logger.DoLog("TrayReserveType(ProxyBiz.Folder folder, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, e);
                                    throw;
                                }
                            }
                        }
                        transaction.Commit();
                    }
                }
            }

            /// <summary>
            /// Same as TrayReserveType, but with a specified name and user text.
            /// </summary>
            /// <param name="strName">Name.</param>
            /// <param name="strUserText">User text.</param>
            /// <param name="session">Handle to the relevant session object.</param>
            public TrayReserveType(string strName, string strUserText, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : base(session)
            {
                // Session-bound version of the name-and-user-text constructor, using the given
                // session's temporary folder.
                using (new Log4NetRuntimeContextScope("TrayReserveType(string strName,string strUserText, ProxyArch.Session session)"))
                {
                    using (TransactionScope transaction = new TransactionScope(this.SessionInstance))
                    {
                        int retryCount = 0;
                        lock (LockObject)
                        {
                            while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryCount);
                                    }
                                    else
                                    {
                                        Int64 tempFolderobjectId = this.SessionInstance.GetTempFolder(ObjectServerType.TrayReserveType).OID_Long;
                                        // Same creation call as the single-session version, but
                                        // made through the given session.
                                        LoadData(GetChannel().CreateFromFolderWithNameUserText_Long(tempFolderobjectId, strName, strUserText));
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (CommunicationException comEx)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryCount, comEx, base.SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException socketEx)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryCount, socketEx, base.SessionInstance);
                                }
                                catch (Exception e)
                                {
                                    Logger.DoLog("TrayReserveType(string strName,string strUserText, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, e);
                                    throw;
                                }
                            }
                        }
                        transaction.Commit();
                    }
                }
            }

            /// <summary>
            /// Same as TrayReserveType, but within a folder and with a specified name and user text (Name should not already be used within the folder).
            /// </summary>
            /// <param name="folder">The folder to create the object within.</param>
            /// <param name="strName">Name.</param>
            /// <param name="strUserText">User text.</param>
            /// <param name="session">Handle to the relevant session object.</param>
            public TrayReserveType(Folder folder, string strName, string strUserText, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : base(session)
            {
                // Session-bound version of the folder, name and user-text constructor.
                using (new Log4NetRuntimeContextScope("TrayReserveType(ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session)"))
                {
                    using (TransactionScope transaction = new TransactionScope(this.SessionInstance))
                    {
                        int retryCount = 0;
                        lock (LockObject)
                        {
                            while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryCount);
                                    }
                                    else
                                    {
                                        // One server call creates the object in the folder with
                                        // its name and user text; the loaded data then becomes
                                        // this proxy's local state.
                                        LoadData(GetChannel().CreateFromFolderWithNameUserText_Long(folder.OID_Long, strName, strUserText));
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (CommunicationException comEx)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryCount, comEx, base.SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException socketEx)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryCount, socketEx, base.SessionInstance);
                                }
                                catch (Exception e)
                                {
                                    Logger.DoLog("TrayReserveType(ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, e);
                                    throw;
                                }
                            }
                        }
                        transaction.Commit();
                    }
                }
            }
        #endregion // Constructor with and without access to session object
    }
}
