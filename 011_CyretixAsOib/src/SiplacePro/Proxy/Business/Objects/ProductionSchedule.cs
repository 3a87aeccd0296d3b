/*
 * Client-side proxy for one server-held production schedule, identified by its OID. It keeps local
 * copies of the line reference, two scalar settings and three collections, and sends edits through
 * the IProductionSchedule channel of its session. The constructors and Load fetch or create data
 * on the server, and LoadData then fills or merges the local state under LockObject; later server
 * notifications patch single properties or collection entries, and IUndo swaps recorded old values
 * back into the fields. Server calls mostly share one retry pattern: a counter passed by ref to
 * ReliableChannelHelper bounds the attempts, a successful call marks the session alive and breaks
 * out, and any other exception is logged and rethrown. The Find, GetChild and
 * IsReferencedInHierarchy members walk the line and the three collections in a fixed order,
 * resolving the line lazily from its coupler where they need it.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Runtime.Serialization;
    using System.Windows.Forms;
    using System.Xml.Serialization;
    using System.Security.Permissions;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
    using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Types;
    using Cyretix.As.Oib.Common.Proxy.Logging;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.ObjectStore;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
    
    /// <summary>
    /// Container for production parameters, which which defines the sequence of components being placed on the placement boards.
    /// </summary>
    [Serializable]
    [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework")]
    public sealed class ProductionSchedule : ServerObjectBase, IDeserializationCallback, IProxy, IUndo
    {
        /// <summary>
        /// Cached Line object for the reference held in _fieldLineId. Null means either that no
        /// line is set or that it has not been resolved yet. LoadData clears it, so the Line
        /// getter, InternalFindObjectDeep, InternalGetChildServerObjects or a matching
        /// InternalFindServerObject call resolves it again from the coupler the next time it is
        /// needed.
        /// </summary>
        Line _fieldLine;
        /// <summary>
        /// Ordered element list, null until the first LoadData. That first load builds it; later
        /// loads merge into it and never reassign the field, so the same ListProxy instance and its
        /// event subscriptions are kept across Reload.
        /// </summary>
        ListProxy<ProductionScheduleElement> _fieldProductionScheduleElements;
        /// <summary>
        /// Comment texts keyed by int. Each entry also carries a second int, taken from the inner
        /// key of Comments_CR, which is passed to AddInternal and checked with
        /// ContainsCollectionRecord when data is loaded again.
        /// </summary>
        DictionaryProxy<int, string> _fieldComments;
        /// <summary>
        /// External link list, managed with the same build-then-merge pattern as
        /// _fieldProductionScheduleElements and likewise null until the first LoadData.
        /// </summary>
        ListProxy<ExternalLink> _fieldExternalLinks;
        
        /// <summary>
        /// Returns a ProductionScheduleElement by its Guid.
        /// </summary>
        /// <param name="strGuid">Guid of the ProductionScheduleElement to get</param>
        /// <returns>ProductionScheduleElement with its Guid equal strGuid, null if not found</returns>
        public ProductionScheduleElement GetProductionScheduleElementByGuid(string strGuid)
        {
            // Linear scan in list order: the first element whose ID compares equal with == is
            // returned, so later duplicates are never reached. LoadData must have run first,
            // because foreach over a null list throws NullReferenceException.
            foreach (ProductionScheduleElement psePsuGuid in _fieldProductionScheduleElements)
            {
                if (psePsuGuid.ID == strGuid)
                {
                    return psePsuGuid;
                }
            }
            
            // Reached for an empty list or when no element's ID matches.
            return null;
        }
        
        /// <summary>
        /// Called when deserialization has been completed.
        /// </summary>
        /// <param name="sender">Sender which calls the method</param>
        void IDeserializationCallback.OnDeserialization(object sender)
        {
            // The object is bound to Session.InitializingSessionForDeserialization first, because
            // the cache registration below reads _session.
            this.SetSessionInstance(Session.InitializingSessionForDeserialization);
            // Only resource objects are registered, as static objects under their OID. A null
            // session skips the registration, but parent links are still restored below.
            if (_session != null && this.IsResourceObject)
            {
                _session.ObjectCache.AddStaticObject(this.OID, this);
            }
            // Restores the parent references of the deserialized children; this runs whether or
            // not the object was registered above.
            this.SetParentsAfterDeserialization();
        }

        ///<summary>
        ///Used for Lines, for which this Production Schedule has been setup.
        ///</summary>
        private readonly Coupler _fieldLineId = new Coupler();

        ///<summary>
        ///Bitwise coded download settings (DownloadSetting) which is used in Line control.
        ///</summary>
        int _fieldLineControlDownloadSettings = 0;

        ///<summary>
        ///Determine the mode of the random setup functionality
        ///</summary>
        RandomFeederSetupMode _fieldRandomFeederSetupMode = RandomFeederSetupMode.Disabled;

        ///<summary>
        ///Creating a ProductionSchedule using default values and the currently active default folder for new objects of this type.
        ///</summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use ProductionSchedule(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public ProductionSchedule()
        {
            // The parameterless constructors pass no session to the base class, so SessionInstance
            // is whatever the base constructor sets up. The overloads taking a Session differ only
            // in passing one explicitly. The scope wraps the whole retry loop, so the creation is
            // committed once, after the loop has been left.
            using (TransactionScope scope = new TransactionScope(this.SessionInstance))
            {
                // Shared attempt counter. Only the ReliableChannelHelper calls change it, and they
                // take it by ref, so the loop runs until one of them raises it to
                // MaxNumberOfRetryAttempts or until a successful call breaks out.
                int nHandlingCommunicationError = 0;
                while (nHandlingCommunicationError < this.SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        // When the session is marked dead and is not initializing, this pass only
                        // probes the connection and makes no server call. Once the probe or
                        // another object's success marks the service alive, the next pass takes
                        // the else branch. During initialization the call is attempted even if the
                        // alive flag is false.
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nHandlingCommunicationError);
                        }
                        else
                        {
                            // New objects are created in the session's temporary folder for this
                            // object type. The data the server returns is loaded straight into
                            // this proxy, which gives it the server-assigned OID and contents.
                            int nFolderOid = SessionInstance.GetTempFolder(ObjectServerType.ProductionSchedule).OID;
                            this.LoadData(this.GetChannel().CreateFromFolder(nFolderOid));
                            // A successful round trip marks the whole session alive again, which
                            // lets the retry loops of other objects in the session skip the probe
                            // branch.
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException commEx)
                    {
                        // CommunicationException and SocketException are treated as retryable: the
                        // helper receives the counter by ref, and the loop tries again while the
                        // counter stays below the limit.
                        ReliableChannelHelper.HandleCommunicationError(ref nHandlingCommunicationError, commEx, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException socketEx)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nHandlingCommunicationError, socketEx, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        // Any other exception is not retried. It is logged and rethrown, and the
                        // using block then disposes the scope without Commit having run.
                        Logger.DoLog("ProductionSchedule(): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
                // Commit runs only once the loop has been left without an exception escaping it.
                scope.Commit();
            }
        }
        ///<summary>
        ///Creating a ProductionSchedule using values from another ProductionSchedule copied from another folder.
        ///</summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use ProductionScheduleProxyBiz.Folder folder, ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public ProductionSchedule(Folder folder)
        {
            using (TransactionScope scope = new TransactionScope(this.SessionInstance))
            {
                int nHandlingCommunicationError = 0;
                while (nHandlingCommunicationError < this.SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nHandlingCommunicationError);
                        }
                        else
                        {
                            // Same as the default-folder constructor, but the object is created in
                            // the caller's folder. A null folder makes folder.OID throw
                            // NullReferenceException inside the try; that falls into the general
                            // catch, is logged and rethrown, and is not retried.
                            this.LoadData(this.GetChannel().CreateFromFolder(folder.OID));
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException commEx)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nHandlingCommunicationError, commEx, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException socketEx)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nHandlingCommunicationError, socketEx, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog("ProductionSchedule(ProxyBiz.Folder folder): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
                scope.Commit();
            }
        }
        
        ///<summary>
        ///Creating a ProductionSchedule using default values and the currently active default folder for new objects of type ,a given name and user text.
        ///</summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use ProductionSchedule(string strName,string strUserText, ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public ProductionSchedule(
                    string strName,
                    string strUserText)
        {
            using (TransactionScope scope = new TransactionScope(this.SessionInstance))
            {
                int nHandlingCommunicationError = 0;
                while (nHandlingCommunicationError < this.SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nHandlingCommunicationError);
                        }
                        else
                        {
                            int nFolderOid = SessionInstance.GetTempFolder(ObjectServerType.ProductionSchedule).OID;
                            
                            // Name and user text are sent with the temporary folder's OID, so the
                            // returned data already carries them; no local setter runs afterwards.
                            this.LoadData(this.GetChannel().CreateFromFolderWithNameUserText(nFolderOid, strName, strUserText));
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException commEx)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nHandlingCommunicationError, commEx, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException socketEx)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nHandlingCommunicationError, socketEx, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog("ProductionSchedule(string strName,string strUserText): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
                scope.Commit();
            }
        }
        ///<summary>
        ///Creating a ProductionSchedule using a given name, user text and copying values from another ProductionSchedule.
        ///</summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use ProductionSchedule(ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public ProductionSchedule(
                    Folder folder,
                    string strName,
                    string strUserText)
        {
            using (TransactionScope scope = new TransactionScope(this.SessionInstance))
            {
                int nHandlingCommunicationError = 0;
                while (nHandlingCommunicationError < this.SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nHandlingCommunicationError);
                        }
                        else
                        {
                            this.LoadData(this.GetChannel().CreateFromFolderWithNameUserText(folder.OID, strName, strUserText));
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException commEx)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nHandlingCommunicationError, commEx, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException socketEx)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nHandlingCommunicationError, socketEx, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog("ProductionSchedule(ProxyBiz.Folder folder,string strName,string strUserText): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
                scope.Commit();
            }
        }
        
        ///<summary>
        ///Creating a ProductionSchedule using a given name and copying values from another ProductionSchedule.
        ///</summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use ProductionSchedule(ProxyBiz.Folder folder,string strName, ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public ProductionSchedule(
                    Folder folder,
                    string strName)
        {
            using (TransactionScope scope = new TransactionScope(this.SessionInstance))
            {
                int nHandlingCommunicationError = 0;
                while (nHandlingCommunicationError < this.SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nHandlingCommunicationError);
                        }
                        else
                        {
                            // Name-only variant of the folder constructor; the server call takes
                            // no user text.
                            this.LoadData(this.GetChannel().CreateFromFolderWithName(folder.OID, strName));
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException commEx)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nHandlingCommunicationError, commEx, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException socketEx)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nHandlingCommunicationError, socketEx, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog("ProductionSchedule(ProxyBiz.Folder folder,string strName): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
                scope.Commit();
            }            
        }
        
        ///<summary>
        ///Creating a ProductionSchedule using default values and the currently active default folder for new objects of this type.
        ///</summary>
        public ProductionSchedule(Session session): base(session)
        {
            // The session given here reaches the base constructor before this body runs, so
            // SessionInstance, the retry limit and the channel all come from that session. Apart
            // from that, the body matches the parameterless constructor.
            using (TransactionScope scope = new TransactionScope(this.SessionInstance))
            {
                int nHandlingCommunicationError = 0;
                while (nHandlingCommunicationError < this.SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nHandlingCommunicationError);
                        }
                        else
                        {
                            int nFolderOid = SessionInstance.GetTempFolder(ObjectServerType.ProductionSchedule).OID;
                            
                            LoadData(this.GetChannel().CreateFromFolder(nFolderOid));
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException commEx)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nHandlingCommunicationError, commEx, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException socketEx)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nHandlingCommunicationError, socketEx, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog("ProductionSchedule(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
                scope.Commit();
            }
        }

        ///<summary>
        ///Creating a ProductionSchedule using values from another ProductionSchedule copied from another folder.
        ///</summary>
        public ProductionSchedule(Folder folder, Session session): base(session)
        {
            // Combines an explicit session with a folder chosen by the caller. The folder's
            // session is not compared with the given one here; only its OID is sent.
            using (TransactionScope scope = new TransactionScope(this.SessionInstance))
            {
                int nHandlingCommunicationError = 0;
                while (nHandlingCommunicationError < this.SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nHandlingCommunicationError);
                        }
                        else
                        {
                            LoadData(this.GetChannel().CreateFromFolder(folder.OID));
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException commEx)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nHandlingCommunicationError, commEx, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException socketEx)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nHandlingCommunicationError, socketEx, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog("ProductionSchedule(ProxyBiz.Folder folder, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
                scope.Commit();
            }
        }
        
        ///<summary>
        ///Creating a ProductionSchedule using default values and the currently active default folder for new objects of type ,a given name and user text.
        ///</summary>
        public ProductionSchedule(
                    string strName,
                    string strUserText,
                    Session session): base(session)
        {
            using (TransactionScope scope = new TransactionScope(this.SessionInstance))
            {
                int nHandlingCommunicationError = 0;
                while (nHandlingCommunicationError < this.SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nHandlingCommunicationError);
                        }
                        else
                        {
                            int nFolderOid = SessionInstance.GetTempFolder(ObjectServerType.ProductionSchedule).OID;
                            
                            LoadData(this.GetChannel().CreateFromFolderWithNameUserText(nFolderOid, strName, strUserText));
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException commEx)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nHandlingCommunicationError, commEx, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException socketEx)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nHandlingCommunicationError, socketEx, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog("ProductionSchedule(string strName,string strUserText, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
                scope.Commit();
            }
        }
        ///<summary>
        ///Creating a ProductionSchedule using a given name, user text and copying values from another ProductionSchedule.
        ///</summary>
        public ProductionSchedule(
                    Folder folder,
                    string strName,
                    string strUserText,
                    Session session): base(session)
        {
            using (TransactionScope scope = new TransactionScope(this.SessionInstance))
            {
                int nHandlingCommunicationError = 0;
                while (nHandlingCommunicationError < this.SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nHandlingCommunicationError);
                        }
                        else
                        {
                            LoadData(this.GetChannel().CreateFromFolderWithNameUserText(folder.OID, strName, strUserText));
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException commEx)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nHandlingCommunicationError, commEx, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException socketEx)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nHandlingCommunicationError, socketEx, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog("ProductionSchedule(ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
                scope.Commit();
            }
        }
        
        ///<summary>
        ///Creating a ProductionSchedule using a given name and copying values from another ProductionSchedule.
        ///</summary>
        public ProductionSchedule(
                    Folder folder,
                    string strName,
                    Session session): base(session)
        {
            using (TransactionScope scope = new TransactionScope(this.SessionInstance))
            {
                int nHandlingCommunicationError = 0;
                while (nHandlingCommunicationError < this.SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nHandlingCommunicationError);
                        }
                        else
                        {
                            LoadData(this.GetChannel().CreateFromFolderWithName(folder.OID, strName));
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException commEx)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nHandlingCommunicationError, commEx, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException socketEx)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nHandlingCommunicationError, socketEx, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog("ProductionSchedule(ProxyBiz.Folder folder,string strName, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
                scope.Commit();
            }            
        }

        /// <summary>
        /// Loads an existing object by OID through Load. Unlike the creating constructors, no
        /// TransactionScope is opened.
        /// </summary>
        internal ProductionSchedule(int nOid, Session session) : base(session)
        {
            Load(nOid);
        }
        
        /// <summary>
        /// Loads an existing object addressed by a path string instead of an OID; the path is
        /// passed unchanged to LoadNi.
        /// </summary>
        internal ProductionSchedule(string strPath, Session session): base(session)
        {
            Load(strPath);
        }
        
        /// <summary>
        /// Wraps data already fetched from the server. No channel call is made, so no retry
        /// handling is involved.
        /// </summary>
        internal ProductionSchedule(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ProductionSchedule data, Session session) : base(session)
        {
            LoadData(data);
        }
        
        /// <summary>
        /// Takes the untyped base contract and casts it explicitly, so data of another concrete
        /// type throws InvalidCastException here. LoadDataFromBase, by contrast, silently ignores
        /// such data.
        /// </summary>
        internal ProductionSchedule(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.NamedObjectBase data, Session session) : base(session)
        {
            LoadData((Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ProductionSchedule) data);
        }
        
        void Load(int nOid)
        {
            int nHandlingCommunicationError = 0;
            while (nHandlingCommunicationError < this.SessionInstance.MaxNumberOfRetryAttempts)
            {
                try
                {
                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                    {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nHandlingCommunicationError);
                    }
                    else
                    {
                        // Same alive-check and retry pattern as the constructors, run outside any
                        // TransactionScope; LoadNi returns the typed contract, which LoadData
                        // merges into this proxy.
                        LoadData(this.GetChannel().LoadNi(nOid));
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                }
                catch (System.ServiceModel.CommunicationException commEx)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref nHandlingCommunicationError, commEx, SessionInstance);
                }
                catch (System.Net.Sockets.SocketException socketEx)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref nHandlingCommunicationError, socketEx, SessionInstance);
                }
                catch (Exception ex)
                {
                    Logger.DoLog("ProductionSchedule.Load(int nOid): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
            }
        }
        
        void Load(string strPath)
        {
            int nHandlingCommunicationError = 0;
            while (nHandlingCommunicationError < this.SessionInstance.MaxNumberOfRetryAttempts)
            {
                try
                {
                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                    {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nHandlingCommunicationError);
                    }
                    else
                    {
                        // Path-based twin of Load(int); the retry handling is the same.
                        LoadData(this.GetChannel().LoadNi(strPath));
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                }
                catch (System.ServiceModel.CommunicationException commEx)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref nHandlingCommunicationError, commEx, SessionInstance);
                }
                catch (System.Net.Sockets.SocketException socketEx)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref nHandlingCommunicationError, socketEx, SessionInstance);
                }
                catch (Exception ex)
                {
                    Logger.DoLog("ProductionSchedule.Load(string strPath): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
            }
        }

        internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data)
        {
            // The as cast gives null for data of any other type, and that data is then skipped
            // without an error, so the proxy stays unchanged.
            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ProductionSchedule typedData = data as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ProductionSchedule;
            if(typedData != null)
            {
                LoadData(typedData);
            }
        }

        /// <summary>
        /// Central merge routine used by the internal constructors, both Load overloads, Reload,
        /// ReloadInitialize and LoadDataFromBase. It turns one server contract into local fields
        /// and collections, building collections on the first call and merging on later ones.
        /// </summary>
        internal void LoadData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ProductionSchedule data)
        {
            // LockObject serializes whole loads on this instance, so two concurrent LoadData calls
            // never interleave their merges of the same collections.
            lock(LockObject)
            {
                Logger.DoLog("Loading ProductionSchedule with OID: {0}", data.OID);
                // Don't update data if already loaded as a resource object
                if (this.IsLoaded && this.IsResourceObject)
                {
                    // A resource object is loaded once. Later data for it is discarded here,
                    // before the OID mapping and before any field is touched.
                    return;
                }

                // IsLoaded stays false for the whole merge and is set back to true only at the
                // end. If any step below throws, the lock is released and the object stays marked
                // as not loaded.
                this.IsLoaded = false;
                
                // On insert, OID's are sent to the server as negative values.  On the server, they are
                //   given valid, unique OID's.  The new OID is then set on the client through notifications.
                //   However, by the time the notification is received, the new OID has already been sent
                //   in the Refresh() call (through LoadData()).  The client then has incorrect OID's until 
                //   a Reload() occurs.  To prevent this, we keep track of the OID's that are given to each
                //   of our New objects (through notifications) and replace their OID's here.
                if (data.OID < 0)
                {
                    // A mapping is applied only when one has been recorded; an unmapped negative
                    // OID is kept as it is. For example, data.OID -5 with MapOids[-5] = 1203
                    // becomes 1203. The data object itself is changed, so base.LoadData and the
                    // calls below also see 1203.
                    if (SessionInstance.MapOids.ContainsKey(data.OID))
                    {
                        data.OID = SessionInstance.MapOids[data.OID];
                    }
                }

                // The OID is set before base.LoadData and before the cache registration, so both
                // use the final, possibly remapped value.
                SetOid(data.OID);

                base.LoadData(data);
                SessionInstance.ObjectCache.AddNamedObject(this.OID, this);

                this._fieldLineControlDownloadSettings = data.LineControlDownloadSettings;
                // The server sends the mode as an int. An enum cast does not check that the number
                // is a defined RandomFeederSetupMode member, so undefined values are stored as
                // they arrive.
                this._fieldRandomFeederSetupMode = (RandomFeederSetupMode) data.RandomFeederSetupMode_Int;

                // Only the coupler's OID is refreshed here. The cached Line is dropped next, so it
                // is resolved again on demand and cannot keep pointing at an older reference.
                this._fieldLineId.SetOID(data.Line, SessionInstance);
                this._fieldLine = null;

                // First load: the collection is created and filled. On later loads the existing
                // ListProxy is kept and merged, so its identity and its event subscriptions
                // survive.
                if (_fieldProductionScheduleElements == null)
                {
                    // Resource objects get a proxy without an association id and without change
                    // handlers, so this class sends nothing to the server when their elements
                    // change.
                    if (this.IsResourceObject)
                    {
                        _fieldProductionScheduleElements = new ListProxy<ProductionScheduleElement>(SessionInstance, this, false, false);
                    }
                    else
                    {
                        // For non-resource objects every list change is routed to a handler that
                        // mirrors it on the server. The handlers are attached only in this branch,
                        // which runs only while the field is null, so each one is subscribed once.
                        _fieldProductionScheduleElements = new ListProxy<ProductionScheduleElement>(SessionInstance, this, AssociationId.ProductionSchedule_m_spProductionScheduleElements, false, false);
                        _fieldProductionScheduleElements.ListAdding += OnProductionScheduleElementsAdding;
                        _fieldProductionScheduleElements.ListRemoving += OnProductionScheduleElementsRemoving;
                        _fieldProductionScheduleElements.ListClearing += OnProductionScheduleElementsClearing;
                        _fieldProductionScheduleElements.ListSwapping += OnProductionScheduleElementsSwapping;
                        _fieldProductionScheduleElements.ListMoving += OnProductionScheduleElementsMoving;
                    }
                    
                    // A null element list from the server leaves the newly created collection
                    // empty.
                    if ( data.ProductionScheduleElements != null ) 
                    {
                        foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ProductionScheduleElement dataElementProductionScheduleElements in data.ProductionScheduleElements)
                        {
                            // GetOrCreateNonserver receives the list and the association id, so
                            // each element is obtained as a child of this collection; it is then
                            // appended in the order the server sent it.
                            ProductionScheduleElement psePs = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ProductionScheduleElement, ProductionScheduleElement>
                                                                (SessionInstance, dataElementProductionScheduleElements, _fieldProductionScheduleElements, AssociationId.ProductionSchedule_m_spProductionScheduleElements, false);
                            _fieldProductionScheduleElements.AddInternal(psePs);
                        }
                    }
                }
                else
                {
                    if (data.ProductionScheduleElements != null)
                    {
                        // The helper maps positions in the incoming list to existing proxies that
                        // can be reused. Positions without an entry need a proxy from
                        // GetOrCreateNonserver.
                        Dictionary<int, ProductionScheduleElement> dictProductionScheduleElements = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.CollectionHelper.GetNewIndexesAndObjects<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ProductionScheduleElement, ProductionScheduleElement> (_fieldProductionScheduleElements, data.ProductionScheduleElements);
                        List<ProductionScheduleElement> listAdd = new List<ProductionScheduleElement>(data.ProductionScheduleElements.Count);
                        int nIntegratedProductionScheduleElementsIndex = 0;
                        foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ProductionScheduleElement dataProductionScheduleElements in data.ProductionScheduleElements)
                        {
                            ProductionScheduleElement psePs = null;
                            // The running index pairs each incoming element with the helper's
                            // entry for the same position. Example: with four incoming elements
                            // and entries for 0, 1 and 3, elements 0, 1 and 3 reuse and reload
                            // existing proxies, while element 2 is obtained through
                            // GetOrCreateNonserver.
                            if ( dictProductionScheduleElements.ContainsKey ( nIntegratedProductionScheduleElementsIndex ) )
                            {
                                psePs = dictProductionScheduleElements [ nIntegratedProductionScheduleElementsIndex ];
                                psePs.LoadData(dataProductionScheduleElements);
                            }
                            else
                            {
                                psePs = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ProductionScheduleElement, ProductionScheduleElement>
                                                                (SessionInstance, dataProductionScheduleElements, _fieldProductionScheduleElements, AssociationId.ProductionSchedule_m_spProductionScheduleElements, false);
                            }
                            listAdd.Add(psePs);
                            nIntegratedProductionScheduleElementsIndex++;
                        }

                        // SyncInternal receives the complete list in server order, reused and new
                        // proxies alike, rather than separate add and remove calls.
                        _fieldProductionScheduleElements.SyncInternal(listAdd);
                    }
                    else
                    {
                        // A null list from the server on a later load empties the local
                        // collection.
                        _fieldProductionScheduleElements.ClearInternal();
                    }
                }


                // Same build-then-merge structure as the element list, but for a dictionary whose
                // entries come from Comments_CR.
                if (_fieldComments == null)
                {
                    // A one-element list holding false, passed unchanged to both DictionaryProxy
                    // constructors below.
                    List<bool> listAdding = new List<bool> { false };
                    if (this.IsResourceObject)
                    {
                        _fieldComments = new DictionaryProxy<int, string>(SessionInstance, this, false, listAdding);
                    }
                    else
                    {
                        _fieldComments = new DictionaryProxy<int, string>(SessionInstance, this, AssociationId.ProductionSchedule_m_spComments, false, listAdding);
                        _fieldComments.DictionaryAdding += OnCommentsAdding;
                        _fieldComments.DictionaryRemoving += OnCommentsRemoving;
                        _fieldComments.DictionaryClearing += OnCommentsClearing;
                    }
                    if (data.Comments_CR != null)
                    {
                        foreach (KeyValuePair<int, KeyValuePair<int, string>> dataElementComments in data.Comments_CR)
                        {
                            // Each Comments_CR entry nests two pairs: the outer key becomes the
                            // dictionary key, the inner value is the comment text, and the inner
                            // key is passed as the third AddInternal argument. Example: (3, (40,
                            // "check feeder")) adds "check feeder" under key 3, with 40 as the
                            // extra value.
                            int nElementKey = dataElementComments.Key;
							int nElementKeyKeyPartOf = nElementKey;
							KeyValuePair<int, string> keyValuePairOfElementValue = dataElementComments.Value;
							string elementValue = keyValuePairOfElementValue.Value;
							keyValuePairOfElementValue = dataElementComments.Value;
							int nElementKeyKeyToBePartOfValue = keyValuePairOfElementValue.Key;
							string valueOfElementValue = elementValue;
                            _fieldComments.AddInternal(nElementKeyKeyPartOf, valueOfElementValue, nElementKeyKeyToBePartOfValue);
                        }
                    }
                }
                else
                {
                    if (data.Comments_CR != null)
                    {
                        // Starts from the keys the helper reports for removal. Keys that the loop
                        // below replaces are taken off this list, and any keys still on it are
                        // removed after the loop.
                        List<int> listKeyForRemove = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.CollectionHelper.GetItemsToBeRemovedSimple<string,int, string, int> (ref _fieldComments, data.Comments_CR);
                        foreach (KeyValuePair<int, KeyValuePair<int, string>> dataElementComments in data.Comments_CR)
                        {
                            int nElementKey = dataElementComments.Key;
							int nElementKeyKeyToBePartOf = nElementKey;
							KeyValuePair<int, string> keyValuePair = dataElementComments.Value;
							string elementValue = keyValuePair.Value;
							keyValuePair = dataElementComments.Value;
							int nElementKeyValue = keyValuePair.Key;
							string valueOfElementValue = elementValue;
                            // An entry whose key and inner key both already match is left
                            // untouched. A mismatch is handled by removing the old entry under
                            // that key and adding the new one; the entry is not updated in place.
                            if ( !_fieldComments.ContainsCollectionRecord(nElementKeyKeyToBePartOf, nElementKeyValue) )
                            {
                                if ( _fieldComments.ContainsKey(nElementKeyKeyToBePartOf) )
                                {
                                    _fieldComments.RemoveInternal(nElementKeyKeyToBePartOf);
                                    // Taking the key off the removal list keeps the final loop
                                    // from deleting the entry just added under the same key.
                                    listKeyForRemove.Remove(nElementKeyKeyToBePartOf);
                                }
                                _fieldComments.AddInternal(nElementKeyKeyToBePartOf, valueOfElementValue, nElementKeyValue);
                            }
                        }
                        // Remaining keys are removed only after all adds. Example: local keys {1,
                        // 2}, incoming keys {1, 3}. If the helper lists key 2, key 1 is kept or
                        // replaced, key 3 is added, and key 2 is removed here.
                        foreach (int key in listKeyForRemove)
                        {
                            _fieldComments.RemoveInternal(key);
                        }
                    }
                    else
                    {
                        // A null Comments_CR on a later load clears every local comment.
                        _fieldComments.ClearInternal();
                    }
                }
                
                // External links repeat the element-list pattern, including attaching the change
                // handlers only for non-resource objects.
                if (_fieldExternalLinks == null)
                {
                    if (this.IsResourceObject)
                    {
                        _fieldExternalLinks = new ListProxy<ExternalLink>(SessionInstance, this, false, false);
                    }
                    else
                    {
                        _fieldExternalLinks = new ListProxy<ExternalLink>(SessionInstance, this, AssociationId.ProductionSchedule_m_spExternalLinks, false, false);
                        _fieldExternalLinks.ListAdding += OnExternalLinksAdding;
                        _fieldExternalLinks.ListRemoving += OnExternalLinksRemoving;
                        _fieldExternalLinks.ListClearing += OnExternalLinksClearing;
                        _fieldExternalLinks.ListSwapping += OnExternalLinksSwapping;
                        _fieldExternalLinks.ListMoving += OnExternalLinksMoving;
                    }
                    
                    if ( data.ExternalLinks != null ) 
                    {
                        foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ExternalLink dataElementExternalLinks in data.ExternalLinks)
                        {
                            ExternalLink elResOtList = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ExternalLink, ExternalLink>
                                                                (SessionInstance, dataElementExternalLinks, _fieldExternalLinks, AssociationId.ProductionSchedule_m_spExternalLinks, false);
                            _fieldExternalLinks.AddInternal(elResOtList);
                        }
                    }
                }
                else
                {
                    if (data.ExternalLinks != null)
                    {
                        Dictionary<int, ExternalLink> dictExternalLinks = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.CollectionHelper.GetNewIndexesAndObjects<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ExternalLink, ExternalLink> (_fieldExternalLinks, data.ExternalLinks);
                        List<ExternalLink> listAdd = new List<ExternalLink>(data.ExternalLinks.Count);
                        int nIntegratedExternalLinksIndex = 0;
                        foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ExternalLink dataExternalLinks in data.ExternalLinks)
                        {
                            ExternalLink elResOtList = null;
                            if ( dictExternalLinks.ContainsKey ( nIntegratedExternalLinksIndex ) )
                            {
                                elResOtList = dictExternalLinks [ nIntegratedExternalLinksIndex ];
                                elResOtList.LoadData(dataExternalLinks);
                            }
                            else
                            {
                                elResOtList = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ExternalLink, ExternalLink>
                                                                (SessionInstance, dataExternalLinks, _fieldExternalLinks, AssociationId.ProductionSchedule_m_spExternalLinks, false);
                            }
                            listAdd.Add(elResOtList);
                            nIntegratedExternalLinksIndex++;
                        }

                        // As with the elements, the full rebuilt list in server order goes to
                        // SyncInternal.
                        _fieldExternalLinks.SyncInternal(listAdd);
                    }
                    else
                    {
                        _fieldExternalLinks.ClearInternal();
                    }
                }
                
                // The object type and the completion hook are applied only after all three
                // collections are merged, so OnLoadDataComplete sees the final state.
                UpdateObjectType(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.ProductionSchedule);
                OnLoadDataComplete(data);
                this.IsLoaded = true;
            }
        }
        
        internal override void ReloadInitialize()
        {
            try
            {
                // Single attempt: unlike Reload, there is no alive check and no retry loop, so a
                // communication failure is logged and rethrown straight to the caller.
                Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ProductionSchedule data = this.GetChannel().LoadNi(this.OID);
                LoadData(data);
                SessionInstance.IsServiceAlive = true;
            }
            catch(Exception ex)
            {
                Logger.DoLog("ProductionSchedule.ReloadInitialize(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        
        /// <summary>
        /// Reload all objects from server
        /// </summary>
        public override void Reload()
        {
            // Reloads by the current OID with the shared retry pattern and without a
            // TransactionScope. LoadData then merges into the existing collections; it does not
            // replace them.
            int nHandlingCommunicationError = 0;
            while (nHandlingCommunicationError < this.SessionInstance.MaxNumberOfRetryAttempts)
            {
                try
                {
                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                    {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nHandlingCommunicationError);
                    }
                    else
                    {
                        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ProductionSchedule data = this.GetChannel().LoadNi(this.OID);
                        LoadData(data);
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                }
                catch (System.ServiceModel.CommunicationException commEx)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref nHandlingCommunicationError, commEx, SessionInstance);
                }
                catch (System.Net.Sockets.SocketException socketEx)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref nHandlingCommunicationError, socketEx, SessionInstance);
                }
                catch (Exception ex)
                {
                    Logger.DoLog("ProductionSchedule.Reload(): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
            }
        }
        
        int OnProductionScheduleElementsAdding(object sender, ListChangeArgs args)
        {
            // The return value starts at -1, and every list handler returns it unchanged. Only
            // OnCommentsAdding replaces it with a result from the server.
            int nError = -1;
            using (TransactionScope scope = new TransactionScope(this.SessionInstance))
            {
                // The added item's session is checked before its OID is sent. The server receives
                // the element's OID, not a position. If the check throws, the scope is disposed
                // without Commit.
                ValidateObjectSessionInstances(args.Item);
                this.GetChannel().ProductionScheduleElementsAdd(OID, ((ProductionScheduleElement)args.Item).OID);
                scope.Commit();
            }
            return nError;
        }
        
        int OnProductionScheduleElementsRemoving(object sender, ListChangeArgs args)
        {
            int nError = -1;
            using (TransactionScope scope = new TransactionScope(this.SessionInstance))
            {
                // Removal is sent by position: the index is looked up in
                // ProductionScheduleElements at the moment the handler runs, so the server
                // receives wherever the item sits then, not its OID.
                this.GetChannel().ProductionScheduleElementsRemove(OID, ProductionScheduleElements.IndexOf((ProductionScheduleElement)args.Item));
                scope.Commit();
            }
            return nError;
        }
        
        int OnProductionScheduleElementsClearing(object sender, ListChangeArgs args)
        {
            int nError = -1;
            using (TransactionScope scope = new TransactionScope(this.SessionInstance))
            {
                this.GetChannel().ProductionScheduleElementsClear(OID);
                scope.Commit();
            }
            return nError;
        }
        
        int OnProductionScheduleElementsSwapping(object sender, ListChangeArgs args)
        {
            int nError = -1;
            using (TransactionScope scope = new TransactionScope(this.SessionInstance))
            {
                // Value1 and Value2 are passed to the server as received; no range check is made
                // here.
                this.GetChannel().ProductionScheduleElementsSwap(OID, args.Value1, args.Value2);
                
                scope.Commit();
            }
            return nError;
        }
        
        int OnProductionScheduleElementsMoving(object sender, ListChangeArgs args)
        {
            int nError = -1;
            using (TransactionScope scope = new TransactionScope(this.SessionInstance))
            {
                this.GetChannel().ProductionScheduleElementsMove(OID, args.Value1, args.Value2);
                
                scope.Commit();
            }
            return nError;
        }
        
        int OnCommentsAdding(object sender, DictionaryChangeArgs args)
        {
            int nError = -1;
            using (TransactionScope scope = new TransactionScope(this.SessionInstance))
            {
                // Key and value are cast from object, so an entry of another type throws
                // InvalidCastException before any server call. The server's int result becomes the
                // handler's return value.
                nError = this.GetChannel().CommentsAdd2 (OID, (int)args.Key, (string)args.Value);
                
                scope.Commit();
            }
            return nError;
        }
        
        int OnCommentsRemoving(object sender, DictionaryChangeArgs args)
        {
            int nError = -1;
            using (TransactionScope scope = new TransactionScope(this.SessionInstance))
            {
                // Removal is keyed by the dictionary key alone; the inner key stored with the
                // entry is not sent.
                this.GetChannel().CommentsRemove(OID, (int)args.Key);
                
                scope.Commit();
            }
            return nError;
        }
        
        int OnCommentsClearing(object sender, DictionaryChangeArgs args)
        {
            int nError = -1;
            using (TransactionScope scope = new TransactionScope(this.SessionInstance))
            {
                this.GetChannel().CommentsClear(OID);
                
                scope.Commit();
            }
            return nError;
        }
        
        int OnExternalLinksAdding(object sender, ListChangeArgs args)
        {
            int nError = -1;
            using (TransactionScope scope = new TransactionScope(this.SessionInstance))
            {
                ValidateObjectSessionInstances(args.Item);
                // Same session check and OID-based add as for production schedule elements.
                this.GetChannel().ExternalLinksAdd(OID, ((ExternalLink)args.Item).OID);
                scope.Commit();
            }
            return nError;
        }
        
        int OnExternalLinksRemoving(object sender, ListChangeArgs args)
        {
            int nError = -1;
            using (TransactionScope scope = new TransactionScope(this.SessionInstance))
            {
                // Same position-based removal as for elements, with the index looked up in
                // ExternalLinks.
                this.GetChannel().ExternalLinksRemove(OID, ExternalLinks.IndexOf((ExternalLink)args.Item));
                scope.Commit();
            }
            return nError;
        }
        
        int OnExternalLinksClearing(object sender, ListChangeArgs args)
        {
            int nError = -1;
            using (TransactionScope scope = new TransactionScope(this.SessionInstance))
            {
                this.GetChannel().ExternalLinksClear(OID);
                scope.Commit();
            }
            return nError;
        }

        int OnExternalLinksSwapping(object sender, ListChangeArgs args)
        {
            int nError = -1;
            using (TransactionScope scope = new TransactionScope(this.SessionInstance))
            {
                this.GetChannel().ExternalLinksSwap(OID, args.Value1, args.Value2);
                
                scope.Commit();
            }
            return nError;
        }
        
        int OnExternalLinksMoving(object sender, ListChangeArgs args)
        {
            int nError = -1;
            using (TransactionScope scope = new TransactionScope(this.SessionInstance))
            {
                this.GetChannel().ExternalLinksMove(OID, args.Value1, args.Value2);
                
                scope.Commit();
            }
            return nError;
        }
        
        ///<summary>
        ///Line, for which this Production Schedule has been set up
        ///</summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Line, for which this Production Schedule has been set up")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework")]
        [DefaultValue(null)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Coupler)]
        public Line Line
        {
            get
            {
                try
                {
                    // Resolved lazily: the first read after LoadData has cleared _fieldLine builds
                    // the object from the coupler and caches it for later reads.
                    if(_fieldLine == null)
                    {
                        // An unloaded coupler means no line is referenced, and the getter returns
                        // null.
                        if(_fieldLineId.IsLoaded)
                        {
                            _fieldLine = ObjectInstanceHelper.GetOrCreateServerFromCoupler<Line>(SessionInstance, _fieldLineId);
                        }
                    }
                    return _fieldLine;
                }
                catch(Exception ex)
                {
                    Logger.DoLog("ProductionSchedule:ProxyBiz.Line Line: Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
            }
            set
            {
                // Returns early in two cases: the cached Line equals value, or no line is
                // referenced and value is null. Only the cached object is compared, so with the
                // coupler loaded but _fieldLine not yet resolved, assigning the same line still
                // goes to the server.
                if(!(this._fieldLine == null || !this._fieldLine.Equals(value)) || (!this._fieldLineId.IsLoaded && value == null))
                {
                    return;
                }
                // The session check runs before the scope opens and before any server call.
                this.ValidateObjectSessionInstances(value);
                using (TransactionScope scope = new TransactionScope(this.SessionInstance))
                {
                    int nHandlingCommunicationError = 0;
                    while (nHandlingCommunicationError < this.SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nHandlingCommunicationError);
                            }
                            else
                            {
                                // A non-null line is sent as a reference by its OID; null goes
                                // through the separate set_Line call.
                                if(value != null)
                                {
                                    // The server is updated first, so if that call throws, neither
                                    // the rollback entry nor the local fields change, and a
                                    // communication error leads to another attempt. The rollback
                                    // value is read through the Line getter, which resolves an
                                    // unresolved coupler before the coupler is overwritten.
                                    GetChannel().set_LineRef(OID, value.OID);
                                    // The rollback entry must take the old Line before the
                                    // coupler and the field below are overwritten, because Undo
                                    // restores exactly this stored value.
                                    RollbackManager.Set(Line, PropertyId.ProductionSchedule_LineRef, this);
                                    _fieldLineId.SetOID(value.OID, SessionInstance);
                                    _fieldLine = value;
                                }
                                else
                                {
                                    GetChannel().set_Line(OID, null);
                                    // Recorded after the server call here as well, so Undo can
                                    // restore the line that was cleared.
                                    RollbackManager.Set(Line, PropertyId.ProductionSchedule_LineRef, this);
                                    // OID 0 is the same value Undo writes when it restores a null
                                    // line, so both paths leave the coupler in the same state.
                                    _fieldLineId.SetOID(0, SessionInstance);
                                    _fieldLine = null;
                                }
                                
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException commEx)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nHandlingCommunicationError,
                                commEx, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException socketEx)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nHandlingCommunicationError,
                                socketEx, SessionInstance);
                        }
                        catch(Exception ex)
                        {
                            Logger.DoLog("ProductionSchedule:ProxyBiz.Line Line: Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }                        
                    }
                    scope.Commit();
                }
            }
        }

        ///<summary>
        ///Collection of Production Schedule Elements
        ///</summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Collection of Production Schedule Elements")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionType("ProductionScheduleElement", Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionTypeAttribute.PartType.Value, 1, Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectStereotype.Object)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Collection)]
        public ListProxy<ProductionScheduleElement> ProductionScheduleElements
        {
            get
            {
                // Returned directly, so callers see null until the first LoadData has run; list
                // edits then go through the handlers wired in LoadData.
                return _fieldProductionScheduleElements;
            }
        }
        
        ///<summary>
        ///Comments
        ///</summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Comments")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionType("int", Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionTypeAttribute.PartType.Key, 1, Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectStereotype.Int)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionType("string", Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionTypeAttribute.PartType.Value, 1, Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectStereotype.String)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Collection)]
        public DictionaryProxy<int,string> Comments
        {
            get
            {
                return _fieldComments;
            }
        }
        
        ///<summary>
        ///Bitwise coded download settings (DownloadSetting) which is used in Line control.
        ///</summary>
        [DefaultValue(0)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Bit wise coded download settings (DownloadSetting) which is used in line control.")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public int LineControlDownloadSettings
        {
            get
            {
                return _fieldLineControlDownloadSettings;
            }
            set
            {
                // Equal values return before any scope or server call, so assigning the current
                // value creates no rollback entry.
                if(this._fieldLineControlDownloadSettings.Equals(value))
                {
                    return;
                }
                using (TransactionScope scope = new TransactionScope(this.SessionInstance))
                {
                    int nHandlingCommunicationError = 0;
                    while (nHandlingCommunicationError < this.SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nHandlingCommunicationError);
                            }
                            else
                            {
                                // Order: server first, then the rollback entry with the still-old
                                // field value, then the field. A server failure leaves both
                                // untouched. Example: changing 2 to 6 records 2, so Undo can
                                // restore it.
                                this.GetChannel().set_LineControlDownloadSettings(OID, value);
                                RollbackManager.Set(_fieldLineControlDownloadSettings, PropertyId.ProductionSchedule_LineControlDownloadSettings, this);
                                _fieldLineControlDownloadSettings = value;
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException commEx)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nHandlingCommunicationError,
                                commEx, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException socketEx)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nHandlingCommunicationError,
                                socketEx, SessionInstance);
                        }
                        catch(Exception ex)
                        {
                            Logger.DoLog("ProductionSchedule:int LineControlDownloadSettings: Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }                        
                    }
                    scope.Commit();
                }
            }
        }
        
        ///<summary>
        ///Determine the mode of the random setup functionality
        ///</summary>
        [DefaultValue(RandomFeederSetupMode.Disabled)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Determine the mode of the random setup functionality")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        public RandomFeederSetupMode RandomFeederSetupMode
        {
            get
            {
                return _fieldRandomFeederSetupMode;
            }
            set
            {
                if(this._fieldRandomFeederSetupMode.Equals(value))
                {
                    return;
                }
                using (TransactionScope scope = new TransactionScope(this.SessionInstance))
                {
                    int nHandlingCommunicationError = 0;
                    while (nHandlingCommunicationError < this.SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nHandlingCommunicationError);
                            }
                            else
                            {
                                // The enum is sent as its int value, matching the int read in
                                // LoadData. The rollback entry records the old enum value before
                                // the field changes.
                                this.GetChannel().set_RandomFeederSetupMode_Int(OID, (int)value);
                                RollbackManager.Set(_fieldRandomFeederSetupMode, PropertyId.ProductionSchedule_RandomFeederSetupMode, this);
                                _fieldRandomFeederSetupMode = value;
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException commEx)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nHandlingCommunicationError,
                                commEx, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException socketEx)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nHandlingCommunicationError,
                                socketEx, SessionInstance);
                        }
                        catch(Exception ex)
                        {
                            Logger.DoLog("ProductionSchedule:ProxyBizTypes.RandomFeederSetupMode RandomFeederSetupMode: Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }                        
                    }
                    scope.Commit();
                }
            }
        }
        
        ///<summary>
        ///Collection which contains references to external documents.
        ///</summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Collection which contains references to external documents.")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionType("ExternalLink", Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionTypeAttribute.PartType.Value, 1, Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectStereotype.Object)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Collection)]
        public ListProxy<ExternalLink> ExternalLinks
        {
            get
            {
                return _fieldExternalLinks;
            }
        }
        
        /// <summary>
        /// Helper to get the IProductionSchedule interface to the local SessionInstance
        /// </summary>
        /// <returns>Instance of IProductionSchedule, if available on the curretn layer, otherwise the base layer</returns>
        IProductionSchedule GetChannel()
        {
            // Each call asks SessionManager for the IProductionSchedule channel of this object's
            // session; the proxy itself keeps no channel reference.
            return SessionManager.GetChannel<IProductionSchedule>("IProductionSchedule", SessionInstance);
        }
        
        object IProxy.GetProxy()
        {
            // IProxy exposes the same channel object that GetChannel returns.
            return GetChannel();
        }
        
        internal override void ProcessCreateNotification(NotificationCreateSubObject notificationCreate)
        {
            // The association id on the notification selects which collection takes in the new
            // sub-object. Ids that belong to none of the three collections go to
            // OnCustomProcessCreateNotification.
            switch((AssociationId)notificationCreate.AID_Int)
            {
                case AssociationId.ProductionSchedule_m_spProductionScheduleElements:
                    _fieldProductionScheduleElements.ProcessCreateNotification(notificationCreate);
                    break;
                case AssociationId.ProductionSchedule_m_spComments:
                    _fieldComments.ProcessCreateNotification(notificationCreate);
                    break;
                case AssociationId.ProductionSchedule_m_spExternalLinks:
                    _fieldExternalLinks.ProcessCreateNotification(notificationCreate);
                    break;
                default:
                    OnCustomProcessCreateNotification(notificationCreate);
                    break;
            }
        }
        
        internal override bool ProcessDeleteSubObjectNotification(int nDeleteSubObjectOid)
        {
            // Each collection is asked in turn whether it owned the deleted OID. The first that
            // handles it ends the search, and the custom hook is asked only if none did.
            if(_fieldProductionScheduleElements.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
            {
                return true;
            }
            if(_fieldComments.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
            {
                return true;
            }
            if(_fieldExternalLinks.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
            {
                return true;
            }
            return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        }
        
        internal override void ProcessUpdateNotification(NotificationUpdate notificationUpdate)
        {
            // Each packet updates one property and carries its own version; the packets of one
            // notification are applied in order.
            foreach(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdatePacket packet in notificationUpdate.Packets)
            {
                int newVersion = packet.Version;
                switch((PropertyId)packet.PropertyId_Int)
                {
                    case PropertyId.ProductionSchedule_LineRef:
                        // The line reference is updated through both the cached field and the
                        // coupler. NewValue is unboxed as int, which throws InvalidCastException
                        // if the packet holds another boxed type.
                        this.SetVersionAndUpdateReference<Line>(PropertyId.ProductionSchedule_LineRef, newVersion, ref _fieldLine, _fieldLineId, (int)packet.NewValue);
                        break;
                    case PropertyId.ProductionSchedule_LineControlDownloadSettings:
                        this.SetVersionAndUpdate(PropertyId.ProductionSchedule_LineControlDownloadSettings, newVersion, ref _fieldLineControlDownloadSettings, (int)packet.NewValue);
                        break;
                    case PropertyId.ProductionSchedule_RandomFeederSetupMode:
                        // No channel call is made here, unlike in the property setters; the value
                        // is applied locally through SetVersionAndUpdate.
                        this.SetVersionAndUpdate(PropertyId.ProductionSchedule_RandomFeederSetupMode, newVersion, ref _fieldRandomFeederSetupMode, (RandomFeederSetupMode)packet.NewValue);
                        break;
                    default:
                        // Property ids not handled here go to OnCustomProcessUpdateNotification,
                        // one packet at a time.
                        OnCustomProcessUpdateNotification(packet);
                        break;
                }
            }
        }
        
        /// <summary>
        /// Called from ObjectCache.FindObject, used to find objects on the client side.
        /// </summary>
        /// <param name="nOid">The unique nOid of the object to find</param>
        /// <returns>The object if found, else null</returns>
        public override IObject FindObject(int nOid)
        {
            IObject result = null;

            // Only the start message depends on debug logging; the outcome in the finally block is
            // logged on every call.
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting {1}:FindObject({0})", nOid, this.ToString());
            }
            try
            {
                result = InternalFindObject(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("ProductionSchedule.FindObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                // The finally block also runs when InternalFindObject throws. result is then still
                // null, so the not-found message follows the error log.
                if (result != null)
                {
                    Logger.DoLog("{2}.FindObject({0}) found object type: {1}", nOid, result.GetType().Name, this.ToString());
                }
                else
                {
                    Logger.DoLog("{1}.FindObject({0}) did not find Object", nOid, this.ToString());
                }
            }
            return result;
        }
        
        /// <summary>
        /// Called from ObjectCacheProxy.FindObjectDeep, used to find objects on the client side.
        /// </summary>
        /// <param name="nOid">The unique nOid of the object to find</param>
        /// <returns>The object if found, else null</returns>
        public override IObject FindObjectDeep(int nOid)
        {
            IObject result = null;

            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting {1}:FindObjectDeep({0})", nOid, this.ToString());
            }
            try
            {
                result = InternalFindObjectDeep(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("ProductionSchedule.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (result != null)
                {
                    Logger.DoLog("{2}.FindObjectDeep({0}) found object type: {1}", nOid, result.GetType().Name, this.ToString());
                }
                else
                {
                    Logger.DoLog("{1}.FindObjectDeep({0}) did not find Object", nOid, this.ToString());
                }
            }
            return result;
        }
        
        /// <summary>
        /// Called from ObjectCacheProxy.GetChildServerObjects, used to find server objects in the client
        /// object store.
        /// </summary>
        /// <param name="bOnlyIncludeLoaded">Only include objects that are already loaded</param>
        /// <param name="nHierarchyLevel">The hierarchy level of this object relative to the first object passed to
        /// the ObjectCacheProxy.GetChildServerObjects.  This is really only used for debugging</param>
        /// <param name="dictServerObjects">Will be filled with the list of server objects found related to this object</param>
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            // Checked before logging, because the finally block reads dictServerObjects.Count.
            if (dictServerObjects == null) throw new ArgumentNullException("dictServerObjects");

            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting {2}:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, this.ToString());
            }
            try
            {
                InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("ProductionSchedule.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                // The count covers the whole dictionary, including any entries the caller had
                // already added before this call.
                Logger.DoLog("{2}:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, this.ToString(), dictServerObjects.Count);               
            }        
        }
        /// <summary>
        /// Called from ObjectCacheProxy.GetChildSubObjects, used to find sub objects in the client
        /// object store.
        /// </summary>
        /// <param name="childObjects">Will be filled with the list of sub objects found related to this object</param>
        public override void GetChildSubObjects(List<IObject> childObjects)
        {
            // Null is rejected before delegating, so InternalGetChildSubObjects is never reached
            // with a null list from here.
            if (childObjects == null) throw new ArgumentNullException("childObjects");

            try
            {
                InternalGetChildSubObjects(childObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("ProductionSchedule.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }        
        }        
        /// <summary>
        /// Called from ObjectCacheProxy.FindServerObject, used to find a server object from this hierarchy
        /// </summary>
        /// <param name="nServerObjectId">The unique nOID of the item to find</param>
        /// <returns>Item with nOid equal to nServerObjectid if found, else null</returns>
        public override IObject FindServerObject(int nServerObjectId)
        {
            IObject result = null;   

            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting {1}:FindServerObject({0})", nServerObjectId, this.ToString());
            }
            try
            {
                result = InternalFindServerObject(nServerObjectId);
            }
            catch (Exception ex)
            {
                Logger.DoLog("ProductionSchedule.FindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (result != null)
                {
                    Logger.DoLog("{2}.FindServerObject({0}) found object type: {1}", nServerObjectId, result.GetType().Name, this.ToString());
                }
                else
                {
                    Logger.DoLog("{1}.FindServerObject({0}) did not find Object", nServerObjectId, this.ToString());
                }            
            }
            return result;
        }
        /// <summary>
        /// Called from ObjectCacheProxy.IsReferencedInHierarchy, used to find out if an object is part of
        /// this hiearchy
        /// </summary>
        /// <param name="nOid">OID of the item to find</param>
        /// <returns>True if the item is found to be in the hierarchy, else false</returns>
        public override bool IsReferencedInHierarchy(int nOid)
        {
            bool result = false;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting {1}:IsReferencedInHierarchy({0})", nOid, this.ToString());
            }
            try
            {
                result = InternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("ProductionSchedule.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                // After an exception, result keeps its initial false, and that is what gets
                // logged.
                Logger.DoLog("{2}.IsReferencedInHierarchy({0}) returning: {1}", nOid, result, this.ToString());
            }
            return result;
        }        

        void IUndo.Undo(UndoOperation operation)
        {
            // Only the first property of the operation is applied. Its stored value is swapped
            // with the current field value and written back, so applying the same operation again
            // swaps back. Only local fields change; no server call is made.
            UndoProperty property = operation[0];
            PropertyId nPropertyId = property.Id;
            object valueToUndo = property.Value;
            switch(nPropertyId)
            {
                case PropertyId.ProductionSchedule_LineRef:
                    Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID + "] PropertyId [" + nPropertyId + "] Value ] [" + _fieldLine + "] Orig Value = [" + valueToUndo + "].", "Undo");
                    object tempLine = _fieldLine;
                    // The stored value is cast to Line, and the coupler is set to match, with OID
                    // 0 for a null line, so the Line getter and the coupler agree.
                    _fieldLine = (Line) valueToUndo;
                    if(_fieldLine != null)
                    {
                        _fieldLineId.SetOID(_fieldLine.OID, SessionInstance);
                    }
                    else
                    {
                        _fieldLineId.SetOID(0, SessionInstance);
                    }
                    // The replaced Line goes back through property.Value, ready for the reverse
                    // swap.
                    valueToUndo = tempLine;                
                    break;
                case PropertyId.ProductionSchedule_LineControlDownloadSettings:
                    Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID + "] PropertyId [" + nPropertyId + "] Value ] [" + _fieldLineControlDownloadSettings + "] Orig Value = [" + valueToUndo + "].", "Undo");
                    int tempLineControlDownloadSettings = _fieldLineControlDownloadSettings;
                    // Example: current 6, stored 2. The field becomes 2, and property.Value
                    // becomes 6.
                    _fieldLineControlDownloadSettings = (int) valueToUndo;
                    valueToUndo = tempLineControlDownloadSettings;                
                    break;
                case PropertyId.ProductionSchedule_RandomFeederSetupMode:
                    Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID + "] PropertyId [" + nPropertyId + "] Value ] [" + _fieldRandomFeederSetupMode + "] Orig Value = [" + valueToUndo + "].", "Undo");
                    RandomFeederSetupMode tempRandomFeederSetupMode = _fieldRandomFeederSetupMode;
                    _fieldRandomFeederSetupMode = (RandomFeederSetupMode) valueToUndo;
                    valueToUndo = tempRandomFeederSetupMode;                
                    break;
                default:
                    // Unknown property ids are delegated; the hook's return value replaces the
                    // stored value, just as in the built-in cases.
                    valueToUndo = OnCustomUndo(nPropertyId, valueToUndo);
                    break;
            }
            
            property.Value = valueToUndo;
        }
        
        public override IObject InternalFindObject(int nOid)
        {
            try
            {
                // Shallow search: this object, then its sub-objects through InternalFindSubObject.
                // The Line reference is not followed, unlike in InternalFindObjectDeep.
                if (this.OID == nOid)
                {
                    return this;
                }

                return InternalFindSubObject(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("ProductionSchedule.InternalFindObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        
        public override IObject InternalFindObjectDeep(int nOid)
        {
            try
            {
                IObject result;
                if (this.OID == nOid)
                {
                    return this;
                }
                
                // The deep search resolves the line as a side effect, so the Line getter later
                // returns this cached object.
                if (_fieldLine == null && _fieldLineId.IsLoaded)
                {
                    _fieldLine = ObjectInstanceHelper.GetOrCreateServerFromCoupler<Line>(SessionInstance, _fieldLineId);
                }
                
                if(_fieldLine != null)
                {
                    // The line's own subtree is searched before its OID is compared. Each
                    // collection below is handled the same way, and the first hit in the order
                    // line, elements, comments, links wins.
                    result = _fieldLine.InternalFindObjectDeep(nOid);
                    if (result != null)
                    {
                        return result;
                    }
                    else if (_fieldLine.OID == nOid)
                    {
                        return _fieldLine;
                    }
                }
                
                if (_fieldProductionScheduleElements != null)
                {
                    result = _fieldProductionScheduleElements.InternalFindObjectDeep(nOid);
                    if (result != null)
                    {
                        return result;
                    }
                    else if (_fieldProductionScheduleElements.OID == nOid)
                    {
                        return _fieldProductionScheduleElements;
                    }
                }
                
                if (_fieldComments != null)
                {
                    result = _fieldComments.InternalFindObjectDeep(nOid);
                    if (result != null)
                    {
                        return result;
                    }
                    else if (_fieldComments.OID == nOid)
                    {
                        return _fieldComments;
                    }
                }
                
                if (_fieldExternalLinks != null)
                {
                    result = _fieldExternalLinks.InternalFindObjectDeep(nOid);
                    if (result != null)
                    {
                        return result;
                    }
                    else if (_fieldExternalLinks.OID == nOid)
                    {
                        return _fieldExternalLinks;
                    }
                }
                
                // The custom hook is asked only when nothing above matched.
                result = OnInternalFindObjectDeep(nOid);
                return result;
            }
            catch (Exception ex)
            {
                Logger.DoLog("ProductionSchedule.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }                        
        }
        
        public override IObject InternalFindServerObject(int nServerObjectId)
        {
            try
            {
                IObject result;
            
                if (this.OID == nServerObjectId)
                {
                    return this;
                }
                
                // Matches the line by the coupler's OID and resolves the line only on a hit.
                // Unlike the deep search, the line's own children are not searched.
                if (_fieldLineId.IsLoaded && _fieldLineId.OID == nServerObjectId)
                {
                    if (_fieldLine == null)
                    {
                        _fieldLine = ObjectInstanceHelper.GetOrCreateServerFromCoupler<Line>(SessionInstance, _fieldLineId);
                    }
                    Logger.DoLog("FindServerObject({0}) found {1}.", nServerObjectId, _fieldLine.ObjectType);
                    return _fieldLine;
                }
                
                if(_fieldProductionScheduleElements != null)
                {
                    result = _fieldProductionScheduleElements.InternalFindServerObject(nServerObjectId);
                    if (result != null)
                    {
                        return result;
                    }
                }
                
                if(_fieldComments != null)
                {
                    result = _fieldComments.InternalFindServerObject(nServerObjectId);
                    if (result != null)
                    {
                        return result;
                    }
                }
                
                if(_fieldExternalLinks != null)
                {
                    result = _fieldExternalLinks.InternalFindServerObject(nServerObjectId);
                    if (result != null)
                    {
                        return result;
                    }
                }
                
                result = OnInternalFindServerObject(nServerObjectId);
                return result;
            }
            catch (Exception ex)
            {
                Logger.DoLog("ProductionSchedule.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        
        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            try
            {
                // Children are recorded one level below the caller. Example: called with 0, the
                // line is added at level 1, and 1 is what gets passed on to the line and to the
                // collections.
                nHierarchyLevel++;

                // When only loaded objects are wanted, an unresolved line is skipped rather than
                // created.
                if (!bOnlyIncludeLoaded)
                {
                    if (_fieldLine == null && _fieldLineId.IsLoaded)
                    {
                        _fieldLine = ObjectInstanceHelper.GetOrCreateServerFromCoupler<Line>(SessionInstance, _fieldLineId);
                    }
                }
                
                if (_fieldLine != null && _fieldLine.IsServerObject)
                {
                    // A line already in the dictionary keeps its first recorded level, but its
                    // children are still collected again.
                    if ( !dictServerObjects.ContainsKey(_fieldLine) )
                    {
                        dictServerObjects.Add(_fieldLine, nHierarchyLevel);
                    }
                    _fieldLine.InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                
                // Collections that are resource objects are left out of the walk.
                if ( this._fieldProductionScheduleElements != null && !_fieldProductionScheduleElements.IsResourceObject ) 
                {				
                    _fieldProductionScheduleElements.InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                
                if ( this._fieldComments != null && !_fieldComments.IsResourceObject ) 
                {				
                    _fieldComments.InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                
                if ( this._fieldExternalLinks != null && !_fieldExternalLinks.IsResourceObject ) 
                {				
                    _fieldExternalLinks.InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                
                OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("ProductionSchedule.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        
        public override void InternalGetChildSubObjects(List<IObject> childObjects)
        {
            try
            {
                // Collections that are resource objects or named objects are skipped; the others
                // add their sub-objects to childObjects.
                if ( this._fieldProductionScheduleElements != null && !_fieldProductionScheduleElements.IsResourceObject && !_fieldProductionScheduleElements.IsNamedObject) 
                {				
                    _fieldProductionScheduleElements.InternalGetChildSubObjects(childObjects);
                }
                
                if ( this._fieldComments != null && !_fieldComments.IsResourceObject && !_fieldComments.IsNamedObject) 
                {				
                    _fieldComments.InternalGetChildSubObjects(childObjects);
                }
                
                if ( this._fieldExternalLinks != null && !_fieldExternalLinks.IsResourceObject && !_fieldExternalLinks.IsNamedObject) 
                {				
                    _fieldExternalLinks.InternalGetChildSubObjects(childObjects);
                }
                
                OnInternalGetChildSubObjects(childObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("ProductionSchedule.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        public override bool InternalIsReferencedInHierarchy(int nOid)
        {
            try
            {
                if (this.OID == nOid)
                {
                    return true;
                }
                
                // Only the cached line is checked. An unresolved coupler is not followed, so a
                // line that was never resolved contributes nothing here.
                if (_fieldLine != null)
                {
                    if(this._fieldLine.InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                    else if (_fieldLine.OID == nOid)
                    {
                        return true;
                    }
                }
                
                if (_fieldProductionScheduleElements != null)
                {
                    if(this._fieldProductionScheduleElements.InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                    else if (_fieldProductionScheduleElements.OID == nOid)
                    {
                        return true;
                    }
                }
                
                if (_fieldComments != null)
                {
                    if(this._fieldComments.InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                    else if (_fieldComments.OID == nOid)
                    {
                        return true;
                    }
                }
                
                if (_fieldExternalLinks != null)
                {
                    if(this._fieldExternalLinks.InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                    else if (_fieldExternalLinks.OID == nOid)
                    {
                        return true;
                    }
                }
                
                // Falls back to the custom hook when neither this object, the cached line nor any
                // collection matches.
                return OnInternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("ProductionSchedule.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
    }
}
