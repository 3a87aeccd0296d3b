namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects {
    
    
    /// <summary>
    /// An inventory object holding FeederInventories and (in the future) NozzleInventories.
    /// </summary>
    [System.SerializableAttribute()]
    [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.S" +
        "iplacePro.Framework")]
    public sealed class Inventory : Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces.IReferableNamedObject, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject, System.Runtime.Serialization.IDeserializationCallback, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IProxy, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IUndo {
        
        /// <summary>
        /// Proxy for the composite FeederInventory child. LoadData replaces it, reloads it in place
        /// or sets it to null, depending on the incoming data, and create, update and delete
        /// notifications can also change it.
        /// </summary>
        private FeederInventory _fieldFeederInventory;
        
        /// <summary>
        /// Comments keyed by int. The proxy is created once, on the first LoadData, and kept
        /// afterwards; later loads change its contents in place, so references obtained through
        /// Comments stay current. Only non-resource instances attach the handlers that send edits
        /// to the server.
        /// </summary>
        private Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryProxy<int, string> _fieldComments;
        
        /// <summary>
        /// External links in the order the server delivers them. Like the comments proxy, it is
        /// built on the first LoadData and synchronized in place afterwards, and it gets add,
        /// remove, clear, swap and move handlers only when this is not a resource object.
        /// </summary>
        private Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListProxy<ExternalLink> _fieldExternalLinks;
        
        /// <summary>
        /// Returns this same object typed as NamedObjectBase, for callers that need the base view;
        /// Model(false) sets it apart from the Model(true) data properties further down.
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(false)]
        public Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.NamedObjectBase AsNamedObjectBase {
            get {
                return this;
            }
        }
        
        /// <summary>
        /// Runs after serialization has rebuilt the object graph. It attaches the instance to the
        /// session reserved for deserialization, registers resource objects in that session's
        /// object cache under their OID, and then restores parent links.
        /// </summary>
        void System.Runtime.Serialization.IDeserializationCallback.OnDeserialization(object sender) {
            this.SetSessionInstance(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session.InitializingSessionForDeserialization);
            // The deserialization session may be absent; the cache registration is then skipped,
            // but parent links are still restored below.
            if ((this._session != null)) {
                if (this.IsResourceObject) {
                    // Only resource objects are added here, as static cache entries keyed by OID;
                    // other instances are not registered by this callback.
                    this._session.ObjectCache.AddStaticObject(this.OID, this);
                }
            }
            // Runs last, whether or not a session was found and whether or not the object was
            // cached.
            this.SetParentsAfterDeserialization();
        }
        
        /// <summary>
        /// Constructor. This overloaded constructor is the default constructor which will be
        /// invoked when the parameterless constructor is called. 
        /// Warning: This process will only work on systems with access to only one SPI Adapter.
        /// If they have access to more than one then an exception will be thrown.
        /// 
        /// </summary>
        [System.ObsoleteAttribute("This constructor only works when connecting to one SPI adapter. Please use Inventory" +
            "(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public Inventory() {
            // The whole create runs inside one TransactionScope, committed only after the attempt
            // loop ends without an exception. An exception rethrown from the loop leaves the using
            // block before Commit, so the scope is disposed uncommitted.
            using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope trans = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance)) {
                // Attempt counter, passed by ref to the ReliableChannelHelper methods. The loop
                // ends on a successful create (break), on a rethrown exception, or once the
                // counter is no longer below MaxNumberOfRetryAttempts.
                int iRetryAttempts = 0;
                while ((iRetryAttempts < this.SessionInstance.MaxNumberOfRetryAttempts)) {
                    try {
                        // When the service is flagged as not alive and the session is not
                        // initializing, no create call is made: ForceCheckAlive probes the service
                        // and may change the counter, and the loop starts over. While the session
                        // is initializing, the server call is attempted even if the flag is false.
                        if (((this.SessionInstance.IsServiceAlive == false) 
                                    && (this.SessionInstance.IsInitializing == false))) {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref iRetryAttempts);
                            // continue skips the create and re-tests the loop condition, so a
                            // probe that leaves the counter at the maximum ends the loop without
                            // any object having been created.
                            continue;
                        }
                        // Without a folder argument, the new object goes into the session's
                        // temporary folder for the Inventory server type; only that folder's OID
                        // is sent to the server.
                        int tempFolderOid = this.SessionInstance.GetTempFolder(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectServerType.Inventory).OID;
                        // The server returns the new object's data, and LoadData copies it into
                        // this proxy, setting its OID and registering it in the session's object
                        // cache.
                        this.LoadData(this.GetChannel().CreateFromFolder(tempFolderOid));
                        // A successful round trip marks the service alive again, so later calls
                        // through this session skip the ForceCheckAlive branch.
                        this.SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (System.ServiceModel.CommunicationException ex) {
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref iRetryAttempts, ex, this.SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException ex) {
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref iRetryAttempts, ex, this.SessionInstance);
                    }
                    catch (System.Exception exc) {
                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Inventory(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exc);
                        throw;
                    }
                }
                // Reached whenever the loop ends without an exception: either by break after a
                // successful create, or by the counter reaching the maximum.
                trans.Commit();
            }
        }
        
        /// <summary>
        /// Constructor. This overloaded constructor creates a new Inventory instance within the
        /// given folder.
        /// Warning: This process will only work on systems with access to only one SPI Adapter.
        /// If they have access to more than one then an exception will be thrown.
        /// 
        /// </summary>
        /// <param name="folder"> The folder in which the new inventory is to be placed</param>
        [System.ObsoleteAttribute("This constructor only works when connecting to one SPI adapter. Please use InventoryProx" +
            "yBiz.Folder folder, ProxyArch.Session session) if you are connecting to more th" +
            "an one adapter.")]
        public Inventory(Folder folder) {
            // Same attempt loop and transaction as the parameterless constructor, but the object
            // is created directly in the given folder. folder is dereferenced inside the try
            // block, so a null folder raises a NullReferenceException that falls to the general
            // catch, where it is logged and rethrown.
            using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope trans = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance)) {
                int iRetryAttempts = 0;
                while ((iRetryAttempts < this.SessionInstance.MaxNumberOfRetryAttempts)) {
                    try {
                        if (((this.SessionInstance.IsServiceAlive == false) 
                                    && (this.SessionInstance.IsInitializing == false))) {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref iRetryAttempts);
                            continue;
                        }
                        // The folder's OID is the only folder information sent to the server.
                        this.LoadData(this.GetChannel().CreateFromFolder(folder.OID));
                        this.SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (System.ServiceModel.CommunicationException ex) {
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref iRetryAttempts, ex, this.SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException ex) {
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref iRetryAttempts, ex, this.SessionInstance);
                    }
                    catch (System.Exception exc) {
                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Inventory(ProxyBiz.Folder folder): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exc);
                        throw;
                    }
                }
                trans.Commit();
            }
        }
        
        /// <summary>
        /// Constructor. This overloaded constructor creates a new Inventory instance.
        /// Warning: This process will only work on systems with access to only one SPI Adapter.
        /// If they have access to more than one then an exception will be thrown.
        /// 
        /// </summary>
        /// <param name="name"> The name of the new inventory.</param>
        /// <param name="userText"> The userText of the new inventory.</param>
        [System.ObsoleteAttribute("This constructor only works when connecting to one SPI adapter. Please use Inventory" +
            "(string strName,string strUserText, ProxyArch.Session session) if you are conn" +
            "ecting to more than one adapter.")]
        public Inventory(string strName, string strUserText) {
            // Same loop as the parameterless constructor, and the object again goes into the
            // session's temporary Inventory folder, but this server call also carries the name and
            // the user text.
            using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope trans = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance)) {
                int iRetryAttempts = 0;
                while ((iRetryAttempts < this.SessionInstance.MaxNumberOfRetryAttempts)) {
                    try {
                        if (((this.SessionInstance.IsServiceAlive == false) 
                                    && (this.SessionInstance.IsInitializing == false))) {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref iRetryAttempts);
                            continue;
                        }
                        int tempFolderOid = this.SessionInstance.GetTempFolder(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectServerType.Inventory).OID;
                        // Name and user text are passed on exactly as given; this constructor
                        // checks neither of them.
                        this.LoadData(this.GetChannel().CreateFromFolderWithNameUserText(tempFolderOid, strName, strUserText));
                        this.SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (System.ServiceModel.CommunicationException ex) {
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref iRetryAttempts, ex, this.SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException ex) {
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref iRetryAttempts, ex, this.SessionInstance);
                    }
                    catch (System.Exception exc) {
                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Inventory(string strName,string strUserText): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exc);
                        throw;
                    }
                }
                trans.Commit();
            }
        }
        
        /// <summary>
        /// Constructor. This overloaded constructor creates a new Inventory instance within the
        /// given folder.
        /// Warning: This process will only work on systems with access to only one SPI Adapter.
        /// If they have access to more than one then an exception will be thrown.
        /// 
        /// </summary>
        /// <param name="folder"> The folder in which the new inventory is to be placed</param>
        ///
        /// <param name="name"> The name of the new inventory.</param>
        /// <param name="userText"> The userText of the new inventory.</param>
        [System.ObsoleteAttribute("This constructor only works when connecting to one SPI adapter. Please use Inventory" +
            "(ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session s" +
            "ession) if you are connecting to more than one adapter.")]
        public Inventory(Folder folder, string strName, string strUserText) {
            // Variant with folder, name and user text. folder must be non-null for the same reason
            // as in the folder-only constructor.
            using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope trans = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance)) {
                int iRetryAttempts = 0;
                while ((iRetryAttempts < this.SessionInstance.MaxNumberOfRetryAttempts)) {
                    try {
                        if (((this.SessionInstance.IsServiceAlive == false) 
                                    && (this.SessionInstance.IsInitializing == false))) {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref iRetryAttempts);
                            continue;
                        }
                        // CreateFromFolderWithNameUserText receives the folder's OID plus both
                        // strings in a single call, so the object is created already named.
                        this.LoadData(this.GetChannel().CreateFromFolderWithNameUserText(folder.OID, strName, strUserText));
                        this.SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (System.ServiceModel.CommunicationException ex) {
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref iRetryAttempts, ex, this.SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException ex) {
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref iRetryAttempts, ex, this.SessionInstance);
                    }
                    catch (System.Exception exc) {
                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Inventory(ProxyBiz.Folder folder,string strName,string strUserText): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exc);
                        throw;
                    }
                }
                trans.Commit();
            }
        }
        
        /// <summary>
        /// Constructor. This overloaded constructor creates a new Inventory instance within the
        /// given folder.
        /// Warning: This process will only work on systems with access to only one SPI Adapter.
        /// If they have access to more than one then an exception will be thrown.
        /// 
        /// </summary>
        /// <param name="folder"> The folder in which the new inventory is to be placed</param>
        ///
        /// <param name="name"> The name of the new inventory.</param>
        [System.ObsoleteAttribute("This constructor only works when connecting to one SPI adapter. Please use Inventory" +
            "(ProxyBiz.Folder folder,string strName, ProxyArch.Session session) if you are c" +
            "onnecting to more than one adapter.")]
        public Inventory(Folder folder, string strName) {
            // Variant with folder and name. It uses CreateFromFolderWithName, so no user text is
            // sent.
            using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope trans = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance)) {
                int iRetryAttempts = 0;
                while ((iRetryAttempts < this.SessionInstance.MaxNumberOfRetryAttempts)) {
                    try {
                        if (((this.SessionInstance.IsServiceAlive == false) 
                                    && (this.SessionInstance.IsInitializing == false))) {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref iRetryAttempts);
                            continue;
                        }
                        this.LoadData(this.GetChannel().CreateFromFolderWithName(folder.OID, strName));
                        this.SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (System.ServiceModel.CommunicationException ex) {
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref iRetryAttempts, ex, this.SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException ex) {
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref iRetryAttempts, ex, this.SessionInstance);
                    }
                    catch (System.Exception exc) {
                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Inventory(ProxyBiz.Folder folder,string strName): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exc);
                        throw;
                    }
                }
                trans.Commit();
            }
        }
        
        /// <summary>
        /// Constructor. This overloaded constructor initializes the instance with the proper
        /// Session subclass.
        /// </summary>
        /// <param name="session"> Reference to session object</param>
        public Inventory(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : 
                base(session) {
            // The base constructor receives the session before this body runs. The body then
            // repeats the temporary-folder create of the parameterless constructor, under the same
            // transaction and attempt rules.
            using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope trans = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance)) {
                int iRetryAttempts = 0;
                while ((iRetryAttempts < this.SessionInstance.MaxNumberOfRetryAttempts)) {
                    try {
                        if (((this.SessionInstance.IsServiceAlive == false) 
                                    && (this.SessionInstance.IsInitializing == false))) {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref iRetryAttempts);
                            continue;
                        }
                        int tempFolderOid = this.SessionInstance.GetTempFolder(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectServerType.Inventory).OID;
                        this.LoadData(this.GetChannel().CreateFromFolder(tempFolderOid));
                        this.SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (System.ServiceModel.CommunicationException ex) {
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref iRetryAttempts, ex, this.SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException ex) {
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref iRetryAttempts, ex, this.SessionInstance);
                    }
                    catch (System.Exception exc) {
                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Inventory(ProxyArch.Session session): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exc);
                        throw;
                    }
                }
                trans.Commit();
            }
        }
        
        /// <summary>
        /// Constructor. This overloaded constructor creates a new Inventory instance within the
        /// given folder.
        /// 
        /// </summary>
        /// <param name="folder"> The folder in which the new inventory is to be placed</param>
        public Inventory(Folder folder, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : 
                base(session) {
            // Session-taking counterpart of the folder-only create: same loop and transaction,
            // with the new object placed in folder, which must not be null.
            using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope trans = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance)) {
                int iRetryAttempts = 0;
                while ((iRetryAttempts < this.SessionInstance.MaxNumberOfRetryAttempts)) {
                    try {
                        if (((this.SessionInstance.IsServiceAlive == false) 
                                    && (this.SessionInstance.IsInitializing == false))) {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref iRetryAttempts);
                            continue;
                        }
                        this.LoadData(this.GetChannel().CreateFromFolder(folder.OID));
                        this.SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (System.ServiceModel.CommunicationException ex) {
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref iRetryAttempts, ex, this.SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException ex) {
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref iRetryAttempts, ex, this.SessionInstance);
                    }
                    catch (System.Exception exc) {
                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Inventory(ProxyBiz.Folder folder, ProxyArch.Session session): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exc);
                        throw;
                    }
                }
                trans.Commit();
            }
        }
        
        /// <summary>
        /// Constructor. This overloaded constructor initializes the instance with the proper
        /// Session subclass.
        /// 
        /// </summary>
        /// <param name="name"> The name of the new inventory.</param>
        /// <param name="userText"> The userText of the new inventory.</param>
        public Inventory(string strName, string strUserText, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : 
                base(session) {
            // Session-taking create with name and user text, placed in the session's temporary
            // Inventory folder.
            using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope trans = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance)) {
                int iRetryAttempts = 0;
                while ((iRetryAttempts < this.SessionInstance.MaxNumberOfRetryAttempts)) {
                    try {
                        if (((this.SessionInstance.IsServiceAlive == false) 
                                    && (this.SessionInstance.IsInitializing == false))) {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref iRetryAttempts);
                            continue;
                        }
                        int tempFolderOid = this.SessionInstance.GetTempFolder(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectServerType.Inventory).OID;
                        this.LoadData(this.GetChannel().CreateFromFolderWithNameUserText(tempFolderOid, strName, strUserText));
                        this.SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (System.ServiceModel.CommunicationException ex) {
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref iRetryAttempts, ex, this.SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException ex) {
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref iRetryAttempts, ex, this.SessionInstance);
                    }
                    catch (System.Exception exc) {
                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Inventory(string strName,string strUserText, ProxyArch.Session session): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exc);
                        throw;
                    }
                }
                trans.Commit();
            }
        }
        
        /// <summary>
        /// Constructor. This overloaded constructor creates a new Inventory instance within the
        /// given folder.
        /// 
        /// </summary>
        /// <param name="folder"> The folder in which the new inventory is to be placed</param>
        ///
        /// <param name="name"> The name of the new inventory.</param>
        /// <param name="userText"> The userText of the new inventory.</param>
        public Inventory(Folder folder, string strName, string strUserText, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : 
                base(session) {
            // Session-taking create in the given folder with name and user text; apart from the
            // session handed to the base constructor, it matches the obsolete overload with the
            // same first three parameters.
            using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope trans = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance)) {
                int iRetryAttempts = 0;
                while ((iRetryAttempts < this.SessionInstance.MaxNumberOfRetryAttempts)) {
                    try {
                        if (((this.SessionInstance.IsServiceAlive == false) 
                                    && (this.SessionInstance.IsInitializing == false))) {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref iRetryAttempts);
                            continue;
                        }
                        this.LoadData(this.GetChannel().CreateFromFolderWithNameUserText(folder.OID, strName, strUserText));
                        this.SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (System.ServiceModel.CommunicationException ex) {
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref iRetryAttempts, ex, this.SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException ex) {
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref iRetryAttempts, ex, this.SessionInstance);
                    }
                    catch (System.Exception exc) {
                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Inventory(ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.S" +
                                "ession session): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exc);
                        throw;
                    }
                }
                trans.Commit();
            }
        }
        
        /// <summary>
        /// Constructor. This overloaded constructor creates a new Inventory instance within the
        /// given folder.
        /// 
        /// </summary>
        /// <param name="folder"> The folder in which the new inventory is to be placed</param>
        ///
        /// <param name="name"> The name of the new inventory.</param>
        public Inventory(Folder folder, string strName, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : 
                base(session) {
            // Session-taking create in the given folder with a name only.
            using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope trans = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance)) {
                int iRetryAttempts = 0;
                while ((iRetryAttempts < this.SessionInstance.MaxNumberOfRetryAttempts)) {
                    try {
                        if (((this.SessionInstance.IsServiceAlive == false) 
                                    && (this.SessionInstance.IsInitializing == false))) {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref iRetryAttempts);
                            continue;
                        }
                        this.LoadData(this.GetChannel().CreateFromFolderWithName(folder.OID, strName));
                        this.SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (System.ServiceModel.CommunicationException ex) {
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref iRetryAttempts, ex, this.SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException ex) {
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref iRetryAttempts, ex, this.SessionInstance);
                    }
                    catch (System.Exception exc) {
                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Inventory(ProxyBiz.Folder folder,string strName, ProxyArch.Session session): G" +
                                "ot exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exc);
                        throw;
                    }
                }
                trans.Commit();
            }
        }
        
        /// <summary>
        /// Internal constructor. This overloaded constructor creates a instance from data in the
        /// database.
        /// </summary>
        /// <param name="nOid"> The objects OID.</param>
        internal Inventory(int nOid, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : 
                base(session) {
            // Loads an existing object by OID. Unlike the public constructors, it opens no
            // TransactionScope around the load.
            this.Load(nOid);
        }
        
        /// <summary>
        /// Internal constructor. This overloaded constructor creates an instance from data in the
        /// database.
        /// </summary>
        /// <param name="strPath"> The objetcts path.</param>
        internal Inventory(string strPath, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : 
                base(session) {
            // Loads an existing object by path through the string overload of LoadNi, again
            // without a transaction.
            this.Load(strPath);
        }
        
        /// <summary>
        /// Internal constructor. This overloaded constructor creates a instance from a data
        /// object.
        /// </summary>
        /// <param name="objData"> The data object whose data is used to initialize this
        /// instance.</param>
        internal Inventory(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Inventory data, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : 
                base(session) {
            // Builds the proxy straight from data already fetched elsewhere, with no server call.
            // A null data object fails inside LoadData when its OID is read.
            this.LoadData(data);
        }
        
        /// <summary>
        /// Internal constructor. This overloaded constructor creates a instance from a base data
        /// object.
        /// </summary>
        /// <param name="objData"> The data object whose data is used to initialize this
        /// instance.</param>
        internal Inventory(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.NamedObjectBase data, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : 
                base(session) {
            // The explicit cast throws InvalidCastException when data is a NamedObjectBase of
            // another type, so only Inventory data objects may be passed here.
            this.LoadData(((Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Inventory)(data)));
        }
        
        /// <summary>
        /// Loads the data
        /// </summary>
        /// <param name="nOid"> oid</param>
        private void Load(int nOid) {
            int iRetryAttempts = 0;
            // Same attempt loop as the constructors, but without a transaction, and success
            // returns from the method instead of breaking out. If the counter reaches the maximum
            // without a successful call, the method returns without ever having called LoadData.
            while ((iRetryAttempts < this.SessionInstance.MaxNumberOfRetryAttempts)) {
                try {
                    if (((this.SessionInstance.IsServiceAlive == false) 
                                && (this.SessionInstance.IsInitializing == false))) {
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref iRetryAttempts);
                        continue;
                    }
                    // LoadNi fetches the object's data by OID, and LoadData applies it to this
                    // proxy.
                    this.LoadData(this.GetChannel().LoadNi(nOid));
                    this.SessionInstance.IsServiceAlive = true;
                    return;
                }
                catch (System.ServiceModel.CommunicationException ex) {
                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref iRetryAttempts, ex, this.SessionInstance);
                }
                catch (System.Net.Sockets.SocketException ex) {
                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref iRetryAttempts, ex, this.SessionInstance);
                }
                catch (System.Exception exc) {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Inventory.Load(int nOid): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exc);
                    throw;
                }
            }
        }
        
        /// <summary>
        /// Loads the data
        /// </summary>
        /// <param name="strPath"> path</param>
        private void Load(string strPath) {
            int iRetryAttempts = 0;
            // Path-based twin of the OID load, with identical liveness, retry and rethrow rules.
            while ((iRetryAttempts < this.SessionInstance.MaxNumberOfRetryAttempts)) {
                try {
                    if (((this.SessionInstance.IsServiceAlive == false) 
                                && (this.SessionInstance.IsInitializing == false))) {
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref iRetryAttempts);
                        continue;
                    }
                    // The path is sent to the server as given; resolving it to an object is left
                    // to the server call.
                    this.LoadData(this.GetChannel().LoadNi(strPath));
                    this.SessionInstance.IsServiceAlive = true;
                    return;
                }
                catch (System.ServiceModel.CommunicationException ex) {
                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref iRetryAttempts, ex, this.SessionInstance);
                }
                catch (System.Net.Sockets.SocketException ex) {
                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref iRetryAttempts, ex, this.SessionInstance);
                }
                catch (System.Exception exc) {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Inventory.Load(string strPath): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exc);
                    throw;
                }
            }
        }
        
        /// <summary>
        /// Loads the local data from the base object.
        /// </summary>
        /// <param name="data"> Base object to load data from.</param>
        internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data) {
            // Accepts any ObjectBase but acts only on Inventory data. For null or any other type,
            // the as-cast yields null and the call does nothing.
            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Inventory dataDerived = (data as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Inventory);
            if ((dataDerived != null)) {
                this.LoadData(dataDerived);
            }
        }
        
        /// <summary>
        /// Internal method called to load the instance with data from the passed data object.
        /// </summary>
        /// <param name="objData"> The datore from which to load the instance's data.</param>
        internal void LoadData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Inventory data) {
            // All loading runs under the instance lock, so two LoadData calls on the same instance
            // from different threads are applied one after the other.
            lock (this.LockObject) {
                // Logged on every call, before the early-return check, so the log also shows loads
                // that are then skipped.
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Loading Inventory with OID: {0}", data.OID);
                // A resource object that has been loaded once ignores all later data; non-resource
                // objects are reloaded on every call.
                if (((this.IsLoaded && this.IsResourceObject))) {
                    return;
                }
                // Cleared for the duration of the load. Because it is set back to true only at the
                // very end, an exception part-way through leaves the instance marked as not
                // loaded.
                this.IsLoaded = false;
                // A negative OID is looked up in the session's MapOids and, if found, replaced in
                // the data object itself before use. For example, data arriving with OID -7 while
                // MapOids maps -7 to 1500 gives this proxy OID 1500; a negative OID without a
                // mapping is kept as it is.
                if ((data.OID < 0)) {
                    if (this.SessionInstance.MapOids.ContainsKey(data.OID)) {
                        data.OID = this.SessionInstance.MapOids[data.OID];
                    }
                }
                // The OID is set before the base load and the cache registration, so both see the
                // final, possibly remapped, value.
                this.SetOid(data.OID);
                base.LoadData(data);
                // Registers this instance in the session's object cache under its OID, on every
                // load that is not skipped, not only the first.
                this.SessionInstance.ObjectCache.AddNamedObject(this.OID, this);
                // The current FeederInventory proxy is reused and refreshed in place only when
                // both its OID and its object type match the incoming data. Null incoming data
                // drops the current child.
                if ((data.FeederInventory != null)) {
                    if (((this._fieldFeederInventory != null) 
                                && ((this._fieldFeederInventory.OID == data.FeederInventory.OID) 
                                && ((int)(this._fieldFeederInventory.ObjectType) == data.FeederInventory.ObjectType_Int)))) {
                        this._fieldFeederInventory.LoadData(data.FeederInventory);
                    }
                    else {
                        // Otherwise ObjectInstanceHelper supplies the child proxy, with this
                        // inventory as parent and the FeederInventory association id, so the field
                        // may end up pointing at a different instance than before.
                        this._fieldFeederInventory = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FeederInventory, FeederInventory>(this.SessionInstance, data.FeederInventory, this, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.Inventory_m_spFeederInventory, false);
                    }
                }
                else {
                    this._fieldFeederInventory = null;
                }
                // First load: create the comments proxy. Both branches pass the same one-element
                // direction list holding false to the proxy constructor.
                if ((this._fieldComments == null)) {
                    System.Collections.Generic.List<bool> iDirections1 = new System.Collections.Generic.List<bool>();
                    iDirections1.Add(false);
                    // Resource objects get a proxy with no association id and no change handlers,
                    // so edits to their comments are not sent to the server from this class.
                    if (this.IsResourceObject) {
                        this._fieldComments = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryProxy<int, string>(this.SessionInstance, this, false, iDirections1);
                    }
                    else {
                        // Non-resource objects bind the proxy to the Inventory comments
                        // association and subscribe the add, remove and clear handlers, each of
                        // which makes the matching server call.
                        this._fieldComments = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryProxy<int, string>(this.SessionInstance, this, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.Inventory_m_spComments, false, iDirections1);
                        this._fieldComments.DictionaryAdding += new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryChangeEvent(this.OnCommentsAdding);
                        this._fieldComments.DictionaryRemoving += new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryChangeEvent(this.OnCommentsRemoving);
                        this._fieldComments.DictionaryClearing += new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryChangeEvent(this.OnCommentsClearing);
                    }
                    // Comments_CR maps each dictionary key to a pair: the pair's Value is the
                    // comment text, and its Key is the integer passed as the last argument of
                    // AddInternal. A null map leaves the new proxy empty.
                    if ((data.Comments_CR != null)) {
                        foreach (System.Collections.Generic.KeyValuePair<int, System.Collections.Generic.KeyValuePair<int, string>> comments1 in data.Comments_CR) {
                            int key1 = comments1.Key;
                            int oldKey1 = key1;
                            string c1 = comments1.Value.Value;
                            int value1 = comments1.Value.Key;
                            string newValue1 = c1;
                            // Entries go in through AddInternal, with the key, the text and the
                            // pair's integer, in the order Comments_CR enumerates them.
                            this._fieldComments.AddInternal(oldKey1, newValue1, value1);
                        }
                    }
                }
                else {
                    if ((data.Comments_CR != null)) {
                        // Later loads: the helper takes the field by ref and returns the keys
                        // scheduled for removal after the loop below.
                        System.Collections.Generic.List<int> unusedIndexes1 = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.CollectionHelper.GetItemsToBeRemovedSimple<string, int, string, int>(ref this._fieldComments, data.Comments_CR);
                        foreach (System.Collections.Generic.KeyValuePair<int, System.Collections.Generic.KeyValuePair<int, string>> comments1 in data.Comments_CR) {
                            int key1 = comments1.Key;
                            int oldKey2 = key1;
                            string c2 = comments1.Value.Value;
                            int value2 = comments1.Value.Key;
                            string newValue2 = c2;
                            // Only entries whose key and integer do not already form a record in
                            // the proxy are touched. A changed entry under an existing key is
                            // removed and re-added, and its key is taken off the removal list so
                            // the final pass does not delete the fresh entry. For example, if the
                            // helper returns keys 2 and 3 and key 2 arrives with a new record, key
                            // 2 is replaced here and only key 3 is removed afterwards.
                            if ((this._fieldComments.ContainsCollectionRecord(oldKey2, value2) == false)) {
                                if (this._fieldComments.ContainsKey(oldKey2)) {
                                    this._fieldComments.RemoveInternal(oldKey2);
                                    unusedIndexes1.Remove(oldKey2);
                                }
                                this._fieldComments.AddInternal(oldKey2, newValue2, value2);
                            }
                        }
                        // Final pass: removes every key still on the list.
                        foreach (int key3 in unusedIndexes1) {
                            this._fieldComments.RemoveInternal(key3);
                        }
                    }
                    else {
                        // Missing comment data empties the existing proxy instead of discarding
                        // it, so outside references to Comments stay valid.
                        this._fieldComments.ClearInternal();
                    }
                }
                // First load of external links, with the same resource versus non-resource split
                // as the comments.
                if ((this._fieldExternalLinks == null)) {
                    if (this.IsResourceObject) {
                        this._fieldExternalLinks = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListProxy<ExternalLink>(this.SessionInstance, this, false, false);
                    }
                    else {
                        // Non-resource instances bind the list to the Inventory links association
                        // and subscribe five handlers, one per kind of list change, each of which
                        // repeats the change on the server.
                        this._fieldExternalLinks = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListProxy<ExternalLink>(this.SessionInstance, this, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.Inventory_m_spExternalLinks, false, false);
                        this._fieldExternalLinks.ListAdding += new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeEvent(this.OnExternalLinksAdding);
                        this._fieldExternalLinks.ListRemoving += new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeEvent(this.OnExternalLinksRemoving);
                        this._fieldExternalLinks.ListClearing += new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeEvent(this.OnExternalLinksClearing);
                        this._fieldExternalLinks.ListSwapping += new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeEvent(this.OnExternalLinksSwapping);
                        this._fieldExternalLinks.ListMoving += new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeEvent(this.OnExternalLinksMoving);
                    }
                    if ((data.ExternalLinks != null)) {
                        foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ExternalLink externalLinks1 in data.ExternalLinks) {
                            // Each data item becomes a child proxy, parented to the list proxy,
                            // and is added with an index argument of -1, following the order of
                            // the data.
                            ExternalLink newExternalLinks1 = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ExternalLink, ExternalLink>(this.SessionInstance, externalLinks1, this._fieldExternalLinks, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.Inventory_m_spExternalLinks, false);
                            this._fieldExternalLinks.AddInternal(newExternalLinks1, -1);
                        }
                    }
                }
                else {
                    if ((data.ExternalLinks != null)) {
                        // Later loads: the helper returns existing proxies keyed by their position
                        // in the incoming data. Positions without an entry get a new proxy in the
                        // loop below.
                        System.Collections.Generic.Dictionary<int, ExternalLink> newExternalLinksObjects1 = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.CollectionHelper.GetNewIndexesAndObjects<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ExternalLink, ExternalLink>(this._fieldExternalLinks, data.ExternalLinks);
                        // The capacity is the incoming count, because exactly one proxy is
                        // collected per incoming item.
                        System.Collections.Generic.List<ExternalLink> syncedObjects1 = new System.Collections.Generic.List<ExternalLink>(data.ExternalLinks.Count);
                        int index1 = 0;
                        // Builds the synced list in incoming order. For example, with three
                        // incoming links and helper entries for positions 0 and 2, the proxies at
                        // 0 and 2 are reused and reloaded, position 1 gets a new proxy, and the
                        // list [p0, new1, p2] is passed to SyncInternal.
                        foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ExternalLink externalLinks1 in data.ExternalLinks) {
                            ExternalLink newExternalLinks1 = null;
                            if (newExternalLinksObjects1.ContainsKey(index1)) {
                                newExternalLinks1 = newExternalLinksObjects1[index1];
                                newExternalLinks1.LoadData(externalLinks1);
                            }
                            else {
                                newExternalLinks1 = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ExternalLink, ExternalLink>(this.SessionInstance, externalLinks1, this._fieldExternalLinks, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.Inventory_m_spExternalLinks, false);
                            }
                            syncedObjects1.Add(newExternalLinks1);
                            // Advances on every item, new ones included, so positions stay aligned
                            // with the helper's keys.
                            index1 = (index1 + 1);
                        }
                        // Replaces the list contents in one step with the synced proxies.
                        this._fieldExternalLinks.SyncInternal(syncedObjects1);
                    }
                    else {
                        // Null link data clears the existing list proxy instead of replacing it.
                        this._fieldExternalLinks.ClearInternal();
                    }
                }
                // The object type, the completion call and the loaded flag come last, after all
                // members are in place, so OnLoadDataComplete sees a fully populated instance.
                this.UpdateObjectType(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.Inventory);
                this.OnLoadDataComplete(data);
                this.IsLoaded = true;
            }
        }
        
        /// <summary>
        /// Reload this instance from the database again.
        /// </summary>
        internal override void ReloadInitialize() {
            // Single attempt with no liveness check and no retry: any exception, communication
            // failures included, is logged and rethrown.
            try {
                Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Inventory d = this.GetChannel().LoadNi(this.OID);
                this.LoadData(d);
                this.SessionInstance.IsServiceAlive = true;
            }
            catch (System.Exception exc) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Inventory.ReloadInitialize(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exc);
                throw;
            }
        }
        
        /// <summary>
        /// Reload this instance from the database again.
        /// </summary>
        public override void Reload() {
            // Uses the same attempt loop as Load, but reads the OID from this instance, so it
            // reloads whichever object the proxy currently represents.
            int iRetryAttempts = 0;
            while ((iRetryAttempts < this.SessionInstance.MaxNumberOfRetryAttempts)) {
                try {
                    if (((this.SessionInstance.IsServiceAlive == false) 
                                && (this.SessionInstance.IsInitializing == false))) {
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref iRetryAttempts);
                        continue;
                    }
                    Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Inventory d = this.GetChannel().LoadNi(this.OID);
                    // For a resource object that is already loaded, LoadData returns at once, so
                    // the fetched data is not applied.
                    this.LoadData(d);
                    this.SessionInstance.IsServiceAlive = true;
                    return;
                }
                catch (System.ServiceModel.CommunicationException ex) {
                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref iRetryAttempts, ex, this.SessionInstance);
                }
                catch (System.Net.Sockets.SocketException ex) {
                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref iRetryAttempts, ex, this.SessionInstance);
                }
                catch (System.Exception exc) {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Inventory.Reload(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exc);
                    throw;
                }
            }
        }
        
        /// <summary>
        /// Runs when the comments proxy of a non-resource object adds an entry. The key and value
        /// from the event args are cast to int and string and sent to the server inside a
        /// transaction; a wrong type in args throws InvalidCastException before the server call.
        /// </summary>
        private int OnCommentsAdding(object sender, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryChangeArgs args) {
            int iNewOid = -1;
            using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope trans = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance)) {
                // If the server call throws, Commit is skipped and the exception passes up to the
                // code that raised the event.
                iNewOid = this.GetChannel().CommentsAdd2(this.OID, ((int)(args.Key)), ((string)(args.Value)));
                trans.Commit();
            }
            // The only comment handler whose return value comes from the server; the remove and
            // clear handlers always return -1.
            return iNewOid;
        }
        
        /// <summary>
        /// Removes the key on the server; the value in args is not read.
        /// </summary>
        private int OnCommentsRemoving(object sender, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryChangeArgs args) {
            int iNewOid = -1;
            using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope trans = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance)) {
                this.GetChannel().CommentsRemove(this.OID, ((int)(args.Key)));
                trans.Commit();
            }
            return iNewOid;
        }
        
        /// <summary>
        /// Clears every comment on the server for this object's OID; args are not read.
        /// </summary>
        private int OnCommentsClearing(object sender, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryChangeArgs args) {
            int iNewOid = -1;
            using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope trans = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance)) {
                this.GetChannel().CommentsClear(this.OID);
                trans.Commit();
            }
            return iNewOid;
        }
        
        /// <summary>
        /// Runs when the links list of a non-resource object adds an item.
        /// </summary>
        private int OnExternalLinksAdding(object sender, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeArgs args) {
            int iNewOid = -1;
            using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope trans = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance)) {
                // The item's session is validated before the server call, and only the link's OID
                // is sent, not its data.
                this.ValidateObjectSessionInstances(args.Item);
                this.GetChannel().ExternalLinksAdd(this.OID, ((ExternalLink)(args.Item)).OID);
                trans.Commit();
            }
            // Every link handler returns -1; none of them reads a value back from the server.
            return iNewOid;
        }
        
        /// <summary>
        /// Removal sends the item's position, looked up in ExternalLinks when the handler runs, so
        /// the server receives the index the item holds in the proxy list at that moment.
        /// </summary>
        private int OnExternalLinksRemoving(object sender, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeArgs args) {
            int iNewOid = -1;
            using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope trans = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance)) {
                this.GetChannel().ExternalLinksRemove(this.OID, this.ExternalLinks.IndexOf(((ExternalLink)(args.Item))));
                trans.Commit();
            }
            return iNewOid;
        }
        
        /// <summary>
        /// Clear sends only this object's OID.
        /// </summary>
        private int OnExternalLinksClearing(object sender, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeArgs args) {
            int iNewOid = -1;
            using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope trans = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance)) {
                this.GetChannel().ExternalLinksClear(this.OID);
                trans.Commit();
            }
            return iNewOid;
        }
        
        /// <summary>
        /// Swap passes Value1 and Value2 from args to the server unchanged; this handler does not
        /// check them.
        /// </summary>
        private int OnExternalLinksSwapping(object sender, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeArgs args) {
            int iNewOid = -1;
            using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope trans = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance)) {
                this.GetChannel().ExternalLinksSwap(this.OID, args.Value1, args.Value2);
                trans.Commit();
            }
            return iNewOid;
        }
        
        /// <summary>
        /// Move forwards Value1 and Value2 unchanged in the same way as swap.
        /// </summary>
        private int OnExternalLinksMoving(object sender, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeArgs args) {
            int iNewOid = -1;
            using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope trans = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance)) {
                this.GetChannel().ExternalLinksMove(this.OID, args.Value1, args.Value2);
                trans.Commit();
            }
            return iNewOid;
        }
        
        /// <summary>Contains the FeederInventory.</summary>
        /// <value>FeederInventory</value>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.DocumentationAttribute("Contains the FeederInventory.")]
        [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Composite)]
        public FeederInventory FeederInventory {
            // Null until a load supplies FeederInventory data. After a reload whose OID or type
            // differs, it may refer to a different instance.
            get {
                return this._fieldFeederInventory;
            }
        }
        
        /// <summary>Comments</summary>
        /// <value>Comments</value>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.DocumentationAttribute("Comments")]
        [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionType("int", Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionTypeAttribute.PartType.Key, 1, Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectStereotype.Int)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionType("string", Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionTypeAttribute.PartType.Value, 1, Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectStereotype.String)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Collection)]
        public Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryProxy<int, string> Comments {
            // Null before the first LoadData; after that, always the same proxy instance for the
            // life of this object.
            get {
                return this._fieldComments;
            }
        }
        
        /// <summary>Collection which contains references to external documents.</summary>
        /// <value>ExternalLinks</value>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.DocumentationAttribute("Collection which contains references to external documents.")]
        [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionType("ExternalLink", Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionTypeAttribute.PartType.Value, 1, Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectStereotype.Object)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Collection)]
        public Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListProxy<ExternalLink> ExternalLinks {
            // Null before the first LoadData; after that, the same list proxy instance, whose
            // contents later loads synchronize in place.
            get {
                return this._fieldExternalLinks;
            }
        }
        
        /// <summary>
        /// Gets the channel interface that is used for communication with the main gateway
        /// </summary>
        private Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IInventory GetChannel() {
            // The channel is fetched from SessionManager on every call, keyed by the name
            // IInventory and this object's session, so each operation uses whatever channel the
            // session manager supplies at that moment.
            return ((Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IInventory)(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.SessionManager.GetChannel<Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IInventory>("IInventory", this.SessionInstance)));
        }
        
        /// <summary>
        /// Implementation of method of IProxy interface.
        /// </summary>
        /// <returns>Same as GetChannel</returns>
        object Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IProxy.GetProxy() {
            // Exposes the same channel as GetChannel, typed as object, for code that works through
            // IProxy.
            return this.GetChannel();
        }
        
        /// <summary>
        /// Internal method to process the create notification of this instance.
        /// </summary>
        internal override void ProcessCreateNotification(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate) {
            // The association id carried by the notification decides which member creates or
            // receives the new sub-object.
            switch (((Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId)(notificationCreate.AID_Int))) {
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.Inventory_m_spFeederInventory:
                    // A FeederInventory create is applied only when there is no child yet or the
                    // current child has OID 0; an existing child with any other OID is left as it
                    // is.
                    if (((this._fieldFeederInventory == null) 
                                || (this._fieldFeederInventory.OID == 0))) {
                        this._fieldFeederInventory = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<FeederInventory>(this.SessionInstance, notificationCreate, this);
                        break;
                    }
                    break;
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.Inventory_m_spComments:
                    // Delegated to the collection proxies, which must therefore exist; the first
                    // LoadData creates them.
                    this._fieldComments.ProcessCreateNotification(notificationCreate);
                    break;
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.Inventory_m_spExternalLinks:
                    this._fieldExternalLinks.ProcessCreateNotification(notificationCreate);
                    break;
                default:
                    // Association ids not listed here go to OnCustomProcessCreateNotification.
                    this.OnCustomProcessCreateNotification(notificationCreate);
                    break;
            }
        }
        
        /// <summary>
        /// Processes DeleteSubObject notification
        /// </summary>
        /// <returns>true if we should stop looking for the sub object in the hierarchy</returns>
        internal override bool ProcessDeleteSubObjectNotification(int nDeleteSubObjectOid) {
            // Checks members in the order FeederInventory, comments, links, then the custom
            // method, and stops at the first one that claims the OID.
            if ((this._fieldFeederInventory != null)) {
                if ((this._fieldFeederInventory.OID == nDeleteSubObjectOid)) {
                    // Before the field is cleared, the child is also removed from the named server
                    // parent when there is one.
                    if ((this.ServerParentNamed != null)) {
                        this.ServerParentNamed.RemoveSubObject(this._fieldFeederInventory);
                    }
                    this._fieldFeederInventory = null;
                    return true;
                }
            }
            // The comments and links proxies are used without null checks, so this requires that
            // LoadData has run.
            if (this._fieldComments.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid)) {
                return true;
            }
            if (this._fieldExternalLinks.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid)) {
                return true;
            }
            // Returns whatever the custom method reports when none of the three members matched.
            return this.OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        }
        
        /// <summary>
        /// Processes the update notification
        /// </summary>
        internal override void ProcessUpdateNotification(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdate notificationUpdate) {
            // Each packet is handled on its own, with its own version number.
            foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdatePacket packet1 in notificationUpdate.Packets) {
                int version1 = packet1.Version;
                Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId lookUpEnumPropertyId1 = ((Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId)(packet1.PropertyId_Int));
                switch (lookUpEnumPropertyId1) {
                    case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.Inventory_FeederInventory:
                        // NewValue is cast to FeederInventory, so a packet for this property must
                        // carry a FeederInventory or null. The field is passed by ref so
                        // SetVersionAndUpdate can replace it.
                        this.SetVersionAndUpdate<FeederInventory>(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.Inventory_FeederInventory, version1, ref this._fieldFeederInventory, ((FeederInventory)(packet1.NewValue)));
                        break;
                    default:
                        // Every property id other than FeederInventory goes to
                        // OnCustomProcessUpdateNotification.
                        this.OnCustomProcessUpdateNotification(packet1);
                        break;
                }
            }
        }
        
        /// <summary>
        /// Find the an object in the hierarchy by its oid.
        /// </summary>
        /// <param name="nOid"> The oid of the sub object to find</param>
        /// <returns>the sub object with the given oid</returns>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObject(int nOid) {
            // Logging wrapper around InternalFindObject. The start is logged only when debug is
            // enabled, while the outcome is logged in the finally block every time. If the search
            // throws, the finally block still runs with a null result and logs that nothing was
            // found, and then the exception propagates.
            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject iResult = null;
            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting {1}:FindObject({0})", nOid, this.ToString());
            }
            try {
                iResult = this.InternalFindObject(nOid);
            }
            catch (System.Exception exc) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Inventory.FindObject(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exc);
                throw;
            }
            finally {
                if ((iResult != null)) {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("{2}.FindObject({0}) found object type: {1}", nOid, iResult.GetType().Name, this.ToString());
                }
                else {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("{1}.FindObject({0}) did not find Object", nOid, this.ToString());
                }
            }
            return iResult;
        }
        
        /// <summary>
        /// Deep find the an object in the hierarchy by its oid.
        /// </summary>
        /// <param name="nOid"> The oid of the sub object to find</param>
        /// <returns>the sub object with the given oid</returns>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObjectDeep(int nOid) {
            // Same logging wrapper pattern around InternalFindObjectDeep, including the not-found
            // entry logged when the search throws.
            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject iResult = null;
            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting {1}:FindObjectDeep({0})", nOid, this.ToString());
            }
            try {
                iResult = this.InternalFindObjectDeep(nOid);
            }
            catch (System.Exception exc) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Inventory.FindObjectDeep(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exc);
                throw;
            }
            finally {
                if ((iResult != null)) {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("{2}.FindObjectDeep({0}) found object type: {1}", nOid, iResult.GetType().Name, this.ToString());
                }
                else {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("{1}.FindObjectDeep({0}) did not find Object", nOid, this.ToString());
                }
            }
            return iResult;
        }
        
        /// <summary>
        /// Fills a name/oid dictionary with all the child names and oids of the child composite
        /// and collection objects.
        /// </summary>
        /// <param name="bOnlyIncludeLoaded"> Indicates if only loaded objects are to be returned.</param>
        /// <param name="nHierarchyLevel"> The level in the hierarchy of this method. Base must use
        /// 0 as hierarchy level.</param>
        /// <param name="dictServerObjects"> A server name dictionary with all the
        /// child objects aut to this level in the hierarchy.</param>
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, System.Collections.Generic.Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects) {
            // The null check comes before any logging, so a null dictionary throws
            // ArgumentNullException right away. The finally block logs the dictionary's count,
            // which includes any entries it held before this call.
            if ((dictServerObjects == null)) {
                throw new System.ArgumentNullException("dictServerObjects");
            }
            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting {2}:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, this.ToString());
            }
            try {
                this.InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (System.Exception exc) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Inventory.GetChildServerObjects(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exc);
                throw;
            }
            finally {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("{2}:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, this.ToString(), dictServerObjects.Count);
            }
        }
        
        /// <summary>
        /// Gets the child sub objects.
        /// </summary>
        /// <param name="childObjects"> child object list</param>
        public override void GetChildSubObjects(System.Collections.Generic.List<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject> childObjects) {
            // A null list throws ArgumentNullException; any other failure is logged and rethrown.
            if ((childObjects == null)) {
                throw new System.ArgumentNullException("childObjects");
            }
            try {
                this.InternalGetChildSubObjects(childObjects);
            }
            catch (System.Exception exc) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Inventory.GetChildSubObjects(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exc);
                throw;
            }
        }
        
        /// <summary>
        /// Find the an object in the hierarchy by its oid.
        /// </summary>
        /// <param name="nOid"> The oid of the sub object to find</param>
        /// <returns>the sub object with the given oid</returns>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindServerObject(int nServerObjectId) {
            // Logging wrapper around InternalFindServerObject, with the same start and finally
            // logging as FindObject.
            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject iResult = null;
            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting {1}:FindServerObject({0})", nServerObjectId, this.ToString());
            }
            try {
                iResult = this.InternalFindServerObject(nServerObjectId);
            }
            catch (System.Exception exc) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Inventory.FindServerObject(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exc);
                throw;
            }
            finally {
                if ((iResult != null)) {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("{2}.FindServerObject({0}) found object type: {1}", nServerObjectId, iResult.GetType().Name, this.ToString());
                }
                else {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("{1}.FindServerObject({0}) did not find Object", nServerObjectId, this.ToString());
                }
            }
            return iResult;
        }
        
        /// <summary>
        /// Determines if the Oid is referenced in any composites or collections.
        /// </summary>
        /// <param name="nOid"> oid to search for</param>
        /// <returns>true if oid is referenced otherwise false</returns>
        public override bool IsReferencedInHierarchy(int nOid) {
            // Logging wrapper around InternalIsReferencedInHierarchy. The finally block logs the
            // result, which is still false if the search threw.
            bool bIsReferenced = false;
            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting {1}:IsReferencedInHierarchy({0})", nOid, this.ToString());
            }
            try {
                bIsReferenced = this.InternalIsReferencedInHierarchy(nOid);
            }
            catch (System.Exception exc) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Inventory.IsReferencedInHierarchy(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exc);
                throw;
            }
            finally {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("{2}.IsReferencedInHierarchy({0}) returning: {1}", nOid, bIsReferenced, this.ToString());
            }
            return bIsReferenced;
        }
        
        /// <summary>
        /// Call to undo all changes in the UndoOperation.
        /// </summary>
        /// <param name="operation"> Undo operation holding all undo information.</param>
        void Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IUndo.Undo(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback.UndoOperation operation) {
            // Only the first property of the operation is read. The switch has no
            // Inventory-specific case, so the value always goes through OnCustomUndo, and whatever
            // it returns is written back into that property.
            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback.UndoProperty property = operation[0];
            Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId enUndoProperty1 = property.Id;
            object undoValue1 = property.Value;
            switch (((Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId)(enUndoProperty1))) {
                default:
                    undoValue1 = this.OnCustomUndo(enUndoProperty1, undoValue1);
                    break;
            }
            property.Value = undoValue1;
        }
        
        /// <summary>
        /// internal. Returns child by its oid without taking composite or collection relations
        /// into account.
        /// </summary>
        /// <param name="nOid"> Oid of object to find.</param>
        /// <returns>object having the requested oid or null, if no object with requested oid
        /// exists.</returns>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObject(int nOid) {
            // Matches only this object's own OID directly; everything else is left to
            // InternalFindSubObject, without walking the members that InternalFindObjectDeep
            // visits.
            try {
                if ((this.OID == nOid)) {
                    return this;
                }
                return this.InternalFindSubObject(nOid);
            }
            catch (System.Exception exc) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Inventory.InternalFindObject(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exc);
                throw;
            }
        }
        
        /// <summary>
        /// internal. takes composite and collection relations into account.
        /// </summary>
        /// <param name="nOid"> Oid of object to find.</param>
        /// <returns>object having the requested oid or null, if no object with requested oid
        /// exists.</returns>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObjectDeep(int nOid) {
            // Searches in a fixed order and returns the first match: this object, then
            // FeederInventory, comments and links, then the custom method. Each member is searched
            // deeply first and compared by its own OID second.
            try {
                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject iResult = null;
                if ((this.OID == nOid)) {
                    return this;
                }
                if ((this._fieldFeederInventory != null)) {
                    iResult = this._fieldFeederInventory.InternalFindObjectDeep(nOid);
                    if ((iResult != null)) {
                        return iResult;
                    }
                    if ((this._fieldFeederInventory.OID == nOid)) {
                        return this._fieldFeederInventory;
                    }
                }
                if ((this._fieldComments != null)) {
                    iResult = this._fieldComments.InternalFindObjectDeep(nOid);
                    if ((iResult != null)) {
                        return iResult;
                    }
                    if ((this._fieldComments.OID == nOid)) {
                        return this._fieldComments;
                    }
                }
                if ((this._fieldExternalLinks != null)) {
                    iResult = this._fieldExternalLinks.InternalFindObjectDeep(nOid);
                    if ((iResult != null)) {
                        return iResult;
                    }
                    if ((this._fieldExternalLinks.OID == nOid)) {
                        return this._fieldExternalLinks;
                    }
                }
                // Reached only when neither this object nor any of the three members matched; its
                // result, possibly null, is returned as is.
                iResult = this.OnInternalFindObjectDeep(nOid);
                return iResult;
            }
            catch (System.Exception exc) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Inventory.InternalFindObjectDeep(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exc);
                throw;
            }
        }
        
        /// <summary>
        /// Internal. Returns child server object by its id.
        /// </summary>
        /// <param name="nServerObjectId">
        /// Object id of object to find in hierarchy by its server object id.
        /// </param>
        /// <returns>
        /// object having the requested server object id or null, if no object with requested
        /// server object id exists.
        /// </returns>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindServerObject(int nServerObjectId) {
            // Same order as the deep find, but a member's own OID is not compared here; each
            // member's InternalFindServerObject is relied on for that, as this method does for
            // itself at its start.
            try {
                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject iResult = null;
                if ((this.OID == nServerObjectId)) {
                    return this;
                }
                if ((this._fieldFeederInventory != null)) {
                    iResult = this._fieldFeederInventory.InternalFindServerObject(nServerObjectId);
                    if ((iResult != null)) {
                        return iResult;
                    }
                }
                if ((this._fieldComments != null)) {
                    iResult = this._fieldComments.InternalFindServerObject(nServerObjectId);
                    if ((iResult != null)) {
                        return iResult;
                    }
                }
                if ((this._fieldExternalLinks != null)) {
                    iResult = this._fieldExternalLinks.InternalFindServerObject(nServerObjectId);
                    if ((iResult != null)) {
                        return iResult;
                    }
                }
                iResult = this.OnInternalFindServerObject(nServerObjectId);
                return iResult;
            }
            catch (System.Exception exc) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Inventory.InternalFindServerObject(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exc);
                throw;
            }
        }
        
        /// <summary>
        /// Fills a name/oid dictionary with all the child names and oids of the child composite
        /// and collection objects.
        /// </summary>
        /// <param name="bOnlyIncludeLoaded"> Indicates if only loaded objects are to be returned.</param>
        /// <param name="nHierarchyLevel"> The level in the hierarchy of this method. Base must use
        /// 0 as hierarchy level.</param>
        /// <param name="dictServerObjects"> A server name dictionary with all the
        /// child objects aut to this level in the hierarchy.</param>
        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, System.Collections.Generic.Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects) {
            try {
                // The level is raised by one before being passed down, so a call with 0 gives the
                // members and the custom method level 1.
                nHierarchyLevel = (nHierarchyLevel + 1);
                // Members that are resource objects are skipped, and this method adds no entry for
                // the inventory itself; the members and the custom method fill the dictionary.
                if (((this._fieldFeederInventory != null) 
                            && (this._fieldFeederInventory.IsResourceObject == false))) {
                    this._fieldFeederInventory.InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                if (((this._fieldComments != null) 
                            && (this._fieldComments.IsResourceObject == false))) {
                    this._fieldComments.InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                if (((this._fieldExternalLinks != null) 
                            && (this._fieldExternalLinks.IsResourceObject == false))) {
                    this._fieldExternalLinks.InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                this.OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (System.Exception exc) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Inventory.InternalGetChildServerObjects(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exc);
                throw;
            }
        }
        
        /// <summary>
        /// Gets the child sub objects that are in the hierarchy and fills them into the collection.
        /// </summary>
        /// <param name="childObjects"> child object list</param>
        public override void InternalGetChildSubObjects(System.Collections.Generic.List<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject> childObjects) {
            try {
                // Descends only into members that are neither resource nor named objects; this
                // method adds nothing to the list itself.
                if (((this._fieldFeederInventory != null) 
                            && ((this._fieldFeederInventory.IsResourceObject == false) 
                            && (this._fieldFeederInventory.IsNamedObject == false)))) {
                    this._fieldFeederInventory.InternalGetChildSubObjects(childObjects);
                }
                if (((this._fieldComments != null) 
                            && ((this._fieldComments.IsResourceObject == false) 
                            && (this._fieldComments.IsNamedObject == false)))) {
                    this._fieldComments.InternalGetChildSubObjects(childObjects);
                }
                if (((this._fieldExternalLinks != null) 
                            && ((this._fieldExternalLinks.IsResourceObject == false) 
                            && (this._fieldExternalLinks.IsNamedObject == false)))) {
                    this._fieldExternalLinks.InternalGetChildSubObjects(childObjects);
                }
                // The custom method runs after the three members, whether or not any of them was
                // descended into.
                this.OnInternalGetChildSubObjects(childObjects);
            }
            catch (System.Exception exc) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Inventory.InternalGetChildSubObjects(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exc);
                throw;
            }
        }
        
        /// <summary>
        /// internal. takes composite and collection relations into account.
        /// </summary>
        /// <param name="nOid"> Oid of object to find.</param>
        /// <returns>true if oid is referenced otherwise false</returns>
        public override bool InternalIsReferencedInHierarchy(int nOid) {
            // Returns true as soon as this object's OID, a member's hierarchy or a member's own
            // OID matches, checking members in the same order as the deep find.
            try {
                if ((this.OID == nOid)) {
                    return true;
                }
                if ((this._fieldFeederInventory != null)) {
                    if (this._fieldFeederInventory.InternalIsReferencedInHierarchy(nOid)) {
                        return true;
                    }
                    if ((this._fieldFeederInventory.OID == nOid)) {
                        return true;
                    }
                }
                if ((this._fieldComments != null)) {
                    if (this._fieldComments.InternalIsReferencedInHierarchy(nOid)) {
                        return true;
                    }
                    if ((this._fieldComments.OID == nOid)) {
                        return true;
                    }
                }
                if ((this._fieldExternalLinks != null)) {
                    if (this._fieldExternalLinks.InternalIsReferencedInHierarchy(nOid)) {
                        return true;
                    }
                    if ((this._fieldExternalLinks.OID == nOid)) {
                        return true;
                    }
                }
                // With no match among the members, the custom method decides the result.
                return this.OnInternalIsReferencedInHierarchy(nOid);
            }
            catch (System.Exception exc) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Inventory.InternalIsReferencedInHierarchy(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exc);
                throw;
            }
        }
    }
}
