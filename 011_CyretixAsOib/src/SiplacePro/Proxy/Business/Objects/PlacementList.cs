/*
 * Keeps a client-side proxy of a server-held placement list in step with the server through a
 * per-session channel. Constructors, loads, reload, setters and operations repeat their channel
 * call in a loop bounded by the session's MaxNumberOfRetryAttempts. The public constructors, the
 * two reference setters and the two operations do this inside a TransactionScope that is committed
 * afterwards. LoadData is the single path that maps contract data onto the object: it resolves
 * temporary OIDs, registers the object in the session cache and creates or reconciles the four
 * collection proxies and the variant-information coupler. Change handlers push collection edits to
 * the server, while notification, undo and hierarchy-search methods walk the same members.
 */
#pragma warning disable 1591

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using Cyretix.As.Oib.Common.Proxy.Logging;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Types;
    using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
    using Cyretix.As.Oib.SiplacePro.Proxy.Types;

    [Serializable]
    [SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework")]
    public sealed partial class PlacementList : ServerObjectBase, System.Runtime.Serialization.IDeserializationCallback, Architecture.Interfaces.IProxy, IUndo
    {
        /// <summary>
        /// Created by the first LoadData and reused afterwards. Later loads reconcile its entries
        /// by key instead of replacing the instance, so the reference handed out through
        /// ComponentPlacements stays the same object. Null until data has been loaded.
        /// </summary>
        private DictionaryProxy<string, ComponentPlacement> _fieldComponentPlacements;

        /// <summary>
        /// Maps an int key to a string. LoadData also stores an int refinement beside each value,
        /// and reloads use key plus refinement to decide whether an entry is kept. Null until the
        /// first LoadData.
        /// </summary>
        private DictionaryProxy<int, string> _fieldComments;

        /// <summary>
        /// Ordered list of Precedence proxies. For non-resource objects its swap and move events
        /// are forwarded to the server as well as add, remove and clear. Null until the first
        /// LoadData.
        /// </summary>
        private ListProxy<Precedence> _fieldPrecedences;

        /// <summary>
        /// Cached Blob behind the VariantInformation coupler. The getter and several hierarchy
        /// walks resolve it on demand from _fieldVariantInformationId, and LoadData sets it back to
        /// null so the next access resolves the reference again. A null here therefore does not by
        /// itself mean that there is no reference.
        /// </summary>
        private Blob _fieldVariantInformation;

        /// <summary>
        /// Ordered list of ExternalLink proxies, handled like _fieldPrecedences, including
        /// forwarded swap and move events for non-resource objects. Null until the first LoadData.
        /// </summary>
        private ListProxy<ExternalLink> _fieldExternalLinks;

        /// <summary>
        /// Has no field of its own: reads and writes go straight to the identity's UserText, so a
        /// value set on the identity elsewhere is seen here as well.
        /// </summary>
        public string Comment
		{
			get => this.Identity.UserText;
			set => this.Identity.UserText = value;
		}

        /// <summary>
        /// Runs after binary deserialization, when no constructor has run. The session is attached
        /// first, since the cache registration below reads _session. Resource objects are then
        /// re-entered into the session's static object cache under their OID, and finally the
        /// parent links of contained objects are rebuilt.
        /// </summary>
        void System.Runtime.Serialization.IDeserializationCallback.OnDeserialization(object sender)
        {
            SetSessionInstance(Session.InitializingSessionForDeserialization);

            // Only resource objects are cached as static objects. When _session is still null
            // after the call above, registration is skipped rather than failing.
            if (_session != null && IsResourceObject)
            {
                _session.ObjectCache.AddStaticObject(OID, this);
            }

            SetParentsAfterDeserialization();
        }

        /// <summary>
        /// Holds the OID of the referenced variant-information Blob, and IsLoaded tells whether a
        /// reference is present. The instance is readonly and lives as long as the object; only its
        /// OID changes, through SetOID, and 0 is written when the reference is cleared.
        /// </summary>
        private readonly Coupler _fieldVariantInformationId = new Coupler();

        #region Constructors

        /// <summary>
        /// Constructor for incremental build. Obsolete, this constructor only works when you connect to one SPI adapter.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use PlacementList(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public PlacementList()
        {
            // Creates a new, empty placement list on the server inside the session's temporary
            // folder for placement lists, then loads the returned contract. No session is passed
            // to a base constructor here, so SessionInstance is whatever the base class supplies
            // by default.
            using (var scope = new TransactionScope(this.SessionInstance))
            {
                // This retry loop is shared by most server calls in this class. A pass whose
                // liveness check fails (the service is marked dead and the session is not
                // initializing) only calls ForceCheckAlive. Otherwise the call is made, the
                // service is marked alive and the loop breaks. ForceCheckAlive and
                // HandleCommunicationError both receive the counter by reference, so they can
                // change how many passes remain. Communication and socket errors go to that
                // helper. Any other exception is logged and rethrown, which leaves the using block
                // before Commit.
                for (int i = 0; i < this.SessionInstance.MaxNumberOfRetryAttempts; i++)
                {
                    try
                    {
                        // While the session is initializing, the call is attempted even if the
                        // service is marked dead.
                        if (
                            !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                        }
                        else
                        {
                            // GetTempFolder is inside the try, so a communication failure while
                            // resolving the folder is retried like a failure of the create call
                            // itself.
                            int nFolderOid = SessionInstance.GetTempFolder(ObjectServerType.PlacementList).OID;
                            LoadData(GetChannel().CreateFromFolder(nFolderOid));
                            // The service is marked alive only after both the create call and
                            // LoadData completed, so an exception in either leaves the flag as it
                            // was.
                            this.SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref i, ex, this.SessionInstance); // Serialization failed
                    }
                    catch (System.Net.Sockets.SocketException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref i, ex, this.SessionInstance); // Potential Server Crash
                    }
                    catch (Exception e)
                    {
                        Logger.DoLog("PlacementList(): Got exception!", Logger.LogLevel.Error, e);
                        throw;
                    }
                }

                // Reached both after a successful break and when every pass was used up without
                // one; only an exception rethrown from the loop skips it.
                scope.Commit();
            }
        }

        /// <summary>
        /// Constructor for incremental build. Obsolete, this constructor only works when you connect to one SPI adapter.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use PlacementListProxyBiz.Folder folder, ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public PlacementList(Folder folder)
        {
            // Same flow as the parameterless constructor, but the new list is created in the given
            // folder. folder.OID is read on each calling pass, so a null folder raises an
            // exception that the general catch logs and rethrows.
            using (var scope = new TransactionScope(this.SessionInstance))
            {
                for (int i = 0; i < this.SessionInstance.MaxNumberOfRetryAttempts; i++)
                {
                    try
                    {
                        if (
                            !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                        }
                        else
                        {
                            LoadData(GetChannel().CreateFromFolder(folder.OID));
                            this.SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref i, ex, this.SessionInstance); // Serialization failed
                    }
                    catch (System.Net.Sockets.SocketException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref i, ex, this.SessionInstance); // Potential Server Crash
                    }
                    catch (Exception e)
                    {
                        Logger.DoLog("PlacementList(ProxyBiz.Folder folder): Got exception!", Logger.LogLevel.Error, e);
                        throw;
                    }
                }

                scope.Commit();
            }
        }

        /// <summary>
        /// Constructor for incremental build. Obsolete, this constructor only works when you connect to one SPI adapter.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use PlacementList(string strName,string strUserText, ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public PlacementList(string strName, string strUserText)
        {
            // Creates the list in the temporary placement-list folder and passes the name and user
            // text to the server with the create call, rather than through later property writes.
            using (var scope = new TransactionScope(this.SessionInstance)) 
            {
                for (int i = 0; i < this.SessionInstance.MaxNumberOfRetryAttempts; i++)
                {
                    try
                    {
                        if (
                            !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                        }
                        else
                        {
                            int nFolderOid = SessionInstance.GetTempFolder(ObjectServerType.PlacementList).OID;
                            LoadData(GetChannel().CreateFromFolderWithNameUserText(nFolderOid, strName, strUserText));
                            this.SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref i, ex, this.SessionInstance); // Serialization failed
                    }
                    catch (System.Net.Sockets.SocketException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref i, ex, this.SessionInstance); // Potential Server Crash
                    }
                    catch (Exception e)
                    {
                        Logger.DoLog("PlacementList(string strName,string strUserText): Got exception!", Logger.LogLevel.Error, e);
                        throw;
                    }
                }

                scope.Commit();
            }
        }

        /// <summary>
        /// Constructor for incremental build. Obsolete, this constructor only works when you connect to one SPI adapter.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use PlacementList(ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public PlacementList(Folder folder, string strName, string strUserText)
        {
            // Combines an explicit target folder with the name and user text. The rest of the flow
            // matches the other creating constructors.
            using (var scope = new TransactionScope(this.SessionInstance)) 
            {
                for (int i = 0; i < this.SessionInstance.MaxNumberOfRetryAttempts; i++)
                {
                    try
                    {
                        if (
                            !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                        }
                        else
                        {
                            LoadData(GetChannel().CreateFromFolderWithNameUserText(folder.OID, strName, strUserText));
                            this.SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref i, ex, this.SessionInstance); // Serialization failed
                    }
                    catch (System.Net.Sockets.SocketException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref i, ex, this.SessionInstance); // Potential Server Crash
                    }
                    catch (Exception e)
                    {
                        Logger.DoLog("PlacementList(ProxyBiz.Folder folder,string strName,string strUserText): Got exception!", Logger.LogLevel.Error, e);
                        throw;
                    }
                }

                scope.Commit();
            }
        }

        /// <summary>
        /// Constructor for incremental build. Obsolete, this constructor only works when you connect to one SPI adapter.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use PlacementList(ProxyBiz.Folder folder,string strName, ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public PlacementList(Folder folder, string strName)
        {
            // Creates the list in the given folder with a name only. No user text is sent with the
            // create call.
            using (var scope = new TransactionScope(this.SessionInstance)) 
            {
                for (int i = 0; i < this.SessionInstance.MaxNumberOfRetryAttempts; i++)
                {
                    try
                    {
                        if (
                            !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                        }
                        else
                        {
                            LoadData(GetChannel().CreateFromFolderWithName(folder.OID, strName));
                            this.SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref i, ex, this.SessionInstance); // Serialization failed
                    }
                    catch (System.Net.Sockets.SocketException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref i, ex, this.SessionInstance); // Potential Server Crash
                    }
                    catch (Exception e)
                    {
                        Logger.DoLog("PlacementList(ProxyBiz.Folder folder,string strName): Got exception!", Logger.LogLevel.Error, e);
                        throw;
                    }
                }

                scope.Commit();
            }
        }

        /// Constructor for incremental build
        public PlacementList(Session session)
            : base(session)
        {
            // Same as the parameterless constructor, except that base(session) binds the given
            // session first. The temporary folder, the channel and the retry count therefore all
            // come from that session.
            using (var scope = new TransactionScope(this.SessionInstance)) 
            {
                for (int i = 0; i < this.SessionInstance.MaxNumberOfRetryAttempts; i++)
                {
                    try
                    {
                        if (
                            !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                        }
                        else
                        {
                            int nFolderOid = SessionInstance.GetTempFolder(ObjectServerType.PlacementList).OID;
                            LoadData(GetChannel().CreateFromFolder(nFolderOid));
                            this.SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref i, ex, this.SessionInstance); // Serialization failed
                    }
                    catch (System.Net.Sockets.SocketException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref i, ex, this.SessionInstance); // Potential Server Crash
                    }
                    catch (Exception e)
                    {
                        Logger.DoLog("PlacementList(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, e);
                        throw;
                    }
                }

                scope.Commit();
            }
        }

        /// Constructor for incremental build
        public PlacementList(Folder folder,Session session)
            : base(session)
        {
            // Session-bound counterpart of the folder constructor: the list is created in folder
            // rather than in the temporary folder.
            using (var scope = new TransactionScope(this.SessionInstance)) 
            {
                for (int i = 0; i < this.SessionInstance.MaxNumberOfRetryAttempts; i++)
                {
                    try
                    {
                        if (
                            !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                        }
                        else
                        {
                            LoadData(GetChannel().CreateFromFolder(folder.OID));
                            this.SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref i, ex, this.SessionInstance); // Serialization failed
                    }
                    catch (System.Net.Sockets.SocketException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref i, ex, this.SessionInstance); // Potential Server Crash
                    }
                    catch (Exception e)
                    {
                        Logger.DoLog("PlacementList(ProxyBiz.Folder folder, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, e);
                        throw;
                    }
                }

                scope.Commit();
            }
        }

        /// Constructor for incremental build
        public PlacementList(string strName, string strUserText,Session session)
            : base(session)
        {
            // Session-bound counterpart of the name and user text constructor, creating the list
            // in the session's temporary placement-list folder.
            using (var scope = new TransactionScope(this.SessionInstance)) 
            {
                for (int i = 0; i < this.SessionInstance.MaxNumberOfRetryAttempts; i++)
                {
                    try
                    {
                        if (
                            !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                        }
                        else
                        {
                            int nFolderOid = SessionInstance.GetTempFolder(ObjectServerType.PlacementList).OID;
                            LoadData(GetChannel().CreateFromFolderWithNameUserText(nFolderOid, strName, strUserText));
                            this.SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref i, ex, this.SessionInstance); // Serialization failed
                    }
                    catch (System.Net.Sockets.SocketException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref i, ex, this.SessionInstance); // Potential Server Crash
                    }
                    catch (Exception e)
                    {
                        Logger.DoLog("PlacementList(string strName,string strUserText, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, e);
                        throw;
                    }
                }

                scope.Commit();
            }
        }

        /// Constructor for incremental build
        public PlacementList(Folder folder, string strName, string strUserText, Session session)
            : base(session)
        {
            // Session-bound variant with explicit folder, name and user text, using the same retry
            // loop and committed scope.
            using (var scope = new TransactionScope(this.SessionInstance)) 
            {
                for (int i = 0; i < this.SessionInstance.MaxNumberOfRetryAttempts; i++)
                {
                    try
                    {
                        if (
                            !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                        }
                        else
                        {
                            LoadData(GetChannel().CreateFromFolderWithNameUserText(folder.OID, strName, strUserText));
                            this.SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref i, ex, this.SessionInstance); // Serialization failed
                    }
                    catch (System.Net.Sockets.SocketException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref i, ex, this.SessionInstance); // Potential Server Crash
                    }
                    catch (Exception e)
                    {
                        Logger.DoLog("PlacementList(ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, e);
                        throw;
                    }
                }

                scope.Commit();
            }
        }

        /// Constructor for incremental build
        public PlacementList(Folder folder, string strName, Session session)
            : base(session)
        {
            // Session-bound variant with explicit folder and name; no user text is sent.
            using (var scope = new TransactionScope(this.SessionInstance)) 
            {
                for (int i = 0; i < this.SessionInstance.MaxNumberOfRetryAttempts; i++)
                {
                    try
                    {
                        if (
                            !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                        }
                        else
                        {
                            LoadData(GetChannel().CreateFromFolderWithName(folder.OID, strName));
                            this.SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref i, ex, this.SessionInstance); // Serialization failed
                    }
                    catch (System.Net.Sockets.SocketException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref i, ex, this.SessionInstance); // Potential Server Crash
                    }
                    catch (Exception e)
                    {
                        Logger.DoLog("PlacementList(ProxyBiz.Folder folder,string strName, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, e);
                        throw;
                    }
                }

                scope.Commit();
            }
        }

        /// <summary>
        /// Loads an existing list by OID instead of creating one. Unlike the public constructors,
        /// no TransactionScope is opened around the load.
        /// </summary>
        internal PlacementList(int nOid, Session session) : base(session)
        {
            Load(nOid);
        }

        /// <summary>
        /// Loads an existing list by its path through the same retry loop, again without a
        /// TransactionScope.
        /// </summary>
        internal PlacementList(string strPath, Session session) : base(session)
        {
            Load(strPath);
        }

        /// <summary>
        /// Wraps contract data that is already at hand; no server call is made and no retry loop
        /// runs.
        /// </summary>
        internal PlacementList(Contracts.Data.Business.Objects.PlacementList data, Session session) : base(session)
        {
            LoadData(data);
        }

        /// <summary>
        /// The direct cast throws InvalidCastException when data is not a placement-list contract,
        /// whereas LoadDataFromBase ignores such data without an error.
        /// </summary>
        internal PlacementList(Contracts.Data.Architecture.BaseClasses.NamedObjectBase data, Session session) : base(session)
        {
            LoadData((Contracts.Data.Business.Objects.PlacementList)data);
        }

        #endregion

        #region Loading data

        /// Loads data from server given the object ID
        private void Load(int nOid)
        {
            // Uses the shared retry loop without a TransactionScope. The server call and LoadData
            // sit in the same try, so an exception from either is routed through the same catches.
            for (int i = 0; i < this.SessionInstance.MaxNumberOfRetryAttempts; i++)
            {
                try
                {
                    if (
                        !this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                    {
                        ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref i);
                    }
                    else
                    {
                        LoadData(GetChannel().LoadNi(nOid));
                        this.SessionInstance.IsServiceAlive = true;
                        break;
                    }
                }
                catch (System.ServiceModel.CommunicationException ex)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref i, ex, this.SessionInstance); // Serialization failed
                }
                catch (System.Net.Sockets.SocketException ex)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref i, ex, this.SessionInstance); // Potential Server Crash
                }
                catch (Exception e)
                {
                    Logger.DoLog("PlacementList.Load(int nOid): Got exception!", Logger.LogLevel.Error, e);
                    throw;
                }
            }
        }

        /// Loads data from server given the path
        private void Load(string strPath)
        {
            // Same as Load(int), but the server resolves the object by path, and the OID comes
            // from the returned contract.
            for (int i = 0; i < this.SessionInstance.MaxNumberOfRetryAttempts; i++)
            {
                try
                {
                    if (
                        !this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                    {
                        ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref i);
                    }
                    else
                    {
                        LoadData(GetChannel().LoadNi(strPath));
                        this.SessionInstance.IsServiceAlive = true;
                        break;
                    }
                }
                catch (System.ServiceModel.CommunicationException ex)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref i, ex, this.SessionInstance); // Serialization failed
                }
                catch (System.Net.Sockets.SocketException ex)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref i, ex, this.SessionInstance); // Potential Server Crash
                }
                catch (Exception e)
                {
                    Logger.DoLog("PlacementList.Load(string strPath): Got exception!", Logger.LogLevel.Error, e);
                    throw;
                }
            }
        }

        /// Loads data from a database object (contract)
        internal override void LoadDataFromBase(Contracts.Data.Architecture.BaseClasses.ObjectBase data)
        {            
            // Uses an as-cast, so null or data of any other contract type is ignored without an
            // error and the object keeps its current state.
            var vData = data as Contracts.Data.Business.Objects.PlacementList;
            if (vData != null) 
            {
                LoadData(vData);
            }
        }

        /// Loads data from a database object (contract)
        internal void LoadData(Contracts.Data.Business.Objects.PlacementList data)
        {
            // The whole mapping runs under LockObject, so two concurrent LoadData calls on the
            // same object cannot interleave their collection reconciliation. The early return just
            // below means that an already loaded resource object keeps its data even when Reload
            // is called.
            lock (this.LockObject)
            {
                // Logs the incoming OID before the temporary-OID mapping below runs, so a negative
                // value may appear in the log for an object that ends up with a server OID.
                Logger.DoLog("Loading PlacementList with OID: {0}", data.OID);

                // Object is always reloaded. This can't be guarranteed because Nonserver objects are kept alive in the UI by Pointer-Collections (History-Pointer and Document Pointer). The NonServer Objects hold references to Proxy-Objects. For performance reason the Proxy-Objects are not reloaded again. The NonServer Objects are also not reloaded, only initialized via properties. 
                // So we got a Property. This property works fine. The problem is the reference to the proxy-object, In this case the proxy object is not loaded again, even when the corresponding Nonserver-Object is modified.
                // This happens only for NonServer-Objects which were not removed from the Pointer-Collections of the UI.
                if (IsLoaded && IsResourceObject)
                    return;
                
                // Set IS_LOADED to false. This is to prevent Validations being called
                IsLoaded = false;

                // Replace proxy unloaded OIDs by server OIDs
                if (data.OID < 0)
                {
                    // Negative OIDs are replaced through the session's MapOids when a mapping
                    // exists, and the contract itself is rewritten before use. For example,
                    // data.OID -5 with MapOids[-5] = 1200 becomes 1200 and SetOid(1200) follows.
                    // Without a mapping, the negative OID is kept.
                    if (SessionInstance.MapOids.ContainsKey(data.OID))
                    {
                        data.OID = SessionInstance.MapOids[data.OID];
                    }
                }

                // The OID is set before the base load and the cache registration, so both use the
                // final value.
                SetOid(data.OID);

                // Start loading data. First the base class
                base.LoadData(data);

                // Add object to cache
                SessionInstance.ObjectCache.AddNamedObject(this.OID, this);

#region Collection ComponentPlacements
                // Create collection proxy if not exists

                if (this._fieldComponentPlacements == null)
                {
                    // Resource objects get a collection without an association id and without
                    // change handlers, so this class forwards no edits made to that collection.
                    if (this.IsResourceObject)
                        this._fieldComponentPlacements = new DictionaryProxy<string, ComponentPlacement>(SessionInstance, this, false, new List<bool>{false});
                    else
                    {
                        // The association id ties the collection to the server member. The
                        // handlers are attached only here, when the collection is first created,
                        // so later loads that reuse it do not subscribe them twice.
                        this._fieldComponentPlacements = new DictionaryProxy<string, ComponentPlacement>(SessionInstance, this, AssociationId.PlacementList_m_spComponentPlacements, false, new List<bool>{false});
                        this._fieldComponentPlacements.DictionaryAdding += OnComponentPlacementsAdding;
                        this._fieldComponentPlacements.DictionaryRemoving += OnComponentPlacementsRemoving;
                        this._fieldComponentPlacements.DictionaryClearing += OnComponentPlacementsClearing;

                        
                    }

                    // Populate it
                    if (data.ComponentPlacements != null)
                        foreach (var kvpair in data.ComponentPlacements) 
                        {
		                    // For the initial fill, each contract value is turned into a proxy by
		                    // GetOrCreateNonserver, which may return an existing instance, and
		                    // stored under its key. If data.ComponentPlacements is null, the new
		                    // collection stays empty.
		                    var key = kvpair.Key;
		                    string ComponentPlacements_Key = key;
		                    var value = kvpair.Value;
                            ComponentPlacement ComponentPlacements_Value = ObjectInstanceHelper.GetOrCreateNonserver<Contracts.Data.Business.Objects.ComponentPlacement, ComponentPlacement>(SessionInstance, value, this._fieldComponentPlacements, AssociationId.PlacementList_m_spComponentPlacements, false);
                            this._fieldComponentPlacements.AddInternal(ComponentPlacements_Key, ComponentPlacements_Value);
                        }
                }
                else
                {
                    if (data.ComponentPlacements != null)
                    {
		                Dictionary<string, Contracts.Data.Business.Objects.ComponentPlacement> itemsToBeAdded;
                        // This branch reconciles an existing collection. An incoming key not
                        // present locally is added. A present key is replaced only if it is also
                        // in itemsToBeAdded, and present keys not listed there stay untouched. For
                        // local {A, B} and incoming {B, C}, C is added, B is replaced only when
                        // listed, and A is removed only if the helper put it in itemsToBeRemoved.
                        Dictionary<string, ComponentPlacement> itemsToBeRemoved = CollectionHelper.GetItemsToBeRemovedPrimiveKeyValueType<string, ComponentPlacement, Contracts.Data.Business.Objects.ComponentPlacement>(this._fieldComponentPlacements, data.ComponentPlacements, out itemsToBeAdded);
		                
		                foreach (var kvpair in data.ComponentPlacements) 
		                {
                            var key = kvpair.Key;
                            string newItem_Key = key;
                            var value = kvpair.Value;
                            // A proxy is obtained for every incoming pair, including keys that end
                            // up unchanged.
                            ComponentPlacement newItem_Value = ObjectInstanceHelper.GetOrCreateNonserver<Contracts.Data.Business.Objects.ComponentPlacement, ComponentPlacement>(SessionInstance, value, this._fieldComponentPlacements, AssociationId.PlacementList_m_spComponentPlacements, false);

		                    if (!this._fieldComponentPlacements.ContainsKey(newItem_Key))
                            {
                                // item must be added (because is added or value differ in existing)
                                this._fieldComponentPlacements.AddInternal(newItem_Key, newItem_Value);
                            }
                            else
                            {
                                if (itemsToBeAdded.ContainsKey(newItem_Key))
                                {
                                    //item differ in existing item in index collection ... must be removed and added
                                    this._fieldComponentPlacements.RemoveInternal(newItem_Key);
                                    this._fieldComponentPlacements.AddInternal(newItem_Key, newItem_Value);
                                }
		                    }
		                }
		                
		                // must happen before removing item from the collection (do not knowo what happens with the references in existing collection)
		                // but must happen after must happen after adding items (so that memorymanagement does not, as above, destroy items)
		                foreach (KeyValuePair<string, ComponentPlacement> item in itemsToBeRemoved)
		                {
		                    this._fieldComponentPlacements.RemoveInternal(item.Key);
		                }

                        // its's important that the item is deleted before the Parent is set to null
		                // because the sequence is crucial to delete the old references in the backend. 
		                // (the removed object, must be removed from it's old sublist in the oldparent)
		                foreach (KeyValuePair<string, ComponentPlacement> item in itemsToBeRemoved)
		                {
		                    // Only non-null removed values are touched. Each gets SetParent with
		                    // this collection and the flags shown, and is then registered again
		                    // through AddToServerObjectSubObjectCache.
		                    if (item.Value != null)
		                    {
		                        item.Value.SetParent(this._fieldComponentPlacements, false, true);
		                        item.Value.AddToServerObjectSubObjectCache(this._fieldComponentPlacements);
		                    }
		                }
		            }
		            else
                    {
                        // A null incoming dictionary clears every local entry.
                        this._fieldComponentPlacements.ClearInternal();
                    }
                }
#endregion

#region Collection Comments_CR
                // Create collection proxy if not exists

                if (this._fieldComments == null)
                {
                    if (this.IsResourceObject)
                        this._fieldComments = new DictionaryProxy<int, string>(SessionInstance, this, false, new List<bool>{false});
                    else
                    {
                        // Non-resource comments get the association id and add, remove and clear
                        // handlers; dictionary proxies get no swap or move handlers.
                        this._fieldComments = new DictionaryProxy<int, string>(SessionInstance, this, AssociationId.PlacementList_m_spComments, false, new List<bool>{false});
                        this._fieldComments.DictionaryAdding += OnCommentsAdding;
                        this._fieldComments.DictionaryRemoving += OnCommentsRemoving;
                        this._fieldComments.DictionaryClearing += OnCommentsClearing;

                        
                    }

                    // Populate it
                    if (data.Comments_CR != null)
                        foreach (var kvpair in data.Comments_CR) 
                        {
		                    // Each incoming value is itself a pair whose Key is the refinement and
		                    // whose Value is the comment text. For an entry 3 → (7, "text"), the
		                    // call is AddInternal(3, "text", 7).
		                    var key = kvpair.Key;
		                    int Comments_CR_Key = key;
		                    var kvpair_Refinement = kvpair.Value;
                            var value = kvpair_Refinement.Value;
                            string Comments_CR_Value = value;

                            var refinement = kvpair_Refinement.Key;
                            int Comments_CR_Refinement = refinement;
                            this._fieldComments.AddInternal(Comments_CR_Key, Comments_CR_Value, Comments_CR_Refinement);
                        }
                }
                else
                {
                    if (data.Comments_CR != null)
                    {
		                // The helper takes the field by reference and returns the keys that are
		                // candidates for removal. Entries re-added in the loop below are taken off
		                // that list.
		                List<int> itemsToBeRemoved = CollectionHelper.GetItemsToBeRemovedSimple<string, int, string, int>(ref _fieldComments, data.Comments_CR);
		                
		                foreach (var kvpair in data.Comments_CR) 
		                {
                            var key = kvpair.Key;
                            int newItem_Key = key;
                            var kvpair_SubSubClass = kvpair.Value;
                            var value = kvpair_SubSubClass.Value;
                            string newItem_Value = value;

                            var refinement = kvpair_SubSubClass.Key;
                            int newItem_Refinement = refinement;

		                    // Only key and refinement are compared, and an exact match is left as
		                    // it is. Otherwise an existing key is removed first and taken off
		                    // itemsToBeRemoved, so the final pass does not delete the newly added
		                    // record. Example: local 3 → (7, a), incoming 3 → (8, b). Record (3,
		                    // 8) is missing and key 3 exists, so key 3 is removed, dropped from
		                    // the list, and added back as (3, b, 8).
		                    if (!this._fieldComments.ContainsCollectionRecord(newItem_Key, newItem_Refinement))
                            {
                                if (this._fieldComments.ContainsKey(newItem_Key))
                                {
                                    this._fieldComments.RemoveInternal(newItem_Key);
                                    itemsToBeRemoved.Remove(newItem_Key);
                                }
                                
                                this._fieldComments.AddInternal(newItem_Key, newItem_Value, newItem_Refinement);
                            }
		                }
		                
		                // Whatever remains on the list after the merge is deleted from the local
		                // collection.
		                foreach (int item in itemsToBeRemoved)
		                {
		                    this._fieldComments.RemoveInternal(item);
		                }
		            }
		            else
		            {
		                // A null incoming dictionary clears all local comments.
		                this._fieldComments.ClearInternal();
		            }
                }
#endregion

#region Collection Precedences
                // Create collection proxy if not exists

                if (this._fieldPrecedences == null)
                {
                    if (this.IsResourceObject)
                        this._fieldPrecedences = new ListProxy<Precedence>(SessionInstance, this, false, false);
                    else
                    {
                        // Non-resource lists also get swap and move handlers, so reordering the
                        // list is forwarded to the server.
                        this._fieldPrecedences = new ListProxy<Precedence>(SessionInstance, this, AssociationId.PlacementList_m_spPrecedences, false, false);
                        this._fieldPrecedences.ListAdding += OnPrecedencesAdding;
                        this._fieldPrecedences.ListRemoving += OnPrecedencesRemoving;
                        this._fieldPrecedences.ListClearing += OnPrecedencesClearing;
                        this._fieldPrecedences.ListSwapping += OnPrecedencesSwapping;
                        this._fieldPrecedences.ListMoving += OnPrecedencesMoving;

                        
                    }

                    // Populate it
                    if (data.Precedences != null)
                        foreach (var lstitem in data.Precedences)
                        {
                            // The initial fill keeps the incoming order; null data leaves the list
                            // empty.
                            Precedence Precedences_LstItem = ObjectInstanceHelper.GetOrCreateNonserver<Contracts.Data.Business.Objects.Precedence, Precedence>(SessionInstance, lstitem, this._fieldPrecedences, AssociationId.PlacementList_m_spPrecedences, false);
                            this._fieldPrecedences.AddInternal(Precedences_LstItem);
                        }
                }
                else
                {
                    if (data.Precedences != null)
                     {
                        // For an existing list, the helper returns a map from incoming index to an
                        // existing proxy. At those positions that proxy is reused and refreshed
                        // with LoadData; other positions get a proxy from GetOrCreateNonserver.
                        // With three incoming items and a map {1: p}, positions 0 and 2 are
                        // resolved anew, and p is reloaded and kept at position 1.
                        var itemsToBeAdded = CollectionHelper.GetNewIndexesAndObjects<Contracts.Data.Business.Objects.Precedence, Precedence>(this._fieldPrecedences, data.Precedences);

                        var proxyLst = new List<Precedence>(data.Precedences.Count);
                        // i tracks the position in data.Precedences, which is the key space of
                        // itemsToBeAdded.
                        int i = 0;
                        foreach (var newItem in data.Precedences)
                        {
                            Precedence proxyItem = null;

                            if (itemsToBeAdded.ContainsKey(i))
                            {
                                proxyItem = (itemsToBeAdded[i]);
                                proxyItem.LoadData(newItem);
                            }
                            else
                            {
                                proxyItem = ObjectInstanceHelper.GetOrCreateNonserver<Contracts.Data.Business.Objects.Precedence, Precedence>(SessionInstance, newItem, this._fieldPrecedences, AssociationId.PlacementList_m_spPrecedences, false);
                            }

                            proxyLst.Add(proxyItem);
                            i++;
                        }

                        // SyncInternal is handed the full rebuilt list in incoming order rather
                        // than individual changes.
                        this._fieldPrecedences.SyncInternal(proxyLst);
                    }
                    else
                    {
                        // A null incoming list clears the local list.
                        this._fieldPrecedences.ClearInternal();
                    }
                }
#endregion

                // Member VariantInformation is a coupler
                this._fieldVariantInformationId.SetOID(data.VariantInformation, SessionInstance);

                // Reset Coupler Object
                this._fieldVariantInformation = null;

#region Collection ExternalLinks
                // Create collection proxy if not exists

                if (this._fieldExternalLinks == null)
                {
                    if (this.IsResourceObject)
                        this._fieldExternalLinks = new ListProxy<ExternalLink>(SessionInstance, this, false, false);
                    else
                    {
                        // ExternalLinks uses the same creation, handler and reconciliation scheme
                        // as Precedences.
                        this._fieldExternalLinks = new ListProxy<ExternalLink>(SessionInstance, this, AssociationId.PlacementList_m_spExternalLinks, false, false);
                        this._fieldExternalLinks.ListAdding += OnExternalLinksAdding;
                        this._fieldExternalLinks.ListRemoving += OnExternalLinksRemoving;
                        this._fieldExternalLinks.ListClearing += OnExternalLinksClearing;
                        this._fieldExternalLinks.ListSwapping += OnExternalLinksSwapping;
                        this._fieldExternalLinks.ListMoving += OnExternalLinksMoving;

                        
                    }

                    // Populate it
                    if (data.ExternalLinks != null)
                        foreach (var lstitem in data.ExternalLinks)
                        {
                            ExternalLink ExternalLinks_LstItem = ObjectInstanceHelper.GetOrCreateNonserver<Contracts.Data.Business.Objects.ExternalLink, ExternalLink>(SessionInstance, lstitem, this._fieldExternalLinks, AssociationId.PlacementList_m_spExternalLinks, false);
                            this._fieldExternalLinks.AddInternal(ExternalLinks_LstItem);
                        }
                }
                else
                {
                    if (data.ExternalLinks != null)
                     {
                        // Same index-based reuse as for Precedences. Listed positions reuse and
                        // reload the existing ExternalLink proxy, other positions are obtained
                        // through GetOrCreateNonserver, and SyncInternal receives the rebuilt
                        // list.
                        var itemsToBeAdded = CollectionHelper.GetNewIndexesAndObjects<Contracts.Data.Business.Objects.ExternalLink, ExternalLink>(this._fieldExternalLinks, data.ExternalLinks);

                        var proxyLst = new List<ExternalLink>(data.ExternalLinks.Count);
                        int i = 0;
                        foreach (var newItem in data.ExternalLinks)
                        {
                            ExternalLink proxyItem = null;

                            if (itemsToBeAdded.ContainsKey(i))
                            {
                                proxyItem = (itemsToBeAdded[i]);
                                proxyItem.LoadData(newItem);
                            }
                            else
                            {
                                proxyItem = ObjectInstanceHelper.GetOrCreateNonserver<Contracts.Data.Business.Objects.ExternalLink, ExternalLink>(SessionInstance, newItem, this._fieldExternalLinks, AssociationId.PlacementList_m_spExternalLinks, false);
                            }

                            proxyLst.Add(proxyItem);
                            i++;
                        }

                        this._fieldExternalLinks.SyncInternal(proxyLst);
                    }
                    else
                    {
                        this._fieldExternalLinks.ClearInternal();
                    }
                }
#endregion

                // Force type of object to be PlacementList. When no data, it becomes UpdateData
                UpdateObjectType(ObjectType.PlacementList);

                // Calls the LoadDataComplete method so that the user can override it to complete the instance construction
                OnLoadDataComplete(data);

                // Enable validations
                IsLoaded = true;
            }
        }

        #endregion // Loading data

        #region Initialization

        /// <summary>
        /// Makes a single attempt with no liveness check, no retry and no TransactionScope. Any
        /// exception, communication errors included, is logged and rethrown to the caller. As with
        /// every load, LoadData returns early for an already loaded resource object.
        /// </summary>
        internal override void ReloadInitialize()
        {
            try
            {
                var data = GetChannel().LoadNi(OID);
                LoadData(data);
                SessionInstance.IsServiceAlive = true;
            }
            catch (Exception e)
            {
                Logger.DoLog("PlacementList.ReloadInitialize(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }

        /// <summary>
        /// Fetches the current server state by OID and runs it through LoadData using the shared
        /// retry loop, without a TransactionScope. Collections are reconciled in place rather than
        /// recreated, and LoadData resets the cached variant-information Blob so the next access
        /// resolves it again.
        /// </summary>
        public override void Reload()
        {
            for (int i = 0; i < this.SessionInstance.MaxNumberOfRetryAttempts; i++)
            {
                try
                {
                    if (
                        !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                    {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                    }
                    else
                    {
                        var data = GetChannel().LoadNi(OID);
                        LoadData(data);
                        this.SessionInstance.IsServiceAlive = true;
                        break;
                    }
                }
                catch (System.ServiceModel.CommunicationException ex)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref i, ex, this.SessionInstance); // Serialization failed
                }
                catch (System.Net.Sockets.SocketException ex)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref i, ex, this.SessionInstance); // Potential Server Crash
                }
                catch (Exception e)
                {
                    Logger.DoLog("PlacementList.Reload(): Got exception!", Logger.LogLevel.Error, e);
                    throw;
                }
            }
        }

        #endregion // Initialization     
                
        #region Collections callbacks

            /// <summary>
            /// Runs when an entry is added to ComponentPlacements. The value's session is validated
            /// first, then the server gets the key and the value's OID, so a value that is not a
            /// ComponentPlacement fails at the cast. There is no retry loop here: a communication
            /// error propagates to the collection that raised the event and Commit is skipped. The
            /// returned result stays -1.
            /// </summary>
            private int OnComponentPlacementsAdding(object sender, DictionaryChangeArgs args)
            {
                int nResult = -1;

                using (var scope = new TransactionScope(this.SessionInstance)) 
                {
                    
                    // Validate if all objects are within the same session instance
                    ValidateObjectSessionInstances(args.Value);
                    
                    GetChannel().ComponentPlacementsAdd(OID, (string)args.Key, ((ComponentPlacement)args.Value).OID);

                    scope.Commit();
                }

                return nResult;
            }

            /// <summary>
            /// Removal is sent by key only, with no session validation; the result stays -1.
            /// </summary>
            private int OnComponentPlacementsRemoving(object sender, DictionaryChangeArgs args)
            {
                int nResult = -1;

                using (var scope = new TransactionScope(this.SessionInstance)) 
                {
                    GetChannel().ComponentPlacementsRemove(OID, (string)args.Key);


                    scope.Commit();
                }

                return nResult;
            }

            /// <summary>
            /// Clears the whole member on the server with one call; no per-entry calls are made.
            /// </summary>
            private int OnComponentPlacementsClearing(object sender, DictionaryChangeArgs args)
            {
                int nResult = -1;

                using (var scope = new TransactionScope(this.SessionInstance)) 
                {
                    GetChannel().ComponentPlacementsClear(OID);
                    

                    scope.Commit();
                }

                return nResult;
            }

            /// <summary>
            /// This is the only collection handler that passes the server's result back: nResult is
            /// whatever CommentsAdd2 returns. Key and value are cast to int and string, so an entry
            /// of other types fails at the cast before any server call.
            /// </summary>
            private int OnCommentsAdding(object sender, DictionaryChangeArgs args)
            {
                int nResult = -1;

                using (var scope = new TransactionScope(this.SessionInstance)) 
                {
                    
                    nResult = GetChannel().CommentsAdd2(OID, (int)args.Key, (string)args.Value);

                    scope.Commit();
                }

                return nResult;
            }

            /// <summary>
            /// Removes the comment on the server by key; returns -1.
            /// </summary>
            private int OnCommentsRemoving(object sender, DictionaryChangeArgs args)
            {
                int nResult = -1;

                using (var scope = new TransactionScope(this.SessionInstance)) 
                {
                    GetChannel().CommentsRemove(OID, (int)args.Key);


                    scope.Commit();
                }

                return nResult;
            }

            /// <summary>
            /// Clears all comments on the server in one call; returns -1.
            /// </summary>
            private int OnCommentsClearing(object sender, DictionaryChangeArgs args)
            {
                int nResult = -1;

                using (var scope = new TransactionScope(this.SessionInstance)) 
                {
                    GetChannel().CommentsClear(OID);
                    

                    scope.Commit();
                }

                return nResult;
            }

            /// <summary>
            /// Validates that the added Precedence belongs to this session, then sends only its
            /// OID; no position is sent.
            /// </summary>
            private int OnPrecedencesAdding(object sender, ListChangeArgs args)
            {
                int nResult = -1;

                using (var scope = new TransactionScope(this.SessionInstance)) 
                {

                    // Validate if all objects are within the same session instance
                    ValidateObjectSessionInstances(args.Item);
                    
                    GetChannel().PrecedencesAdd(OID, ((Precedence)args.Item).OID);
                    

                    scope.Commit();
                }

                return nResult;
            }

            /// <summary>
            /// The server is given a position rather than an OID: the item's index in Precedences
            /// at the moment the handler runs, looked up with IndexOf on the proxy list.
            /// </summary>
            private int OnPrecedencesRemoving(object sender, ListChangeArgs args)
            {
                int nResult = -1;

                using (var scope = new TransactionScope(this.SessionInstance)) 
                {
                    GetChannel().PrecedencesRemove(OID, this.Precedences.IndexOf((Precedence)args.Item));
                    

                    scope.Commit();
                }

                return nResult;
            }

            private int OnPrecedencesClearing(object sender, ListChangeArgs args)
            {
                int nResult = -1;

                using (var scope = new TransactionScope(this.SessionInstance)) 
                {
                    GetChannel().PrecedencesClear(OID);
                    

                    scope.Commit();
                }

                return nResult;
            }

            /// <summary>
            /// Value1 and Value2 are forwarded unchanged to PrecedencesSwap, with no bounds check
            /// here.
            /// </summary>
            private int OnPrecedencesSwapping(object sender, ListChangeArgs args)
            {
                int nResult = -1;

                using (var scope = new TransactionScope(this.SessionInstance)) 
                {                    
                    GetChannel().PrecedencesSwap(OID, args.Value1, args.Value2);
                    

                    scope.Commit();
                }

                return nResult;
            }

            /// <summary>
            /// Forwards Value1 and Value2 unchanged to PrecedencesMove.
            /// </summary>
            private int OnPrecedencesMoving(object sender, ListChangeArgs args)
            {
                int nResult = -1;

                using (var scope = new TransactionScope(this.SessionInstance)) 
                {
                    GetChannel().PrecedencesMove(OID, args.Value1, args.Value2);
                    

                    scope.Commit();
                }

                return nResult;
            }

            /// <summary>
            /// Same as the Precedences add handler: the ExternalLink's session is validated, then
            /// its OID is sent.
            /// </summary>
            private int OnExternalLinksAdding(object sender, ListChangeArgs args)
            {
                int nResult = -1;

                using (var scope = new TransactionScope(this.SessionInstance)) 
                {

                    // Validate if all objects are within the same session instance
                    ValidateObjectSessionInstances(args.Item);
                    
                    GetChannel().ExternalLinksAdd(OID, ((ExternalLink)args.Item).OID);
                    

                    scope.Commit();
                }

                return nResult;
            }

            /// <summary>
            /// Sends the item's current index in ExternalLinks, computed by IndexOf when the
            /// handler runs.
            /// </summary>
            private int OnExternalLinksRemoving(object sender, ListChangeArgs args)
            {
                int nResult = -1;

                using (var scope = new TransactionScope(this.SessionInstance)) 
                {
                    GetChannel().ExternalLinksRemove(OID, this.ExternalLinks.IndexOf((ExternalLink)args.Item));
                    

                    scope.Commit();
                }

                return nResult;
            }

            /// <summary>
            /// One server call clears all external links.
            /// </summary>
            private int OnExternalLinksClearing(object sender, ListChangeArgs args)
            {
                int nResult = -1;

                using (var scope = new TransactionScope(this.SessionInstance)) 
                {
                    GetChannel().ExternalLinksClear(OID);
                    

                    scope.Commit();
                }

                return nResult;
            }

            /// <summary>
            /// Forwards Value1 and Value2 unchanged to ExternalLinksSwap.
            /// </summary>
            private int OnExternalLinksSwapping(object sender, ListChangeArgs args)
            {
                int nResult = -1;

                using (var scope = new TransactionScope(this.SessionInstance)) 
                {                    
                    GetChannel().ExternalLinksSwap(OID, args.Value1, args.Value2);
                    

                    scope.Commit();
                }

                return nResult;
            }

            /// <summary>
            /// Forwards Value1 and Value2 unchanged to ExternalLinksMove.
            /// </summary>
            private int OnExternalLinksMoving(object sender, ListChangeArgs args)
            {
                int nResult = -1;

                using (var scope = new TransactionScope(this.SessionInstance)) 
                {
                    GetChannel().ExternalLinksMove(OID, args.Value1, args.Value2);
                    

                    scope.Commit();
                }

                return nResult;
            }
        #endregion

        #region Properties


        #region Collections

        /// <summary>
        /// Link to a collection that lists existing ComponentPlacement objects in a PlacementList.
        /// </summary>
        [Documentation("Link to a collection that lists existing ComponentPlacement objects in a PlacementList.")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [Model(true)]
        [CollectionType("string", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.String)]
        [CollectionType("ComponentPlacement", CollectionTypeAttribute.PartType.Value, 1, ObjectStereotype.Object)]
        [PropertyStereoType(PropertyType.Collection)]
        public DictionaryProxy<string, ComponentPlacement> ComponentPlacements
        {
            // Returns the live collection field. It is null until the first LoadData and stays the
            // same instance across later reloads.
            get { return _fieldComponentPlacements; }
        }

        /// <summary>
        /// Comments
        /// </summary>
        [Documentation("Comments")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [Model(true)]
        [CollectionType("int", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Int)]
        [CollectionType("string", CollectionTypeAttribute.PartType.Value, 1, ObjectStereotype.String)]
        [PropertyStereoType(PropertyType.Collection)]
        public DictionaryProxy<int, string> Comments
        {
            // Same live-field behaviour as ComponentPlacements: null before the first load, then
            // reused.
            get { return _fieldComments; }
        }

        /// <summary>
        /// Link to a collection
        /// </summary>
        [Documentation("Link to a collection")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [Model(true)]
        [CollectionType("Precedence", CollectionTypeAttribute.PartType.Value, 1, ObjectStereotype.Object)]
        [PropertyStereoType(PropertyType.Collection)]
        public ListProxy<Precedence> Precedences
        {
            get { return _fieldPrecedences; }
        }

        /// <summary>
        /// Variant Information
        /// </summary>
        [Documentation("Variant Information")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework")]
        [DefaultValue(null)]
        [Model(true)]
        [PropertyStereoType(PropertyType.Coupler)]
        public Blob VariantInformation
        {
            // Resolves the Blob lazily. Only when the cached field is null and the coupler holds a
            // reference is the Blob obtained through GetOrCreateServerFromCoupler. Without a
            // reference, the getter returns null without any server work. A resolved Blob stays
            // cached until LoadData, an update notification, undo or the setter replaces it.
            get
            {
                try
                {
                    //Request object data again if first call or object cached has been flushed from cache manager
                    if (this._fieldVariantInformation == null)
                    {
                         if (this._fieldVariantInformationId.IsLoaded)
                         {
                            this._fieldVariantInformation = ObjectInstanceHelper.GetOrCreateServerFromCoupler<Blob>(SessionInstance, this._fieldVariantInformationId);
                        }
                    }

                    return this._fieldVariantInformation; 
                }
                catch (Exception e)
                {
                    Logger.DoLog("PlacementList:ProxyBiz.Blob VariantInformation: Got exception!", Logger.LogLevel.Error, e);
                    throw;
                }
            }
            // Skips all work when the value equals the cached Blob, or when there is no reference
            // and null is assigned. A cached null with a loaded coupler matches nothing, so
            // assigning the same Blob before the getter has resolved it still makes the server
            // call.
            set
            {                
                // Checks if value is already set
                if ((this._fieldVariantInformation != null && this._fieldVariantInformation.Equals(value)) || (!this._fieldVariantInformationId.IsLoaded && value == null))
                {
                    return;
                }
                
                // Validate if all objects are within the same session instance
                ValidateObjectSessionInstances(value);

                using (var scope = new TransactionScope(this.SessionInstance)) 
                {
                    for (int i = 0; i < this.SessionInstance.MaxNumberOfRetryAttempts; i++)
                    {
                        try
                        {
                            if (
                                !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                            }
                            else
                            {
                                // A Blob is sent by OID through the reference setter. Null goes
                                // through set_VariantInformation with null, and the coupler gets
                                // OID 0. In both branches the server call comes first, so local
                                // state changes only after the call returned.
                                if (value != null)
                                {
                                    GetChannel().set_VariantInformationRef(OID, value.OID);
                                    this._fieldVariantInformationId.SetOID(value.OID, SessionInstance);
                                    // RollbackManager records the previous cached Blob under this
                                    // property id before the field is overwritten; IUndo.Undo
                                    // swaps such values back later.
                                    RollbackManager.Set(this._fieldVariantInformation, PropertyId.PlacementList_VariantInformationRef, this);                                
                                    this._fieldVariantInformation = value;

                                    
                                }
                                else
                                {
                                    GetChannel().set_VariantInformation(OID, null);
                                    this._fieldVariantInformationId.SetOID(0, SessionInstance);
                                    RollbackManager.Set(this._fieldVariantInformation, PropertyId.PlacementList_VariantInformationRef, this);                        
                                    this._fieldVariantInformation = null; 

                                
                                }

                                this.SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, ex, this.SessionInstance); // Serialization failed
                        }
                        catch (System.Net.Sockets.SocketException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, ex, this.SessionInstance); // Potential Server Crash
                        }
                        catch (Exception e)
                        {
                            Logger.DoLog("PlacementList:ProxyBiz.Blob VariantInformation: Got exception!", Logger.LogLevel.Error, e);
                            throw;
                        }
                    }

                    scope.Commit();                    
                }
            }
        }

        /// <summary>
        /// Collection which contains references to external documents.
        /// </summary>
        [Documentation("Collection which contains references to external documents.")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [Model(true)]
        [CollectionType("ExternalLink", CollectionTypeAttribute.PartType.Value, 1, ObjectStereotype.Object)]
        [PropertyStereoType(PropertyType.Collection)]
        public ListProxy<ExternalLink> ExternalLinks
        {
            get { return _fieldExternalLinks; }
        }

        #endregion

        #region Attributes

        /// <summary> Function</summary>
        [Model(false)]
        public int NumberOfPlacements
        {
            // The value is not cached, so every read asks the server. If the loop ends without a
            // successful call, for example when every pass only ran the liveness check, the getter
            // returns 0 instead of throwing.
            get
            {
                int result = 0;

                for (int i = 0; i < this.SessionInstance.MaxNumberOfRetryAttempts; i++)
                {
                    try
                    {
                        if (
                            !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                        }
                        else
                        {                            
                            result = GetChannel().get_NumberOfPlacements(OID);

                            this.SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref i, ex, this.SessionInstance); // Serialization failed
                    }
                    catch (System.Net.Sockets.SocketException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref i, ex, this.SessionInstance); // Potential Server Crash
                    }
                    catch (Exception e)
                    {
                        Logger.DoLog("PlacementList:int NumberOfPlacements: Got exception!", Logger.LogLevel.Error, e);
                        throw;
                    }
                }

                return result;
            }
        }

        /// <summary>
        /// CurrentBoardSideTemp has no local field: reads and writes always go to the server, and
        /// the setter's equality check itself costs one server read.
        /// </summary>
        [Model(false)]
        public BoardSide CurrentBoardSideTemp
        {
            get
            {
                BoardSide result = null;

                for (int i = 0; i < this.SessionInstance.MaxNumberOfRetryAttempts; i++)
                {
                    try
                    {
                        if (
                            !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                        }
                        else
                        {
                                                        
                            // A null contract gives a null result. Otherwise GetOrCreateNonserver
                            // may return an existing BoardSide proxy, and is passed this list and
                            // true as its remaining arguments.
                            var data = GetChannel().get_CurrentBoardSideTempNi(OID);

                            if (data != null)
                                result = ObjectInstanceHelper.GetOrCreateNonserver<Contracts.Data.Business.Objects.BoardSide, BoardSide>(SessionInstance, data, this, true);

                            this.SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref i, ex, this.SessionInstance); // Serialization failed
                    }
                    catch (System.Net.Sockets.SocketException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref i, ex, this.SessionInstance); // Potential Server Crash
                    }
                    catch (Exception e)
                    {
                        Logger.DoLog("PlacementList:ProxyBiz.BoardSide CurrentBoardSideTemp: Got exception!", Logger.LogLevel.Error, e);
                        throw;
                    }
                }

                return result;
            }
            // Reads the current value from the server first, and equal values, or null on both
            // sides, return early without opening a scope. Otherwise a BoardSide is sent by OID,
            // and null is sent through set_CurrentBoardSideTemp. Nothing is cached locally
            // afterwards.
            set
            {                
                // Checks if value is already set
                var currentValue = CurrentBoardSideTemp;
                if ((currentValue != null && currentValue.Equals(value)) || (currentValue == null && value == null))
                {
                    return;
                }
                
                // Validate if all objects are within the same session instance
                ValidateObjectSessionInstances(value);

                using (var scope = new TransactionScope(this.SessionInstance)) 
                {
                    for (int i = 0; i < this.SessionInstance.MaxNumberOfRetryAttempts; i++)
                    {
                        try
                        {
                            if (
                                !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                            }
                            else
                            {
                                if (value != null)
                                {
                                    GetChannel().set_CurrentBoardSideTempRef(OID, value.OID);
                                }
                                else
                                {
                                    GetChannel().set_CurrentBoardSideTemp(OID, null);
                                }

                                this.SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, ex, this.SessionInstance); // Serialization failed
                        }
                        catch (System.Net.Sockets.SocketException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, ex, this.SessionInstance); // Potential Server Crash
                        }
                        catch (Exception e)
                        {
                            Logger.DoLog("PlacementList:ProxyBiz.BoardSide CurrentBoardSideTemp: Got exception!", Logger.LogLevel.Error, e);
                            throw;
                        }
                    }

                    scope.Commit();                    
                }
            }
        }
        #endregion

        #endregion

        #region Operations
        /// <summary>
        /// Asks the server inside a TransactionScope. The inner catches only take communication and
        /// socket errors; any other exception leaves the scope uncommitted and is logged and
        /// rethrown by the outer catch. If no pass succeeds, false is returned.
        /// </summary>
        public bool IsAnyPlacementExclusive()
        {
            try
            {

                bool result = false;
                bool method_1_out_param = false;
                
                using (var scope = new TransactionScope(this.SessionInstance)) 
                {
                    for (int i = 0; i < this.SessionInstance.MaxNumberOfRetryAttempts; i++)
                    {
                        try
                        {
                            if (
                                !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                            }
                            else
                            {
                                method_1_out_param = GetChannel().IsAnyPlacementExclusive(OID);
                                this.SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, ex, this.SessionInstance); // Serialization failed
                        }
                        catch (System.Net.Sockets.SocketException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, ex, this.SessionInstance); // Potential Server Crash
                        }
                    }
                    
                    result = method_1_out_param;
                    

                    scope.Commit();
                }

                return result;
            }
            catch (Exception e)
            {
                Logger.DoLog("PlacementList.IsAnyPlacementExclusive(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }

        /// <summary>
        /// Works on local copies: nCount_ is passed by reference to the server call and copied back
        /// into nCount only after the loop. With nCount 0 and a server that writes 4, the caller
        /// sees 4. If an exception escapes, the caller's nCount is left unchanged.
        /// </summary>
        public void FillExclusivePlacementCountFromPlacementList(int nPanelCount, ref int /*out*/ nCount)
        {
            try
            {
                int nPanelCount_ = nPanelCount;
                int nCount_ = nCount;
                
                using (var scope = new TransactionScope(this.SessionInstance)) 
                {
                    for (int i = 0; i < this.SessionInstance.MaxNumberOfRetryAttempts; i++)
                    {
                        try
                        {
                            if (
                                !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                            }
                            else
                            {
                                GetChannel().FillExclusivePlacementCountFromPlacementList(OID, nPanelCount_, ref nCount_);

                                this.SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, ex, this.SessionInstance); // Serialization failed
                        }
                        catch (System.Net.Sockets.SocketException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, ex, this.SessionInstance); // Potential Server Crash
                        }
                    }

                    // Copied back even when the loop ends without a successful call, in which case
                    // nCount keeps its input value.
                    nCount = nCount_;

                    scope.Commit();
                }
            }
            catch (Exception e)
            {
                Logger.DoLog("PlacementList.FillExclusivePlacementCountFromPlacementList(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }


        /// <summary>
        /// Returns a channel to execute commands on the business object  on the server 
        /// using the same SessionInstance of the object
        /// </summary>
        private IPlacementList GetChannel()
        {
            // Looks the channel up on every call, by interface name and this object's session; the
            // object stores no channel of its own.
            return SessionManager.GetChannel<IPlacementList>("IPlacementList", this.SessionInstance);
        }

        // Interface IProxy implementation
        object Architecture.Interfaces.IProxy.GetProxy()
        {
            // Exposes the same per-session channel as the raw proxy to callers that work through
            // IProxy.
            return GetChannel();
        }



        #endregion // Operations

        #region Notification callbacks

            /// <summary>
            /// Notification callback to process the notification of a new server object
            /// </summary>
            internal override void ProcessCreateNotification(Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate)
            {
                // Routes a server create notification to the matching collection by its
                // association id. The collections are used without null checks, so LoadData must
                // have created them first. Ids not listed here go to the partial hook.
                switch (notificationCreate.AID_Int)
                {
#region ComponentPlacements
                        case (int)AssociationId.PlacementList_m_spComponentPlacements:
                            _fieldComponentPlacements.ProcessCreateNotification(notificationCreate);
                        break;
#endregion

#region Comments
                        case (int)AssociationId.PlacementList_m_spComments:
                            _fieldComments.ProcessCreateNotification(notificationCreate);
                        break;
#endregion

#region Precedences
                        case (int)AssociationId.PlacementList_m_spPrecedences:
                            
                            _fieldPrecedences.ProcessCreateNotification(notificationCreate);

                        break;
#endregion

#region ExternalLinks
                        case (int)AssociationId.PlacementList_m_spExternalLinks:
                            
                            _fieldExternalLinks.ProcessCreateNotification(notificationCreate);

                        break;
#endregion

                    default :
                        // If the class or any parent is edited by MatLib Extension, call partial method
                        OnCustomProcessCreateNotification(notificationCreate);
                    break;
                }
            }

            /// <summary>
            /// Offers the deleted OID to each collection in a fixed order and stops at the first
            /// one that reports it handled. The coupled Blob is not checked here. If no collection
            /// claims the OID, the partial hook decides the result.
            /// </summary>
            internal override bool ProcessDeleteSubObjectNotification(int nDeleteSubObjectOid)
            {


                // Member ComponentPlacements is a collection (notification of collection items deletion)
                if (_fieldComponentPlacements.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
                    return true;

                // Member Comments is a collection (notification of collection items deletion)
                if (_fieldComments.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
                    return true;

                // Member Precedences is a collection (notification of collection items deletion)
                if (_fieldPrecedences.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
                    return true;

                // Member ExternalLinks is a collection (notification of collection items deletion)
                if (_fieldExternalLinks.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
                    return true;

                // If the class or any parent is edited by MatLib Extension, call partial method
                return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
            }

            /// <summary>
            /// Notification callback to process the notification of an updated object
            /// </summary>
            /// <param name="notificationUpdate">notificationUpdate data</param>
            internal override void ProcessUpdateNotification(Contracts.Data.Architecture.Notifications.NotificationUpdate notificationUpdate)
            {
                // Packets are applied in order, and only the variant-information reference is
                // handled here. SetVersionAndUpdateReference receives the cached Blob by
                // reference, together with the packet version, the coupler and the new value cast
                // to int. Every other property goes to the partial hook.
                foreach (var packet in notificationUpdate.Packets)
                {
                    int nVersion = packet.Version;

                    switch (packet.PropertyId_Int)
                    {
                        case (int)PropertyId.PlacementList_VariantInformationRef:
                        {
                            this.SetVersionAndUpdateReference(PropertyId.PlacementList_VariantInformationRef, nVersion, ref _fieldVariantInformation, _fieldVariantInformationId, (int)packet.NewValue);
                        }
                        break;

                        default :OnCustomProcessUpdateNotification(packet);
                        break;
                    }
                }
            }

        

        #endregion

        #region Navigation

        /// <summary>
        /// Search object with specified oid in the object hierarchy.
        /// </summary>
        public override IObject FindObject(int nOid)
        {
            // Public wrapper around InternalFindObject that adds logging. The start entry is
            // written only when debug logging is on, while the finally block always logs the
            // outcome. When an exception escapes, result is still null, so the finally entry
            // reports that nothing was found before the exception propagates.
            IObject result = null;

            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting {1}:FindObject({0})", nOid, ToString());
            }
            
            try
            {            
                result = InternalFindObject(nOid);
            }
            catch (Exception e)
            {
                Logger.DoLog("PlacementList.FindObject(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
            finally
            {
                if (result != null)
                {
                    Logger.DoLog("{2}.FindObject({0}) found object type: {1}", nOid, result.GetType().Name, ToString());
                }
                else
                {
                    Logger.DoLog("{1}.FindObject({0}) did not find Object", nOid, ToString());
                }
            }

            return result;
        }

        /// <summary>
        /// Search object with specified oid in the object hierarchy reach down to SubSubobjects.
        /// </summary>
        public override IObject FindObjectDeep(int nOid)
        {
            // Same logging wrapper around InternalFindObjectDeep, which also descends into the
            // members' contents and may resolve the coupled Blob.
            IObject result = null;

            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting {1}:FindObjectDeep({0})", nOid, ToString());
            }

            try
            {            
                result = InternalFindObjectDeep(nOid);
            }
            catch (Exception e)
            {
                Logger.DoLog("PlacementList.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
            finally
            {
                if (result != null)
                {
                    Logger.DoLog("{2}.FindObjectDeep({0}) found object type: {1}", nOid, result.GetType().Name, ToString());
                }
                else
                {
                    Logger.DoLog("{1}.FindObjectDeep({0}) did not find Object", nOid, ToString());
                }
            }

            return result;
        }

        /// <summary>
        /// Return list of child server objects.
        /// </summary>
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            // dictServerObjects is checked before any logging because the finally block reads its
            // Count; a null argument fails with ArgumentNullException instead.
            if (dictServerObjects == null) throw new ArgumentNullException("dictServerObjects");

            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting {2}:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, ToString());
            }
            
            try
            {            
                InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception e)
            {
                Logger.DoLog("PlacementList.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
            finally
            {
                Logger.DoLog("{2}:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, ToString(), dictServerObjects.Count);
            }
        }

        /// <summary>
        /// Return List of Child Subobjects (i,e, composite objects referenced by this object)
        /// </summary>
        public override void GetChildSubObjects(List<IObject> childObjects)
        {
            // Rejects a null list, then delegates; no outcome logging is done here.
            if (childObjects == null) throw new ArgumentNullException("childObjects");

            try
            {
                InternalGetChildSubObjects(childObjects);
            }
            catch (Exception e)
            {
                Logger.DoLog("PlacementList.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }

        /// <summary>
        /// Search object with specified server object id in the object hierarchy.
        /// </summary>
        public override IObject FindServerObject(int nServerObjectId)
        {
            // Logging wrapper around InternalFindServerObject, with the same finally behaviour as
            // FindObject.
            IObject result = null;

            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting {1}:FindServerObject({0})", nServerObjectId, ToString());
            }
            
            try
            {            
                result = InternalFindServerObject(nServerObjectId);
            }
            catch (Exception e)
            {
                Logger.DoLog("PlacementList.FindServerObject(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
            finally
            {
                if (result != null)
                {
                    Logger.DoLog("{2}.FindServerObject({0}) found object type: {1}", nServerObjectId, result.GetType().Name, ToString());
                }
                else
                {
                    Logger.DoLog("{1}.FindServerObject({0}) did not find Object", nServerObjectId, ToString());
                }
            }

            return result;
        }

        /// <summary>
        /// Search down in hierarchy whether a specified OID is in use.
        /// </summary>
        public override bool IsReferencedInHierarchy(int nOid)
        {
            // Logging wrapper around InternalIsReferencedInHierarchy. The finally block logs the
            // result, which is still false if an exception escaped.
            bool result = false;

            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting {1}:IsReferencedInHierarchy({0})", nOid, ToString());
            }
            
            try
            {            
                result = InternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception e)
            {
                Logger.DoLog("PlacementList.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
            finally
            {
                Logger.DoLog("{2}.IsReferencedInHierarchy({0}) returning: {1}", nOid, result, ToString());
            }

            return result;
        }

        #endregion // Navigation

        #region UNDO Support

        /// <summary>
        /// Only the first UndoProperty of the operation is used. For the variant-information
        /// reference, the cached Blob and the stored value are swapped. With B2 cached and B1
        /// stored, the field becomes B1, the coupler gets B1's OID, and B2 is written back into the
        /// property, so applying the operation again reverses it. No server call is made here.
        /// Other ids go to OnCustomUndo, whose return value is stored the same way.
        /// </summary>
        void IUndo.Undo(UndoOperation operation)
        {
            // Only one item can be restored at a time
            UndoProperty prop = operation[0];
            PropertyId id = prop.Id;
            object value = prop.Value;

            switch (id)
            {
                case PropertyId.PlacementList_VariantInformationRef:
                {
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + id + "] Value ] [" + this._fieldVariantInformation + "] Orig Value = [" + value + "].", "Undo");

                    // Exchange the value
                    Blob oldValue = _fieldVariantInformation;
                    _fieldVariantInformation = (Blob)value;
                    
                    if (_fieldVariantInformation != null)
                    {
                        this._fieldVariantInformationId.SetOID(_fieldVariantInformation.OID, SessionInstance);
                    }
                    else
                    {
                        // A null restored value clears the coupler with OID 0, the same as the
                        // setter does for null.
                        this._fieldVariantInformationId.SetOID(0, SessionInstance);
                    }
                        
                    value = oldValue;
                }
                break;

                default:
                {
                    value = OnCustomUndo(id, value);
                }
                break;
            }

            prop.Value = value;
        }

        #endregion

        #region Internal generic hierarchy handling

        /// <summary>
        /// Search object with specified oid in the object hierarchy.
        /// </summary>
        public override IObject InternalFindObject(int nOid)
        {
            // Matches this object's own OID first and leaves everything else to
            // InternalFindSubObject.
            try
            {
                if (this.OID == nOid)
                {
                    return this;
                }

                return InternalFindSubObject(nOid);
            }
            catch (Exception e)
            {
                Logger.DoLog("PlacementList.InternalFindObject(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }

        /// <summary>
        /// Search object with specified oid in the object hierarchy reach down to SubSubobjects.
        /// </summary>
        public override IObject InternalFindObjectDeep(int nOid)
        {
            // Checks this object, then each member in a fixed order: ComponentPlacements,
            // Comments, Precedences, the coupled Blob, ExternalLinks. For each collection, the
            // contents are searched before the collection's own OID, and the first hit wins. If
            // nothing matches, the partial hook gives the result.
            try
            {
                IObject result = null;

                if (this.OID == nOid)
                {
                    return this;
                }


                if (this._fieldComponentPlacements != null)
                {
                    result = ((InternalIObject)this._fieldComponentPlacements).InternalFindObjectDeep(nOid);
                    if (result != null)
                    {
                        return result;
                    }

                    if (this._fieldComponentPlacements.OID == nOid)
                    {
                        return this._fieldComponentPlacements;
                    }
                }


                if (this._fieldComments != null)
                {
                    result = ((InternalIObject)this._fieldComments).InternalFindObjectDeep(nOid);
                    if (result != null)
                    {
                        return result;
                    }

                    if (this._fieldComments.OID == nOid)
                    {
                        return this._fieldComments;
                    }
                }


                if (this._fieldPrecedences != null)
                {
                    result = ((InternalIObject)this._fieldPrecedences).InternalFindObjectDeep(nOid);
                    if (result != null)
                    {
                        return result;
                    }

                    if (this._fieldPrecedences.OID == nOid)
                    {
                        return this._fieldPrecedences;
                    }
                }


	            // Create coupler object
	            if (this._fieldVariantInformation == null && this._fieldVariantInformationId.IsLoaded)
	            {
                    // Resolving the coupler here caches the Blob in the field as a side effect, so
                    // a deep search can create the Blob proxy even when VariantInformation has
                    // never been read.
                    this._fieldVariantInformation = ObjectInstanceHelper.GetOrCreateServerFromCoupler<Blob>(SessionInstance, this._fieldVariantInformationId);
	            }
	            
		        if (this._fieldVariantInformation != null)
		        {
		            result = ((InternalIObject)this._fieldVariantInformation).InternalFindObjectDeep(nOid);
		            if (result != null)
		            {
		                return result;
		            }
		            
		            if (this._fieldVariantInformation.OID == nOid)
		            {
		                return this._fieldVariantInformation;
		            }
		        }
	            

                if (this._fieldExternalLinks != null)
                {
                    result = ((InternalIObject)this._fieldExternalLinks).InternalFindObjectDeep(nOid);
                    if (result != null)
                    {
                        return result;
                    }

                    if (this._fieldExternalLinks.OID == nOid)
                    {
                        return this._fieldExternalLinks;
                    }
                }
                

                // If the class or any parent is edited by MatLib Extension, call partial method
                result = OnInternalFindObjectDeep(nOid);
                return result;
            }
            catch (Exception e)
            {
                Logger.DoLog("PlacementList.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }

        /// <summary>
        /// Works like the deep search, but collections are searched only by content, not by their
        /// own OID. The Blob is matched by the OID stored in the coupler, without descending into
        /// it.
        /// </summary>
        public override IObject InternalFindServerObject(int nServerObjectId)
        {
            try
            {
                IObject result = null;

                if (this.OID == nServerObjectId)
                {
                    return this;
                }

                if (this._fieldComponentPlacements != null)
                {
                    result = ((InternalIObject)this._fieldComponentPlacements).InternalFindServerObject(nServerObjectId);
                    if (result != null)
                    {
                        return result;
                    }
                }

                if (this._fieldComments != null)
                {
                    result = ((InternalIObject)this._fieldComments).InternalFindServerObject(nServerObjectId);
                    if (result != null)
                    {
                        return result;
                    }
                }

                if (this._fieldPrecedences != null)
                {
                    result = ((InternalIObject)this._fieldPrecedences).InternalFindServerObject(nServerObjectId);
                    if (result != null)
                    {
                        return result;
                    }
                }

                //Isn't part of grid
                if (this._fieldVariantInformationId.IsLoaded && this._fieldVariantInformationId.OID == nServerObjectId)
                {
                    //Request object data again if first call or object cached has been flushed from cache manager                    
                    if (this._fieldVariantInformation == null)
                    {
                        // The Blob is resolved only after its OID matched, and the result is
                        // cached in the field.
                        this._fieldVariantInformation = ObjectInstanceHelper.GetOrCreateServerFromCoupler<Blob>(SessionInstance, this._fieldVariantInformationId);
                    }

                    Logger.DoLog("FindServerObject({0}) found {1}.", nServerObjectId, this._fieldVariantInformation.ObjectType);
                    return this._fieldVariantInformation;
                }

                if (this._fieldExternalLinks != null)
                {
                    result = ((InternalIObject)this._fieldExternalLinks).InternalFindServerObject(nServerObjectId);
                    if (result != null)
                    {
                        return result;
                    }
                }

                // If the class or any parent is edited by MatLib Extension, call partial method
                result = OnInternalFindServerObject(nServerObjectId);
                return result;
            }
            catch (Exception e)
            {
                Logger.DoLog("PlacementList.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }

        /// <summary>
        /// Return list of child server objects.
        /// </summary>
        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            // Records server objects below this one together with their depth. The level is raised
            // once on entry, so a caller passing 0 records the Blob at level 1 and the collections
            // are called with 1. Collections that are resource objects are skipped.
            try
            {            
                // Go one level deeper in hierarchy with each call
                nHierarchyLevel++;


                if (this._fieldComponentPlacements != null && !this._fieldComponentPlacements.IsResourceObject)
                {
                    ((InternalIObject)this._fieldComponentPlacements).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                

                if (this._fieldComments != null && !this._fieldComments.IsResourceObject)
                {
                    ((InternalIObject)this._fieldComments).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                

                if (this._fieldPrecedences != null && !this._fieldPrecedences.IsResourceObject)
                {
                    ((InternalIObject)this._fieldPrecedences).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                

                // Object Linking
                //
                //  Link to objects
                //
                if (!bOnlyIncludeLoaded)
                {
                    //Request object data again if first call or object cached has been flushed from cache manager
                    if (this._fieldVariantInformation == null)
                    {
                        // When bOnlyIncludeLoaded is false, an unresolved reference is resolved
                        // and cached here. When it is true, the Blob is included only if it was
                        // already cached.
                        if (this._fieldVariantInformationId.IsLoaded)
                        {
                            this._fieldVariantInformation = ObjectInstanceHelper.GetOrCreateServerFromCoupler<Blob>(SessionInstance, this._fieldVariantInformationId);
                        }
                    }
                }

                // The Blob is added only if it is a server object and not already in the
                // dictionary, so the first level recorded for it is kept. Its children are walked
                // in either case.
                if (this._fieldVariantInformation != null && this._fieldVariantInformation.IsServerObject)
				{
				    // Member is loaded 
				    if (!dictServerObjects.ContainsKey(this._fieldVariantInformation))
					{
					    dictServerObjects.Add(this._fieldVariantInformation, nHierarchyLevel);
					}
				    
				    ((InternalIObject)this._fieldVariantInformation).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}

                if (this._fieldExternalLinks != null && !this._fieldExternalLinks.IsResourceObject)
                {
                    ((InternalIObject)this._fieldExternalLinks).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }

                // If the class or any parent is edited by MatLib Extension, call partial method
                OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception e)
            {
                Logger.DoLog("PlacementList.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }

        /// <summary>
        /// Return List of Child Subobjects (i,e, composite objects referenced by this object)
        /// </summary>
        public override void InternalGetChildSubObjects(List<IObject> childObjects)
        {
            // Collects composite sub-objects from the four collections, skipping any collection
            // that is a resource or named object; the coupled Blob is never added here.
            try
            {            
                if (this._fieldComponentPlacements != null && !this._fieldComponentPlacements.IsResourceObject && !this._fieldComponentPlacements.IsNamedObject)
                {
                    ((InternalIObject)this._fieldComponentPlacements).InternalGetChildSubObjects(childObjects);
                }
                
                if (this._fieldComments != null && !this._fieldComments.IsResourceObject && !this._fieldComments.IsNamedObject)
                {
                    ((InternalIObject)this._fieldComments).InternalGetChildSubObjects(childObjects);
                }
                
                if (this._fieldPrecedences != null && !this._fieldPrecedences.IsResourceObject && !this._fieldPrecedences.IsNamedObject)
                {
                    ((InternalIObject)this._fieldPrecedences).InternalGetChildSubObjects(childObjects);
                }
                
                if (this._fieldExternalLinks != null && !this._fieldExternalLinks.IsResourceObject && !this._fieldExternalLinks.IsNamedObject)
                {
                    ((InternalIObject)this._fieldExternalLinks).InternalGetChildSubObjects(childObjects);
                }
                
                // If the class or any parent is edited by MatLib Extension, call partial method
                OnInternalGetChildSubObjects(childObjects);
            }
            catch (Exception e)
            {
                Logger.DoLog("PlacementList.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }

        /// <summary>
        /// Search down in hierarchy whether a specified OID is in use.
        /// </summary>
        public override bool InternalIsReferencedInHierarchy(int nOid)
        {
            // Uses the same member order as the deep search, but the Blob is examined only if it
            // is already cached. The coupler is not resolved here, so a Blob that has not been
            // fetched is not searched.
            try
            {
                if (this.OID == nOid)
                {
                    return true;
                }


                if (this._fieldComponentPlacements != null)
                {
                    if (((InternalIObject)this._fieldComponentPlacements).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }

                    if (this._fieldComponentPlacements.OID == nOid)
                    {
                        return true;
                    }
                }

                if (this._fieldComments != null)
                {
                    if (((InternalIObject)this._fieldComments).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }

                    if (this._fieldComments.OID == nOid)
                    {
                        return true;
                    }
                }

                if (this._fieldPrecedences != null)
                {
                    if (((InternalIObject)this._fieldPrecedences).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }

                    if (this._fieldPrecedences.OID == nOid)
                    {
                        return true;
                    }
                }

		        
		        if (this._fieldVariantInformation != null)
		        {
		            if (((InternalIObject)this._fieldVariantInformation).InternalIsReferencedInHierarchy(nOid))
		            {
		                return true;
		            }
		            
		            if (this._fieldVariantInformation.OID == nOid)
		            {
		                return true;
		            }
		        }
		        

                if (this._fieldExternalLinks != null)
                {
                    if (((InternalIObject)this._fieldExternalLinks).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }

                    if (this._fieldExternalLinks.OID == nOid)
                    {
                        return true;
                    }
                }
                

                // If the class or any parent is edited by MatLib Extension, call partial method
                return OnInternalIsReferencedInHierarchy(nOid); 
            }
            catch (Exception e)
            {
                Logger.DoLog("PlacementList.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }

        #endregion // Internal generic hierarchy handling          
    }
}
#pragma warning restore 1591
