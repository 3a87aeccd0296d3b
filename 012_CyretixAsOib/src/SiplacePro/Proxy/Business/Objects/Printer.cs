/*
 * Keeps a local proxy of a printer object that lives on a remote object server, forwarding each
 * change through an IPrinter channel and caching the results in private fields. Server calls sit
 * in a loop limited by the session's MaxNumberOfRetryAttempts that retries only on
 * CommunicationException and SocketException, and creates and writes run inside a TransactionScope
 * that is committed after that loop. LoadData is the single point that fills the cached fields,
 * the Comments dictionary and the ExternalLinks list from a data contract; the constructors, Load,
 * Reload and LoadDataFromBase all end there. After loading, server notifications patch the same
 * fields by property or association id, IUndo swaps them back, and the Find and hierarchy methods
 * walk this object, its two collections and the lazily resolved PrinterType.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Runtime.Serialization;
    using Cyretix.As.Oib.Common.Proxy.Logging;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.RegionalSettings;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
    using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Files;
    using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces;
    using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Notifications;
    using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Interfaces;
    using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
    using Cyretix.As.Oib.SiplacePro.Proxy.Business.Exceptions;
    using Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces;
    using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
    using Cyretix.As.Oib.SiplacePro.Proxy.Types;

    /// <summary>
    /// The getters of IPName, IPAddress, the three flags and SoftwareVersion return cached fields
    /// and never call the channel, while IPAddressString, SoftwareVersions and GetIPAddressString
    /// ask the server on every call. The object is serializable; after deserialization the
    /// IDeserializationCallback hook attaches it to the session used for deserializing and then
    /// calls SetParentsAfterDeserialization.
    /// </summary>
    [Serializable]
    [SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework")]
    public sealed class Printer : ServerObjectBase, IDownloadableDevice, IDeserializationCallback, IProxy, IUndo
    {
        /// <summary>
        /// Integer form of the address, filled from load data, from the IPAddress setter and from
        /// Printer_IPAddress update packets. IPAddressString and PutIPAddressString go straight to
        /// the server and leave this field as it was, so it only catches up on the next load or
        /// notification.
        /// </summary>
        private int _fieldIPAddress;
        /// <summary>
        /// Null until the first LoadData. From then on the same instance is kept and re-synced on
        /// every later load, never replaced, so a reference obtained from Comments stays the live
        /// collection across Reload.
        /// </summary>
        private DictionaryProxy<int, string> _fieldComments;
        /// <summary>
        /// Same lifetime as the comments field: created by the first LoadData and afterwards only
        /// re-synced in place through SyncInternal or ClearInternal.
        /// </summary>
        private ListProxy<ExternalLink> _fieldExternalLinks;
        /// <summary>
        /// These start values match the DefaultValue attributes on the properties (empty strings
        /// for the name and software version, true for both download flags, false for traceability)
        /// and hold only until LoadData overwrites them.
        /// </summary>
        private string _fieldIPName = "";
        private bool _fieldPrinterRecipeDownload = true;
        private bool _fieldTraceabilitySystem;
        private bool _fieldRecipeDownload = true;
        private string _fieldSoftwareVersion = "";
        /// <summary>
        /// Holds only the OID of the printer type. It is readonly and never replaced; LoadData, the
        /// Type setter and undo change it through SetOID, and 0 is written when the type is
        /// cleared.
        /// </summary>
        private readonly Coupler _fieldTypeId = new Coupler();
        /// <summary>
        /// Cached PrinterType proxy built from _fieldTypeId on demand. Null means either that no
        /// type is set or that it has not been resolved yet, which is why readers test
        /// _fieldTypeId.IsLoaded before treating null as absent.
        /// </summary>
        private PrinterType _fieldType;

        /// <summary>
        /// The five obsolete overloads take no session and call no base constructor with one, so
        /// SessionInstance is whatever the parameterless base constructor provides. The overloads
        /// ending in a Session parameter do the same work but pass that session to the base class
        /// first.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use Printer(ProxyBizTypes.ResourceIDs resourceId, ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public Printer(ResourceIDs resourceId)
        {
            // The whole create, including every retry, runs in one TransactionScope. Commit is
            // reached only when the loop ends without an exception escaping; an error of any other
            // type is rethrown out of the using block before Commit.
            using (var commitScope = new TransactionScope(SessionInstance))
            {
                // numTries is changed only through the ref parameter of the ReliableChannelHelper
                // calls; the loop body never increments it itself. While the session is marked not
                // alive and is not initializing, a pass runs the liveness check instead of the
                // server call; once alive, or during initialization, the create call runs, and
                // success marks the service alive and breaks out.
                int numTries = 0;
                while (numTries < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numTries);
                        }
                        else
                        {
                            // Without a target folder the printer is created in the session's
                            // temporary folder for printer objects, which the server addresses by
                            // that folder's OID.
                            long tempOid = SessionInstance.GetTempFolder(ObjectServerType.Printer).OID_Long;

                            // The server creates the printer and returns its data contract;
                            // LoadData copies it into this proxy, so OID, fields and collections
                            // exist only after this call returns.
                            LoadData(GetChannel().CreateFromFolder_Int_Long((int)resourceId, tempOid));
                            SessionInstance.IsServiceAlive = true;

                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException ce)
                    {
                        // CommunicationException and SocketException are treated as transient:
                        // they go to the helper together with the retry counter and the loop runs
                        // again. Any other exception is logged and rethrown at once, ending the
                        // constructor.
                        ReliableChannelHelper.HandleCommunicationError(ref numTries, ce, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException se)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref numTries, se, SessionInstance);
                    }
                    catch (Exception e)
                    {
                        Logger.DoLog("Printer(ProxyBizTypes.ResourceIDs resourceId): Got exception!", Logger.LogLevel.Error, e);
                        throw;
                    }
                }


                commitScope.Commit();
            }
        }

        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use PrinterProxyBizTypes.ResourceIDs resourceId,ProxyBiz.Folder folder, ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public Printer(ResourceIDs resourceId, Folder folder)
        {
            using (var commitScope = new TransactionScope(SessionInstance))
            {
                int numTries = 0;
                while (numTries < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numTries);
                        }
                        else
                        {
                            // Same sequence as the first overload, but the printer is created
                            // directly in the given folder. A null folder fails when OID_Long is
                            // read inside the try; that NullReferenceException is not a
                            // communication error, so it is logged and rethrown without retry.
                            LoadData(GetChannel().CreateFromFolder_Int_Long((int)resourceId, folder.OID_Long));
                            SessionInstance.IsServiceAlive = true;

                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException ce)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref numTries, ce, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException se)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref numTries, se, SessionInstance);
                    }
                    catch (Exception e)
                    {
                        Logger.DoLog("Printer(ProxyBizTypes.ResourceIDs resourceId,ProxyBiz.Folder folder): Got exception!", Logger.LogLevel.Error, e);
                        throw;
                    }
                }


                commitScope.Commit();
            }
        }

        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use Printer(ProxyBizTypes.ResourceIDs resourceId,string strName,string strUserText, ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public Printer(ResourceIDs resourceId, string strName, string strUserText)
        {
            using (var commitScope = new TransactionScope(SessionInstance))
            {
                int numTries = 0;
                while (numTries < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numTries);
                        }
                        else
                        {
                            long tempOid = SessionInstance.GetTempFolder(ObjectServerType.Printer).OID_Long;

                            // The name and user text travel in the same create call as the folder,
                            // so the server object never exists without them.
                            LoadData(GetChannel().CreateFromFolderWithNameUserText_Int_Long((int)resourceId, tempOid, strName, strUserText));
                            SessionInstance.IsServiceAlive = true;

                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException ce)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref numTries, ce, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException se)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref numTries, se, SessionInstance);
                    }
                    catch (Exception e)
                    {
                        Logger.DoLog("Printer(ProxyBizTypes.ResourceIDs resourceId,string strName,string strUserText): Got exception!", Logger.LogLevel.Error, e);
                        throw;
                    }
                }


                commitScope.Commit();
            }
        }

        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use Printer(ProxyBizTypes.ResourceIDs resourceId,ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public Printer(ResourceIDs resourceId, Folder folder, string strName, string strUserText)
        {
            using (var commitScope = new TransactionScope(SessionInstance))
            {
                int numTries = 0;
                while (numTries < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numTries);
                        }
                        else
                        {
                            // Given folder plus name and user text, all in one create call.
                            LoadData(GetChannel().CreateFromFolderWithNameUserText_Int_Long((int)resourceId, folder.OID_Long, strName, strUserText));
                            SessionInstance.IsServiceAlive = true;

                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException ce)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref numTries, ce, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException se)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref numTries, se, SessionInstance);
                    }
                    catch (Exception e)
                    {
                        Logger.DoLog("Printer(ProxyBizTypes.ResourceIDs resourceId,ProxyBiz.Folder folder,string strName,string strUserText): Got exception!", Logger.LogLevel.Error, e);
                        throw;
                    }
                }


                commitScope.Commit();
            }
        }

        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use Printer(ProxyBizTypes.ResourceIDs resourceId,ProxyBiz.Folder folder,string strName, ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public Printer(ResourceIDs resourceId, Folder folder, string strName)
        {
            using (var commitScope = new TransactionScope(SessionInstance))
            {
                int numTries = 0;
                while (numTries < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numTries);
                        }
                        else
                        {
                            // Name-only variant: the create call receives the folder and name but
                            // no user text.
                            LoadData(GetChannel().CreateFromFolderWithName_Int_Long((int)resourceId, folder.OID_Long, strName));
                            SessionInstance.IsServiceAlive = true;

                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException ce)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref numTries, ce, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException se)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref numTries, se, SessionInstance);
                    }
                    catch (Exception e)
                    {
                        Logger.DoLog("Printer(ProxyBizTypes.ResourceIDs resourceId,ProxyBiz.Folder folder,string strName): Got exception!", Logger.LogLevel.Error, e);
                        throw;
                    }
                }


                commitScope.Commit();
            }
        }

        /// <summary>
        /// From here on the overloads mirror the obsolete ones one to one, but the base class
        /// receives the given session first, so the temporary folder lookup, the channel and the
        /// transaction all belong to that session.
        /// </summary>
        public Printer(ResourceIDs resourceId, Session session)
            : base(session)
        {
            using (var commitScope = new TransactionScope(SessionInstance))
            {
                int numTries = 0;
                while (numTries < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numTries);
                        }
                        else
                        {
                            // Temporary folder of the session passed in, not of a default session.
                            long tempOid = SessionInstance.GetTempFolder(ObjectServerType.Printer).OID_Long;

                            LoadData(GetChannel().CreateFromFolder_Int_Long((int)resourceId, tempOid));
                            SessionInstance.IsServiceAlive = true;

                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException ce)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref numTries, ce, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException se)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref numTries, se, SessionInstance);
                    }
                    catch (Exception e)
                    {
                        Logger.DoLog("Printer(ProxyBizTypes.ResourceIDs resourceId, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, e);
                        throw;
                    }
                }


                commitScope.Commit();
            }
        }

        public Printer(ResourceIDs resourceId, Folder folder, Session session)
            : base(session)
        {
            using (var commitScope = new TransactionScope(SessionInstance))
            {
                int numTries = 0;
                while (numTries < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numTries);
                        }
                        else
                        {
                            // Creates in the given folder; as with the obsolete overload, folder
                            // must not be null.
                            LoadData(GetChannel().CreateFromFolder_Int_Long((int)resourceId, folder.OID_Long));
                            SessionInstance.IsServiceAlive = true;

                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException ce)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref numTries, ce, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException se)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref numTries, se, SessionInstance);
                    }
                    catch (Exception e)
                    {
                        Logger.DoLog("Printer(ProxyBizTypes.ResourceIDs resourceId,ProxyBiz.Folder folder, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, e);
                        throw;
                    }
                }


                commitScope.Commit();
            }
        }

        public Printer(ResourceIDs resourceId, string strName, string strUserText, Session session)
            : base(session)
        {
            using (var commitScope = new TransactionScope(SessionInstance))
            {
                int numTries = 0;
                while (numTries < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numTries);
                        }
                        else
                        {
                            long tempOid = SessionInstance.GetTempFolder(ObjectServerType.Printer).OID_Long;

                            // Temporary folder plus name and user text, in one server call.
                            LoadData(GetChannel().CreateFromFolderWithNameUserText_Int_Long((int)resourceId, tempOid, strName, strUserText));
                            SessionInstance.IsServiceAlive = true;

                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException ce)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref numTries, ce, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException se)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref numTries, se, SessionInstance);
                    }
                    catch (Exception e)
                    {
                        Logger.DoLog("Printer(ProxyBizTypes.ResourceIDs resourceId,string strName,string strUserText, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, e);
                        throw;
                    }
                }


                commitScope.Commit();
            }
        }

        public Printer(ResourceIDs resourceId, Folder folder, string strName, string strUserText, Session session)
            : base(session)
        {
            using (var commitScope = new TransactionScope(SessionInstance))
            {
                int numTries = 0;
                while (numTries < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numTries);
                        }
                        else
                        {
                            // Folder, name and user text in one create call against the given
                            // session.
                            LoadData(GetChannel().CreateFromFolderWithNameUserText_Int_Long((int)resourceId, folder.OID_Long, strName, strUserText));
                            SessionInstance.IsServiceAlive = true;

                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException ce)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref numTries, ce, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException se)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref numTries, se, SessionInstance);
                    }
                    catch (Exception e)
                    {
                        Logger.DoLog("Printer(ProxyBizTypes.ResourceIDs resourceId,ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, e);
                        throw;
                    }
                }


                commitScope.Commit();
            }
        }

        public Printer(ResourceIDs resourceId, Folder folder, string strName, Session session)
            : base(session)
        {
            using (var commitScope = new TransactionScope(SessionInstance))
            {
                int numTries = 0;
                while (numTries < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numTries);
                        }
                        else
                        {
                            // Folder and name only, no user text.
                            LoadData(GetChannel().CreateFromFolderWithName_Int_Long((int)resourceId, folder.OID_Long, strName));
                            SessionInstance.IsServiceAlive = true;

                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException ce)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref numTries, ce, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException se)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref numTries, se, SessionInstance);
                    }
                    catch (Exception e)
                    {
                        Logger.DoLog("Printer(ProxyBizTypes.ResourceIDs resourceId,ProxyBiz.Folder folder,string strName, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, e);
                        throw;
                    }
                }


                commitScope.Commit();
            }
        }

        /// <summary>
        /// The internal constructors wrap a printer that already exists on the server, found by
        /// OID, found by path, or taken from a data contract already in hand. None of them opens a
        /// TransactionScope, since nothing is created.
        /// </summary>
        internal Printer(long nOid, Session session)
            : base(session)
        {
            Load(nOid);
        }

        internal Printer(string strPath, Session session)
            : base(session)
        {
            Load(strPath);
        }

        internal Printer(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Printer data, Session session)
            : base(session)
        {
            LoadData(data);
        }

        /// <summary>
        /// The general named-object contract is cast to the printer contract; a contract of another
        /// type makes this cast throw InvalidCastException, unlike LoadDataFromBase, which skips a
        /// mismatch silently.
        /// </summary>
        internal Printer(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.NamedObjectBase data, Session session)
            : base(session)
        {
            LoadData((Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Printer)data);
        }

        /// <summary>
        /// Fetches the printer by OID with the same retry loop as the constructors, but opens no
        /// TransactionScope.
        /// </summary>
        private void Load(long nOid)
        {
            int numTries = 0;
            while (numTries < SessionInstance.MaxNumberOfRetryAttempts)
            {
                try
                {
                    if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                    {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numTries);
                    }
                    else
                    {
                        LoadData(GetChannel().LoadNi_Long(nOid));
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                }
                catch (System.ServiceModel.CommunicationException ce)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref numTries, ce, SessionInstance);
                }
                catch (System.Net.Sockets.SocketException se)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref numTries, se, SessionInstance);
                }
                catch (Exception e)
                {
                    Logger.DoLog("Printer.Load(int nOid): Got exception!", Logger.LogLevel.Error, e);
                    throw;
                }
            }
        }

        /// <summary>
        /// Same as the OID overload, but the server resolves the printer from a path string.
        /// </summary>
        private void Load(string strPath)
        {
            int numTries = 0;
            while (numTries < SessionInstance.MaxNumberOfRetryAttempts)
            {
                try
                {
                    if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                    {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numTries);
                    }
                    else
                    {
                        LoadData(GetChannel().LoadNi(strPath));
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                }
                catch (System.ServiceModel.CommunicationException ce)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref numTries, ce, SessionInstance);
                }
                catch (System.Net.Sockets.SocketException se)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref numTries, se, SessionInstance);
                }
                catch (Exception e)
                {
                    Logger.DoLog("Printer.Load(string strPath): Got exception!", Logger.LogLevel.Error, e);
                    throw;
                }
            }
        }

        /// <summary>
        /// Entry point for callers that only have the base contract type. A null contract or one of
        /// another type is skipped without error, so the proxy keeps its current state.
        /// </summary>
        internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data)
        {
            var castData = data as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Printer;
            if (castData != null)
            {
                LoadData(castData);
            }
        }

        /// <summary>
        /// Runs under LockObject, so two LoadData calls on the same proxy cannot interleave.
        /// IsLoaded is false for the whole body and set true only at the end; if anything inside
        /// throws, it stays false. Primitive fields are overwritten wholesale, the two collections
        /// are created on first load and re-synced on later ones, and the type coupler is reset so
        /// Type resolves again from the new OID.
        /// </summary>
        internal void LoadData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Printer data)
        {
            lock (LockObject)
            {
                // The OID logged here is the one received, before a negative OID is mapped below.
                Logger.DoLog("Loading Printer with OID: {0}", data.OID_Long);

                // Never overwrite resource objects with loaded objects.
                // Can result in infinate recursion.
                if (IsLoaded && IsResourceObject) return;

                IsLoaded = false;

                // Replace negative OIDs that arrive from server as Map Oids.
                if (data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey(data.OID_Long))
                {
                    // Example: if the server sends -5 and MapOids maps -5 to 1234, the contract
                    // itself is rewritten to 1234 before SetOid, so the proxy takes the mapped
                    // value. A negative OID without an entry in MapOids is kept as it is.
                    data.OID_Long = SessionInstance.MapOids[data.OID_Long];
                }

                // SetOid has to come before the base load and the cache registration that follow,
                // because the proxy is registered in the object cache under OID_Long.
                SetOid(data.OID_Long);

                {
                    // Retrieve base data if any
                    base.LoadData(data);

                    // Load primitive properties
                    SessionInstance.ObjectCache.AddNamedObject(OID_Long, this);

                    // These assignments bypass the property setters, so loading sends nothing to
                    // the server and hands nothing to RollbackManager. The proxy was already
                    // registered in the session's object cache just above, before these fields are
                    // filled.
                    _fieldIPName = data.IPName;
                    _fieldIPAddress = data.IPAddress;
                    _fieldPrinterRecipeDownload = data.PrinterRecipeDownload;
                    _fieldTraceabilitySystem = data.TraceabilitySystem;
                    _fieldRecipeDownload = data.RecipeDownload;
                    _fieldSoftwareVersion = data.SoftwareVersion;

                    // Load collections
                    if (_fieldComments == null)
                    {
                        var collectionConstraints = new List<bool>();
                        collectionConstraints.Add(false);

                        // Resource printers get a dictionary with no association id and no change
                        // handlers, so this class never forwards edits to their Comments to the
                        // server. All other printers have Adding, Removing and Clearing wired to
                        // the server calls in the handlers further down.
                        if (IsResourceObject)
                        {
                            _fieldComments = new DictionaryProxy<int, string>(SessionInstance, this, false, collectionConstraints);
                        }
                        else
                        {
                            _fieldComments = new DictionaryProxy<int, string>(SessionInstance, this, AssociationId.Printer_m_spComments, false, collectionConstraints);
                            _fieldComments.DictionaryAdding += OnCommentsAdding;
                            _fieldComments.DictionaryRemoving += OnCommentsRemoving;
                            _fieldComments.DictionaryClearing += OnCommentsClearing;
                        }

                        // Null comment data on first load simply leaves the new dictionary empty.
                        // Each record maps the comment key to a pair whose Value is the text and
                        // whose Key is passed as the third argument, the same value that
                        // ContainsCollectionRecord compares on later loads.
                        if (data.Comments_CR_Long != null)
                        {
                            foreach (var collectionRecord in data.Comments_CR_Long)
                            {
                                _fieldComments.AddInternal(collectionRecord.Key, collectionRecord.Value.Value, collectionRecord.Value.Key);
                            }
                        }
                    }
                    else
                    {
                        if (data.Comments_CR_Long != null)
                        {
                            // Re-sync on a later load. keysToRemove starts from the keys the
                            // helper returns; each incoming record that is not already present
                            // with the same key and record value is added, first removing any
                            // entry under that key. Example: existing {1, 2}, incoming record for
                            // key 1 with a new record value: key 1 is removed, dropped from
                            // keysToRemove and re-added; if the helper had listed keys 1 and 2,
                            // key 2 is then removed by the final loop.
                            var keysToRemove = CollectionHelper.GetItemsToBeRemovedSimple(ref _fieldComments, data.Comments_CR_Long);
                            foreach (var collectionRecord in data.Comments_CR_Long)
                            {
                                if (_fieldComments.ContainsCollectionRecord(collectionRecord.Key, collectionRecord.Value.Key) == false)
                                {
                                    if (_fieldComments.ContainsKey(collectionRecord.Key))
                                    {
                                        _fieldComments.RemoveInternal(collectionRecord.Key);
                                        // Dropping the key here matters: the entry is re-added on
                                        // the next step, and leaving the key in keysToRemove would
                                        // make the final loop delete the fresh entry.
                                        keysToRemove.Remove(collectionRecord.Key);
                                    }

                                    _fieldComments.AddInternal(collectionRecord.Key, collectionRecord.Value.Value, collectionRecord.Value.Key);
                                }
                            }

                            foreach (var key in keysToRemove)
                            {
                                _fieldComments.RemoveInternal(key);
                            }
                        }
                        else
                        {
                            // On a later load, missing comment data clears the existing
                            // dictionary, whereas on the first load it only left a new one empty.
                            _fieldComments.ClearInternal();
                        }
                    }

                    if (_fieldExternalLinks == null)
                    {
                        // Resource printers get a list without association id or handlers; the
                        // others also have Swapping and Moving wired, since this list supports
                        // reordering on the server.
                        if (IsResourceObject)
                        {
                            _fieldExternalLinks = new ListProxy<ExternalLink>(SessionInstance, this, false, false);
                        }
                        else
                        {
                            _fieldExternalLinks = new ListProxy<ExternalLink>(SessionInstance, this, AssociationId.Printer_m_spExternalLinks, false, false);
                            _fieldExternalLinks.ListAdding += OnExternalLinksAdding;
                            _fieldExternalLinks.ListRemoving += OnExternalLinksRemoving;
                            _fieldExternalLinks.ListClearing += OnExternalLinksClearing;
                            _fieldExternalLinks.ListSwapping += OnExternalLinksSwapping;
                            _fieldExternalLinks.ListMoving += OnExternalLinksMoving;
                        }

                        if (data.ExternalLinks != null)
                        {
                            foreach (var item in data.ExternalLinks)
                            {
                                var t = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ExternalLink, ExternalLink>(SessionInstance, item, _fieldExternalLinks, AssociationId.Printer_m_spExternalLinks, false);
                                // Each contract item becomes an ExternalLink proxy bound to this
                                // list and to the Printer_m_spExternalLinks association, then is
                                // appended; the -1 is passed to AddInternal as given.
                                _fieldExternalLinks.AddInternal(t, -1);
                            }
                        }
                    }
                    else
                    {
                        if (data.ExternalLinks != null)
                        {
                            // Get a mapping of existing objects in the list
                            Dictionary<long, ExternalLink> existingObjects = CollectionHelper.GetNewIndexesAndObjects(_fieldExternalLinks, data.ExternalLinks);

                            // Loop through the new list and re-use the oid from the map of existing objects, if needed.
                            var newList = new List<ExternalLink>(data.ExternalLinks.Count);
                            // nIndex is the position in the incoming list and is the key used
                            // against existingObjects. Example: for three incoming links and a map
                            // {0: A, 2: C}, A and C are reloaded from items 0 and 2 and kept as
                            // the same objects, item 1 gets a fresh proxy, and newList becomes [A,
                            // new, C].
                            int nIndex = 0;
                            foreach (var item in data.ExternalLinks)
                            {
                                ExternalLink typeToAdd = null;
                                if (existingObjects.ContainsKey(nIndex))
                                {
                                    typeToAdd = existingObjects[nIndex];
                                    // A reused link is refreshed from the new item, so holders of
                                    // the old reference see current data.
                                    typeToAdd.LoadData(item);
                                }
                                else
                                {
                                    typeToAdd = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ExternalLink, ExternalLink>(SessionInstance, item, _fieldExternalLinks, AssociationId.Printer_m_spExternalLinks, false);
                                }

                                newList.Add(typeToAdd);
                                ++nIndex;
                            }

                            // The list is updated once with the whole new sequence rather than
                            // item by item.
                            _fieldExternalLinks.SyncInternal(newList);
                        }
                        else
                        {
                            // Missing link data on a later load clears the existing list.
                            _fieldExternalLinks.ClearInternal();
                        }
                    }

                    // Load couplers
                    _fieldTypeId.SetOID(data.Type_Long, SessionInstance);
                    // The type proxy is dropped rather than re-resolved; the next Type read, deep
                    // search or server-object search rebuilds it from the coupler, so a changed
                    // type OID is picked up then.
                    _fieldType = null;

                    UpdateObjectType(ObjectType.Printer);
                    // Called last inside the lock and before IsLoaded turns true, so code it runs
                    // sees all fields and collections already filled.
                    OnLoadDataComplete(data);
                }
                IsLoaded = true;
            }
        }

        /// <summary>
        /// Single-attempt reload: no liveness check and no retry loop, so a communication error is
        /// logged and rethrown like any other exception, and the service is marked alive only after
        /// a successful load.
        /// </summary>
        internal override void ReloadInitialize()
        {
            try
            {
                Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Printer loadData = GetChannel().LoadNi_Long(OID_Long);
                LoadData(loadData);
                SessionInstance.IsServiceAlive = true;
            }
            catch (Exception e)
            {
                Logger.DoLog("Printer.ReloadInitialize(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }

        /// <summary>
        /// Reload with the usual retry loop and liveness check; the printer is fetched again by its
        /// current OID and re-synced in place through LoadData.
        /// </summary>
        public override void Reload()
        {
            int numTries = 0;
            while (numTries < SessionInstance.MaxNumberOfRetryAttempts)
            {
                try
                {
                    if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                    {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numTries);
                    }
                    else
                    {
                        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Printer loadData = GetChannel().LoadNi_Long(OID_Long);
                        LoadData(loadData);
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                }
                catch (System.ServiceModel.CommunicationException ce)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref numTries, ce, SessionInstance);
                }
                catch (System.Net.Sockets.SocketException se)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref numTries, se, SessionInstance);
                }
                catch (Exception e)
                {
                    Logger.DoLog("Printer.Reload(): Got exception!", Logger.LogLevel.Error, e);
                    throw;
                }
            }
        }

        /// <summary>
        /// These handlers run when a non-resource collection is edited. Each makes one server call
        /// in its own TransactionScope without the retry loop, so a communication failure reaches
        /// the code that edited the collection. Only this add handler returns a real value, the OID
        /// the server gives the new comment record; the others always return -1.
        /// </summary>
        private long OnCommentsAdding(object sender, DictionaryChangeArgs args)
        {
            long oid = -1;

            using (var commitScope = new TransactionScope(SessionInstance))
            {
                // args.Key and args.Value are cast to int and string, so an entry of another type
                // throws InvalidCastException before the server is called.
                oid = GetChannel().CommentsAdd2_Long(OID_Long, (int)args.Key, (string)args.Value);
                commitScope.Commit();
            }

            return oid;
        }

        private long OnCommentsRemoving(object sender, DictionaryChangeArgs args)
        {
            long oid = -1;

            using (var commitScope = new TransactionScope(SessionInstance))
            {
                // Removal is by key only; the server is not told the text.
                GetChannel().CommentsRemove_Long(OID_Long, (int)args.Key);
                commitScope.Commit();
            }

            return oid;
        }

        private long OnCommentsClearing(object sender, DictionaryChangeArgs args)
        {
            long oid = -1;

            using (var commitScope = new TransactionScope(SessionInstance))
            {
                GetChannel().CommentsClear_Long(OID_Long);
                commitScope.Commit();
            }

            return oid;
        }

        private long OnExternalLinksAdding(object sender, ListChangeArgs args)
        {
            long oid = -1;

            using (var commitScope = new TransactionScope(SessionInstance))
            {
                // The link must belong to this proxy's session before its OID is sent. The check
                // runs inside the scope, so a failure leaves Commit unreached.
                ValidateObjectSessionInstances(args.Item);
                GetChannel().ExternalLinksAdd_Long(OID_Long, ((ExternalLink)args.Item).OID_Long);
                commitScope.Commit();
            }

            return oid;
        }

        private long OnExternalLinksRemoving(object sender, ListChangeArgs args)
        {
            long oid = -1;

            using (var commitScope = new TransactionScope(SessionInstance))
            {
                // The server removes by position, so the index is looked up in ExternalLinks when
                // the handler runs; the item must still be in the list at that moment.
                GetChannel().ExternalLinksRemove_Long(OID_Long, ExternalLinks.IndexOf((ExternalLink)args.Item));
                commitScope.Commit();
            }

            return oid;
        }

        private long OnExternalLinksClearing(object sender, ListChangeArgs args)
        {
            long oid = -1;

            using (var commitScope = new TransactionScope(SessionInstance))
            {
                GetChannel().ExternalLinksClear_Long(OID_Long);
                commitScope.Commit();
            }

            return oid;
        }

        private long OnExternalLinksSwapping(object sender, ListChangeArgs args)
        {
            long oid = -1;

            using (var commitScope = new TransactionScope(SessionInstance))
            {
                // Value1 and Value2 are passed through as the two positions; the same holds for
                // the move handler below.
                GetChannel().ExternalLinksSwap_Long(OID_Long, args.Value1, args.Value2);
                commitScope.Commit();
            }

            return oid;
        }

        private long OnExternalLinksMoving(object sender, ListChangeArgs args)
        {
            long oid = -1;

            using (var commitScope = new TransactionScope(SessionInstance))
            {
                GetChannel().ExternalLinksMove_Long(OID_Long, args.Value1, args.Value2);
                commitScope.Commit();
            }

            return oid;
        }

        private void OnPutIPAddressStringBusinessRuleCheck(string newVal)
        {
        }

        /// <summary>
        /// Deserialized proxies are attached to the session that Session holds for deserialization
        /// while it is in progress.
        /// </summary>
        void IDeserializationCallback.OnDeserialization(object sender)
        {
            SetSessionInstance(Session.InitializingSessionForDeserialization);
            // Only resource printers are put in the static object cache, and nothing is added when
            // no session was set.
            if (_session != null && IsResourceObject)
            {
                _session.ObjectCache.AddStaticObject(OID_Long, this);
            }

            SetParentsAfterDeserialization();
        }

        [RangeValue(50)]
        [DefaultValue("")]
        [Documentation("Printer computer or 'Host' name.")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        /// <summary>
        /// Printer computer or 'Host' name.
        /// </summary>
        public string IPName
        {
            get { return _fieldIPName; }
            set
            {
                // Assigning the current value returns at once, so a no-op makes no server call,
                // opens no transaction and records no rollback. String Equals is ordinal, so a
                // change of letter case counts as a change.
                if (_fieldIPName.Equals(value))
                {
                    return;
                }

                using (var commitScope = new TransactionScope(SessionInstance))
                {
                    int numTries = 0;
                    while (numTries < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numTries);
                            }
                            else
                            {
                                // Server first, then RollbackManager with the old value, then the
                                // field: if the server call throws, neither the rollback record
                                // nor the cached value changes. Example: IPName "hostA" set to
                                // "hostB" sends "hostB", hands "hostA" to RollbackManager, then
                                // caches "hostB".
                                GetChannel().set_IPName_Long(OID_Long, value);
                                RollbackManager.Set(_fieldIPName, PropertyId.Printer_IPName, this);
                                _fieldIPName = value;
                                SessionInstance.IsServiceAlive = true;

                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException ce)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref numTries, ce, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException se)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref numTries, se, SessionInstance);
                        }
                        catch (Exception e)
                        {
                            Logger.DoLog("Printer:string IPName: Got exception!", Logger.LogLevel.Error, e);
                            throw;
                        }
                    }


                    commitScope.Commit();
                }
            }
        }

        [DefaultValue(0)]
        [Documentation("For internal use only (VB Developers).  Refer to PutIPAddressString and GetIPAddressString to work with a printer computer's IP address.")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        /// <summary>
        /// For internal use only (VB Developers).  Refer to PutIPAddressString and GetIPAddressString to work with a printer computer's IP address.
        /// </summary>
        public int IPAddress
        {
            get { return _fieldIPAddress; }
            set
            {
                if (_fieldIPAddress.Equals(value))
                {
                    return;
                }

                using (var commitScope = new TransactionScope(SessionInstance))
                {
                    int numTries = 0;
                    while (numTries < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numTries);
                            }
                            else
                            {
                                // Same server-first order as IPName; the int comparison above
                                // already skipped equal values.
                                GetChannel().set_IPAddress_Long(OID_Long, value);
                                RollbackManager.Set(_fieldIPAddress, PropertyId.Printer_IPAddress, this);
                                _fieldIPAddress = value;
                                SessionInstance.IsServiceAlive = true;

                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException ce)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref numTries, ce, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException se)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref numTries, se, SessionInstance);
                        }
                        catch (Exception e)
                        {
                            Logger.DoLog("Printer:int IPAddress: Got exception!", Logger.LogLevel.Error, e);
                            throw;
                        }
                    }


                    commitScope.Commit();
                }
            }
        }

        [Documentation("Comments")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [Model(true)]
        [CollectionType("int", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Int, PropertyId.CommentCollection_Token1)]
        [CollectionType("string", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.String, PropertyId.CommentCollection_Token2)]
        [PropertyStereoType(PropertyType.Collection)]
        /// <summary>
        /// Comments
        /// </summary>
        public DictionaryProxy<int, string> Comments
        {
            // Returns null until LoadData has run once.
            get { return _fieldComments; }
        }

        [Documentation("Collection which contains references to external documents.")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [Model(true)]
        [CollectionType("ExternalLink", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Object, PropertyId.ExternalLinkCollection_Token1)]
        [PropertyStereoType(PropertyType.Collection)]
        /// <summary>
        /// Collection which contains references to external documents.
        /// </summary>
        public ListProxy<ExternalLink> ExternalLinks
        {
            // Returns null until LoadData has run once; resource printers get a list whose edits
            // are not forwarded to the server.
            get { return _fieldExternalLinks; }
        }

        [DefaultValue(true)]
        [Documentation("True in case a recipe is downloaded to the printer. False in case the user handles the programming of the printer directly at the device.")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        /// <summary>
        /// True in case a recipe is downloaded to the printer. False in case the user handles the programming of the printer directly at the device.
        /// </summary>
        public bool PrinterRecipeDownload
        {
            get { return _fieldPrinterRecipeDownload; }
            set
            {
                if (_fieldPrinterRecipeDownload.Equals(value))
                {
                    return;
                }

                using (var commitScope = new TransactionScope(SessionInstance))
                {
                    int numTries = 0;
                    while (numTries < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numTries);
                            }
                            else
                            {
                                // Same change sequence as the other cached setters: server call,
                                // rollback with the old flag, then the field.
                                GetChannel().set_PrinterRecipeDownload_Long(OID_Long, value);
                                RollbackManager.Set(_fieldPrinterRecipeDownload, PropertyId.Printer_PrinterRecipeDownload, this);
                                _fieldPrinterRecipeDownload = value;
                                SessionInstance.IsServiceAlive = true;

                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException ce)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref numTries, ce, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException se)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref numTries, se, SessionInstance);
                        }
                        catch (Exception e)
                        {
                            Logger.DoLog("Printer:bool PrinterRecipeDownload: Got exception!", Logger.LogLevel.Error, e);
                            throw;
                        }
                    }


                    commitScope.Commit();
                }
            }
        }

        [DefaultValue(false)]
        [Documentation("Determines if tracedata will be generated from the printer. Used in conjunction with the trace data activation in the recipe. Is licensed.")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        /// <summary>
        /// Determines if tracedata will be generated from the printer. Used in conjunction with the trace data activation in the recipe. Is licensed.
        /// </summary>
        public bool TraceabilitySystem
        {
            get { return _fieldTraceabilitySystem; }
            set
            {
                if (_fieldTraceabilitySystem.Equals(value))
                {
                    return;
                }

                using (var commitScope = new TransactionScope(SessionInstance))
                {
                    int numTries = 0;
                    while (numTries < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numTries);
                            }
                            else
                            {
                                // Setting the flag goes through the server like the others; the
                                // cached value changes only after the call returns.
                                GetChannel().set_TraceabilitySystem_Long(OID_Long, value);
                                RollbackManager.Set(_fieldTraceabilitySystem, PropertyId.Printer_TraceabilitySystem, this);
                                _fieldTraceabilitySystem = value;
                                SessionInstance.IsServiceAlive = true;

                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException ce)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref numTries, ce, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException se)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref numTries, se, SessionInstance);
                        }
                        catch (Exception e)
                        {
                            Logger.DoLog("Printer:bool TraceabilitySystem: Got exception!", Logger.LogLevel.Error, e);
                            throw;
                        }
                    }


                    commitScope.Commit();
                }
            }
        }

        [DefaultValue(true)]
        [Documentation("True in case a recipe is downloaded to the printer. False in case the user handles the programming of the printer directly at the device.")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        /// <summary>
        /// True in case a recipe is downloaded to the printer. False in case the user handles the programming of the printer directly at the device.
        /// </summary>
        public bool RecipeDownload
        {
            // Read-only here: it changes only through LoadData and Printer_RecipeDownload update
            // packets, and IUndo has no case for it.
            get { return _fieldRecipeDownload; }
        }

        [RangeValue(15)]
        [DefaultValue("255.255.255.255")]
        [Documentation("Specify the IP Address string")]
        [Model(false)]
        /// <summary>
        /// Specify the IP Address string
        /// </summary>
        public string IPAddressString
        {
            get
            {
                // Not cached: each read is a server round trip under the retry loop. returnValue
                // stays null if the loop ends without a successful call.
                string returnValue = null;
                int numTries = 0;
                while (numTries < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numTries);
                        }
                        else
                        {
                            returnValue = GetChannel().get_IPAddressString_Long(OID_Long);
                            SessionInstance.IsServiceAlive = true;

                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException ce)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref numTries, ce, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException se)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref numTries, se, SessionInstance);
                    }
                    catch (Exception e)
                    {
                        Logger.DoLog("Printer:string IPAddressString: Got exception!", Logger.LogLevel.Error, e);
                        throw;
                    }
                }
                return returnValue;
            }
            set
            {
                // No equality check and no rollback entry: every assignment is sent to the server,
                // and no cached field is touched, so IPAddress keeps its old number until a
                // notification or reload arrives.
                using (var commitScope = new TransactionScope(SessionInstance))
                {
                    int numTries = 0;
                    while (numTries < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numTries);
                            }
                            else
                            {
                                GetChannel().set_IPAddressString_Long(OID_Long, value);
                                SessionInstance.IsServiceAlive = true;

                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException ce)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref numTries, ce, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException se)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref numTries, se, SessionInstance);
                        }
                        catch (Exception e)
                        {
                            Logger.DoLog("Printer:string IPAddressString: Got exception!", Logger.LogLevel.Error, e);
                            throw;
                        }
                    }


                    commitScope.Commit();
                }
            }
        }

        [Documentation("Returns a string Array of the available Software Versions for this Printer (Type)")]
        [Model(false)]
        /// <summary>
        /// Returns a string Array of the available Software Versions for this Printer (Type)
        /// </summary>
        public ArrayList SoftwareVersions
        {
            get
            {
                // Fetched from the server on every read as an untyped ArrayList; null if the loop
                // ends without a successful call.
                ArrayList returnValue = null;
                int numTries = 0;
                while (numTries < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numTries);
                        }
                        else
                        {
                            returnValue = GetChannel().get_SoftwareVersions_Long(OID_Long);
                            SessionInstance.IsServiceAlive = true;

                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException ce)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref numTries, ce, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException se)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref numTries, se, SessionInstance);
                    }
                    catch (Exception e)
                    {
                        Logger.DoLog("Printer:System.Collections.ArrayList SoftwareVersions: Got exception!", Logger.LogLevel.Error, e);
                        throw;
                    }
                }
                return returnValue;
            }
        }

        [RangeValue(50)]
        [DefaultValue("")]
        [Documentation("Software version which is installed on the printer.")]
        [Model(true)]
        /// <summary>
        /// Software version which is installed on the printer.
        /// </summary>
        public string SoftwareVersion
        {
            get { return _fieldSoftwareVersion; }
            set
            {
                if (_fieldSoftwareVersion.Equals(value))
                {
                    return;
                }

                using (var commitScope = new TransactionScope(SessionInstance))
                {
                    int numTries = 0;
                    while (numTries < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numTries);
                            }
                            else
                            {
                                // Same server-first order as IPName, so a failed call leaves the
                                // cached version and rollback state unchanged.
                                GetChannel().set_SoftwareVersion_Long(OID_Long, value);
                                RollbackManager.Set(_fieldSoftwareVersion, PropertyId.Printer_SoftwareVersion, this);
                                _fieldSoftwareVersion = value;
                                SessionInstance.IsServiceAlive = true;

                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException ce)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref numTries, ce, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException se)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref numTries, se, SessionInstance);
                        }
                        catch (Exception e)
                        {
                            Logger.DoLog("Printer:string SoftwareVersion: Got exception!", Logger.LogLevel.Error, e);
                            throw;
                        }
                    }


                    commitScope.Commit();
                }
            }
        }

        [Documentation("Coupler containing the current (live) PrinterType object")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework")]
        [DefaultValue((string)null)]
        [Model(true)]
        [PropertyStereoType(PropertyType.Coupler)]
        /// <summary>
        /// Coupler containing the current (live) PrinterType object
        /// </summary>
        public PrinterType Type
        {
            get
            {
                try
                {
                    // Lazy resolve: the proxy is built only when none is cached and the coupler
                    // holds an OID, then kept in _fieldType until the next LoadData or an undo
                    // replaces it.
                    if (_fieldType == null && _fieldTypeId.IsLoaded)
                    {
                        _fieldType = ObjectInstanceHelper.GetOrCreateServerFromCoupler<PrinterType>(SessionInstance, _fieldTypeId);
                    }

                    return _fieldType;
                }
                catch (Exception e)
                {
                    Logger.DoLog("Printer:ProxyBiz.PrinterType Type: Got exception!", Logger.LogLevel.Error, e);
                    throw;
                }
            }
            set
            {
                // Returns silently when the value equals the cached type, or when null is assigned
                // while no type OID is held, so neither case reaches the server.
                if ((_fieldType != null && _fieldType.Equals(value)) ||
                    (_fieldTypeId.IsLoaded == false && value == null))
                {
                    return;
                }

                ValidateObjectSessionInstances(value);
                // A type can be set only once. Example: a new printer without type accepts
                // PrinterType X; assigning Y later passes the equality test but Type is already X,
                // so ArgumentException is thrown, while assigning X again returns silently.
                // Reading Type here may first resolve the proxy from the coupler.
                if (Type != null)
                {
                    throw new System.ArgumentException("Attempting to re-initialize object type [Printer] error. This type of object can only be initialized once.");
                }

                using (var commitScope = new TransactionScope(SessionInstance))
                {
                    int numTries = 0;
                    while (numTries < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numTries);
                            }
                            else
                            {
                                if (value != null)
                                {
                                    // Order is server call, coupler, rollback with the previous
                                    // proxy, then field; undo later restores both field and
                                    // coupler from that stored proxy.
                                    GetChannel().set_TypeRef_Long(OID_Long, value.OID_Long);
                                    _fieldTypeId.SetOID(value.OID_Long, SessionInstance);
                                    RollbackManager.Set(_fieldType, PropertyId.Printer_TypeRef, this);
                                    _fieldType = value;
                                }
                                else
                                {
                                    GetChannel().set_Type_Long(OID_Long, null);
                                    _fieldTypeId.SetOID(0, SessionInstance);
                                    RollbackManager.Set(_fieldType, PropertyId.Printer_TypeRef, this);
                                    _fieldType = null;
                                }
                                SessionInstance.IsServiceAlive = true;

                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException ce)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref numTries, ce, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException se)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref numTries, se, SessionInstance);
                        }
                        catch (Exception e)
                        {
                            Logger.DoLog("Printer:ProxyBiz.PrinterType Type: Got exception!", Logger.LogLevel.Error, e);
                            throw;
                        }
                    }


                    commitScope.Commit();
                }
            }
        }

        #region Method GetIPAddressString

        /// <summary>
        /// Method for accessing GetIPAddressString
        /// </summary>
        public string GetIPAddressString()
        {
            try
            {
                // Unlike the property getters, non-communication errors are not caught inside the
                // loop; they leave it and are logged by the outer catch, with the same net effect
                // of log and rethrow.
                string returnValue = null;
                int numTries = 0;
                while (numTries < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numTries);
                        }
                        else
                        {
                            returnValue = GetChannel().GetIPAddressString_Long(OID_Long);
                            SessionInstance.IsServiceAlive = true;

                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException ce)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref numTries, ce, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException se)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref numTries, se, SessionInstance);
                    }
                }

                return returnValue;
            }
            catch (Exception e)
            {
                Logger.DoLog("Printer.GetIPAddressString(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }

        #endregion

        #region Method PutIPAddressString

        /// <summary>
        /// Method for accessing PutIPAddressString
        /// </summary>
        public void PutIPAddressString(string newVal)
        {
            try
            {
                string newVal_Long = newVal;
                using (var commitScope = new TransactionScope(SessionInstance))
                {
                    int numTries = 0;
                    while (numTries < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numTries);
                            }
                            else
                            {
                                // An exception other than the two communication types leaves the
                                // using block before Commit and is logged by the outer catch.
                                GetChannel().PutIPAddressString_Long(OID_Long, newVal_Long);
                                SessionInstance.IsServiceAlive = true;

                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException ce)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref numTries, ce, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException se)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref numTries, se, SessionInstance);
                        }
                    }

                    commitScope.Commit();
                }

                // The business-rule hook runs only after the server call and the commit have
                // completed; if either throws, it is skipped.
                OnPutIPAddressStringBusinessRuleCheck(newVal);
            }
            catch (Exception e)
            {
                Logger.DoLog("Printer.PutIPAddressString(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }

        #endregion

        private IPrinter GetChannel()
        {
            // The channel is looked up from SessionManager on each call rather than stored in this
            // object.
            return SessionManager.GetChannel<IPrinter>("IPrinter", SessionInstance);
        }

        object IProxy.GetProxy()
        {
            // Exposes the same channel lookup to callers that only know IProxy.
            return GetChannel();
        }

        internal override void ProcessCreateNotification(NotificationCreateSubObject notificationCreate)
        {
            // Create notifications for the two collections are routed by association id to the
            // matching collection; any other association goes to the custom hook.
            switch ((AssociationId)notificationCreate.AID_Int)
            {
                case AssociationId.Printer_m_spComments:
                    _fieldComments.ProcessCreateNotification(notificationCreate);
                    return;
                case AssociationId.Printer_m_spExternalLinks:
                    _fieldExternalLinks.ProcessCreateNotification(notificationCreate);
                    return;
            }
            OnCustomProcessCreateNotification(notificationCreate);
        }

        internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
        {
            // The comments dictionary is asked first, and the first collection that claims the OID
            // ends the search; only when neither does is the custom hook consulted.
            if (_fieldComments.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
            {
                return true;
            }
            if (_fieldExternalLinks.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
            {
                return true;
            }

            return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        }

        internal override void ProcessUpdateNotification(NotificationUpdate notificationUpdate)
        {
            // Packets are applied in order, each with the server's version for its property, and
            // SetVersionAndUpdate receives the field by ref. These updates bypass the setters, so
            // nothing is sent back and nothing is handed to RollbackManager. NewValue is cast to
            // the field type, so a packet whose value has another type throws InvalidCastException
            // and the remaining packets are not applied.
            foreach (var packet in notificationUpdate.Packets)
            {
                int version = packet.Version;
                switch ((PropertyId)packet.PropertyId_Int)
                {
                    case PropertyId.Printer_IPName:
                        SetVersionAndUpdate(PropertyId.Printer_IPName, version, ref _fieldIPName, (string)packet.NewValue);
                        break;
                    case PropertyId.Printer_IPAddress:
                        SetVersionAndUpdate(PropertyId.Printer_IPAddress, version, ref _fieldIPAddress, (int)packet.NewValue);
                        break;
                    case PropertyId.Printer_PrinterRecipeDownload:
                        SetVersionAndUpdate(PropertyId.Printer_PrinterRecipeDownload, version, ref _fieldPrinterRecipeDownload, (bool)packet.NewValue);
                        break;
                    case PropertyId.Printer_TraceabilitySystem:
                        SetVersionAndUpdate(PropertyId.Printer_TraceabilitySystem, version, ref _fieldTraceabilitySystem, (bool)packet.NewValue);
                        break;
                    case PropertyId.Printer_RecipeDownload:
                        SetVersionAndUpdate(PropertyId.Printer_RecipeDownload, version, ref _fieldRecipeDownload, (bool)packet.NewValue);
                        break;
                    case PropertyId.Printer_SoftwareVersion:
                        SetVersionAndUpdate(PropertyId.Printer_SoftwareVersion, version, ref _fieldSoftwareVersion, (string)packet.NewValue);
                        break;
                    case PropertyId.Printer_TypeRef:
                        // Type changes arrive as an OID of type long; the helper receives the
                        // cached proxy by ref together with the coupler.
                        SetVersionAndUpdateReference(PropertyId.Printer_TypeRef, version, ref _fieldType, _fieldTypeId, (long)packet.NewValue);
                        break;
                    default:
                        OnCustomProcessUpdateNotification(packet);
                        break;
                }
            }
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObject(int nOid)
        {
            // Widening int to long is lossless, so the int overloads only forward.
            return FindObject((long)nOid);
        }

        public override IObject FindObject(long nOid)
        {
            IObject proxyObject = null;

            // Only the start message depends on IsDebugEnabled. The result message in finally is
            // always written, also after an exception, when proxyObject is still null and the log
            // reads "did not find".
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting {1}:FindObject({0})", nOid, ToString());
            }

            try
            {
                proxyObject = InternalFindObject(nOid);
            }
            catch (Exception e)
            {
                Logger.DoLog("Printer.FindObject(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
            finally
            {
                if (proxyObject != null)
                {
                    Logger.DoLog("{2}.FindObject({0}) found object type: {1}", nOid, proxyObject.GetType().Name, ToString());
                }
                else
                {
                    Logger.DoLog("{1}.FindObject({0}) did not find Object", nOid, ToString());
                }
            }

            return proxyObject;

        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObjectDeep(int nOid)
        {
            return FindObjectDeep((long)nOid);
        }

        /// <summary>
        /// Same logging pattern as FindObject, around the deep search that also looks inside the
        /// collections and the type.
        /// </summary>
        public override IObject FindObjectDeep(long nOid)
        {
            IObject proxyObject = null;

            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting {1}:FindObjectDeep({0})", nOid, ToString());
            }

            try
            {
                proxyObject = InternalFindObjectDeep(nOid);
            }
            catch (Exception e)
            {
                Logger.DoLog("Printer.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
            finally
            {
                if (proxyObject != null)
                {
                    Logger.DoLog("{2}.FindObjectDeep({0}) found object type: {1}", nOid, proxyObject.GetType().Name, ToString());
                }
                else
                {
                    Logger.DoLog("{1}.FindObjectDeep({0}) did not find Object", nOid, ToString());
                }
            }

            return proxyObject;

        }

        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            // The null check sits before the try, so the finally block, which reads
            // dictServerObjects.Count, never sees null.
            if (dictServerObjects == null)
            {
                throw new System.ArgumentNullException("dictServerObjects");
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
                Logger.DoLog("Printer.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
            finally
            {
                // Runs on success and failure alike, reporting the dictionary size after whatever
                // was added.
                Logger.DoLog("{2}:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, ToString(), dictServerObjects.Count);
            }

        }

        public override void GetChildSubObjects(List<IObject> childObjects)
        {
            // Checked before the search so a null list fails with ArgumentNullException instead of
            // inside the collections.
            if (childObjects == null)
            {
                throw new System.ArgumentNullException("childObjects");
            }

            try
            {
                InternalGetChildSubObjects(childObjects);
            }
            catch (Exception e)
            {
                Logger.DoLog("Printer.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }

        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindServerObject(int nServerObjectId)
        {
            return FindServerObject((long)nServerObjectId);
        }

        /// <summary>
        /// Same logging pattern as FindObject; the search itself matches server objects by their
        /// OID.
        /// </summary>
        public override IObject FindServerObject(long nServerObjectId)
        {
            IObject proxyObject = null;

            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting {1}:FindServerObject({0})", nServerObjectId, ToString());
            }

            try
            {
                proxyObject = InternalFindServerObject(nServerObjectId);
            }
            catch (Exception e)
            {
                Logger.DoLog("Printer.FindServerObject(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
            finally
            {
                if (proxyObject != null)
                {
                    Logger.DoLog("{2}.FindServerObject({0}) found object type: {1}", nServerObjectId, proxyObject.GetType().Name, ToString());
                }
                else
                {
                    Logger.DoLog("{1}.FindServerObject({0}) did not find Object", nServerObjectId, ToString());
                }
            }

            return proxyObject;

        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool IsReferencedInHierarchy(int nOid)
        {
            return IsReferencedInHierarchy((long)nOid);
        }

        /// <summary>
        /// Logs the result in finally, so a failed check is logged as false before the exception
        /// propagates.
        /// </summary>
        public override bool IsReferencedInHierarchy(long nOid)
        {
            bool bAmI = false;

            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting {1}:IsReferencedInHierarchy({0})", nOid, ToString());
            }

            try
            {
                bAmI = InternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception e)
            {
                Logger.DoLog("Printer.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
            finally
            {
                Logger.DoLog("{2}.IsReferencedInHierarchy({0}) returning: {1}", nOid, bAmI, ToString());
            }

            return bAmI;
        }

        // Handle the Undo functionality
        void IUndo.Undo(UndoOperation operation)
        {
            // Only the first property of the operation is used. Each case swaps: the stored value
            // goes into the field and the value it replaced is written back into the same
            // UndoProperty, so applying the operation again restores the state before the undo.
            // Example: with IPName "B" and stored "A", the field becomes "A" and the operation
            // then holds "B". No server call is made.
            UndoProperty newUp = operation[0];
            PropertyId targetPropId = newUp.Id;
            object newValue = newUp.Value;
            switch (targetPropId)
            {
                case PropertyId.Printer_IPName:
                    Logger.DoLog(
                        "Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + targetPropId + "] Value ] [" +
                        _fieldIPName + "] Orig Value = [" + newValue + "].",
                        "Undo");

                    var OriginalIPName = _fieldIPName;
                    _fieldIPName = (string)newValue;
                    newValue = OriginalIPName;
                    break;
                case PropertyId.Printer_IPAddress:
                    Logger.DoLog(
                        "Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + targetPropId + "] Value ] [" +
                        _fieldIPAddress + "] Orig Value = [" + newValue + "].",
                        "Undo");

                    var OriginalIPAddress = _fieldIPAddress;
                    _fieldIPAddress = (int)newValue;
                    newValue = OriginalIPAddress;
                    break;
                case PropertyId.Printer_PrinterRecipeDownload:
                    Logger.DoLog(
                        "Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + targetPropId + "] Value ] [" +
                        _fieldPrinterRecipeDownload + "] Orig Value = [" + newValue + "].",
                        "Undo");

                    var OriginalPrinterRecipeDownload = _fieldPrinterRecipeDownload;
                    _fieldPrinterRecipeDownload = (bool)newValue;
                    newValue = OriginalPrinterRecipeDownload;
                    break;
                case PropertyId.Printer_TraceabilitySystem:
                    Logger.DoLog(
                        "Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + targetPropId + "] Value ] [" +
                        _fieldTraceabilitySystem + "] Orig Value = [" + newValue + "].",
                        "Undo");

                    var OriginalTraceabilitySystem = _fieldTraceabilitySystem;
                    _fieldTraceabilitySystem = (bool)newValue;
                    newValue = OriginalTraceabilitySystem;
                    break;
                case PropertyId.Printer_SoftwareVersion:
                    Logger.DoLog(
                        "Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + targetPropId + "] Value ] [" +
                        _fieldSoftwareVersion + "] Orig Value = [" + newValue + "].",
                        "Undo");

                    var OriginalSoftwareVersion = _fieldSoftwareVersion;
                    _fieldSoftwareVersion = (string)newValue;
                    newValue = OriginalSoftwareVersion;
                    break;
                case PropertyId.Printer_TypeRef:
                    Logger.DoLog(
                        "Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + targetPropId + "] Value ] [" +
                        _fieldType + "] Orig Value = [" + newValue + "].",
                        "Undo");

                    var OriginalType = _fieldType;
                    // The coupler is kept in step with the restored proxy: its OID, or 0 when the
                    // restored value is null.
                    _fieldType = (PrinterType)newValue;
                    if (_fieldType != null)
                    {
                        _fieldTypeId.SetOID(_fieldType.OID_Long, SessionInstance);
                    }
                    else
                    {
                        _fieldTypeId.SetOID(0, SessionInstance);
                    }

                    newValue = OriginalType;
                    break;
                default:
                    // Other property ids go to OnCustomUndo; its return value takes the place of
                    // the swapped-out value.
                    newValue = OnCustomUndo(targetPropId, newValue);
                    break;
            }
            newUp.Value = newValue;
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObject(int nOid)
        {
            return InternalFindObject((long)nOid);
        }

        public override IObject InternalFindObject(long nOid)
        {
            try
            {
                if (OID_Long == nOid)
                {
                    return this;
                }

                // Matches only this object by OID, then leaves sub-objects to
                // InternalFindSubObject without walking the type.
                return InternalFindSubObject(nOid);
            }
            catch (Exception e)
            {
                Logger.DoLog("Printer.InternalFindObject(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }

        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObjectDeep(int nOid)
        {
            return InternalFindObjectDeep((long)nOid);
        }

        public override IObject InternalFindObjectDeep(long nOid)
        {

            try
            {
                IObject returnObject = null;

                // Search order is this object, the comments dictionary and its contents, the links
                // list and its contents, the type and its contents, then the custom hook; the
                // first hit wins.
                if (OID_Long == nOid)
                {
                    return this;
                }

                if (_fieldComments != null)
                {
                    if (_fieldComments.OID_Long == nOid)
                    {
                        return _fieldComments;
                    }

                    returnObject = ((InternalIObject)_fieldComments).InternalFindObjectDeep(nOid);
                    if (returnObject != null)
                    {
                        return returnObject;
                    }
                }

                if (_fieldExternalLinks != null)
                {
                    if (_fieldExternalLinks.OID_Long == nOid)
                    {
                        return _fieldExternalLinks;
                    }

                    returnObject = ((InternalIObject)_fieldExternalLinks).InternalFindObjectDeep(nOid);
                    if (returnObject != null)
                    {
                        return returnObject;
                    }
                }

                // A deep search resolves the type from the coupler when needed, so it can create
                // the PrinterType proxy and leaves it cached in _fieldType.
                if (_fieldType == null && _fieldTypeId.IsLoaded)
                {
                    _fieldType = ObjectInstanceHelper.GetOrCreateServerFromCoupler<PrinterType>(SessionInstance, _fieldTypeId);
                }

                if (_fieldType != null)
                {
                    if (_fieldType.OID_Long == nOid)
                    {
                        return _fieldType;
                    }

                    returnObject = ((InternalIObject)_fieldType).InternalFindObjectDeep(nOid);
                    if (returnObject != null)
                    {
                        return returnObject;
                    }
                }


                // Reached only when nothing above matched; the hook's result, possibly null, is
                // returned.
                returnObject = OnInternalFindObjectDeep(nOid);
                return returnObject;
            }
            catch (Exception e)
            {
                Logger.DoLog("Printer.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindServerObject(int nServerObjectId)
        {
            return InternalFindServerObject((long)nServerObjectId);
        }

        public override IObject InternalFindServerObject(long nServerObjectId)
        {
            try
            {
                IObject objToFind = null;

                if (OID_Long == nServerObjectId)
                {
                    return this;
                }

                if (_fieldComments != null)
                {
                    objToFind = ((InternalIObject)_fieldComments).InternalFindServerObject(nServerObjectId);
                    if (objToFind != null)
                    {
                        return objToFind;
                    }
                }

                if (_fieldExternalLinks != null)
                {
                    objToFind = ((InternalIObject)_fieldExternalLinks).InternalFindServerObject(nServerObjectId);
                    if (objToFind != null)
                    {
                        return objToFind;
                    }
                }

                // The type is matched by the coupler's stored OID, so it is resolved only when it
                // is the object sought, and objects inside the type are not searched here.
                if (_fieldTypeId.IsLoaded && _fieldTypeId.OID == nServerObjectId)
                {
                    if (_fieldType == null)
                    {
                        _fieldType = ObjectInstanceHelper.GetOrCreateServerFromCoupler<PrinterType>(SessionInstance, _fieldTypeId);
                    }

                    Logger.DoLog("FindServerObject({0}) found {1}.", nServerObjectId, _fieldType.ObjectType);
                    return _fieldType;
                }


                objToFind = OnInternalFindServerObject(nServerObjectId);
                return objToFind;
            }
            catch (Exception e)
            {
                Logger.DoLog("Printer.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }

        }

        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            try
            {
                // The level is raised before descending, so the collections report one level
                // deeper than the caller; a call with 0 passes 1 to both. Resource collections are
                // skipped, and the type reference is not walked.
                ++nHierarchyLevel;

                if (_fieldComments != null && _fieldComments.IsResourceObject == false)
                {
                    ((InternalIObject)_fieldComments).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                if (_fieldExternalLinks != null && _fieldExternalLinks.IsResourceObject == false)
                {
                    ((InternalIObject)_fieldExternalLinks).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }


                OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception e)
            {
                Logger.DoLog("Printer.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }

        }

        public override void InternalGetChildSubObjects(List<IObject> childObjects)
        {
            try
            {
                // Collections that are resource objects or named objects are left out; only the
                // others contribute their sub-objects.
                if (_fieldComments != null && _fieldComments.IsResourceObject == false && _fieldComments.IsNamedObject == false)
                {
                    ((InternalIObject)_fieldComments).InternalGetChildSubObjects(childObjects);
                }
                if (_fieldExternalLinks != null && _fieldExternalLinks.IsResourceObject == false && _fieldExternalLinks.IsNamedObject == false)
                {
                    ((InternalIObject)_fieldExternalLinks).InternalGetChildSubObjects(childObjects);
                }


                OnInternalGetChildSubObjects(childObjects);
            }
            catch (Exception e)
            {
                Logger.DoLog("Printer.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }

        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool InternalIsReferencedInHierarchy(int nOid)
        {
            return InternalIsReferencedInHierarchy((long)nOid);
        }

        public override bool InternalIsReferencedInHierarchy(long nOid)
        {

            try
            {
                if (OID_Long == nOid)
                {
                    return true;
                }

                if (_fieldComments != null)
                {
                    if (_fieldComments.OID_Long == nOid)
                    {
                        return true;
                    }
                    else
                    {
                        if (((InternalIObject)_fieldComments).InternalIsReferencedInHierarchy(nOid))
                        {
                            return true;
                        }
                    }
                }
                if (_fieldExternalLinks != null)
                {
                    if (_fieldExternalLinks.OID_Long == nOid)
                    {
                        return true;
                    }
                    else
                    {
                        if (((InternalIObject)_fieldExternalLinks).InternalIsReferencedInHierarchy(nOid))
                        {
                            return true;
                        }
                    }
                }
                // Unlike the search methods, this check uses _fieldType only if it is already
                // resolved and never builds it from the coupler, so an unresolved type is not
                // examined.
                if (_fieldType != null)
                {
                    if (_fieldType.OID_Long == nOid)
                    {
                        return true;
                    }
                    else
                    {
                        if (((InternalIObject)_fieldType).InternalIsReferencedInHierarchy(nOid))
                        {
                            return true;
                        }
                    }
                }


                // Reached only when neither this object, the collections nor a resolved type
                // match; the hook decides the final answer.
                return OnInternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception e)
            {
                Logger.DoLog("Printer.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }

        }
    }
}
