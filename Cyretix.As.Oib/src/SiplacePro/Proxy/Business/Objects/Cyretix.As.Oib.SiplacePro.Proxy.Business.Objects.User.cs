/*
 * Keeps a client-side User object in step with its server-side record, reached through the IUser
 * channel that GetChannel obtains for the session. Every constructor and load path ends in
 * LoadData, which copies the returned data contract into the cached Password, FirstName and
 * LastName fields and builds or merges the Comments and ExternalLinks collection proxies. After
 * loading, changes flow in several ways: the property setters call the server and then record
 * rollback entries, the collection event handlers forward each edit, update and create
 * notifications rewrite the cache, and IUndo.Undo swaps cached values back. Server calls share one
 * retry pattern: a counter that ReliableChannelHelper advances, an alive check before each
 * attempt, and LockObject held around the calls. Lookup and traversal methods check this object
 * first, then the two collections, then an overridable hook.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    using Cyretix.As.Oib.Common.Proxy.Logging;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
    using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
    using Cyretix.As.Oib.SiplacePro.Proxy.Types;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Net.Sockets;
    using System.Runtime.Serialization;
    using System.ServiceModel;
    using ProxyArch = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
    
    
    /// <summary>
    /// Client proxy to the server-side User object.
    /// </summary>
    [Serializable()]
    [SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework")] //For changing the user password.
    public sealed class User : ServerObjectBase, IDeserializationCallback, IProxy, IUndo
    {
        #region Private fields.
        /// <summary>
        /// Comment texts keyed by Int32, with an Int64 record id stored beside each entry through
        /// AddInternal. LoadData creates it once and merges into it on later loads. For objects
        /// that are not resource objects it is tied to AssociationId.User_m_spComments, and its
        /// events are forwarded to the server by the OnComments handlers.
        /// </summary>
        private DictionaryProxy<Int32, String> _fieldComments;
        /// <summary>
        /// Ordered ExternalLink proxies, created and synced by LoadData. For objects that are not
        /// resource objects, five list events (add, remove, clear, swap, move) are each wired to a
        /// handler that repeats the change on the server.
        /// </summary>
        private ListProxy<ExternalLink> _fieldExternalLinks;
        /// <summary>
        /// Local copy of the server value. The getter reads it without a server call. It is written
        /// by LoadData, by the setter after a successful server call, by update notifications and
        /// by Undo. It holds an empty string until the first load.
        /// </summary>
        private String _fieldPassword = "";
        /// <summary>
        /// Cached under the same rules as the password field: written by LoadData, the setter,
        /// update notifications and Undo, and read by the getter with no server call.
        /// </summary>
        private String _fieldFirstName = "";
        /// <summary>
        /// Cached under the same rules as the first name field.
        /// </summary>
        private String _fieldLastName = "";
        #endregion		
		
        #region Constructors / Destructors.
        /// <summary>
        /// Default constructor.
        /// Create a new User from template.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use User(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public User()
        {
            #region Normal Code.
            // The scope covers the whole retry loop, and Commit is reached only after the lock has
            // been released. A rethrown exception leaves the using block before Commit, so nothing
            // is committed in that case.
            using (var scope = new TransactionScope(this.SessionInstance))
            {
                // Nothing in this method increments tryCounter. It is passed by reference to
                // ReliableChannelHelper, so the loop ends only through break, a rethrow, or the
                // helper raising the counter to MaxNumberOfRetryAttempts.
                var tryCounter = 0;

                // The server call and LoadData both run under LoadObject's lock. LoadData takes
                // the same lock again, which is allowed because C# monitors are reentrant on the
                // owning thread.
                lock (LockObject)
                {
                    // If the counter reaches the limit without a successful call, the loop simply
                    // ends. LoadData then never runs, yet Commit is still called below, so the
                    // proxy stays without server data.
                    while (tryCounter < this.SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            // While the session is marked as not alive and is not initializing,
                            // each pass asks the helper to check the connection instead of calling
                            // the server. The continue then tests the loop condition again, with
                            // the counter as the helper left it.
                            if ((!this.SessionInstance.IsServiceAlive) && (!this.SessionInstance.IsInitializing))
                            {
                                ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref tryCounter);
                                continue;
                            }

                            // Load the object from database using an empty OID.
                            Int64 nEmptyOid = this.SessionInstance.GetTempFolder(ObjectServerType.User).OID_Long;
                            // With no folder given, the temporary folder for ObjectServerType.User
                            // supplies the target OID. The server creates the object there and
                            // returns its contract, which LoadData copies into the fields and
                            // registers in the object cache.
                            LoadData(GetChannel().CreateFromFolder_Long(nEmptyOid));
                            // Only a completed round trip marks the session alive again, so later
                            // calls skip the connection check.
                            this.SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (CommunicationException e)
                        {
                            // Communication failures do not leave this loop. The helper receives
                            // the counter and the session and decides how far the retry budget
                            // advances before the next pass.
                            ReliableChannelHelper.HandleCommunicationError(ref tryCounter, e, this.SessionInstance);
                        }
                        catch (SocketException e)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref tryCounter, e, this.SessionInstance);
                        }
                        catch (Exception e)
                        {
                            // Any exception other than a communication or socket failure is logged
                            // with the constructor signature and rethrown unchanged. This also
                            // skips the Commit after the loop.
                            Logger.DoLog("User(): Got exception!", Logger.LogLevel.Error, e);
                            throw;
                        }
                    }
                }

                scope.Commit();
            }
            #endregion

        }

        /// <summary>
        /// Create a new User in the given folder.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use UserProxyBiz.Folder folder, ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public User(Folder folder)
        {
            #region Normal Code.
            // Same flow as the parameterless constructor, but the object is created in the
            // caller's folder rather than the temporary folder. folder.OID_Long is read inside the
            // try, so a null folder raises a NullReferenceException, which the general catch logs
            // and rethrows.
            using (var scope = new TransactionScope(this.SessionInstance))
            {
                var tryCounter = 0;

                lock (LockObject)
                {
                    while (tryCounter < this.SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if ((!this.SessionInstance.IsServiceAlive) && (!this.SessionInstance.IsInitializing))
                            {
                                ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref tryCounter);
                                continue;
                            }

                            // Create the object in the given folder.
                            LoadData(GetChannel().CreateFromFolder_Long(folder.OID_Long));
                            this.SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (CommunicationException e)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref tryCounter, e, this.SessionInstance);
                        }
                        catch (SocketException e)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref tryCounter, e, this.SessionInstance);
                        }
                        catch (Exception e)
                        {
                            Logger.DoLog("User(ProxyBiz.Folder folder): Got exception!", Logger.LogLevel.Error, e);
                            throw;
                        }
                    }
                }

                scope.Commit();
            }
            #endregion

        }

        /// <summary>
        /// Create a new User from template.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use User(string strName,string strUserText, ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public User(System.String strName, System.String strUserText)
        {
            #region Normal Code.
            // Creates the object in the temporary User folder and hands the name and user text to
            // the server in the same call. As with the other obsolete constructors, the session is
            // whatever the parameterless base constructor supplies.
            using (var scope = new TransactionScope(this.SessionInstance))
            {
                var tryCounter = 0;

                lock (LockObject)
                {
                    while (tryCounter < this.SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if ((!this.SessionInstance.IsServiceAlive) && (!this.SessionInstance.IsInitializing))
                            {
                                ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref tryCounter);
                                continue;
                            }

                            // Load the object from database using an empty OID.
                            Int64 nEmptyOid = this.SessionInstance.GetTempFolder(ObjectServerType.User).OID_Long;
                            // Both strings go to the server unchanged. This code does no null or
                            // empty check on them, so what the server does with such values
                            // decides the result.
                            LoadData(GetChannel().CreateFromFolderWithNameUserText_Long(nEmptyOid, strName, strUserText));
                            this.SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (CommunicationException e)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref tryCounter, e, this.SessionInstance);
                        }
                        catch (SocketException e)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref tryCounter, e, this.SessionInstance);
                        }
                        catch (Exception e)
                        {
                            Logger.DoLog("User(string strName,string strUserText): Got exception!", Logger.LogLevel.Error, e);
                            throw;
                        }
                    }
                }

                scope.Commit();
            }
            #endregion

        }

        /// <summary>
        /// Create a new User from template.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use User(ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public User(Folder folder, System.String strName, System.String strUserText)
        {
            #region Normal Code.
            // Combines the folder variant with the name and user text variant. A null folder fails
            // inside the try and is rethrown by the general catch after logging.
            using (var scope = new TransactionScope(this.SessionInstance))
            {
                var tryCounter = 0;

                lock (LockObject)
                {
                    while (tryCounter < this.SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if ((!this.SessionInstance.IsServiceAlive) && (!this.SessionInstance.IsInitializing))
                            {
                                ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref tryCounter);
                                continue;
                            }

                            // Create the object in the given folder.
                            LoadData(GetChannel().CreateFromFolderWithNameUserText_Long(folder.OID_Long, strName, strUserText));
                            this.SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (CommunicationException e)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref tryCounter, e, this.SessionInstance);
                        }
                        catch (SocketException e)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref tryCounter, e, this.SessionInstance);
                        }
                        catch (Exception e)
                        {
                            Logger.DoLog("User(ProxyBiz.Folder folder,string strName,string strUserText): Got exception!", Logger.LogLevel.Error, e);
                            throw;
                        }
                    }
                }

                scope.Commit();
            }
            #endregion

        }

        /// <summary>
        /// Create a new User from template.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use User(ProxyBiz.Folder folder,string strName, ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public User(Folder folder, System.String strName)
        {
            #region Normal Code.
            // Creates the object in the given folder with a name only. The server call takes no
            // user text.
            using (var scope = new TransactionScope(this.SessionInstance))
            {
                var tryCounter = 0;

                lock (LockObject)
                {
                    while (tryCounter < this.SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if ((!this.SessionInstance.IsServiceAlive) && (!this.SessionInstance.IsInitializing))
                            {
                                ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref tryCounter);
                                continue;
                            }

                            // Create the object in the given folder.
                            LoadData(GetChannel().CreateFromFolderWithName_Long(folder.OID_Long, strName));
                            this.SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (CommunicationException e)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref tryCounter, e, this.SessionInstance);
                        }
                        catch (SocketException e)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref tryCounter, e, this.SessionInstance);
                        }
                        catch (Exception e)
                        {
                            Logger.DoLog("User(ProxyBiz.Folder folder,string strName): Got exception!", Logger.LogLevel.Error, e);
                            throw;
                        }
                    }
                }

                scope.Commit();
            }
            #endregion

        }

        /// <summary>
        /// Constructor used by Session Manager to create new User from the server.
        /// </summary>
        public User(ProxyArch.Session session)
            : base(session)
        {
            #region Normal Code.
            // base(session) binds SessionInstance to the given session before the scope opens. The
            // obsolete overloads instead rely on the base default constructor for their session.
            // Apart from that, the temp-folder creation path is the same as in the parameterless
            // constructor.
            using (var scope = new TransactionScope(this.SessionInstance))
            {
                var tryCounter = 0;

                lock (LockObject)
                {
                    while (tryCounter < this.SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if ((!this.SessionInstance.IsServiceAlive) && (!this.SessionInstance.IsInitializing))
                            {
                                ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref tryCounter);
                                continue;
                            }

                            // Load the object from database using an empty OID.
                            Int64 nEmptyOid = this.SessionInstance.GetTempFolder(ObjectServerType.User).OID_Long;
                            LoadData(GetChannel().CreateFromFolder_Long(nEmptyOid));
                            this.SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (CommunicationException e)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref tryCounter, e, this.SessionInstance);
                        }
                        catch (SocketException e)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref tryCounter, e, this.SessionInstance);
                        }
                        catch (Exception e)
                        {
                            Logger.DoLog("User(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, e);
                            throw;
                        }
                    }
                }

                scope.Commit();
            }
            #endregion

        }

        /// <summary>
        /// Constructor used by Session Manager to create new User from the server.
        /// </summary>
        public User(Folder folder, ProxyArch.Session session)
            : base(session)
        {
            #region Normal Code.
            // Session-bound version of the folder constructor. The server call and the null-folder
            // behaviour are the same as in the obsolete overload.
            using (var scope = new TransactionScope(this.SessionInstance))
            {
                var tryCounter = 0;

                lock (LockObject)
                {
                    while (tryCounter < this.SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if ((!this.SessionInstance.IsServiceAlive) && (!this.SessionInstance.IsInitializing))
                            {
                                ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref tryCounter);
                                continue;
                            }

                            // Create the object in the given folder.
                            LoadData(GetChannel().CreateFromFolder_Long(folder.OID_Long));
                            this.SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (CommunicationException e)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref tryCounter, e, this.SessionInstance);
                        }
                        catch (SocketException e)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref tryCounter, e, this.SessionInstance);
                        }
                        catch (Exception e)
                        {
                            Logger.DoLog("User(ProxyBiz.Folder folder, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, e);
                            throw;
                        }
                    }
                }

                scope.Commit();
            }
            #endregion

        }

        /// <summary>
        /// Create a new User from template.
        /// </summary>
        public User(System.String strName, System.String strUserText, ProxyArch.Session session)
            : base(session)
        {
            #region Normal Code.
            // Session-bound version of the name and user text constructor, creating the object in
            // the session's temporary User folder.
            using (var scope = new TransactionScope(this.SessionInstance))
            {
                var tryCounter = 0;

                lock (LockObject)
                {
                    while (tryCounter < this.SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if ((!this.SessionInstance.IsServiceAlive) && (!this.SessionInstance.IsInitializing))
                            {
                                ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref tryCounter);
                                continue;
                            }

                            // Load the object from database using an empty OID.
                            Int64 nEmptyOid = this.SessionInstance.GetTempFolder(ObjectServerType.User).OID_Long;
                            LoadData(GetChannel().CreateFromFolderWithNameUserText_Long(nEmptyOid, strName, strUserText));
                            this.SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (CommunicationException e)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref tryCounter, e, this.SessionInstance);
                        }
                        catch (SocketException e)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref tryCounter, e, this.SessionInstance);
                        }
                        catch (Exception e)
                        {
                            Logger.DoLog("User(string strName,string strUserText, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, e);
                            throw;
                        }
                    }
                }

                scope.Commit();
            }
            #endregion

        }

        /// <summary>
        /// Create a new User from template.
        /// </summary>
        public User(Folder folder, System.String strName, System.String strUserText, ProxyArch.Session session)
            : base(session)
        {
            #region Normal Code.
            // Session-bound version of the folder, name and user text constructor.
            using (var scope = new TransactionScope(this.SessionInstance))
            {
                var tryCounter = 0;

                lock (LockObject)
                {
                    while (tryCounter < this.SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if ((!this.SessionInstance.IsServiceAlive) && (!this.SessionInstance.IsInitializing))
                            {
                                ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref tryCounter);
                                continue;
                            }

                            // Create the object in the given folder.
                            LoadData(GetChannel().CreateFromFolderWithNameUserText_Long(folder.OID_Long, strName, strUserText));
                            this.SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (CommunicationException e)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref tryCounter, e, this.SessionInstance);
                        }
                        catch (SocketException e)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref tryCounter, e, this.SessionInstance);
                        }
                        catch (Exception e)
                        {
                            Logger.DoLog("User(ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, e);
                            throw;
                        }
                    }
                }

                scope.Commit();
            }
            #endregion

        }

        /// <summary>
        /// Create a new User from template.
        /// </summary>
        public User(Folder folder, System.String strName, ProxyArch.Session session)
            : base(session)
        {
            #region Normal Code.
            // Session-bound version of the folder and name constructor.
            using (var scope = new TransactionScope(this.SessionInstance))
            {
                var tryCounter = 0;

                lock (LockObject)
                {
                    while (tryCounter < this.SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if ((!this.SessionInstance.IsServiceAlive) && (!this.SessionInstance.IsInitializing))
                            {
                                ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref tryCounter);
                                continue;
                            }

                            // Create the object in the given folder.
                            LoadData(GetChannel().CreateFromFolderWithName_Long(folder.OID_Long, strName));
                            this.SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (CommunicationException e)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref tryCounter, e, this.SessionInstance);
                        }
                        catch (SocketException e)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref tryCounter, e, this.SessionInstance);
                        }
                        catch (Exception e)
                        {
                            Logger.DoLog("User(ProxyBiz.Folder folder,string strName, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, e);
                            throw;
                        }
                    }
                }

                scope.Commit();
            }
            #endregion

        }

        /// <summary>
        /// Load existing User from database.
        /// </summary>
        internal User(Int64 nOid, ProxyArch.Session session)
            : base(session)
        {
            // Loads an existing record by OID. No TransactionScope is opened here, unlike the
            // constructors that create objects.
            Load(nOid);
        }

        /// <summary>
        /// Load existing User from database.
        /// </summary>
        internal User(String strPath, ProxyArch.Session session)
            : base(session)
        {
            // Loads an existing record by path through LoadNi instead of by OID.
            Load(strPath);
        }

        /// <summary>
        /// Create existing User from DataContract.
        /// </summary>
        internal User(Contracts.Data.Business.Objects.User data, ProxyArch.Session session)
            : base(session)
        {
            // Builds the proxy straight from a contract that is already in hand, with no server
            // call. LoadData still registers it in the session's object cache.
            LoadData(data);
        }

        /// <summary>
        /// Create existing User from DataContract.
        /// </summary>
        internal User(Contracts.Data.Architecture.BaseClasses.NamedObjectBase data, ProxyArch.Session session)
            : base(session)
        {
            // This is a direct cast, so a contract of any other derived type throws
            // InvalidCastException here instead of being ignored. LoadDataFromBase, by contrast,
            // skips such data.
            LoadData((Contracts.Data.Business.Objects.User)data);
        }

        /// <summary>
        /// Batch loader returning proxies keyed by OID. It serves from the session cache first and
        /// fetches the rest with one LoadMultiple call. Ids found in the cache are removed from the
        /// caller's own idsOfObjects list, so the caller sees that list shrink.
        /// </summary>
        internal static Dictionary<Int64, NamedObjectBase> LoadObjects(List<Int64> idsOfObjects, ProxyArch.Session session)
        {
            // The result is sized for the full request, because it can hold cached hits and
            // fetched objects together.
            var res = new Dictionary<Int64, NamedObjectBase>(idsOfObjects.Count);
            Dictionary<Int64, Contracts.Data.Business.Objects.User> dictServerObject = null;
            var tryCounter = 0;

            // Check the local cache.
            foreach (var oid in idsOfObjects)
            {
                // The as-cast turns a cached object of another type into null, so such an id
                // counts as not cached and is requested from the server.
                var nso = session.ObjectCache.GetServerObject(oid) as User;
                if (nso != null)
                    res.Add(oid, nso);
            }

            // Remove the objects that were already loaded.
            foreach (var item in res)
                idsOfObjects.Remove(item.Key);

            // Example: a request for [5, 7, 9] where only 7 is cached leaves res = {7} and the
            // list as [5, 9]. If every id was cached, the method returns here with no server call.
            if (idsOfObjects.Count == 0)
                return res;

            // This retry loop uses the session parameter directly and takes no object lock,
            // because no User instance exists yet.
            while (tryCounter < session.MaxNumberOfRetryAttempts)
            {
                try
                {
                    if ((!session.IsServiceAlive) && (!session.IsInitializing))
                    {
                        ReliableChannelHelper.ForceCheckAlive(session, ref tryCounter);
                        continue;
                    }

                    // Load the objects from the database.
                    dictServerObject = SessionManager.GetChannel<IUser>("IUser", session).LoadMultiple(idsOfObjects);
                    // The channel is fetched through SessionManager with the "IUser" key, the same
                    // lookup that the instance method GetChannel performs.
                    session.IsServiceAlive = true;
                    break;
                }
                catch (CommunicationException e)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref tryCounter, e, session);
                }
                catch (SocketException e)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref tryCounter, e, session);
                }
                catch (Exception e)
                {
                    Logger.DoLog("User.LoadObjects(List<long> idsOfObjects, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, e);
                    throw;
                }
            }

            // dictServerObject stays null when the retry budget runs out. Only the cached hits are
            // returned then, and no exception is raised.
            if (dictServerObject != null)
            {
                foreach (var item in dictServerObject)
                {
                    // Entries with a null contract are skipped, so the result can hold fewer keys
                    // than were requested.
                    if (item.Value != null)
                    {
                        // The internal contract constructor runs LoadData, which also puts the new
                        // proxy into the session's object cache.
                        var nso = new User(item.Value, session);
                        res.Add(item.Key, nso);
                    }
                }
            }
            return res;
        }

        /// <summary>
        /// Fetches the contract by OID with retries under LoadObjectLock. When attempts run out,
        /// LoadData is never called and the object keeps whatever state the base constructor gave
        /// it.
        /// </summary>
        private void Load(Int64 nOid)
        {
            var tryCounter = 0;

            lock (LockObject)
            {
                while (tryCounter < this.SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if ((!this.SessionInstance.IsServiceAlive) && (!this.SessionInstance.IsInitializing))
                        {
                            ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref tryCounter);
                            continue;
                        }

                        // Load the object from the database.
                        LoadData(GetChannel().LoadNi_Long(nOid));
                        this.SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (CommunicationException e)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref tryCounter, e, this.SessionInstance);
                    }
                    catch (SocketException e)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref tryCounter, e, this.SessionInstance);
                    }
                    catch (Exception e)
                    {
                        Logger.DoLog("User.Load(int nOid): Got exception!", Logger.LogLevel.Error, e);
                        throw;
                    }
                }
            }
        }

        /// <summary>
        /// Same retry flow as the OID overload, but it looks the object up by path string.
        /// </summary>
        private void Load(String strPath)
        {
            var tryCounter = 0;

            lock (LockObject)
            {
                while (tryCounter < this.SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if ((!this.SessionInstance.IsServiceAlive) && (!this.SessionInstance.IsInitializing))
                        {
                            ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref tryCounter);
                            continue;
                        }

                        // Load the object from the database.
                        LoadData(GetChannel().LoadNi(strPath));
                        this.SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (CommunicationException e)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref tryCounter, e, this.SessionInstance);
                    }
                    catch (SocketException e)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref tryCounter, e, this.SessionInstance);
                    }
                    catch (Exception e)
                    {
                        Logger.DoLog("User.Load(string strPath): Got exception!", Logger.LogLevel.Error, e);
                        throw;
                    }
                }
            }
        }

        #endregion
		
        #region Internal methods.

        /// <summary>
        /// Loads the Data Contract from the base type version.
        /// </summary>
        internal override void LoadDataFromBase(Contracts.Data.Architecture.BaseClasses.ObjectBase data)
        {
            // The as-cast yields null for any contract that is not a User contract.
            Contracts.Data.Business.Objects.User derivedData = data as Contracts.Data.Business.Objects.User;

            // Data of another type is ignored without an error, and the current state is kept.
            if (derivedData != null)
            {
                LoadData(derivedData);
            }
        }


        /// <summary>
        /// Load the data from the server data contract.
        /// </summary>
        /// <param name="data"></param>
        internal void LoadData(Contracts.Data.Business.Objects.User data)
        {
            // The whole load runs under LoadObjectLock, so setters, handlers and other loads on
            // this object wait until it finishes.
            lock (LockObject)
            {
                // data.OID_Long is read first, so null data throws here before any state changes.
                Logger.DoLog("Loading User with OID: {0}", data.OID_Long);

                // Don't reload loaded resource objects
                if (IsLoaded && IsResourceObject)
                    return;

                //Do not process notifications until the data is fully loaded.
                IsLoaded = false;

                // Update MapOids if this was a new object.
                if ((data.OID_Long < 0) && SessionInstance.MapOids.ContainsKey(data.OID_Long))
                    data.OID_Long = SessionInstance.MapOids[data.OID_Long];



                // After the remap above, a negative temporary OID that the session has mapped is
                // replaced. For example, data arriving with -3 while MapOids[-3] is 120 is stored
                // and cached as 120. An unmapped negative OID is kept as it is. SetOid runs before
                // base.LoadData and before the cache call so that both see the final OID.
                SetOid(data.OID_Long); // Cache OID_Long.
                base.LoadData(data);
                // The cache entry is keyed by the final OID. This is the entry that the cache
                // lookup in LoadObjects finds later.
                SessionInstance.ObjectCache.AddNamedObject(OID_Long, this); // Cache this object.

                // These values are copied into the fields directly, not through the setters. So
                // loading makes no server call and records no rollback entry.
                _fieldPassword = data.Password;
                _fieldFirstName = data.FirstName;
                _fieldLastName = data.LastName;

                // The first load builds the dictionary and fills it. Later loads either merge the
                // incoming entries into it, or clear it completely when the contract carries null
                // comments.
                if (_fieldComments == null)
                {
                    // A resource object gets a dictionary without an association id and with no
                    // event handlers, so local edits to it are never sent to the server.
                    if (IsResourceObject)
                    {
                        _fieldComments = new DictionaryProxy<Int32, String>(this.SessionInstance, this, false, new List<Boolean>() { false });
                    }
                    else
                    {
                        // The handlers are attached once, at creation. Later loads reuse this
                        // instance, so handlers are never added twice.
                        _fieldComments = new DictionaryProxy<Int32, String>(this.SessionInstance, this, AssociationId.User_m_spComments, false, new List<Boolean>() { false });
                        _fieldComments.DictionaryAdding += OnCommentsAdding;
                        _fieldComments.DictionaryRemoving += OnCommentsRemoving;
                        _fieldComments.DictionaryClearing += OnCommentsClearing;
                    }
                    // Each incoming value is a pair: Key is the Int64 record id and Value is the
                    // comment text. Both are passed to AddInternal.
                    if (data.Comments_CR_Long != null)
                    {
                        foreach (var dataItem in data.Comments_CR_Long)
                        {
                            var key = dataItem.Key;
                            Int64 virtualLong = dataItem.Value.Key;
                            String virtualString = dataItem.Value.Value;
                            _fieldComments.AddInternal(key, virtualString, virtualLong);
                        }
                    }

                }
                else if (data.Comments_CR_Long != null)
                {
                    // toBeRemoved holds the keys chosen by the helper for deletion after the
                    // merge. The loop below can take keys out of it.
                    var toBeRemoved = CollectionHelper.GetItemsToBeRemovedSimple<String, Int32, String, Int32>(ref _fieldComments, data.Comments_CR_Long);
                    foreach (var dataItem in data.Comments_CR_Long)
                    {
                        var key = dataItem.Key;
                        Int64 virtualLong = dataItem.Value.Key;
                        String virtualString = dataItem.Value.Value;
                        //Remove item if it is no longer in the dictionary
                        if (!_fieldComments.ContainsCollectionRecord(key, virtualLong))
                        {
                            // An entry whose key and record id both match is left untouched.
                            // Otherwise, any existing entry under the same key is removed, and
                            // that key is dropped from toBeRemoved so the final sweep does not
                            // delete the replacement. Example: local key 4 with record 40 and
                            // incoming key 4 with record 41 means key 4 is removed and then added
                            // again with record 41.
                            if (_fieldComments.ContainsKey(key) == true)
                            {
                                _fieldComments.RemoveInternal(key);
                                toBeRemoved.Remove(key);
                            }
                            // Keys that were not present locally go straight to AddInternal with
                            // their record id.
                            _fieldComments.AddInternal(key, virtualString, virtualLong);
                        }
                    }

                    //Remove items for keys which are no longer in the data
                    foreach (var key in toBeRemoved)
                    {
                        // Whatever remains in toBeRemoved is deleted. Like the other Internal
                        // calls, this updates only the local dictionary.
                        _fieldComments.RemoveInternal(key);
                    }
                }
                else
                {
                    //Clear the dictionary if all elements have been removed
                    _fieldComments.ClearInternal();
                }
                // The same create-or-merge scheme as the comments, except that order matters. A
                // null ExternalLinks list in the contract clears the local list on later loads.
                if (_fieldExternalLinks == null)
                {
                    if (IsResourceObject)
                    {
                        // Resource objects get an unwired list, so swaps, moves and other edits on
                        // it stay local.
                        _fieldExternalLinks = new ListProxy<ExternalLink>(this.SessionInstance, this, false, false);
                    }
                    else
                    {
                        _fieldExternalLinks = new ListProxy<ExternalLink>(this.SessionInstance, this, AssociationId.User_m_spExternalLinks, false, false);
                        _fieldExternalLinks.ListAdding += OnExternalLinksAdding;
                        _fieldExternalLinks.ListRemoving += OnExternalLinksRemoving;
                        _fieldExternalLinks.ListClearing += OnExternalLinksClearing;
                        _fieldExternalLinks.ListSwapping += OnExternalLinksSwapping;
                        _fieldExternalLinks.ListMoving += OnExternalLinksMoving;
                    }
                    if (data.ExternalLinks != null)
                    {
                        foreach (var dataItem in data.ExternalLinks)
                        {
                            // The helper returns the client object for each contract item, bound
                            // to this list and association. It is appended with the index argument
                            // -1, exactly as given here.
                            var client = ObjectInstanceHelper.GetOrCreateNonserver<Contracts.Data.Business.Objects.ExternalLink, ExternalLink>(this.SessionInstance, dataItem, _fieldExternalLinks, AssociationId.User_m_spExternalLinks, false);
                            _fieldExternalLinks.AddInternal(client, -1);
                        }
                    }
                }
                else if (data.ExternalLinks != null)
                {
                    // This maps positions in the incoming list to existing proxies that can be
                    // reused for them. Positions missing from the map get a new or looked-up
                    // client below.
                    var dictNewIndexesAndObjects = CollectionHelper.GetNewIndexesAndObjects(_fieldExternalLinks, data.ExternalLinks);
                    var newClients = new List<ExternalLink>(data.ExternalLinks.Count);
                    var index = 0;
                    foreach (var dataItem in data.ExternalLinks)
                    {
                        ExternalLink client = null;
                        // A reused proxy is reloaded from the incoming contract, so its data
                        // matches the server while the object identity is kept.
                        if (dictNewIndexesAndObjects.ContainsKey(index))
                        {
                            client = dictNewIndexesAndObjects[index];
                            client.LoadData(dataItem);
                        }
                        else
                        {
                            client = ObjectInstanceHelper.GetOrCreateNonserver<Contracts.Data.Business.Objects.ExternalLink, ExternalLink>(this.SessionInstance, dataItem, _fieldExternalLinks, AssociationId.User_m_spExternalLinks, false);
                        }
                        newClients.Add(client);
                        index += 1;
                    }
                    // newClients is in server order. SyncInternal receives the complete list, so
                    // that order becomes the local order.
                    _fieldExternalLinks.SyncInternal(newClients);
                }
                else
                {
                    // Reached when a previously loaded list receives null from the server: all
                    // local links are dropped.
                    _fieldExternalLinks.ClearInternal();
                }

                // The object type is set after both collections are ready.
                UpdateObjectType(ObjectType.User);

                // Custom post-load code runs while IsLoaded is still false, so notifications are
                // held back until it returns.
                OnLoadDataComplete(data);

                //Data is fully loaded, notifications may be processed again.
                IsLoaded = true;
            }
        }

        /// <summary>
        /// Reloads the object with one attempt only. There is no alive check and no retry, so any
        /// failure, including a communication error, is logged and rethrown.
        /// </summary>
        internal override void ReloadInitialize()
        {
            try
            {
                lock (LockObject)
                {
                    var contract = GetChannel().LoadNi_Long(OID_Long);
                    LoadData(contract);
                    this.SessionInstance.IsServiceAlive = true;
                }
            }
            catch (Exception e)
            {
                Logger.DoLog("User.ReloadInitialize(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }

        #endregion

        #region Public methods.
        /// <summary>
        /// Reloads the contract for the current OID_Long with the standard retry loop. LoadData
        /// then merges it into the existing collections instead of replacing them.
        /// </summary>
        public override void Reload()
        {
            var tryCounter = 0;

            lock (LockObject)
            {
                while (tryCounter < this.SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if ((!this.SessionInstance.IsServiceAlive) && (!this.SessionInstance.IsInitializing))
                        {
                            ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref tryCounter);
                            continue;
                        }

                        var contract = GetChannel().LoadNi_Long(OID_Long);
                        LoadData(contract);
                        this.SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (CommunicationException e)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref tryCounter, e, this.SessionInstance);
                    }
                    catch (SocketException e)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref tryCounter, e, this.SessionInstance);
                    }
                    catch (Exception e)
                    {
                        Logger.DoLog("User.Reload(): Got exception!", Logger.LogLevel.Error, e);
                        throw;
                    }
                }
            }
        }

        /// <summary>
        /// Sends a new comment to the server and returns the Int64 the server gives back to the
        /// dictionary proxy that raised the event. The value is -1 only if the call returns it.
        /// </summary>
        private Int64 OnCommentsAdding(object sender, DictionaryChangeArgs args)
        {
            #region Normal Code.
            var nOldOid = (Int64)(-1);

            using (var scope = new TransactionScope(this.SessionInstance))
            {
                lock (LockObject)
                {
                    // args.Key and args.Value are cast to Int32 and String. Arguments of other
                    // types throw InvalidCastException before the server call, so the transaction
                    // is not committed.
                    nOldOid = GetChannel().CommentsAdd2_Long(OID_Long, (Int32)args.Key, (String)args.Value);
                }
                scope.Commit();
            }

            return nOldOid;
            #endregion

        }

        /// <summary>
        /// Removes the comment by key on the server. It always returns -1, because the remove call
        /// has no result.
        /// </summary>
        private Int64 OnCommentsRemoving(object sender, DictionaryChangeArgs args)
        {
            #region Normal Code.
            var nOldOid = (Int64)(-1);

            using (var scope = new TransactionScope(this.SessionInstance))
            {
                lock (LockObject)
                {
                    GetChannel().CommentsRemove_Long(OID_Long, (Int32)args.Key);
                }
                scope.Commit();
            }

            return nOldOid;
            #endregion

        }

        /// <summary>
        /// Clears every comment of this user on the server and returns -1.
        /// </summary>
        private Int64 OnCommentsClearing(object sender, DictionaryChangeArgs args)
        {
            #region Normal Code.
            var nOldOid = (Int64)(-1);

            using (var scope = new TransactionScope(this.SessionInstance))
            {
                lock (LockObject)
                {
                    GetChannel().CommentsClear_Long(OID_Long);
                }
                scope.Commit();
            }

            return nOldOid;
            #endregion

        }
        /// <summary>
        /// Forwards an added link. ValidateObjectSessionInstances checks the item before any server
        /// call. Only the item's OID is sent, so the link has to exist as a server object first.
        /// </summary>
        private Int64 OnExternalLinksAdding(object sender, ListChangeArgs args)
        {
            #region Normal Code.
            var nOldOid = (Int64)(-1);

            using (var scope = new TransactionScope(this.SessionInstance))
            {
                ValidateObjectSessionInstances(args.Item);

                lock (LockObject)
                {
                    GetChannel().ExternalLinksAdd_Long(OID_Long, ((ExternalLink)args.Item).OID_Long); // Item is sent as OID only.
                }
                scope.Commit();
            }

            return nOldOid;
            #endregion

        }

        /// <summary>
        /// The position is found with ExternalLinks.IndexOf while the item is still in the list. If
        /// the item cannot be found, List-style IndexOf yields -1, and that value is what gets
        /// sent.
        /// </summary>
        private Int64 OnExternalLinksRemoving(object sender, ListChangeArgs args)
        {
            #region Normal Code.
            var nOldOid = (Int64)(-1);

            using (var scope = new TransactionScope(this.SessionInstance))
            {
                lock (LockObject)
                {
                    GetChannel().ExternalLinksRemove_Long(OID_Long, ExternalLinks.IndexOf((ExternalLink)args.Item));
                }
                scope.Commit();
            }

            return nOldOid;
            #endregion

        }

        /// <summary>
        /// Clears all links of this user on the server and returns -1.
        /// </summary>
        private Int64 OnExternalLinksClearing(object sender, ListChangeArgs args)
        {
            #region Normal Code.
            var nOldOid = (Int64)(-1);

            using (var scope = new TransactionScope(this.SessionInstance))
            {
                lock (LockObject)
                {
                    GetChannel().ExternalLinksClear_Long(OID_Long);
                }
                scope.Commit();
            }

            return nOldOid;
            #endregion

        }

        /// <summary>
        /// args.Value1 and args.Value2 are passed through unchanged as the two positions to swap.
        /// No bounds check is made here.
        /// </summary>
        private Int64 OnExternalLinksSwapping(object sender, ListChangeArgs args)
        {
            #region Normal Code.
            var nOldOid = (Int64)(-1);

            using (var scope = new TransactionScope(this.SessionInstance))
            {
                lock (LockObject)
                {
                    GetChannel().ExternalLinksSwap_Long(OID_Long, args.Value1, args.Value2);
                }
                scope.Commit();
            }

            return nOldOid;
            #endregion

        }

        /// <summary>
        /// Moves a link between the two positions carried in args. Like the swap, the values go to
        /// the server unchanged.
        /// </summary>
        private Int64 OnExternalLinksMoving(object sender, ListChangeArgs args)
        {
            #region Normal Code.
            var nOldOid = (Int64)(-1);

            using (var scope = new TransactionScope(this.SessionInstance))
            {
                lock (LockObject)
                {
                    GetChannel().ExternalLinksMove_Long(OID_Long, args.Value1, args.Value2);
                }
                scope.Commit();
            }

            return nOldOid;
            #endregion

        }

        #endregion

        #region Generated Properties.

        /// <summary>
        /// The user text of the identity of this user.
        /// </summary>
        public String Comment
        {
            get
            {
                // The text lives on the Identity object, not in a field of this class. The
                // null-conditional operator makes the getter return null when Identity is null.
                return Identity?.UserText;
            }
            set
            {
                Identity.UserText = value;
            }
        }

        /// <summary>
        /// Comment section.
        /// </summary>
        [Documentation("Comments")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [Model(true)]
        [CollectionType("int", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Int, PropertyId.CommentCollection_Token1)]
        [CollectionType("string", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.String, PropertyId.CommentCollection_Token2)]
        [PropertyStereoType(PropertyType.Collection)]
        public DictionaryProxy<Int32, String> Comments
        {
            get
            {
                #region Normal Code.
                return _fieldComments;
                #endregion

            }
        }

        /// <summary>
        /// Collection which contains references to external documents.
        /// </summary>
        [Documentation("Collection which contains references to external documents.")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [Model(true)]
        [CollectionType("ExternalLink", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Object, PropertyId.ExternalLinkCollection_Token1)]
        [PropertyStereoType(PropertyType.Collection)]
        public ListProxy<ExternalLink> ExternalLinks
        {
            get
            {
                #region Normal Code.
                return _fieldExternalLinks;
                #endregion

            }
        }

		/// <summary>
		/// UserID has no cached field. Every read and write goes to the server.
		/// </summary>
		[Model(false)]
        public String UserID
        {
            get
            {
                #region Normal Code.
                String value = null;
                Int32 tryCounter = 0;

                // Without a session, the getter returns null at once and makes no server call.
                if (this.SessionInstance != null)
                {
                    lock (LockObject)
                    {
                        while (tryCounter < this.SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if ((!this.SessionInstance.IsServiceAlive) && (!this.SessionInstance.IsInitializing))
                                {
                                    ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref tryCounter);
                                    continue;
                                }

                                // If the retry budget runs out before this line succeeds, value
                                // keeps its initial null.
                                value = GetChannel().get_UserID_Long(OID_Long);
                                this.SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (CommunicationException e)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref tryCounter, e, this.SessionInstance);
                            }
                            catch (SocketException e)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref tryCounter, e, this.SessionInstance);
                            }
                            catch (Exception e)
                            {
                                Logger.DoLog("User:string UserID: Got exception!", Logger.LogLevel.Error, e);
                                throw;
                            }
                        }
                    }
                }

                return value;
                #endregion

            }
            set
            {
                #region Normal Code.

                // Unlike Password, this setter makes no equality check, keeps no local copy and
                // records no rollback entry. Each assignment is one server call inside a scope.
                using (var scope = new TransactionScope(this.SessionInstance))
                {
                    var tryCounter = 0;

                    lock (LockObject)
                    {
                        while (tryCounter < this.SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if ((!this.SessionInstance.IsServiceAlive) && (!this.SessionInstance.IsInitializing))
                                {
                                    ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref tryCounter);
                                    continue;
                                }

                                GetChannel().set_UserID_Long(OID_Long, value);
                                this.SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (CommunicationException e)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref tryCounter, e, this.SessionInstance);
                            }
                            catch (SocketException e)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref tryCounter, e, this.SessionInstance);
                            }
                            catch (Exception e)
                            {
                                Logger.DoLog("User:string UserID: Got exception!", Logger.LogLevel.Error, e);
                                throw;
                            }
                        }
                    }

                    scope.Commit();
                }
                #endregion

            }
        }

        /// <summary>
        /// Specify the name of
        /// </summary>
        [DefaultValue("")]
        [Model(true)]
        [RangeValue(150)]
        [Documentation("Specify the name of")]
		public String Password
        {
            get
            {
                #region Normal Code.
                // Returns the cached value with no server call, so it shows the last loaded, set,
                // notified or undone value.
                return _fieldPassword;
                #endregion

            }
            set
            {
                #region Normal Code.
                // Assigning the current value makes no server call and records no undo step.
                if (String.Equals(_fieldPassword, value))
                    return;

                // The scope is opened only after the equality check above, so an unchanged value
                // opens no transaction.
                using (var scope = new TransactionScope(this.SessionInstance))
                {
                    var tryCounter = 0;

                    lock (LockObject)
                    {
                        while (tryCounter < this.SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if ((!this.SessionInstance.IsServiceAlive) && (!this.SessionInstance.IsInitializing))
                                {
                                    ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref tryCounter);
                                    continue;
                                }

                                // The order matters: the server is updated first, then
                                // RollbackManager records the old value, then the field changes. A
                                // failed server call therefore leaves both the field and the
                                // rollback history untouched.
                                GetChannel().set_Password_Long(OID_Long, value);
                                RollbackManager.Set(_fieldPassword, PropertyId.User_Password, this);
                                _fieldPassword = value;
                                this.SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (CommunicationException e)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref tryCounter, e, this.SessionInstance);
                            }
                            catch (SocketException e)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref tryCounter, e, this.SessionInstance);
                            }
                            catch (Exception e)
                            {
                                Logger.DoLog("User:string Password: Got exception!", Logger.LogLevel.Error, e);
                                throw;
                            }
                        }
                    }

                    scope.Commit();
                }
                #endregion

            }
        }

        /// <summary>
        /// The first name of the person who this user account represents.
        /// </summary>
        [DefaultValue("")]
        [Model(true)]
        [RangeValue(150)]
        [Documentation("The first name of the person who this user account represents.")]
        [PropertyStereoType(PropertyType.Primitive)]
		public String FirstName
        {
            get
            {
                #region Normal Code.
                return _fieldFirstName;
                #endregion

            }
            set
            {
                #region Normal Code.
                // String.Equals on two strings compares ordinally. So changing "ann" to "Ann" is a
                // real change and reaches the server, while assigning the same text does nothing.
                if (String.Equals(_fieldFirstName, value))
                    return;

                using (var scope = new TransactionScope(this.SessionInstance))
                {
                    var tryCounter = 0;

                    lock (LockObject)
                    {
                        while (tryCounter < this.SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if ((!this.SessionInstance.IsServiceAlive) && (!this.SessionInstance.IsInitializing))
                                {
                                    ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref tryCounter);
                                    continue;
                                }

                                // Same order as the password setter: server first, then the
                                // rollback entry with the old name, then the cached field.
                                GetChannel().set_FirstName_Long(OID_Long, value);
                                RollbackManager.Set(_fieldFirstName, PropertyId.User_FirstName, this);
                                _fieldFirstName = value;
                                this.SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (CommunicationException e)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref tryCounter, e, this.SessionInstance);
                            }
                            catch (SocketException e)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref tryCounter, e, this.SessionInstance);
                            }
                            catch (Exception e)
                            {
                                Logger.DoLog("User:string FirstName: Got exception!", Logger.LogLevel.Error, e);
                                throw;
                            }
                        }
                    }

                    scope.Commit();
                }
                #endregion

            }
        }

        /// <summary>
        /// The last name of the person who this user account represents.
        /// </summary>
        [DefaultValue("")]
        [Model(true)]
        [RangeValue(150)]
        [Documentation("The last name of the person who this user account represents.")]
        [PropertyStereoType(PropertyType.Primitive)]
		public String LastName
        {
            get
            {
                #region Normal Code.
                return _fieldLastName;
                #endregion

            }
            set
            {
                #region Normal Code.
                // Same ordinal check as FirstName. Assigning null when the field is already null
                // also returns early.
                if (String.Equals(_fieldLastName, value))
                    return;

                using (var scope = new TransactionScope(this.SessionInstance))
                {
                    var tryCounter = 0;

                    lock (LockObject)
                    {
                        while (tryCounter < this.SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if ((!this.SessionInstance.IsServiceAlive) && (!this.SessionInstance.IsInitializing))
                                {
                                    ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref tryCounter);
                                    continue;
                                }

                                // The server, the rollback entry and the field are updated in the
                                // same order as the other cached properties.
                                GetChannel().set_LastName_Long(OID_Long, value);
                                RollbackManager.Set(_fieldLastName, PropertyId.User_LastName, this);
                                _fieldLastName = value;
                                this.SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (CommunicationException e)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref tryCounter, e, this.SessionInstance);
                            }
                            catch (SocketException e)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref tryCounter, e, this.SessionInstance);
                            }
                            catch (Exception e)
                            {
                                Logger.DoLog("User:string LastName: Got exception!", Logger.LogLevel.Error, e);
                                throw;
                            }
                        }
                    }

                    scope.Commit();
                }
                #endregion

            }
        }
		
		/// <summary>
		/// Read from the server on every access, never cached. It is false when there is no session
		/// or when every attempt fails.
		/// </summary>
		[Model(false)]
        public Boolean CanChangePassword
        {
            get
            {
                #region Normal Code.
                Boolean value = false;
                Int32 tryCounter = 0;

                if (this.SessionInstance != null)
                {
                    lock (LockObject)
                    {
                        while (tryCounter < this.SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if ((!this.SessionInstance.IsServiceAlive) && (!this.SessionInstance.IsInitializing))
                                {
                                    ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref tryCounter);
                                    continue;
                                }

                                value = GetChannel().get_CanChangePassword_Long(OID_Long);
                                this.SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (CommunicationException e)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref tryCounter, e, this.SessionInstance);
                            }
                            catch (SocketException e)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref tryCounter, e, this.SessionInstance);
                            }
                            catch (Exception e)
                            {
                                Logger.DoLog("User:bool CanChangePassword: Got exception!", Logger.LogLevel.Error, e);
                                throw;
                            }
                        }
                    }
                }

                return value;
                #endregion

            }
        }


        #endregion

        #region Generated methods.
        #region User defined methods.
        /// <summary>
        /// This hook returns the server result unchanged. Code added here can override what
        /// SaveSettings reports without another server call.
        /// </summary>
        private bool OnSaveSettingsBusinessRuleCheck(bool proxyReturn, string strApp, string strXML)
        {
            // User can manipulate proxyReturn as he like to do his own business rule check.
            return proxyReturn;
        }
        /// <summary>
        /// Callback function called when the deserialization is done. This callback is called before the OnDeserialization call of any
        /// methods that this class know of (optional delegates, etc.).
        /// </summary>
        void IDeserializationCallback.OnDeserialization(Object sender)
        {
            #region Normal Code.
            // Deserialized objects are bound to the session reserved for deserialization before
            // anything else uses SessionInstance.
            SetSessionInstance(ProxyArch.Session.InitializingSessionForDeserialization); // Sets this object to use deserialization session.
            // Only resource objects are registered as static entries in that session's cache,
            // under their OID.
            if (_session != null && this.IsResourceObject)
                _session.ObjectCache.AddStaticObject(OID_Long, this); // Make sure the deserialized static objects OIDs are registered.
            // Links back to parents are restored last, once the session is set.
            SetParentsAfterDeserialization();
            #endregion

        }



        /// <summary>
        /// Save the user's settings
        /// </summary>
        public Boolean SaveSettings(System.String strApp, System.String strXML)
        {
            #region Normal Code.
            // The inner catches handle only communication and socket failures and retry them. Any
            // other exception escapes the loop and the scope without Commit, and the outer catch
            // logs and rethrows it.
            try
            {
                var strPathOfStrApp = strApp;
                var strPathOfStrXML = strXML;
                Boolean proxyReturn = default(Boolean);
                // The server result stays false if the retry budget runs out. That false is
                // committed and then passed to the business rule hook.
                Boolean proxyOutputReturn_1 = default(Boolean);
                using (var scope = new TransactionScope(this.SessionInstance))
                {
                    var tryCounter = 0;

                    lock (LockObject)
                    {
                        while (tryCounter < this.SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if ((!this.SessionInstance.IsServiceAlive) && (!this.SessionInstance.IsInitializing))
                                {
                                    ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref tryCounter);
                                    continue;
                                }

                                proxyOutputReturn_1 = GetChannel().SaveSettings_Long(OID_Long, strPathOfStrApp, strPathOfStrXML);
                                this.SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (CommunicationException e)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref tryCounter, e, this.SessionInstance);
                            }
                            catch (SocketException e)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref tryCounter, e, this.SessionInstance);
                            }

                        }
                    }
                    // The result is copied before Commit. The rule check below runs after the
                    // scope closes.
                    proxyReturn = proxyOutputReturn_1;
                    scope.Commit();
                }
                // The caller receives whatever the hook returns, not necessarily what the server
                // returned.
                proxyReturn = OnSaveSettingsBusinessRuleCheck(proxyReturn, strApp, strXML);  //Business rule check.
                return proxyReturn; // Return value...
            }
            catch (Exception e)
            {
                Logger.DoLog("User.SaveSettings(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
            #endregion

        }




		/// <summary>
        /// Read the settings of the user
        /// </summary>
        public System.String ReadSettings(System.String strApp)
        {
            #region Normal Code.
            // A read-only counterpart of SaveSettings, with no TransactionScope. It returns null
            // when every attempt fails, and any other exception is logged by the outer catch and
            // rethrown.
            try
            {
                var strPathOfStrApp = strApp;
                var tryCounter = 0;
                String proxyReturn = default(String);

                lock (LockObject)
                {
                    while (tryCounter < this.SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if ((!this.SessionInstance.IsServiceAlive) && (!this.SessionInstance.IsInitializing))
                            {
                                ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref tryCounter);
                                continue;
                            }

                            // Only the application key is sent. The server looks up the settings
                            // by this user's OID and that key.
                            proxyReturn = GetChannel().ReadSettings_Long(OID_Long, strPathOfStrApp);
                            this.SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (CommunicationException e)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref tryCounter, e, this.SessionInstance);
                        }
                        catch (SocketException e)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref tryCounter, e, this.SessionInstance);
                        }


                    }
                }
                return proxyReturn; // Return value...
            }
            catch (Exception e)
            {
                Logger.DoLog("User.ReadSettings(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
            #endregion

        }




        /// <summary>
        /// The channel is fetched again on every call, keyed by "IUser" and the current session. So
        /// a change of SessionInstance is picked up by the next call.
        /// </summary>
        private IUser GetChannel()
        {
            return SessionManager.GetChannel<IUser>("IUser", this.SessionInstance);
        }
        /// <summary>
        /// IProxy consumers receive the service channel, not this proxy object.
        /// </summary>
        object IProxy.GetProxy()
        {
            return this.GetChannel();
        }





        /// <summary>
        /// Create notifications are routed by association id to the matching collection. Any other
        /// id goes to the custom hook, so unknown associations are not dropped silently.
        /// </summary>
        internal override void ProcessCreateNotification(NotificationCreateSubObject notificationCreate)
        {
            #region Normal Code.
            switch ((AssociationId)notificationCreate.AID_Int)
            {
                case AssociationId.User_m_spComments:
                    _fieldComments.ProcessCreateNotification(notificationCreate);
                    break;
                case AssociationId.User_m_spExternalLinks:
                    _fieldExternalLinks.ProcessCreateNotification(notificationCreate);
                    break;
                default:
                    //Allow custom code to process notification.
                    OnCustomProcessCreateNotification(notificationCreate);
                    break;

            }
            #endregion

        }


        internal override Boolean ProcessDeleteSubObjectNotification(Int64 nDeleteSubObjectOid)
        {
            #region Normal Code.
            // The first collection that claims the OID wins, and later candidates are not asked.
            // The result is false only when both collections and the hook decline.
            if (_fieldComments.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid)) return true;
            if (_fieldExternalLinks.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid)) return true;
            //Allow custom code to process notification.
            if (OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid) == true)
                return true;
            #endregion

            return false;
        }

        internal override void ProcessUpdateNotification(NotificationUpdate notificationUpdate)
        {
            #region Normal Code.
            // Each packet is handled on its own. One notification can update several properties,
            // and anything unrecognised goes to the custom hook.
            foreach (NotificationUpdatePacket packet in notificationUpdate.Packets)
            {
                // The packet version is cast to Int32 and passed to SetVersionAndUpdate together
                // with the field reference, so that method decides whether the cached field
                // changes.
                var nVersion = (Int32)(packet.Version);
                switch ((PropertyId)packet.PropertyId_Int)
                {
                    case PropertyId.User_Password:
                        SetVersionAndUpdate(PropertyId.User_Password, nVersion, ref _fieldPassword, (String)packet.NewValue);
                        break;
                    case PropertyId.User_FirstName:
                        SetVersionAndUpdate(PropertyId.User_FirstName, nVersion, ref _fieldFirstName, (String)packet.NewValue);
                        break;
                    case PropertyId.User_LastName:
                        SetVersionAndUpdate(PropertyId.User_LastName, nVersion, ref _fieldLastName, (String)packet.NewValue);
                        break;
                    default:
                        //Allow custom code to process notification.
                        OnCustomProcessUpdateNotification(packet);
                        break;
                }
            }
            #endregion

        }

        // Used whenever an object need to be found from the base. FindObject is public (can always be called on an object)...
        /// <summary>
        /// Find the object or one of its childs/subobjects (EXCLUDING READ-ONLY OBJECTS NOT SAVED!).
        /// This method should be used by all methods that make changes to the hierarchy (these should always call a corresponding method on the server too!)...
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObject(Int32 nOid)
        {
            #region Normal Code.
            // Widening Int32 to Int64 keeps every value, including negative temporary OIDs. For
            // example, -5 stays -5.
            return FindObject((Int64)nOid);
            #endregion

        }

        /// <summary>
        /// Find the object or one of its childs/subobjects (EXCLUDING READ-ONLY OBJECTS NOT SAVED!).
        /// This method should be used by all methods that make changes to the hierarchy (these should always call a corresponding method on the server too!)...
        /// </summary>
        public override IObject FindObject(Int64 nOid)
        {
            #region Normal Code.
            IObject proxyReturn = default(IObject);
            // The start message is written only when debug logging is on, but the result message
            // in finally is always written, whether or not something is found.
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting {1}:FindObject({0})", nOid, ToString());
            }
            try
            {
                // The search runs in InternalFindObject: this object first, then the inherited
                // sub-object search.
                proxyReturn = InternalFindObject(nOid);
                return proxyReturn; // Return value...
            }
            catch (Exception e)
            {
                Logger.DoLog("User.FindObject(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
            finally
            {
                if (proxyReturn != null)
                {
                    Logger.DoLog("{2}.FindObject({0}) found object type: {1}", nOid, proxyReturn.GetType().Name, ToString());
                }
                else
                {
                    Logger.DoLog("{1}.FindObject({0}) did not find Object", nOid, ToString());
                }
            }
            #endregion

        }

        /// <summary>
        /// Find the object or one of its childs (INCLUDING READ-ONLY OBJECTS NOT SAVED)...
        /// This method should not be used by methods that makes changes to the hierarchy!!!...
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObjectDeep(Int32 nOid)
        {
            #region Normal Code.
            // Forwards to the Int64 overload after a lossless widening.
            return FindObjectDeep((Int64)nOid);
            #endregion

        }

        /// <summary>
        /// Find the object or one of its childs (INCLUDING READ-ONLY OBJECTS NOT SAVED)...
        /// This method should not be used by methods that makes changes to the hierarchy!!!...
        /// </summary>
        public override IObject FindObjectDeep(Int64 nOid)
        {
            #region Normal Code.
            IObject proxyReturn = default(IObject);
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting {1}:FindObjectDeep({0})", nOid, ToString());
            }
            try
            {
                // Unlike FindObject, this search also looks inside both collections and their
                // entries.
                proxyReturn = InternalFindObjectDeep(nOid);
                return proxyReturn; // Return value...
            }
            catch (Exception e)
            {
                Logger.DoLog("User.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
            finally
            {
                if (proxyReturn != null)
                {
                    Logger.DoLog("{2}.FindObjectDeep({0}) found object type: {1}", nOid, proxyReturn.GetType().Name, ToString());
                }
                else
                {
                    Logger.DoLog("{1}.FindObjectDeep({0}) did not find Object", nOid, ToString());
                }
            }
            #endregion

        }



        /// <summary>
        /// The null check runs before any work. The finally block logs dictServerObjects.Count, so
        /// it reports the total in the dictionary, including entries added before this call.
        /// </summary>
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            #region Normal Code.
            if (dictServerObjects == null)
            {
                throw new ArgumentNullException("dictServerObjects");
            }
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting {2}:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, ToString());
            }
            try
            {
                InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                return;
            }
            catch (Exception e)
            {
                Logger.DoLog("User.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
            finally
            {
                Logger.DoLog("{2}:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, ToString(), dictServerObjects.Count);
            }
            #endregion

        }



        /// <summary>
        /// Rejects a null list, then appends the sub-objects found by InternalGetChildSubObjects to
        /// the caller's list.
        /// </summary>
        public override void GetChildSubObjects(List<IObject> childObjects)
        {
            #region Normal Code.
            if (childObjects == null)
            {
                throw new ArgumentNullException("childObjects");
            }
            try
            {
                InternalGetChildSubObjects(childObjects);
            }
            catch (Exception e)
            {
                Logger.DoLog("User.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
            #endregion

        }

		/// <summary>
        /// Find the server object instance corresponding to a specific object in a session. 
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindServerObject(Int32 nServerObjectId)
        {
            #region Normal Code.
            // Forwards to the Int64 overload after a lossless widening.
            return FindServerObject((Int64)nServerObjectId);
            #endregion

        }

        /// <summary>
        /// Find the server object instance corresponding to a specific object in a session. 
        /// </summary>
        public override IObject FindServerObject(Int64 nServerObjectId)
        {
            #region Normal Code.
            IObject proxyReturn = default(IObject);
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting {1}:FindServerObject({0})", nServerObjectId, ToString());
            }
            try
            {
                // InternalFindServerObject checks this object, then both collections, then the
                // custom hook.
                proxyReturn = InternalFindServerObject(nServerObjectId);
                return proxyReturn; // Return value...
            }
            catch (Exception e)
            {
                Logger.DoLog("User.FindServerObject(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
            finally
            {
                if (proxyReturn != null)
                {
                    Logger.DoLog("{2}.FindServerObject({0}) found object type: {1}", nServerObjectId, proxyReturn.GetType().Name, ToString());
                }
                else
                {
                    Logger.DoLog("{1}.FindServerObject({0}) did not find Object", nServerObjectId, ToString());
                }
            }
            #endregion

        }



        /// <summary>
        /// Check if oid is referenced anywhere in the hierarchy (e.g. used by Undo functions).
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Boolean IsReferencedInHierarchy(Int32 nOid)
        {
            #region Normal Code.
            return IsReferencedInHierarchy((Int64)nOid);
            #endregion

        }

        /// <summary>
        /// Check if oid is referenced anywhere in the hierarchy (e.g. used by Undo functions).
        /// </summary>
        public override Boolean IsReferencedInHierarchy(Int64 nOid)
        {
            #region Normal Code.
            // The answer defaults to false, and the finally block logs whatever value was reached,
            // even when an exception is rethrown.
            Boolean proxyReturn = default(Boolean);
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting {1}:IsReferencedInHierarchy({0})", nOid, ToString());
            }
            try
            {
                proxyReturn = InternalIsReferencedInHierarchy(nOid);
                return proxyReturn; // Return value...
            }
            catch (Exception e)
            {
                Logger.DoLog("User.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
            finally
            {
                Logger.DoLog("{2}.IsReferencedInHierarchy({0}) returning: {1}", nOid, proxyReturn, ToString());
            }
            #endregion

        }

        /// <summary>
        /// Only the first property of the operation is handled. The rest of the UndoOperation is
        /// ignored here.
        /// </summary>
        void IUndo.Undo(UndoOperation operation)
        {
            #region Normal Code.
            UndoProperty undoProperty = operation[0];
            PropertyId ePropertyId = (PropertyId)undoProperty.Id;
            Object valueToRollback = undoProperty.Value;
            switch (ePropertyId)
            {
                case PropertyId.User_Password:
                    {
                        // Both the current and the restored password are written to the log as
                        // asterisks. Only the name cases log real values.
                        Logger.DoLog
                            (
                                "Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + ePropertyId + "] Value ] [***] Orig Value = [***]."
                                 , "Undo"
                             );
                        // Each case swaps values: the field takes the stored value, and the stored
                        // value becomes the field's former value. So applying the same operation a
                        // second time reverses the first. Example: field "x" with stored "y"
                        // becomes field "y" with stored "x".
                        String strTemp = _fieldPassword;
                        _fieldPassword = (String)valueToRollback;
                        valueToRollback = strTemp;
                        break;
                    }
                case PropertyId.User_FirstName:
                    {
                        // Unlike the password case, the current and restored first names are
                        // logged in plain text.
                        Logger.DoLog
                            (
                                "Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + ePropertyId + "] Value ] [" + _fieldFirstName + "] Orig Value = [" + valueToRollback + "]."
                                 , "Undo"
                             );
                        // Only the cached field is swapped. No server call is made here, so
                        // keeping the server in step is left to whatever runs the undo.
                        String strTemp = _fieldFirstName;
                        _fieldFirstName = (String)valueToRollback;
                        valueToRollback = strTemp;
                        break;
                    }
                case PropertyId.User_LastName:
                    {
                        Logger.DoLog
                            (
                                "Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + ePropertyId + "] Value ] [" + _fieldLastName + "] Orig Value = [" + valueToRollback + "]."
                                 , "Undo"
                             );
                        String strTemp = _fieldLastName;
                        _fieldLastName = (String)valueToRollback;
                        valueToRollback = strTemp;
                        break;
                    }
                default:
                    {
                        //Allow custom undo handling.
                        valueToRollback = OnCustomUndo(ePropertyId, valueToRollback);
                        break;
                    }
            }
            //Update value in undoProperty to the old value.
            undoProperty.Value = valueToRollback;
            #endregion

        }
        #endregion

        #region Functions not normally generated on client side.
        /// <summary>
        /// Find an object
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObject(Int32 nOid)
        {
            #region Normal Code.
            // Forwards to the Int64 overload.
            return InternalFindObject((Int64)nOid);
            #endregion

        }

        /// <summary>
        /// Find an object
        /// </summary>
        public override IObject InternalFindObject(Int64 nOid)
        {
            #region Normal Code.
            IObject proxyReturn = default(IObject);
            try
            {
                // A match on this object's own OID returns the object itself. Otherwise the
                // inherited sub-object search runs, which can return null.
                if (OID_Long == nOid)
                {
                    proxyReturn = this;
                }
                else
                {
                    proxyReturn = InternalFindSubObject(nOid);
                }
                return proxyReturn; // Return value...
            }
            catch (Exception e)
            {
                Logger.DoLog("User.InternalFindObject(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
            #endregion

        }


        //Find an object 
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObjectDeep(Int32 nOid)
        {
            #region Normal Code.
            return InternalFindObjectDeep((Int64)nOid);
            #endregion

        }

        //Find an object 
        public override IObject InternalFindObjectDeep(Int64 nOid)
        {
            #region Normal Code.
            try
            {
                IObject returnObject = null;
                if (OID_Long == nOid)
                {
                    return this;
                }

                // A collection proxy is matched on its own OID before its entries are searched. So
                // an OID naming the comments collection returns the collection itself.
                if (_fieldComments != null)
                {
                    if (_fieldComments.OID_Long == nOid)
                        return _fieldComments;
                    returnObject = ((InternalIObject)_fieldComments).InternalFindObjectDeep(nOid);
                    if (returnObject != null)
                        return returnObject;
                }
                if (_fieldExternalLinks != null)
                {
                    if (_fieldExternalLinks.OID_Long == nOid)
                        return _fieldExternalLinks;
                    returnObject = ((InternalIObject)_fieldExternalLinks).InternalFindObjectDeep(nOid);
                    if (returnObject != null)
                        return returnObject;
                }

                // The hook is asked only when neither collection matches, and its result, possibly
                // null, is returned as it stands.
                returnObject = OnInternalFindObjectDeep(nOid);

                return returnObject; // Return value...
            }
            catch (Exception e)
            {
                Logger.DoLog("User.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
            #endregion

        }


        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindServerObject(Int32 nServerObjectId)
        {
            #region Normal Code.
            return InternalFindServerObject((Int64)nServerObjectId);
            #endregion

        }

        public override IObject InternalFindServerObject(Int64 nServerObjectId)
        {
            #region Normal Code.
            try
            {
                IObject returnObject = null;
                // Unlike the deep search, this search does not compare the collections' own OIDs.
                // Only the objects found inside them can match.
                if (OID_Long == nServerObjectId)
                {
                    return this;
                }
                if (_fieldComments != null)
                {
                    returnObject = ((InternalIObject)_fieldComments).InternalFindServerObject(nServerObjectId);
                    if (returnObject != null)
                        return returnObject;
                }
                if (_fieldExternalLinks != null)
                {
                    returnObject = ((InternalIObject)_fieldExternalLinks).InternalFindServerObject(nServerObjectId);
                    if (returnObject != null)
                        return returnObject;
                }

                // This is the last step, reached only after both collections miss.
                returnObject = OnInternalFindServerObject(nServerObjectId);

                return returnObject; // Return value...
            }
            catch (Exception e)
            {
                Logger.DoLog("User.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
            #endregion

        }


        /// <summary>
        /// Get all child server objects (used by clone).
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            #region Normal Code.
            try
            {
                // The level is raised once before either collection is visited, so both are
                // handled at the same depth. For example, a call with level 0 passes level 1 to
                // both collections and to the hook.
                nHierarchyLevel++;
                // Resource collections are skipped, so their entries never enter
                // dictServerObjects.
                if (_fieldComments != null && !_fieldComments.IsResourceObject)
                {
                    ((InternalIObject)_fieldComments).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                if (_fieldExternalLinks != null && !_fieldExternalLinks.IsResourceObject)
                {
                    ((InternalIObject)_fieldExternalLinks).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }

                //Get handling.
                OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);

            }
            catch (Exception e)
            {
                Logger.DoLog("User.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
            #endregion

        }





        /// <summary>
        /// Get all child sub objects (used by clone).
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public override void InternalGetChildSubObjects(List<IObject> childObjects)
        {
            #region Normal Code.
            try
            {
                // A collection is skipped if it is a resource object or a named object. Only plain
                // sub-object collections add entries to childObjects.
                if (_fieldComments != null && !_fieldComments.IsResourceObject && !_fieldComments.IsNamedObject)
                {
                    ((InternalIObject)_fieldComments).InternalGetChildSubObjects(childObjects);
                }
                if (_fieldExternalLinks != null && !_fieldExternalLinks.IsResourceObject && !_fieldExternalLinks.IsNamedObject)
                {
                    ((InternalIObject)_fieldExternalLinks).InternalGetChildSubObjects(childObjects);
                }

                //Get handling.
                OnInternalGetChildSubObjects(childObjects);

            }
            catch (Exception e)
            {
                Logger.DoLog("User.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
            #endregion

        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Boolean InternalIsReferencedInHierarchy(Int32 nOid)
        {
            #region Normal Code.
            return InternalIsReferencedInHierarchy((Int64)nOid);
            #endregion

        }

        public override Boolean InternalIsReferencedInHierarchy(Int64 nOid)
        {
            #region Normal Code.
            try
            {
                Boolean returnValue = false;
                // The same search order as the deep find: this OID, each collection's own OID, the
                // collection contents, then the custom hook. The first match returns true.
                if (OID_Long == nOid)
                {
                    return true;
                }
                if (_fieldComments != null)
                {
                    if (_fieldComments.OID_Long == nOid)
                        return true;
                    if (((InternalIObject)_fieldComments).InternalIsReferencedInHierarchy(nOid))
                        return true;
                }
                if (_fieldExternalLinks != null)
                {
                    if (_fieldExternalLinks.OID_Long == nOid)
                        return true;
                    if (((InternalIObject)_fieldExternalLinks).InternalIsReferencedInHierarchy(nOid))
                        return true;
                }

                // Reached only when no match was found above, so the hook alone decides the final
                // result.
                returnValue = OnInternalIsReferencedInHierarchy(nOid);

                return returnValue; // Return value...
            }
            catch (Exception e)
            {
                Logger.DoLog("User.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
            #endregion

        }
        #endregion
        #endregion
    }
}
