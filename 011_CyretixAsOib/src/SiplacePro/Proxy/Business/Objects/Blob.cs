/*
 * Represents one binary data record held on a remote object server, and keeps a local copy of its
 * descriptive properties. Every constructor and reload pulls a data contract over a service
 * channel and feeds it to LoadData. LoadData fills the private fields and registers the instance
 * in the session's object cache. Descriptive setters write to the server first, then record the
 * old value with the rollback manager, then update the field, all inside a session transaction.
 * Server update notifications and undo operations write straight into the same fields. Most server
 * calls share one retry loop that is bounded by the session's retry limit and checks service
 * liveness first.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.Serialization;
using System.Runtime.InteropServices;
using System.IO;
using System.Diagnostics.CodeAnalysis;

using Cyretix.As.Oib.SiplacePro.Proxy.Architecture;

using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Collections;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using PropertyId = Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Exceptions;

using Cyretix.As.Oib.Common.Proxy.Logging;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    /// <summary>
    /// <para>Defines a Blob of binary data. A Blob is similar to a file (or a set of named data).</para>
    /// <para>The data can be used to store anything from images to configurations or translation tables.</para>
    /// <para>The Blob object provides methods to access and manage the stored binary data. Please be aware that the Streaming access is only relevant for non .net clients like C++ or TCL scripts! </para>
    /// <para>Please note: The Blob must be inserted into a dependent object with a reference or pointer otherwise it will be deleted automatically from the SI-Pro database.</para>
    /// <para>Typically a Blob is the holder of an association which references a binary data value, e.g. a BlobReference.</para>
    /// <para>Please ensure that all of the container objects at the top level are inserted into a FileSystem object. Without this they will also be removed if the are not used.</para>
    /// </summary>
    [Serializable()]
    [SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework")]
    public sealed class Blob : ServerObjectBase, IDeserializationCallback, IProxy, IUndo
    {
        #region IDeserializationCallback
        /// <summary>
        /// Runs after the binary formatter has rebuilt the object graph. Serialized instances carry
        /// no live session, so the session has to be restored before anything that depends on it.
        /// </summary>
        void IDeserializationCallback.OnDeserialization(Object sender)
        {
            // This has to come first: the cache registration below and every later channel call
            // read the session through SessionInstance.
            SetSessionInstance(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session.InitializingSessionForDeserialization);

            // Only resource objects are added to the static part of the cache, keyed by their OID.
            // Any other deserialized Blob stays out of the cache until a later LoadData adds it as
            // a named object.
            if (_session != null && IsResourceObject)
            {
                _session.ObjectCache.AddStaticObject(OID, this);
            }

            // Parent links are restored last, after the session and the cache entry are in place.
            SetParentsAfterDeserialization();            
        }
        #endregion

        #region Fields
        /// <summary>
        /// These initial values match the DefaultValueAttribute on each property. They last only
        /// until LoadData overwrites them with server values, and field initializers run before any
        /// constructor body.
        /// </summary>
        private Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.ResourceIDs _fieldBaseTypeID = Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.ResourceIDs.Undefined;
        /// <summary>
        /// Holds the numeric type code received from the server, cast to BlobType. No range check
        /// is made, so an unknown code is kept as an unnamed enum value.
        /// </summary>
        private Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BlobType _fieldType = Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BlobType.Blob;
        /// <summary>
        /// The three string fields start empty rather than null. That lets the setters call Equals
        /// on the current value before any load has happened.
        /// </summary>
        private string _fieldCustomFormat = "";
        private string _fieldCustomVersion = "";
        private string _fieldDefaultApplication = "";
        #endregion

        #region Constructors
        /// <summary>
        /// <b>This constructor only works when connecting to one SPI adapter. Please use Blob(ProxyArch.Session session) if you are connecting to more than one adapter.</b>
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use Blob(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public Blob()
        {
            // The transaction wraps the whole create-and-load. Commit is reached whenever the loop
            // exits, whether through break after success or through the attempt counter reaching
            // the session limit.
            using (TransactionScope transaction = new TransactionScope(SessionInstance))
            {
                // attempts is changed only through the ref calls to ReliableChannelHelper. If
                // repeated failures are to end the loop, those helpers are what have to raise it.
                int attempts = 0;
                while (attempts < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        // Before each try, a dead service is probed unless the session is still
                        // initializing. The continue re-checks the loop limit with whatever count
                        // the probe left behind.
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempts);
                            continue;
                        }

                        // With no folder given, the new server object is created in the session's
                        // temporary folder for the Blob server type.
                        int folderId = SessionInstance.GetTempFolder(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectServerType.Blob).OID;
                        // The server creates the object and returns its data contract. LoadData
                        // then takes the OID and the properties from that contract.
                        LoadData(GetChannel().CreateFromFolder(folderId));
                        // A successful round trip marks the service alive, so the next call skips
                        // the liveness probe.
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (System.ServiceModel.CommunicationException e)
                    {
                        // Communication and socket failures are handed to the helper and the loop
                        // tries again. Any other exception is logged with the constructor's
                        // signature and rethrown, leaving the transaction uncommitted.
                        ReliableChannelHelper.HandleCommunicationError(ref attempts, e, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException e)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref attempts, e, SessionInstance);
                    }
                    catch (System.Exception ex)
                    {
                        Logger.DoLog(this.GetType().Name + "()" + ": Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }

                // This only runs after the loop has left normally. A rethrown exception skips
                // Commit, and the using block disposes the scope.
                transaction.Commit();
            }
        }

        /// <summary>
        /// <b>This constructor only works when connecting to one SPI adapter. Please use Blob(ProxyBiz.Folder folder, ProxyArch.Session session) if you are connecting to more than one adapter.</b>
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use BlobProxyBiz.Folder folder, ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public Blob(Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Folder folder)
        {
            // Same retry and transaction pattern as the parameterless constructor. The difference
            // is the target folder, which the caller supplies.
            using (TransactionScope transaction = new TransactionScope(SessionInstance))
            {
                int attempts = 0;
                while (attempts < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempts);
                            continue;
                        }

                        // folder.OID is read inside the try. A null folder therefore raises
                        // NullReferenceException, which falls to the general catch, is logged and
                        // is rethrown.
                        LoadData(GetChannel().CreateFromFolder(folder.OID));
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (System.ServiceModel.CommunicationException e)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref attempts, e, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException e)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref attempts, e, SessionInstance);
                    }
                    catch (System.Exception ex)
                    {
                        Logger.DoLog(this.GetType().Name + "(ProxyBiz.Folder folder)" + ": Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }

                transaction.Commit();
            }
        }

        /// <summary>
        /// <b>This constructor only works when connecting to one SPI adapter. Please use Blob(string strName,string strUserText, ProxyArch.Session session) if you are connecting to more than one adapter.</b>
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use Blob(string strName,string strUserText, ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public Blob(string strName, string strUserText)
        {
            // Creates the object in the session's temporary folder, like the parameterless form,
            // but sets a name and user text at creation.
            using (TransactionScope transaction = new TransactionScope(SessionInstance))
            {
                int attempts = 0;
                while (attempts < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempts);
                            continue;
                        }

                        // The temporary folder is looked up again on every attempt, inside the
                        // retry loop, so a failed lookup counts as a failed attempt.
                        int folderId = SessionInstance.GetTempFolder(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectServerType.Blob).OID;
                        // Name and user text go to the server in the same create call, so no
                        // separate setter round trips are needed afterwards.
                        LoadData(GetChannel().CreateFromFolderWithNameUserText(folderId, strName, strUserText));
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (System.ServiceModel.CommunicationException e)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref attempts, e, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException e)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref attempts, e, SessionInstance);
                    }
                    catch (System.Exception ex)
                    {
                        Logger.DoLog(this.GetType().Name + "(string strName,string strUserText)" + ": Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }

                transaction.Commit();
            }
        }

        /// <summary>
        /// <b>This constructor only works when connecting to one SPI adapter. Please use Blob(ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session) if you are connecting to more than one adapter.</b>
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use Blob(ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public Blob(Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Folder folder, string strName, string strUserText)
        {
            // Combines an explicit folder with a name and user text. Otherwise this matches the
            // other obsolete constructors.
            using (TransactionScope transaction = new TransactionScope(SessionInstance))
            {
                int attempts = 0;
                while (attempts < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempts);
                            continue;
                        }

                        // folder.OID is read on each attempt. If the server rejects the name, the
                        // error reaches the general catch and is rethrown.
                        LoadData(GetChannel().CreateFromFolderWithNameUserText(folder.OID, strName, strUserText));
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (System.ServiceModel.CommunicationException e)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref attempts, e, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException e)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref attempts, e, SessionInstance);
                    }
                    catch (System.Exception ex)
                    {
                        Logger.DoLog(this.GetType().Name + "(ProxyBiz.Folder folder,string strName,string strUserText)" + ": Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }

                transaction.Commit();
            }
        }

        /// <summary>
        /// <b>This constructor only works when connecting to one SPI adapter. Please use Blob(ProxyBiz.Folder folder,string strName, ProxyArch.Session session) if you are connecting to more than one adapter.</b>
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use Blob(ProxyBiz.Folder folder,string strName, ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public Blob(Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Folder folder, string strName)
        {
            // Explicit folder plus a name, with no user text. This uses the name-only create call
            // on the channel.
            using (TransactionScope transaction = new TransactionScope(SessionInstance))
            {
                int attempts = 0;
                while (attempts < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempts);
                            continue;
                        }

                        // The name is sent unchanged. Any check on it happens on the server, not
                        // in this class.
                        LoadData(GetChannel().CreateFromFolderWithName(folder.OID, strName));
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (System.ServiceModel.CommunicationException e)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref attempts, e, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException e)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref attempts, e, SessionInstance);
                    }
                    catch (System.Exception ex)
                    {
                        Logger.DoLog(this.GetType().Name + "(ProxyBiz.Folder folder,string strName)" + ": Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }

                transaction.Commit();
            }
        }

        /// <summary>
        /// Session-aware counterpart of the parameterless constructor. The base class receives the
        /// session before the body runs, so every SessionInstance use below refers to it.
        /// </summary>
        public Blob(Session session) : base(session)
        {
            using (TransactionScope transaction = new TransactionScope(SessionInstance))
            {
                int attempts = 0;
                while (attempts < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempts);
                            continue;
                        }

                        // The temporary folder comes from the supplied session, so with several
                        // sessions the object is created on that session's server.
                        int folderId = SessionInstance.GetTempFolder(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectServerType.Blob).OID;
                        LoadData(GetChannel().CreateFromFolder(folderId));
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (System.ServiceModel.CommunicationException e)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref attempts, e, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException e)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref attempts, e, SessionInstance);
                    }
                    catch (System.Exception ex)
                    {
                        Logger.DoLog(this.GetType().Name + "(ProxyArch.Session session)" + ": Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }

                transaction.Commit();
            }
        }

        /// <summary>
        /// Creates the Blob in a caller-chosen folder on the supplied session. The retry, logging
        /// and commit steps match the other constructors.
        /// </summary>
        public Blob(Folder folder, Session session) : base(session)
        {
            using (TransactionScope transaction = new TransactionScope(SessionInstance))
            {
                int attempts = 0;
                while (attempts < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempts);
                            continue;
                        }

                        LoadData(GetChannel().CreateFromFolder(folder.OID));
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (System.ServiceModel.CommunicationException e)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref attempts, e, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException e)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref attempts, e, SessionInstance);
                    }
                    catch (System.Exception ex)
                    {
                        Logger.DoLog(this.GetType().Name + "(ProxyBiz.Folder folder, ProxyArch.Session session)" + ": Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }

                transaction.Commit();
            }
        }

        /// <summary>
        /// Name and user text are set at creation, and the object goes to the supplied session's
        /// temporary Blob folder.
        /// </summary>
        public Blob(string strName, string strUserText, Session session) : base(session)
        {
            using (TransactionScope transaction = new TransactionScope(SessionInstance))
            {
                int attempts = 0;
                while (attempts < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempts);
                            continue;
                        }

                        int folderId = SessionInstance.GetTempFolder(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectServerType.Blob).OID;
                        LoadData(GetChannel().CreateFromFolderWithNameUserText(folderId, strName, strUserText));
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (System.ServiceModel.CommunicationException e)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref attempts, e, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException e)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref attempts, e, SessionInstance);
                    }
                    catch (System.Exception ex)
                    {
                        Logger.DoLog(this.GetType().Name + "(string strName,string strUserText, ProxyArch.Session session)" + ": Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }

                transaction.Commit();
            }
        }

        /// <summary>
        /// Explicit folder, name and user text on the supplied session. Only the channel call
        /// differs from the other constructors.
        /// </summary>
        public Blob(Folder folder, string strName, string strUserText, Session session) : base(session)
        {
            using (TransactionScope transaction = new TransactionScope(SessionInstance))
            {
                int attempts = 0;
                while (attempts < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempts);
                            continue;
                        }

                        LoadData(GetChannel().CreateFromFolderWithNameUserText(folder.OID, strName, strUserText));
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (System.ServiceModel.CommunicationException e)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref attempts, e, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException e)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref attempts, e, SessionInstance);
                    }
                    catch (System.Exception ex)
                    {
                        Logger.DoLog(this.GetType().Name + "(ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session)" + ": Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }

                transaction.Commit();
            }
        }

        /// <summary>
        /// Explicit folder and name on the supplied session, created through the name-only channel
        /// call.
        /// </summary>
        public Blob(Folder folder, string strName, Session session) : base(session)
        {
            using (TransactionScope transaction = new TransactionScope(SessionInstance))
            {
                int attempts = 0;
                while (attempts < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempts);
                            continue;
                        }

                        LoadData(GetChannel().CreateFromFolderWithName(folder.OID, strName));
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (System.ServiceModel.CommunicationException e)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref attempts, e, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException e)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref attempts, e, SessionInstance);
                    }
                    catch (System.Exception ex)
                    {
                        Logger.DoLog(this.GetType().Name + "(ProxyBiz.Folder folder,string strName, ProxyArch.Session session)" + ": Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }

                transaction.Commit();
            }
        }

        /// <summary>
        /// Wraps an existing server object found by OID. No transaction is opened, because nothing
        /// is created or changed.
        /// </summary>
        internal Blob(int nOid, Session session): base(session)
        {
            Load(nOid);
        }

        /// <summary>
        /// Wraps an existing server object addressed by a path string. The path is passed to the
        /// server unchanged.
        /// </summary>
        internal Blob(string strPath, Session session): base(session)
        {
            Load(strPath);
        }

        /// <summary>
        /// Builds a proxy from a data contract already in hand, such as one returned by another
        /// service call, so no server round trip is made.
        /// </summary>
        internal Blob(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Blob data, Session session): base(session)
        {
            LoadData(data);
        }

        internal Blob(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.NamedObjectBase data, Session session) : base(session)
        {
            // This is a direct cast. A contract that is not a Blob raises InvalidCastException,
            // whereas LoadDataFromBase ignores such input silently.
            LoadData((Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Blob)data);
        }


        /// <summary>
        /// Fetches the object by OID with the shared retry loop. If all attempts fail through
        /// communication errors, the method returns without loading and the fields keep their
        /// initial values.
        /// </summary>
        private void Load(int nOid)
        {
            int attempts = 0;
            while (attempts < SessionInstance.MaxNumberOfRetryAttempts)
            {
                try
                {
                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                    {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempts);
                        continue;
                    }

                    // LoadNi returns the Blob data contract, which LoadData then copies into this
                    // instance.
                    LoadData(GetChannel().LoadNi(nOid));
                    SessionInstance.IsServiceAlive = true;
                    // return, not break, because there is nothing to commit after the loop.
                    return;
                }
                catch (System.ServiceModel.CommunicationException e)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref attempts, e, SessionInstance);
                }
                catch (System.Net.Sockets.SocketException e)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref attempts, e, SessionInstance);
                }
                catch (System.Exception ex)
                {
                    Logger.DoLog(this.GetType().Name + ".Load(int nOid)" + ": Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
            }
        }

        /// <summary>
        /// Same as the OID overload, but the object is looked up by path.
        /// </summary>
        private void Load(string strPath)
        {
            int attempts = 0;
            while (attempts < SessionInstance.MaxNumberOfRetryAttempts)
            {
                try
                {
                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                    {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempts);
                        continue;
                    }

                    // The path variant of LoadNi. Lookup failures other than communication errors
                    // are logged with this overload's signature and rethrown.
                    LoadData(GetChannel().LoadNi(strPath));
                    SessionInstance.IsServiceAlive = true;
                    return;
                }
                catch (System.ServiceModel.CommunicationException e)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref attempts, e, SessionInstance);
                }
                catch (System.Net.Sockets.SocketException e)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref attempts, e, SessionInstance);
                }
                catch (System.Exception ex)
                {
                    Logger.DoLog(this.GetType().Name + ".Load(string strPath)" + ": Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
            }
        }
        #endregion


        #region Set/Get
        /// <summary>
        /// Generic entry point used by base-class code. It accepts any contract, but acts only when
        /// the contract is a Blob.
        /// </summary>
        internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data)
        {
            // The as-cast gives null for other contract types, so non-Blob data is ignored without
            // an error.
            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Blob blobData = data as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Blob;
            if(blobData != null) LoadData(blobData);
        }
        /// <summary>
        /// The central load routine that constructors, Load, Reload, ReloadInitialize and
        /// LoadDataFromBase all feed into. It copies server data into this instance and makes sure
        /// the cache holds the instance under its final OID.
        /// </summary>
        internal void LoadData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Blob data)
        {
            lock (LockObject)   // Make sure we dont have 2 threads updating data for the same object
            {
                Logger.DoLog("Loading Blob with OID: {0}", data.OID);
                // A resource object is loaded only once. After that, every later LoadData call,
                // including one from Reload, leaves its fields unchanged.
                if (IsLoaded && IsResourceObject)
                    return;

                // IsLoaded stays false while loading. If any step below throws, the flag remains
                // false because the final assignment is never reached.
                IsLoaded = false;

                // A negative OID is looked up in the session's OID map. When the map has an entry,
                // the mapped value replaces the OID on the incoming contract itself. For example,
                // with MapOids holding -3 mapped to 1207, data.OID -3 becomes 1207 before SetOid.
                if (data.OID < 0)
                {
                    // An unmapped negative OID is kept as it is.
                    if (SessionInstance.MapOids.ContainsKey(data.OID))
                    {
                        data.OID = SessionInstance.MapOids[data.OID];
                    }
                }
                // The OID is set before the base load and before caching, so both see the final,
                // mapped value.
                SetOid(data.OID);

                // The base class loads the shared named-object data from the same contract. The
                // Blob-specific fields follow afterwards.
                base.LoadData(data);

                // The cache key is the OID just set, so later lookups by that OID resolve to this
                // instance.
                SessionInstance.ObjectCache.AddNamedObject(OID, this);

                // Integer codes from the contract are cast straight to the enums without
                // validation. The strings are taken as delivered, so a null from the server would
                // be stored as null.
                _fieldBaseTypeID                     = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.ResourceIDs)data.BaseTypeID_Int;  
                _fieldType                           = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BlobType)data.Type_Int;
                _fieldCustomFormat                   = data.CustomFormat;
                _fieldCustomVersion                  = data.CustomVersion;
                _fieldDefaultApplication             = data.DefaultApplication;

                // Records the object type only after the fields are filled.
                UpdateObjectType(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.Blob);

                // The completion hook gets the same contract. It runs while the lock is still held
                // and before IsLoaded turns true.
                OnLoadDataComplete(data);

                // Set last, so IsLoaded being true means every step above finished.
                IsLoaded = true;
            }
        }
        /// <summary>
        /// A single-attempt reload with no retry loop or liveness probe. Any failure, including a
        /// communication error, is logged and rethrown at once.
        /// </summary>
        internal override void ReloadInitialize()
        {
            try
            {
                // The current OID goes to LoadNi. The result passes through LoadData, so a
                // resource object that is already loaded is not refreshed.
                Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Blob data = GetChannel().LoadNi(OID);
                LoadData(data);

                SessionInstance.IsServiceAlive = true;
            }
            catch (System.Exception ex)
            {
                Logger.DoLog(this.GetType().Name + ".ReloadInitialize()" + ": Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Reloads the current Blob data from the SI-Pro database. The properties will be set back to stored values.
        /// </summary>
        public override void Reload()
        {
            // Unlike ReloadInitialize, this uses the full retry loop. Local edits are replaced by
            // server values through LoadData, apart from the already-loaded resource case that
            // LoadData skips.
            int attempts = 0;
            while (attempts < SessionInstance.MaxNumberOfRetryAttempts)
            {
                try
                {
                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                    {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempts);
                        continue;
                    }

                    // Each attempt fetches a fresh contract by the current OID.
                    Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Blob data = GetChannel().LoadNi(OID);
                    // If LoadData throws for a reason other than communication, the general catch
                    // logs it and rethrows.
                    LoadData(data);
                    SessionInstance.IsServiceAlive = true;
                    break;
                }
                catch (System.ServiceModel.CommunicationException e)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref attempts, e, SessionInstance);
                }
                catch (System.Net.Sockets.SocketException e)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref attempts, e, SessionInstance);
                }
                catch (System.Exception ex)
                {
                    Logger.DoLog(this.GetType().Name + ".Reload()" + ": Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
            }
        }

        /// <summary>
        /// Moves the whole binary content in both directions as a string-encoded payload. Neither
        /// accessor uses the retry loop.
        /// </summary>
        [DocumentationAttribute("Blob streamStream functions as a buffer to hold binary data (image file information).  For non-automation clients only (e.g. C++)")]
        public System.IO.MemoryStream StreamIO
        {
            get
            {
                // Every read goes to the server. Nothing is cached locally.
                string res = GetChannel().get_StreamIO(OID);

                // The server returns a string, which the helper turns into a fresh MemoryStream
                // for the caller.
                System.IO.MemoryStream resultStream = Helper.ConvertStringToStream(res);

                return resultStream;
            }
            // The set path converts first and then writes inside a transaction. A conversion
            // failure means no server call is made.
            set
            {
                try
                {
                    // The caller's stream is converted before the transaction opens, so a failed
                    // conversion leaves no open transaction.
                    string res = Helper.ConvertStreamToString(value);

                    // A single attempt with no liveness check. Communication errors are not
                    // retried here, but they are logged and rethrown by the catch below.
                    using (TransactionScope trans = new TransactionScope(SessionInstance))
                    {
                        GetChannel().set_StreamIO(OID, res);
                        trans.Commit();
                    }
                }
                catch (System.Exception ex)
                {
                    Logger.DoLog(this.GetType().Name + ":" + "System.IO.Stream StreamIO" + ": Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
            }
        }

        ///<Summary>
        /// <para>BaseTypeID</para>
        ///</Summary>
        [DefaultValueAttribute(Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.ResourceIDs.Undefined)]
        [DocumentationAttribute("BaseTypeID")]
        [Model(true)]
        public Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.ResourceIDs BaseTypeID
        {
            // The getter returns the cached field, which reflects the last load, setter call,
            // update notification or undo, without contacting the server.
            get { return _fieldBaseTypeID; }
            set
            {
                // Resource objects ignore writes: a warning is logged and the value is left as it
                // was. Callers need to check IsResourceObject themselves to tell this apart from
                // success.
                if (IsResourceObject)
                {
                    Logger.DoLog("Blob.BaseTypeID: Calling setter on a Resource object will just return. Please adjust the client code to check if IsResourceObject before making calls.", Logger.LogLevel.Warn);
                    return;
                }

                // An unchanged value returns before any transaction or server call is made.
                if (_fieldBaseTypeID.Equals(value)) return;
                // The transaction covers the server write and the rollback record together.
                using (TransactionScope trans = new TransactionScope(SessionInstance))
                {
                    int attempts = 0;
                    while (attempts < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempts);
                                continue;
                            }

                            // The server is written first. If this throws, the rollback record and
                            // the local field below are never touched, so local state stays the
                            // same as before.
                            GetChannel().set_BaseTypeID_Int(OID, (int)value);
                            // The old value is recorded before the field changes, so rollback can
                            // restore exactly what was current before this set.
                            RollbackManager.Set(_fieldBaseTypeID, PropertyId.Blob_BaseTypeID, this);
                            // The local field changes only after a successful server write and
                            // rollback registration.
                            _fieldBaseTypeID = value;
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (System.ServiceModel.CommunicationException e)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref attempts, e, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException e)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref attempts, e, SessionInstance);
                        }
                        catch (System.Exception ex)
                        {
                            Logger.DoLog(this.GetType().Name + ":" + "ProxyBizTypes.ResourceIDs BaseTypeID" + ": Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }

                    // Commit runs after a successful write and also when the retry limit ends the
                    // loop. An exception that is rethrown skips Commit.
                    trans.Commit();
                }
            }
        }

        ///<Summary>
        /// <para>Blob type. Returns constants associated with five different Blob (binary file) image types.
        /// </para>
        ///</Summary>
        [DefaultValueAttribute(Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BlobType.Blob)]
        [DocumentationAttribute("Blob type. Returns constants associated with five different Blob (binary file) image types.")]
        [Model(true)]
        public Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BlobType Type
        {
            get { return _fieldType; }
            set
            {
                // Same guard as BaseTypeID: on a resource object the write is dropped with a
                // warning.
                if (IsResourceObject)
                {
                    Logger.DoLog("Blob.Type: Calling setter on a Resource object will just return. Please adjust the client code to check if IsResourceObject before making calls.", Logger.LogLevel.Warn);
                    return;
                }

                // Comparing enum values here avoids a server round trip when the type is
                // unchanged.
                if (_fieldType.Equals(value)) return;
                using (TransactionScope trans = new TransactionScope(SessionInstance))
                {
                    int attempts = 0;
                    while (attempts < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempts);
                                continue;
                            }

                            // The enum goes to the server as its integer value, matching the
                            // Type_Int code that LoadData casts back.
                            GetChannel().set_Type_Int(OID, (int)value);
                            RollbackManager.Set(_fieldType, PropertyId.Blob_Type, this);
                            _fieldType = value;
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (System.ServiceModel.CommunicationException e)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref attempts, e, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException e)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref attempts, e, SessionInstance);
                        }
                        catch (System.Exception ex)
                        {
                            Logger.DoLog(this.GetType().Name + ":" + "ProxyBizTypes.BlobType Type" + ": Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }

                    trans.Commit();
                }
            }
        }

        ///<Summary>
        /// <para>Determines a custom data format of the blob data</para>
        ///</Summary>
        [RangeValue(50)]
        [DefaultValueAttribute("")]
        [DocumentationAttribute("Determines a custom data format of the blob data.")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public string CustomFormat
        {
            get { return _fieldCustomFormat; }
            set
            {
                // Writes to resource objects are dropped with a warning, as for the other
                // descriptive properties.
                if (IsResourceObject)
                {
                    Logger.DoLog("Blob.CustomFormat: Calling setter on a Resource object will just return. Please adjust the client code to check if IsResourceObject before making calls.", Logger.LogLevel.Warn);
                    return;
                }

                // string.Equals is case-sensitive and ordinal, so a change only in casing still
                // goes to the server. A null value never equals the current string and is sent as
                // it is.
                if (_fieldCustomFormat.Equals(value)) return;
                using (TransactionScope trans = new TransactionScope(SessionInstance))
                {
                    int attempts = 0;
                    while (attempts < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempts);
                                continue;
                            }

                            // The string is sent without a local length check. Any limit on it is
                            // applied on the server side.
                            GetChannel().set_CustomFormat(OID, value);
                            RollbackManager.Set(_fieldCustomFormat, PropertyId.Blob_CustomFormat, this);
                            _fieldCustomFormat = value;
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (System.ServiceModel.CommunicationException e)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref attempts, e, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException e)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref attempts, e, SessionInstance);
                        }
                        catch (System.Exception ex)
                        {
                            Logger.DoLog(this.GetType().Name + ":" + "string CustomFormat" + ": Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }

                    trans.Commit();
                }
            }
        }

        ///<Summary>
        /// <para>Determines a custom version of the blob data.
        /// </para>
        ///</Summary>
        [RangeValue(50)]
        [DefaultValueAttribute("")]
        [DocumentationAttribute("Determines a custom version of the blob data.")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public string CustomVersion
        {
            get { return _fieldCustomVersion; }
            set
            {
                // Writes to resource objects are dropped with a warning, as for the other
                // descriptive properties.
                if (IsResourceObject)
                {
                    Logger.DoLog("Blob.CustomVersion: Calling setter on a Resource object will just return. Please adjust the client code to check if IsResourceObject before making calls.", Logger.LogLevel.Warn);
                    return;
                }

                // The same ordinal equality short-cut as CustomFormat.
                if (_fieldCustomVersion.Equals(value)) return;
                using (TransactionScope trans = new TransactionScope(SessionInstance))
                {
                    int attempts = 0;
                    while (attempts < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempts);
                                continue;
                            }

                            GetChannel().set_CustomVersion(OID, value);
                            RollbackManager.Set(_fieldCustomVersion, PropertyId.Blob_CustomVersion, this);
                            _fieldCustomVersion = value;
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (System.ServiceModel.CommunicationException e)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref attempts, e, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException e)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref attempts, e, SessionInstance);
                        }
                        catch (System.Exception ex)
                        {
                            Logger.DoLog(this.GetType().Name + ":" + "string CustomVersion" + ": Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }

                    trans.Commit();
                }
            }
        }

        ///<Summary>
        /// <para>Path to an application that can be used to view or edit the data.
        /// </para>
        ///</Summary>
        [RangeValue(1024)]
        [DefaultValueAttribute("")]
        [DocumentationAttribute("Path to an application that can be used to view or edit the data.")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public string DefaultApplication
        {
            get { return _fieldDefaultApplication; }
            set
            {
                // Writes to resource objects are dropped with a warning, as for the other
                // descriptive properties.
                if (IsResourceObject)
                {
                    Logger.DoLog("Blob.DefaultApplication: Calling setter on a Resource object will just return. Please adjust the client code to check if IsResourceObject before making calls.", Logger.LogLevel.Warn);
                    return;
                }

                // The equality short-cut avoids a server write when the path has not changed.
                if (_fieldDefaultApplication.Equals(value)) return;
                using (TransactionScope trans = new TransactionScope(SessionInstance))
                {
                    int attempts = 0;
                    while (attempts < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempts);
                                continue;
                            }

                            GetChannel().set_DefaultApplication(OID, value);
                            RollbackManager.Set(_fieldDefaultApplication, PropertyId.Blob_DefaultApplication, this);
                            _fieldDefaultApplication = value;
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (System.ServiceModel.CommunicationException e)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref attempts, e, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException e)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref attempts, e, SessionInstance);
                        }
                        catch (System.Exception ex)
                        {
                            Logger.DoLog(this.GetType().Name + ":" + "string DefaultApplication" + ": Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }

                    trans.Commit();
                }
            }
        }

        ///<Summary>
        /// <para>Returns whether or not the Resource object is a SIPLACE pre-defined type or a custom defined type.
        /// </para>
        ///</Summary>
        [Model(false)]
        public bool IsCustomObject
        {
            // Not cached: every read asks the server through the retry loop.
            get
            {
                // This stays false if every attempt fails through communication errors, so false
                // can also mean the server could not be reached.
                bool returnValue = false;
                int attempts = 0;
                while (attempts < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempts);
                            continue;
                        }

                        returnValue = GetChannel().get_IsCustomObject(OID);
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (System.ServiceModel.CommunicationException e)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref attempts, e, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException e)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref attempts, e, SessionInstance);
                    }
                    catch (System.Exception ex)
                    {
                        Logger.DoLog(this.GetType().Name + ":" + "bool IsCustomObject" + ": Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }

                // Returns the server answer, or the false default when the loop ran out of
                // attempts.
                return returnValue;
            }
        }

        ///<Summary>
        /// <para>Returns the base resource object id of the Resource object. E.g. if the Resource object is a custom Cyretix.Simple.Robot, this method will return Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.ResourceIDs.IDRobot.
        /// </para>
        ///</Summary>
        [Model(false)]
        public Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.ResourceIDs BaseResourceObjectId
        {
            get
            {
                // Undefined is returned if no attempt succeeds.
                Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.ResourceIDs returnValue = Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.ResourceIDs.Undefined;
                int attempts = 0;
                while (attempts < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempts);
                            continue;
                        }

                        // The integer from the server is cast without validation, so codes the
                        // enum does not name pass through unchanged.
                        returnValue = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.ResourceIDs)GetChannel().get_BaseResourceObjectId_Int(OID);
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (System.ServiceModel.CommunicationException e)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref attempts, e, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException e)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref attempts, e, SessionInstance);
                    }
                    catch (System.Exception ex)
                    {
                        Logger.DoLog(this.GetType().Name + ":" + "ProxyBizTypes.ResourceIDs BaseResourceObjectId" + ": Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }

                // Either the server value or Undefined, with no exception when attempts run out
                // through communication errors.
                return returnValue;
            }
        }

        ///<Summary>
        /// <para>Property to Set and Get a string in the Streaming Blob data buffer.
        /// </para>
        ///</Summary>
        [Model(false)]
        public string String
        {
            get
            {
                // Null is returned when attempts run out, which cannot be told apart from a null
                // returned by the server.
                string returnValue = null;
                int attempts = 0;
                while (attempts < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempts);
                            continue;
                        }

                        returnValue = GetChannel().get_String(OID);
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (System.ServiceModel.CommunicationException e)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref attempts, e, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException e)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref attempts, e, SessionInstance);
                    }
                    catch (System.Exception ex)
                    {
                        Logger.DoLog(this.GetType().Name + ":" + "string String" + ": Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }

                return returnValue;
            }
            // Writes through to the server only. There is no resource-object guard, no equality
            // check, no rollback record and no local field.
            set
            {
                // The transaction still wraps the write, so it joins any transaction the caller
                // has open on the session.
                using (TransactionScope trans = new TransactionScope(SessionInstance))
                {
                    int attempts = 0;
                    while (attempts < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempts);
                                continue;
                            }

                            // Because nothing is stored locally, the next String read fetches this
                            // value back from the server.
                            GetChannel().set_String(OID, value);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (System.ServiceModel.CommunicationException e)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref attempts, e, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException e)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref attempts, e, SessionInstance);
                        }
                        catch (System.Exception ex)
                        {
                            Logger.DoLog(this.GetType().Name + ":" + "string String" + ": Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }

                    trans.Commit();
                }
            }
        }
        #endregion
        #region Service-InterfaceReferences
        /// <summary>
        /// A channel is requested each time it is needed, keyed by contract name and session. This
        /// keeps every call bound to this object's own session.
        /// </summary>
        private Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IBlob GetChannel()
        {
            return SessionManager.GetChannel<Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IBlob>("IBlob", SessionInstance);
        }
        /// <summary>
        /// Exposes the typed service channel as the generic proxy object.
        /// </summary>
        object IProxy.GetProxy()
        {
            return GetChannel();
        }
        /// <summary>
        /// Blob handles no sub-object creation itself, so everything is forwarded to the
        /// customization hook.
        /// </summary>
        internal override void ProcessCreateNotification(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate)
        {
            OnCustomProcessCreateNotification(notificationCreate);
        }
        /// <summary>
        /// The hook's result is returned unchanged and tells whether the delete was handled.
        /// </summary>
        internal override bool ProcessDeleteSubObjectNotification(int nDeleteSubObjectOid)
        {
            return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        }
        /// <summary>
        /// Applies property changes pushed by the server. Only the fields change; no server call is
        /// made and no rollback entry is recorded.
        /// </summary>
        internal override void ProcessUpdateNotification(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdate notificationUpdate)
        {
            // Packets are applied in the order they arrive. A later packet for the same property
            // therefore overrides an earlier one, subject to SetVersionAndUpdate.
            foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdatePacket packet in notificationUpdate.Packets)
            {
                // The packet version goes to SetVersionAndUpdate, which receives the field by ref
                // and decides whether to apply the new value.
                int version = packet.Version;
                switch ((PropertyId)packet.PropertyId_Int)
                {
                    // NewValue is cast to the field's type. A boxed value of another type raises
                    // InvalidCastException and stops processing of the remaining packets.
                    case PropertyId.Blob_BaseTypeID
                        : SetVersionAndUpdate(PropertyId.Blob_BaseTypeID, version, ref _fieldBaseTypeID, (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.ResourceIDs)packet.NewValue);
                        break;
                    case PropertyId.Blob_Type
                        : SetVersionAndUpdate(PropertyId.Blob_Type, version, ref _fieldType, (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BlobType)packet.NewValue);
                        break;
                    case PropertyId.Blob_CustomFormat
                        : SetVersionAndUpdate(PropertyId.Blob_CustomFormat, version, ref _fieldCustomFormat, (string)packet.NewValue);
                        break;
                    case PropertyId.Blob_CustomVersion
                        : SetVersionAndUpdate(PropertyId.Blob_CustomVersion, version, ref _fieldCustomVersion, (string)packet.NewValue);
                        break;
                    case PropertyId.Blob_DefaultApplication
                        : SetVersionAndUpdate(PropertyId.Blob_DefaultApplication, version, ref _fieldDefaultApplication, (string)packet.NewValue);
                        break;
                    // Property ids this class does not know, including those handled by base or
                    // custom code, go to the custom update hook.
                    default: OnCustomProcessUpdateNotification(packet);
                        break;
                }
            }
        }
        /// <summary>
        /// Public search entry point. It logs around InternalFindObject and returns this instance
        /// or a sub-object with a matching OID, otherwise null.
        /// </summary>
        public override IObject FindObject(int nOid)
        {
            IObject result = null;

            // The start message is only written when debug logging is on. The result message in
            // finally is written whatever the level.
            if (Logger.IsDebugEnabled) Logger.DoLog("Starting {1}:FindObject({0})", nOid, this.ToString());

            try
            {
                // All matching logic is in InternalFindObject. This wrapper adds logging and
                // rethrows failures.
                result = InternalFindObject(nOid);
            }
            catch (System.Exception ex)
            {
                Logger.DoLog(this.GetType().Name + ".FindObject()" + ": Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                // finally also runs on an exception, and result is then still null. A failing
                // search therefore also logs that nothing was found before the exception
                // propagates.
                if (result != null) Logger.DoLog("{2}.FindObject({0}) found object type: {1}", nOid, result.GetType().Name, this.ToString());
                else Logger.DoLog("{1}.FindObject({0}) did not find Object", nOid, this.ToString());
            }

            return result;
        }
        /// <summary>
        /// Deep variant of FindObject, with the same logging and rethrow. The search beyond this
        /// object is delegated through InternalFindObjectDeep.
        /// </summary>
        public override IObject FindObjectDeep(int nOid)
        {
            IObject result = null;

            if (Logger.IsDebugEnabled) Logger.DoLog("Starting {1}:FindObjectDeep({0})", nOid, this.ToString());

            try
            {
                result = InternalFindObjectDeep(nOid);
            }
            catch (System.Exception ex)
            {
                Logger.DoLog(this.GetType().Name + ".FindObjectDeep()" + ": Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (result != null) Logger.DoLog("{2}.FindObjectDeep({0}) found object type: {1}", nOid, result.GetType().Name, this.ToString());
                else Logger.DoLog("{1}.FindObjectDeep({0}) did not find Object", nOid, this.ToString());
            }

            return result;
        }
        /// <summary>
        /// Collects server objects below this one into the caller's dictionary, with the hierarchy
        /// level as each value.
        /// </summary>
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            // A null dictionary is rejected before logging or traversal, because the finally block
            // reads its Count.
            if (dictServerObjects == null) throw new ArgumentNullException("dictServerObjects");

            if (Logger.IsDebugEnabled) Logger.DoLog("Starting {2}:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, this.ToString());

            try
            {
                InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (System.Exception ex)
            {
                Logger.DoLog(this.GetType().Name + ".GetChildServerObjects()" + ": Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                // Count is the size of the whole dictionary passed in, including entries the
                // caller added before this call, not only those added here.
                Logger.DoLog("{2}:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, this.ToString(), dictServerObjects.Count);
            }
        }
        /// <summary>
        /// Adds sub-objects to the caller's list through the internal method and the hook.
        /// </summary>
        public override void GetChildSubObjects(List<IObject> childObjects)
        {
            // A null list is rejected up front, before anything is delegated.
            if (childObjects == null) throw new ArgumentNullException("childObjects");

            try
            {
                InternalGetChildSubObjects(childObjects);
            }
            catch (System.Exception ex)
            {
                Logger.DoLog(this.GetType().Name + ".GetChildSubObjects()" + ": Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        /// <summary>
        /// Like FindObject, but matched against a server object id through
        /// InternalFindServerObject.
        /// </summary>
        public override IObject FindServerObject(int nServerObjectId)
        {
            IObject result = null;

            if (Logger.IsDebugEnabled) Logger.DoLog("Starting {1}:FindServerObject({0})", nServerObjectId, this.ToString());

            try
            {
                result = InternalFindServerObject(nServerObjectId);
            }
            catch (System.Exception ex)
            {
                Logger.DoLog(this.GetType().Name + ".FindServerObject()" + ": Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (result != null) Logger.DoLog("{2}.FindServerObject({0}) found object type: {1}", nServerObjectId, result.GetType().Name, this.ToString());
                else Logger.DoLog("{1}.FindServerObject({0}) did not find Object", nServerObjectId, this.ToString());
            }

            return result;
        }
        /// <summary>
        /// Tells whether nOid is this object or is referenced somewhere below it.
        /// </summary>
        public override bool IsReferencedInHierarchy(int nOid)
        {
            bool result = false;

            if (Logger.IsDebugEnabled) Logger.DoLog("Starting {1}:IsReferencedInHierarchy({0})", nOid, this.ToString());

            try
            {
                result = InternalIsReferencedInHierarchy(nOid);
            }
            catch (System.Exception ex)
            {
                Logger.DoLog(this.GetType().Name + ".IsReferencedInHierarchy()" + ": Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                // Logs the outcome even when an exception is propagating, in which case result is
                // still false.
                Logger.DoLog("{2}.IsReferencedInHierarchy({0}) returning: {1}", nOid, result, this.ToString());
            }

            return result;
        }

        /// <summary>
        /// Restores one property from a rollback record and swaps values. The record then holds the
        /// value that was current before the undo, so applying the same operation again reverses
        /// it. For example, CustomFormat "A" set to "B" records "A"; Undo makes the field "A" and
        /// the record "B".
        /// </summary>
        void IUndo.Undo(UndoOperation operation)
        {
            // Only the first property of the operation is used, so each undo operation is expected
            // to carry a single property.
            UndoProperty undoProperty = operation[0];

            PropertyId id = undoProperty.Id;
            object value = undoProperty.Value;
            switch (id)
            {
                case (PropertyId.Blob_BaseTypeID):
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + id + "] Value ] [" + _fieldBaseTypeID + "] Orig Value = [" + value + "].", "Undo");
                    // The current value is kept boxed before it is overwritten, so it can be
                    // written back into the record below.
                    object f1_BaseTypeID = _fieldBaseTypeID;
                    _fieldBaseTypeID = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.ResourceIDs)value;
                    value = f1_BaseTypeID;
                    break;
                case (PropertyId.Blob_Type):
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + id + "] Value ] [" + _fieldType + "] Orig Value = [" + value + "].", "Undo");
                    object f1_Type = _fieldType;
                    _fieldType = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BlobType)value;
                    value = f1_Type;
                    break;
                case (PropertyId.Blob_CustomFormat):
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + id + "] Value ] [" + _fieldCustomFormat + "] Orig Value = [" + value + "].", "Undo");
                    object f1_CustomFormat = _fieldCustomFormat;
                    _fieldCustomFormat = (string)value;
                    value = f1_CustomFormat;
                    break;
                case (PropertyId.Blob_CustomVersion):
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + id + "] Value ] [" + _fieldCustomVersion + "] Orig Value = [" + value + "].", "Undo");
                    object f1_CustomVersion = _fieldCustomVersion;
                    _fieldCustomVersion = (string)value;
                    value = f1_CustomVersion;
                    break;
                case (PropertyId.Blob_DefaultApplication):
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + id + "] Value ] [" + _fieldDefaultApplication + "] Orig Value = [" + value + "].", "Undo");
                    object f1_DefaultApplication = _fieldDefaultApplication;
                    _fieldDefaultApplication = (string)value;
                    value = f1_DefaultApplication;
                    break;
                // Unknown ids go to the custom undo hook, which returns the value to store back
                // into the record.
                default: value = OnCustomUndo(id, value);
                    break;
            }
            // Writing the swapped value back into the record is what makes a later redo possible.
            // Only the local field was changed; no server call is made here.
            undoProperty.Value = value;
        }
        #endregion
        #region InternalServiceMethods
        // ---------------------------------------------------------------------------------------
        // InternalFindObject(int nOid)
        // ---------------------------------------------------------------------------------------
        public override IObject InternalFindObject(int nOid)
        {
            try
            {
                // A match on this object's own OID ends the search. Otherwise only sub-objects are
                // searched, through InternalFindSubObject.
                if (OID == nOid) { return this; }
                // Returns whatever the sub-object search yields, which may be null.
                return InternalFindSubObject(nOid);
            }
            catch (System.Exception ex)
            {
                Logger.DoLog(this.GetType().Name + ".InternalFindObject()" + ": Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        // ---------------------------------------------------------------------------------------
        // InternalFindObjectDeep(int nOid)
        // ---------------------------------------------------------------------------------------
        public override IObject InternalFindObjectDeep(int nOid)
        {
            try
            {
                IObject foundObject = null;
                // Self-match first, then the deep-search hook.
                if (OID == nOid) { return this; }
                // Returns the hook's result, which may be null.
                foundObject = OnInternalFindObjectDeep(nOid);
                return foundObject;
            }
            catch (System.Exception ex)
            {
                Logger.DoLog(this.GetType().Name + ".InternalFindObjectDeep()" + ": Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        // ---------------------------------------------------------------------------------------
        // InternalFindServerObject(int nServerObjectId)
        // ---------------------------------------------------------------------------------------
        public override IObject InternalFindServerObject(int nServerObjectId)
        {
            try
            {
                IObject foundObject = null;
                // Compares the server object id with this object's OID before asking the hook.
                if (OID == nServerObjectId) { return this; }
                foundObject = OnInternalFindServerObject(nServerObjectId);
                return foundObject;
            }
            catch (System.Exception ex)
            {
                Logger.DoLog(this.GetType().Name + ".InternalFindServerObject()" + ": Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        // ---------------------------------------------------------------------------------------
        // InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        // ---------------------------------------------------------------------------------------
        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            try
            {
                // nHierarchyLevel is a value parameter, so the increment only affects what the
                // hook receives. A call with level 0 passes 1, and the caller's variable stays at
                // 0.
                nHierarchyLevel++;
                OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (System.Exception ex)
            {
                Logger.DoLog(this.GetType().Name + ".InternalGetChildServerObjects()" + ": Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        // ---------------------------------------------------------------------------------------
        // InternalGetChildSubObjects(List<IObject> childObjects)
        // ---------------------------------------------------------------------------------------
        public override void InternalGetChildSubObjects(List<IObject> childObjects)
        {
            try
            {
                // Everything is delegated to the hook. Blob adds no entries of its own here.
                OnInternalGetChildSubObjects(childObjects);
            }
            catch (System.Exception ex)
            {
                Logger.DoLog(this.GetType().Name + ".InternalGetChildSubObjects()" + ": Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        // ---------------------------------------------------------------------------------------
        // InternalIsReferencedInHierarchy(int nOid)
        // ---------------------------------------------------------------------------------------
        public override bool InternalIsReferencedInHierarchy(int nOid)
        {
            try
            {
                // An object counts as referenced in its own hierarchy. Otherwise the answer comes
                // from the hook.
                if (OID == nOid) { return true; }  // Found Object
                return OnInternalIsReferencedInHierarchy(nOid);
            }
            catch (System.Exception ex)
            {
                Logger.DoLog(this.GetType().Name + ".InternalIsReferencedInHierarchy()" + ": Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        #endregion
    }
}
