/*
 * Keeps a client-side copy of a server-held support pin list: integer-keyed comments, string-keyed
 * support pin positions and an ordered list of external links, all kept in step with a remote
 * service channel. Each constructor and load path gets a data object from GetChannel and passes it
 * to LoadData, which takes LockObject, maps the OID, then builds or reconciles the three
 * collections before marking the object loaded. For objects that are not resource objects, the
 * collections raise change events, and the handlers here forward each change to the channel inside
 * its own TransactionScope. Server notifications are routed by association id to the matching
 * collection. The find and hierarchy methods check this object, then comments, positions and
 * links, and finally the On... hooks.
 */
using System;
using System.Runtime.Serialization;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Diagnostics.CodeAnalysis;
using System.Drawing.Design;

using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.EntityBinding;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.UserType;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.DataModel;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Exceptions;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects;

using ProxyBIZ = Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects;
using ProxyArch = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using System.ServiceModel;
using DataBIZ = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using ServerBIZ = Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
using DataArch = Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
using Key_Val = System.Collections.Generic.KeyValuePair<long, string>;


namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    /// <summary>
    /// Class that implements SupportPinList .
    /// 
    /// <para>
    /// This list saves the positions of support pins of a PCB.
    /// </para>
    /// <para>
    /// This is a typical application:
    /// <list type="1">
    /// <item>
    /// <para>
    /// The client tool which uses this list teaches the support pin positions of one PCB.
    /// </para>
    /// </item>
    /// <item>
    /// <para>
    /// The client tool may then enhance the name of this list by a light barcode (e.g. "LBC_LS3_1")
    /// </para>
    /// </item>
    /// <item>
    /// <para>
    /// During a Siemens SiplacePro runs the same PCB, the light barcode is recognized and since this SupportPinList is found, the support pin positions have not to be taught again but can simply be reused.
    /// </para>
    /// </item>
    /// </list>
    /// </para>
    /// <para>
    /// If SiplacePro has enough available support pins, the entire support pin configuration is placed as soon as the PCB is recognized.
    /// </para>
    /// </summary>
    [Serializable]
    [SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework")]
    public sealed class SupportPinList : ServerObjectBase, IDeserializationCallback, Architecture.Interfaces.IProxy, IUndo
    {
        /// <summary>
        /// Comments keyed by an int index. LoadData creates this instance only while the field is
        /// null and afterwards reconciles it in place, so a reference taken from Comments stays the
        /// same object across reloads.
        /// </summary>
        private DictionaryProxy<int, string> _fieldComments;
        /// <summary>
        /// Support pin positions keyed by a string. Like the comments, the instance is created once
        /// and then reconciled by key and value on later loads.
        /// </summary>
        private DictionaryProxy<string, SupportPinPosition> _fieldSupportPinPositions;
        /// <summary>
        /// External links in server order. Later loads rebuild the order from the data through
        /// SyncInternal instead of replacing this instance.
        /// </summary>
        private ListProxy<ExternalLink> _fieldExternalLinks;

        #region -- IDeserializationCallback Members ----

        /// <summary>
        /// Runs after the object graph has been deserialized. It reattaches the object to a
        /// session, re-registers resource objects in the cache and restores parent links, in that
        /// order.
        /// </summary>
        void IDeserializationCallback.OnDeserialization(object sender)
        {
            // The cache registration below reads _session, so the session must be attached first.
            SetSessionInstance(ProxyArch.Session.InitializingSessionForDeserialization);

            // Only resource objects are re-registered, as static objects keyed by OID_Long. If no
            // session could be attached, registration is skipped and only the parent links are
            // restored.
            if ((_session != null) && (IsResourceObject))
            {
                _session.ObjectCache.AddStaticObject(OID_Long, this);
            }

            // Restores parent links only after the session and cache steps, once the object itself
            // is fully placed.
            SetParentsAfterDeserialization();
        }
        #endregion

        #region ---- Constructor ---

        /// <summary> Ctor()
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use SupportPinList(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public SupportPinList()
        {
            // This constructor passes no session to base, so it uses whatever SessionInstance the
            // base default constructor provides. The create call and its retries all run inside
            // one TransactionScope, which is committed only once the loop is left without an
            // exception.
            using (TransactionScope scope = new TransactionScope(SessionInstance))
            {
                // The for statement has no increment. retries changes only through the ref
                // arguments of the ReliableChannelHelper calls, so the loop is left either by the
                // break after a successful create or once those calls have pushed retries up to
                // MaxNumberOfRetryAttempts.
                for (int retries = 0; retries < this.SessionInstance.MaxNumberOfRetryAttempts; )
                {
                    try
                    {
                        // If the session is flagged as not alive and is not initializing, no
                        // create is tried on this pass. The helper checks the service and may
                        // advance retries, and the loop then tries again.
                        if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retries);
                        }
                        else
                        {
                            // With no folder given, the new object goes into the session's
                            // temporary folder for the SupportPinList object type. The server
                            // creates it there and returns its data, which LoadData loads into
                            // this instance.
                            long nFolder = this.SessionInstance.GetTempFolder(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectServerType.SupportPinList).OID_Long;
                            this.LoadData(GetChannel().CreateFromFolder_Long(nFolder));
                            // A successful round trip marks the service alive again, so later
                            // calls on this session skip the health check.
                            this.SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (CommunicationException exc)
                    {
                        // WCF communication failures do not end the constructor directly. The
                        // helper records the error and advances retries, so the create is tried
                        // again until the attempt limit.
                        ReliableChannelHelper.HandleCommunicationError(ref retries, exc, this.SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException exc)
                    {
                        // Socket failures from the transport are retried the same way as
                        // communication failures.
                        ReliableChannelHelper.HandleCommunicationError(ref retries, exc, this.SessionInstance);
                    }
                    catch (Exception exc)
                    {
                        // Any other exception, including a null reference raised inside the try,
                        // is logged and rethrown at once. The using block then disposes the scope
                        // without reaching Commit.
                        Logger.DoLog("SupportPinList(): Got exception!", Logger.LogLevel.Error, exc);
                        throw;
                    }
                }
                // Reached after a break, or after the retry limit ends the loop.
                scope.Commit();
            }
        }

        /// <summary> Ctor()
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use SupportPinListProxyBiz.Folder folder, ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public SupportPinList(ProxyBIZ.Folder folder)
        {
            // Same retry pattern as the parameterless constructor, but the object is created in
            // the given folder instead of a temporary folder.
            using (TransactionScope scope = new TransactionScope(SessionInstance))
            {
                for (int retries = 0; retries < this.SessionInstance.MaxNumberOfRetryAttempts; )
                {
                    try
                    {
                        if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retries);
                        }
                        else
                        {
                            // folder is read inside the try. A null folder therefore raises a
                            // NullReferenceException, which the general catch logs and rethrows
                            // rather than retries.
                            this.LoadData(GetChannel().CreateFromFolder_Long(folder.OID_Long));
                            this.SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (CommunicationException exc)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retries, exc, this.SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException exc)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retries, exc, this.SessionInstance);
                    }
                    catch (Exception exc)
                    {
                        Logger.DoLog("SupportPinList(ProxyBiz.Folder folder): Got exception!", Logger.LogLevel.Error, exc);
                        throw;
                    }
                }
                scope.Commit();
            }
        }
        /// <summary> Ctor()
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use SupportPinList(string strName,string strUserText, ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public SupportPinList(string strName, string strUserText)
        {
            // Creates the object with a name and a user text in the session's temporary folder for
            // this object type.
            using (TransactionScope scope = new TransactionScope(SessionInstance))
            {
                for (int retries = 0; retries < this.SessionInstance.MaxNumberOfRetryAttempts; )
                {
                    try
                    {
                        if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retries);
                        }
                        else
                        {
                            long nFolder = this.SessionInstance.GetTempFolder(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectServerType.SupportPinList).OID_Long;
                            // The server receives the name and user text unchanged and fills them
                            // into the returned data that LoadData reads.
                            this.LoadData(GetChannel().CreateFromFolderWithNameUserText_Long(nFolder, strName, strUserText));
                            this.SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (CommunicationException exc)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retries, exc, this.SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException exc)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retries, exc, this.SessionInstance);
                    }
                    catch (Exception exc)
                    {
                        Logger.DoLog("SupportPinList(string strName,string strUserText): Got exception!", Logger.LogLevel.Error, exc);
                        throw;
                    }
                }
                scope.Commit();
            }
        }
        /// <summary> Ctor()
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use SupportPinList(ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public SupportPinList(ProxyBIZ.Folder folder, string strName, string strUserText)
        {
            // Creates the object with a name and a user text in the given folder; a null folder
            // fails in the general catch.
            using (TransactionScope scope = new TransactionScope(SessionInstance))
            {
                for (int retries = 0; retries < this.SessionInstance.MaxNumberOfRetryAttempts; )
                {
                    try
                    {
                        if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retries);
                        }
                        else
                        {
                            this.LoadData(GetChannel().CreateFromFolderWithNameUserText_Long(folder.OID_Long, strName, strUserText));
                            this.SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (CommunicationException exc)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retries, exc, this.SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException exc)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retries, exc, this.SessionInstance);
                    }
                    catch (Exception exc)
                    {
                        Logger.DoLog("SupportPinList(ProxyBiz.Folder folder,string strName,string strUserText): Got exception!", Logger.LogLevel.Error, exc);
                        throw;
                    }
                }
                scope.Commit();
            }
        }
        /// <summary> Ctor()
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use SupportPinList(ProxyBiz.Folder folder,string strName, ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public SupportPinList(ProxyBIZ.Folder folder, string strName)
        {
            // Creates the object with a name in the given folder, with no user text.
            using (TransactionScope scope = new TransactionScope(SessionInstance))
            {
                for (int retries = 0; retries < this.SessionInstance.MaxNumberOfRetryAttempts; )
                {
                    try
                    {
                        if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retries);
                        }
                        else
                        {
                            this.LoadData(GetChannel().CreateFromFolderWithName_Long(folder.OID_Long, strName));
                            this.SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (CommunicationException exc)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retries, exc, this.SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException exc)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retries, exc, this.SessionInstance);
                    }
                    catch (Exception exc)
                    {
                        Logger.DoLog("SupportPinList(ProxyBiz.Folder folder,string strName): Got exception!", Logger.LogLevel.Error, exc);
                        throw;
                    }
                }
                scope.Commit();
            }
        }

        /// <summary> Ctor()
        /// </summary>
        public SupportPinList(ProxyArch.Session session)
            : base(session)
        {
            // Passing the session to base binds SessionInstance before the TransactionScope is
            // built from it. All later channel calls and cache entries of this object then use
            // that session.
            using (TransactionScope scope = new TransactionScope(SessionInstance))
            {
                for (int retries = 0; retries < this.SessionInstance.MaxNumberOfRetryAttempts; )
                {
                    try
                    {
                        if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retries);
                        }
                        else
                        {
                            // As in the parameterless constructor, the new object is placed in the
                            // temporary folder for this object type.
                            long nFolder = this.SessionInstance.GetTempFolder(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectServerType.SupportPinList).OID_Long;
                            this.LoadData(GetChannel().CreateFromFolder_Long(nFolder));
                            this.SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (CommunicationException exc)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retries, exc, this.SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException exc)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retries, exc, this.SessionInstance);
                    }
                    catch (Exception exc)
                    {
                        Logger.DoLog("SupportPinList(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, exc);
                        throw;
                    }
                }
                scope.Commit();
            }
        }

        /// <summary> Ctor()
        /// </summary>
        public SupportPinList(ProxyBIZ.Folder folder, ProxyArch.Session session)
            : base(session)
        {
            // Session-bound version that creates the object in the given folder.
            using (TransactionScope scope = new TransactionScope(SessionInstance))
            {
                for (int retries = 0; retries < this.SessionInstance.MaxNumberOfRetryAttempts; )
                {
                    try
                    {
                        if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retries);
                        }
                        else
                        {
                            this.LoadData(GetChannel().CreateFromFolder_Long(folder.OID_Long));
                            this.SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (CommunicationException exc)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retries, exc, this.SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException exc)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retries, exc, this.SessionInstance);
                    }
                    catch (Exception exc)
                    {
                        Logger.DoLog("SupportPinList(ProxyBiz.Folder folder, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, exc);
                        throw;
                    }
                }
                scope.Commit();
            }
        }

        /// <summary> Ctor()
        /// </summary>
        public SupportPinList(string strName, string strUserText, ProxyArch.Session session)
            : base(session)
        {
            // Session-bound version that creates a named object with user text in the temporary
            // folder.
            using (TransactionScope scope = new TransactionScope(SessionInstance))
            {
                for (int retries = 0; retries < this.SessionInstance.MaxNumberOfRetryAttempts; )
                {
                    try
                    {
                        if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retries);
                        }
                        else
                        {
                            long nFolder = this.SessionInstance.GetTempFolder(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectServerType.SupportPinList).OID_Long;
                            this.LoadData(GetChannel().CreateFromFolderWithNameUserText_Long(nFolder, strName, strUserText));
                            this.SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (CommunicationException exc)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retries, exc, this.SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException exc)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retries, exc, this.SessionInstance);
                    }
                    catch (Exception exc)
                    {
                        Logger.DoLog("SupportPinList(string strName,string strUserText, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, exc);
                        throw;
                    }
                }
                scope.Commit();
            }
        }
        /// <summary> Ctor()
        /// </summary>
        public SupportPinList(ProxyBIZ.Folder folder, string strName, string strUserText, ProxyArch.Session session)
            : base(session)
        {
            // Session-bound version that creates a named object with user text in the given
            // folder.
            using (TransactionScope scope = new TransactionScope(SessionInstance))
            {
                for (int retries = 0; retries < this.SessionInstance.MaxNumberOfRetryAttempts; )
                {
                    try
                    {
                        if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retries);
                        }
                        else
                        {
                            this.LoadData(GetChannel().CreateFromFolderWithNameUserText_Long(folder.OID_Long, strName, strUserText));
                            this.SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (CommunicationException exc)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retries, exc, this.SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException exc)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retries, exc, this.SessionInstance);
                    }
                    catch (Exception exc)
                    {
                        Logger.DoLog("SupportPinList(ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, exc);
                        throw;
                    }
                }
                scope.Commit();
            }
        }
        /// <summary> Ctor()
        /// </summary>
        public SupportPinList(ProxyBIZ.Folder folder, string strName, ProxyArch.Session session)
            : base(session)
        {
            // Session-bound version that creates a named object in the given folder.
            using (TransactionScope scope = new TransactionScope(SessionInstance))
            {
                for (int retries = 0; retries < this.SessionInstance.MaxNumberOfRetryAttempts; )
                {
                    try
                    {
                        if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retries);
                        }
                        else
                        {
                            this.LoadData(GetChannel().CreateFromFolderWithName_Long(folder.OID_Long, strName));
                            this.SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (CommunicationException exc)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retries, exc, this.SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException exc)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retries, exc, this.SessionInstance);
                    }
                    catch (Exception exc)
                    {
                        Logger.DoLog("SupportPinList(ProxyBiz.Folder folder,string strName, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, exc);
                        throw;
                    }
                }
                scope.Commit();
            }
        }

        /// <summary>
        /// Ctor
        /// </summary>
        internal SupportPinList(long nOid, ProxyArch.Session session)
            : base(session)
        {
            // Loads an object that already exists on the server by its OID. Unlike the creating
            // constructors, no TransactionScope surrounds the load.
            this.Load(nOid);
        }

        /// <summary>
        /// Ctor
        /// </summary>
        internal SupportPinList(string strPath, ProxyArch.Session session)
            : base(session)
        {
            // Loads an existing object by its path string instead of its OID.
            this.Load(strPath);
        }

        /// <summary>
        /// Ctor
        /// </summary>
        internal SupportPinList(DataBIZ.SupportPinList data, ProxyArch.Session session)
            : base(session)
        {
            // Builds the proxy from data that is already at hand, so no server call is made here.
            this.LoadData(data);
        }

        /// <summary>
        /// Ctor
        /// </summary>
        internal SupportPinList(DataArch.NamedObjectBase data, ProxyArch.Session session)
            : base(session)
        {
            // The explicit cast throws InvalidCastException when data is some other named object
            // type. A null data passes the cast and then fails inside LoadData when its OID is
            // read.
            LoadData((DataBIZ.SupportPinList)data);
        }

        #endregion

        #region ---- Perform Service Calls ---

        /// <summary>
        /// Fetches the object's data by OID with the same retry and health-check loop as the
        /// constructors, but outside any transaction. Non-communication errors are logged and
        /// rethrown.
        /// </summary>
        private void Load(long nOid)
        {
            for (int retries = 0; retries < this.SessionInstance.MaxNumberOfRetryAttempts; )
            {
                try
                {
                    if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                    {
                        ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retries);
                    }
                    else
                    {
                        // On success the data goes straight to LoadData and the loop ends.
                        this.LoadData(GetChannel().LoadNi_Long(nOid));
                        this.SessionInstance.IsServiceAlive = true;
                        break;
                    }
                }
                catch (CommunicationException exc)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref retries, exc, this.SessionInstance);
                }
                catch (System.Net.Sockets.SocketException exc)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref retries, exc, this.SessionInstance);
                }
                catch (Exception exc)
                {
                    Logger.DoLog("SupportPinList.Load(int nOid): Got exception!", Logger.LogLevel.Error, exc);
                    throw;
                }
            }
        }

        /// <summary>
        /// Same retry loop as Load(long), but the server looks the object up by path.
        /// </summary>
        private void Load(string strPath)
        {
            for (int retries = 0; retries < this.SessionInstance.MaxNumberOfRetryAttempts; )
            {
                try
                {
                    if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                    {
                        ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retries);
                    }
                    else
                    {
                        this.LoadData(GetChannel().LoadNi(strPath));
                        this.SessionInstance.IsServiceAlive = true;
                        break;
                    }
                }
                catch (CommunicationException exc)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref retries, exc, this.SessionInstance);
                }
                catch (System.Net.Sockets.SocketException exc)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref retries, exc, this.SessionInstance);
                }
                catch (Exception exc)
                {
                    Logger.DoLog("SupportPinList.Load(string strPath): Got exception!", Logger.LogLevel.Error, exc);
                    throw;
                }
            }
        }

        #endregion

        #region ---- Members of ILoadData ----

        /// <summary>
        /// The 'as' cast makes this a silent no-op when data is null or is not SupportPinList data;
        /// only matching data reaches LoadData.
        /// </summary>
        internal override void LoadDataFromBase(DataArch.ObjectBase data)
        {
            DataBIZ.SupportPinList obj = data as DataBIZ.SupportPinList;
            if (obj != null)
            {
                LoadData(obj);
            }
        }


        /// <summary>
        /// LoadData is called to refill all collection and properties
        /// with the information from the Data object.
        /// </summary>
        /// <param name="data">Data object which contains all the information</param>
        internal void LoadData(DataBIZ.SupportPinList data)
        {
            // The lock serializes loads and reconciliations on this object, so collection changes
            // from one server reply are not mixed with those of another.
            lock (LockObject)
            {
                // data is read here before any check, so a null data object fails at this point.
                Logger.DoLog("Loading SupportPinList with OID: {0}", data.OID_Long);
                // A resource object is loaded only once. Later calls, such as Reload, leave its
                // collections untouched.
                if (this.IsLoaded && this.IsResourceObject)
                {
                    return;
                }

                //turn off notification
                IsLoaded = false;

                //Map server-oid to proxy-oid if neccessary
                if (data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey(data.OID_Long))
                {
                    // The mapping is written back into the data object, so the caller's data
                    // object also ends up with the proxy OID. For example, if MapOids holds -5
                    // mapped to 1234, data.OID_Long becomes 1234 before SetOid. Non-negative OIDs,
                    // and negative OIDs with no mapping, pass through unchanged.
                    data.OID_Long = SessionInstance.MapOids[data.OID_Long];
                }

                // SetOid must come before the cache registration, because AddNamedObject keys this
                // object on OID_Long.
                SetOid(data.OID_Long);

                //load common data
                base.LoadData(data);


                //the named objects are added to the cache 
                SessionInstance.ObjectCache.AddNamedObject(OID_Long, this);

                #region ---- Load Comments ----
                // First load: the dictionary is created with a one-entry list holding false.
                // Resource objects get no association id and no handlers. Other objects get the
                // comments association id, and their adding, removing and clearing events are
                // wired to the channel handlers below.
                if (_fieldComments == null)
                {
                    List<bool> listSorted = new List<bool>();
                    listSorted.Add(false);
                    if (this.IsResourceObject)
                    {
                        _fieldComments = new DictionaryProxy<int, string>(SessionInstance, this, false, listSorted);
                    }
                    else
                    {
                        _fieldComments = new DictionaryProxy<int, string>(SessionInstance, this, AssociationId.SupportPinList_m_spComments, false, listSorted);
                        _fieldComments.DictionaryAdding += new DictionaryChangeEvent(OnCommentsAdding);
                        _fieldComments.DictionaryRemoving += new DictionaryChangeEvent(OnCommentsRemoving);
                        _fieldComments.DictionaryClearing += new DictionaryChangeEvent(OnCommentsClearing);
                    }

                    // Each incoming entry maps an index to a pair of record OID and comment text.
                    // For example, the entry 3 → (77, "a") adds key 3 with value "a" under record
                    // OID 77. A null collection leaves the new dictionary empty.
                    if (data.Comments_CR_Long != null)
                    {
                        foreach (KeyValuePair<int, Key_Val> item in data.Comments_CR_Long)
                        {
                            int index = item.Key;
                            Key_Val val = item.Value;
                            long oid = val.Key;
                            string item1 = val.Value;
                            _fieldComments.AddInternal(index, item1, oid);
                        }
                    }
                }
                else
                {
                    if (data.Comments_CR_Long != null)
                    {
                        // Collects the local keys that are candidates for removal once the
                        // incoming entries have been merged.
                        List<int> notProcessed = Proxy.Architecture.Collections.CollectionHelper.GetItemsToBeRemovedSimple<string, int, string, int>(ref _fieldComments, data.Comments_CR_Long);
                        // there are items to syncronize
                        foreach (KeyValuePair<int, Key_Val> item0 in data.Comments_CR_Long)
                        {
                            int index = item0.Key;
                            Key_Val val = item0.Value;
                            long oid = val.Key;
                            string item1 = val.Value;
                            // Only entries whose index and record OID pair is not already present
                            // locally are touched. Unchanged records stay as they are.
                            if (!_fieldComments.ContainsCollectionRecord(index, oid))
                            {
                                // If there are duplicate items for the same index in this collection, remove then and add the correct object
                                if (_fieldComments.ContainsKey(index))
                                {
                                    // The index exists, but with another record. For example,
                                    // local 3 → OID 77 while the server sends 3 → OID 90: the old
                                    // entry is removed, then re-added with OID 90.
                                    _fieldComments.RemoveInternal(index);
                                    // Taking the index out of notProcessed keeps the final removal
                                    // loop from deleting the entry that is re-added just below.
                                    notProcessed.Remove(index);
                                }
                                _fieldComments.AddInternal(index, item1, oid);
                            }
                        }
                        // Keys still listed here were not matched by incoming data and are dropped
                        // locally with RemoveInternal.
                        foreach (int notProcessedKey in notProcessed)
                        {
                            _fieldComments.RemoveInternal(notProcessedKey);
                        }
                    }
                    else
                    {
                        // On a reload, a null comment collection from the server empties the local
                        // dictionary. On the first load, a null only leaves it empty.
                        _fieldComments.ClearInternal();
                    }
                }
                #endregion

                #region ---- Load SupportPinPositions ----
                // First load of positions: the setup matches the comments, except that the
                // association id and the handlers are those for positions.
                if (_fieldSupportPinPositions == null)
                {
                    List<bool> listSorted = new List<bool>();
                    listSorted.Add(false);
                    if (this.IsResourceObject)
                    {
                        _fieldSupportPinPositions = new DictionaryProxy<string, SupportPinPosition>(SessionInstance, this, false, listSorted);
                    }
                    else
                    {
                        _fieldSupportPinPositions = new DictionaryProxy<string, SupportPinPosition>(SessionInstance, this, AssociationId.SupportPinList_m_spSupportPinPositions, false, listSorted);
                        _fieldSupportPinPositions.DictionaryAdding += new DictionaryChangeEvent(OnSupportPinPositionsAdding);
                        _fieldSupportPinPositions.DictionaryRemoving += new DictionaryChangeEvent(OnSupportPinPositionsRemoving);
                        _fieldSupportPinPositions.DictionaryClearing += new DictionaryChangeEvent(OnSupportPinPositionsClearing);
                    }

                    if (data.SupportPinPositions != null)
                    {
                        foreach (KeyValuePair<string, DataBIZ.SupportPinPosition> item in data.SupportPinPositions)
                        {
                            string key = item.Key;
                            DataBIZ.SupportPinPosition dataValue = item.Value;
                            // Each data position is resolved to a proxy SupportPinPosition by
                            // GetOrCreateNonserver for this collection and association. Positions
                            // are added with -1 as the record OID, unlike comments, which carry a
                            // server OID.
                            SupportPinPosition value = ObjectInstanceHelper.GetOrCreateNonserver<DataBIZ.SupportPinPosition, SupportPinPosition>(SessionInstance, dataValue, _fieldSupportPinPositions, AssociationId.SupportPinList_m_spSupportPinPositions, false);
                            _fieldSupportPinPositions.AddInternal(key, value, -1);
                        }
                    }
                }
                else
                {
                    if (data.SupportPinPositions != null)
                    {
                        // there are items to syncronize
                        Dictionary<string, DataBIZ.SupportPinPosition> toBeAdded;

                        // The helper returns the local entries to remove and, through toBeAdded,
                        // the incoming entries that it reports as new or changed.
                        Dictionary<string, SupportPinPosition> toBeRemoved =
                                                   Proxy.Architecture.Collections.CollectionHelper.GetItemsToBeRemovedPrimiveKeyValueType<string, SupportPinPosition, DataBIZ.SupportPinPosition>(
                                                   _fieldSupportPinPositions,
                                                   data.SupportPinPositions,
                                                   out toBeAdded);

                        foreach (KeyValuePair<string, DataBIZ.SupportPinPosition> item in data.SupportPinPositions)
                        {
                            string key = item.Key;
                            DataBIZ.SupportPinPosition dataValue = item.Value;


                            // A proxy value is obtained for every incoming entry, including
                            // entries that end up unchanged.
                            SupportPinPosition value = ObjectInstanceHelper.GetOrCreateNonserver<DataBIZ.SupportPinPosition, SupportPinPosition>(SessionInstance, dataValue, _fieldSupportPinPositions, AssociationId.SupportPinList_m_spSupportPinPositions, false);
                            // Keys missing locally are added. An existing key is replaced, by
                            // removing it and adding it again, only when toBeAdded lists it.
                            if (!_fieldSupportPinPositions.ContainsKey(key))
                            {
                                _fieldSupportPinPositions.AddInternal(key, value, -1);
                            }
                            else
                            {
                                if (toBeAdded.ContainsKey(key))
                                {
                                    _fieldSupportPinPositions.RemoveInternal(key);
                                    _fieldSupportPinPositions.AddInternal(key, value, -1);
                                }
                            }
                        }

                        // Removal happens only after all incoming entries are merged, so lookups
                        // in the loop above still saw the old entries.
                        foreach (KeyValuePair<string, SupportPinPosition> item in toBeRemoved)
                        {
                            _fieldSupportPinPositions.RemoveInternal(item.Key);
                        }

                        // In a second pass, after every removal is done, each removed non-null
                        // position is given this collection as parent again with the flags shown.
                        // It is also registered in the server object's sub-object cache for this
                        // collection.
                        foreach (KeyValuePair<string, SupportPinPosition> item in toBeRemoved)
                        {
                            if (item.Value != null)
                            {
                                item.Value.SetParent(_fieldSupportPinPositions, false, true);
                                item.Value.AddToServerObjectSubObjectCache(_fieldSupportPinPositions);
                            }
                        }
                    }
                    else
                    {
                        // A null position collection on reload empties the local dictionary.
                        _fieldSupportPinPositions.ClearInternal();
                    }
                }
                #endregion

                #region ---- Load ExternalLinks ----
                // External links form an ordered list. Besides the adding, removing and clearing
                // handlers, non-resource objects also wire swapping and moving to the channel,
                // because order is part of the server state.
                if (_fieldExternalLinks == null)
                {
                    if (this.IsResourceObject)
                    {
                        _fieldExternalLinks = new ListProxy<ExternalLink>(SessionInstance, this, false, false);
                    }
                    else
                    {
                        _fieldExternalLinks = new ListProxy<ExternalLink>(SessionInstance, this, AssociationId.SupportPinList_m_spExternalLinks, false, false);
                        _fieldExternalLinks.ListAdding += new ListChangeEvent(OnExternalLinksAdding);
                        _fieldExternalLinks.ListRemoving += new ListChangeEvent(OnExternalLinksRemoving);
                        _fieldExternalLinks.ListClearing += new ListChangeEvent(OnExternalLinksClearing);
                        _fieldExternalLinks.ListSwapping += new ListChangeEvent(OnExternalLinksSwapping);
                        _fieldExternalLinks.ListMoving += new ListChangeEvent(OnExternalLinksMoving);
                    }

                    // Links are appended in data order with -1 as the record OID. A null data list
                    // leaves the new list empty.
                    if (data.ExternalLinks != null)
                    {
                        foreach (DataBIZ.ExternalLink dataValue in data.ExternalLinks)
                        {
                            ExternalLink value = ObjectInstanceHelper.GetOrCreateNonserver<DataBIZ.ExternalLink, ExternalLink>(SessionInstance, dataValue, _fieldExternalLinks, AssociationId.SupportPinList_m_spExternalLinks, false);
                            _fieldExternalLinks.AddInternal(value, -1);
                        }
                    }

                }
                else if (data.ExternalLinks != null)
                {
                    // there are items to syncronize
                    Dictionary<long, ExternalLink> dictNewIteXpos = Proxy.Architecture.Collections.CollectionHelper.GetNewIndexesAndObjects<DataBIZ.ExternalLink, ExternalLink>(_fieldExternalLinks, data.ExternalLinks);

                    // Rebuilds the list in the order of the data. Positions found in
                    // dictNewIteXpos reuse that proxy link and refresh it with LoadData; other
                    // positions get a proxy from GetOrCreateNonserver. For example, with three
                    // incoming links and a dictionary entry only for position 1, positions 0 and 2
                    // come from the helper.
                    List<ExternalLink> newIte = new List<ExternalLink>(data.ExternalLinks.Count);
                    int index = 0;
                    foreach (DataBIZ.ExternalLink dataValue in data.ExternalLinks)
                    {
                        ExternalLink value = null;
                        // index is an int while the dictionary keys are long; it widens implicitly
                        // for the lookup.
                        if (dictNewIteXpos.ContainsKey(index))
                        {
                            value = dictNewIteXpos[index];
                            value.LoadData(dataValue);
                        }
                        else
                        {
                            value = ObjectInstanceHelper.GetOrCreateNonserver<DataBIZ.ExternalLink, ExternalLink>(SessionInstance, dataValue, _fieldExternalLinks, AssociationId.SupportPinList_m_spExternalLinks, false);
                        }
                        newIte.Add(value);
                        index++;
                    }
                    // SyncInternal receives the complete new sequence, so the local order
                    // afterwards matches the server's order.
                    _fieldExternalLinks.SyncInternal(newIte);
                }
                else
                {
                    // A null link list on reload empties the local list.
                    _fieldExternalLinks.ClearInternal();
                }
                #endregion

                // Recorded after every collection is loaded, just before the completion hook runs.
                UpdateObjectType(Types.ObjectType.SupportPinList);

                // Runs while the lock is still held and before IsLoaded is set back to true.
                OnLoadDataComplete(data);

                //turn on notification
                IsLoaded = true;
            }
        }

        #endregion

        #region Members of IReloadData ----

        /// <summary>
        /// Is used to re-intitialize the object with all properties after activation has occured.
        /// </summary>
        internal override void ReloadInitialize()
        {
            // Makes one attempt with no health check and no retries. Any failure, communication
            // failures included, is logged and rethrown, and IsServiceAlive is set only after a
            // successful load.
            try
            {
                DataBIZ.SupportPinList data = GetChannel().LoadNi_Long(this.OID_Long);
                LoadData(data);
                SessionInstance.IsServiceAlive = true;
            }
            catch (Exception exc)
            {
                Logger.DoLog("SupportPinList.ReloadInitialize(): Got exception!", Logger.LogLevel.Error, exc);
                throw;
            }
        }

        /// <summary>
        /// Reloads the entire object.
        /// </summary>
        public override void Reload()
        {
            // Refetches the data by this object's current OID with the standard retry loop. For a
            // resource object that is already loaded, LoadData returns at once, so the reload
            // changes nothing locally.
            for (int retries = 0; retries < this.SessionInstance.MaxNumberOfRetryAttempts; )
            {
                try
                {
                    if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                    {
                        ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retries);
                    }
                    else
                    {
                        DataBIZ.SupportPinList data = GetChannel().LoadNi_Long(this.OID_Long);
                        LoadData(data);
                        this.SessionInstance.IsServiceAlive = true;
                        break;
                    }
                }
                catch (CommunicationException exc)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref retries, exc, this.SessionInstance);
                }
                catch (System.Net.Sockets.SocketException exc)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref retries, exc, this.SessionInstance);
                }
                catch (Exception exc)
                {
                    Logger.DoLog("SupportPinList.Reload(): Got exception!", Logger.LogLevel.Error, exc);
                    throw;
                }
            }
        }

        #endregion

        #region ---- APIs with Notification -----

        /// <summary>
        /// Sends a new comment to the server inside its own transaction. Unlike the other handlers,
        /// it returns the OID that the server gives back, not -1. The event key and value must be
        /// an int and a string, or the casts throw.
        /// </summary>
        private long OnCommentsAdding(object sender, DictionaryChangeArgs args)
        {
            long oid_res = -1;
            using (TransactionScope scope = new TransactionScope(SessionInstance))
            {
                oid_res = GetChannel().CommentsAdd2_Long(this.OID_Long, (int)args.Key, (string)args.Value);

                scope.Commit();
            }
            return oid_res;
        }

        /// <summary>
        /// Removes by index on the server; always returns -1.
        /// </summary>
        private long OnCommentsRemoving(object sender, DictionaryChangeArgs args)
        {
            long oid_res = -1;
            using (TransactionScope scope = new TransactionScope(SessionInstance))
            {
                GetChannel().CommentsRemove_Long(this.OID_Long, (int)args.Key);

                scope.Commit();
            }
            return oid_res;
        }

        /// <summary>
        /// Clears all comments of this object on the server; always returns -1.
        /// </summary>
        private long OnCommentsClearing(object sender, DictionaryChangeArgs args)
        {
            long oid_res = -1;
            using (TransactionScope scope = new TransactionScope(SessionInstance))
            {
                GetChannel().CommentsClear_Long(this.OID_Long);

                scope.Commit();
            }
            return oid_res;
        }

        /// <summary>
        /// ValidateObjectSessionInstances runs before the server call. The position is then sent by
        /// its OID under the string key, so the value must be a SupportPinPosition, or the cast
        /// throws InvalidCastException.
        /// </summary>
        private long OnSupportPinPositionsAdding(object sender, DictionaryChangeArgs args)
        {
            long oid_res = -1;
            using (TransactionScope scope = new TransactionScope(SessionInstance))
            {
                ValidateObjectSessionInstances(args.Value);

                GetChannel().SupportPinPositionsAdd_Long(this.OID_Long, (string)args.Key, ((SupportPinPosition)args.Value).OID_Long);

                scope.Commit();
            }
            return oid_res;
        }

        /// <summary>
        /// Removes a position on the server by its string key.
        /// </summary>
        private long OnSupportPinPositionsRemoving(object sender, DictionaryChangeArgs args)
        {
            long oid_res = -1;
            using (TransactionScope scope = new TransactionScope(SessionInstance))
            {
                GetChannel().SupportPinPositionsRemove_Long(this.OID_Long, (string)args.Key);

                scope.Commit();
            }
            return oid_res;
        }

        /// <summary>
        /// Clears all positions of this object on the server.
        /// </summary>
        private long OnSupportPinPositionsClearing(object sender, DictionaryChangeArgs args)
        {
            long oid_res = -1;
            using (TransactionScope scope = new TransactionScope(SessionInstance))
            {
                GetChannel().SupportPinPositionsClear_Long(this.OID_Long);

                scope.Commit();
            }
            return oid_res;
        }

        /// <summary>
        /// Checks the link's session instances, then sends its OID to the server; the item must be
        /// an ExternalLink.
        /// </summary>
        private long OnExternalLinksAdding(object sender, ListChangeArgs args)
        {
            long oid_res = -1;
            using (TransactionScope scope = new TransactionScope(SessionInstance))
            {
                ValidateObjectSessionInstances(args.Item);

                GetChannel().ExternalLinksAdd_Long(this.OID_Long, ((ExternalLink)args.Item).OID_Long);

                scope.Commit();
            }
            return oid_res;
        }

        /// <summary>
        /// The server removes links by position, not by OID, so the index is taken from
        /// ExternalLinks at the time the event fires.
        /// </summary>
        private long OnExternalLinksRemoving(object sender, ListChangeArgs args)
        {
            long oid_res = -1;
            using (TransactionScope scope = new TransactionScope(SessionInstance))
            {
                GetChannel().ExternalLinksRemove_Long(this.OID_Long, this.ExternalLinks.IndexOf((ExternalLink)args.Item));

                scope.Commit();
            }
            return oid_res;
        }

        /// <summary>
        /// Clears all links of this object on the server.
        /// </summary>
        private long OnExternalLinksClearing(object sender, ListChangeArgs args)
        {
            long oid_res = -1;
            using (TransactionScope scope = new TransactionScope(SessionInstance))
            {
                GetChannel().ExternalLinksClear_Long(this.OID_Long);

                scope.Commit();
            }
            return oid_res;
        }

        /// <summary>
        /// Passes the two values from the event args to the server swap call unchanged.
        /// </summary>
        private long OnExternalLinksSwapping(object sender, ListChangeArgs args)
        {
            long oid_res = -1;
            using (TransactionScope scope = new TransactionScope(SessionInstance))
            {
                GetChannel().ExternalLinksSwap_Long(this.OID_Long, args.Value1, args.Value2);

                scope.Commit();
            }
            return oid_res;
        }

        /// <summary>
        /// Passes the two values from the event args to the server move call unchanged.
        /// </summary>
        private long OnExternalLinksMoving(object sender, ListChangeArgs args)
        {
            long oid_res = -1;
            using (TransactionScope scope = new TransactionScope(SessionInstance))
            {
                GetChannel().ExternalLinksMove_Long(this.OID_Long, args.Value1, args.Value2);

                scope.Commit();
            }
            return oid_res;
        }
        #endregion

        #region ---- Members of SupportPinList ----
        /// <summary>
        /// Returns the instance that LoadData creates once and then reconciles, so the reference
        /// stays the same across reloads.
        /// </summary>
        [PropertyStereoType(PropertyType.Collection)]
        [CollectionType("int", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Int, PropertyId.CommentCollection_Token1)]
        [CollectionType("string", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.String, PropertyId.CommentCollection_Token2)]
        [Documentation("Comments")]
        [Model(true)]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public DictionaryProxy<int, string> Comments
        {
            get { return _fieldComments; }
        }

        /// <summary>
        /// Returns the position dictionary. On non-resource objects, edits made through it reach
        /// the server through the position handlers.
        /// </summary>
        [PropertyStereoType(PropertyType.Collection)]
        [CollectionType("string", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.String, PropertyId.SupportPinPositionCollection_Token1)]
        [CollectionType("SupportPinPosition", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Object, PropertyId.SupportPinPositionCollection_Token2)]
        [Documentation("Collection that lists existing SupportPinPositions")]
        [Model(true)]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public DictionaryProxy<string, SupportPinPosition> SupportPinPositions
        {
            get { return _fieldSupportPinPositions; }
        }

        /// <summary>
        /// Returns the ordered link list. On non-resource objects, add, remove, clear, swap and
        /// move are forwarded to the server.
        /// </summary>
        [PropertyStereoType(PropertyType.Collection)]
        [CollectionType("ExternalLink", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Object, PropertyId.ExternalLinkCollection_Token1)]
        [Documentation("Collection which contains references to external documents.")]
        [Model(true)]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public ListProxy<ExternalLink> ExternalLinks
        {
            get { return _fieldExternalLinks; }
        }

        /// <summary>
        /// Every server call in this class goes through this method, which asks SessionManager for
        /// the ISupportPinList channel tied to this object's session.
        /// </summary>
        private ServerBIZ.ISupportPinList GetChannel()
        {
            return SessionManager.GetChannel<ServerBIZ.ISupportPinList>("ISupportPinList", SessionInstance);
        }
        #endregion

        #region ---- Members of IProxy ----
        /// <summary>
        /// Returns the same session-bound channel that GetChannel returns.
        /// </summary>
        object Architecture.Interfaces.IProxy.GetProxy()
        {
            return GetChannel();
        }
        #endregion

        #region ---- Notification ----

        /// <summary>
        /// Processes the create notification.
        /// </summary>
        /// <param name="notificationCreate">The notification create.</param>
        internal override void ProcessCreateNotification(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate)
        {
            // The association id in the notification picks which of the three collections applies
            // the new sub-object. Any other id goes to the custom hook.
            switch ((AssociationId)notificationCreate.AID_Int)
            {
                case AssociationId.SupportPinList_m_spComments:
                    _fieldComments.ProcessCreateNotification(notificationCreate);
                    break;
                case AssociationId.SupportPinList_m_spSupportPinPositions:
                    _fieldSupportPinPositions.ProcessCreateNotification(notificationCreate);
                    break;
                case AssociationId.SupportPinList_m_spExternalLinks:
                    _fieldExternalLinks.ProcessCreateNotification(notificationCreate);
                    break;
                default:
                    OnCustomProcessCreateNotification(notificationCreate);
                    break;
            }
        }

        /// <summary>
        /// Processes the delete sub object notification.
        /// </summary>
        /// <param name="nDeleteSubObjectOid">The n delete sub object oid.</param>
        /// <returns>True if changes occurred.</returns>
        internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
        {
            // Tries comments, then positions, then links, and stops at the first collection that
            // reports a change. The custom hook runs only if none of them does.
            if (_fieldComments.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
                return true;
            if (_fieldSupportPinPositions.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
                return true;
            if (_fieldExternalLinks.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
                return true;
            return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        }

        /// <summary>
        /// Processes the update notification.
        /// </summary>
        /// <param name="notificationUpdate">The notification update.</param>
        internal override void ProcessUpdateNotification(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdate notificationUpdate)
        {
            // No property id has its own case, so every packet in the update goes to
            // OnCustomProcessUpdateNotification.
            foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdatePacket packet in notificationUpdate.Packets)
            {
                int nVersion = packet.Version;
                PropertyId propertyId = (PropertyId)packet.PropertyId_Int;

                switch (propertyId)
                {
                    default:
                        OnCustomProcessUpdateNotification(packet);
                        break;
                }
            }
        }

        #endregion

        #region ---- Members of IObject ----

        /// <summary>
        /// Returns a instance of the IObject interface for the given oid.
        /// It searches the complete property tree for this object. (Is also used from NetDomain.)
        /// </summary>
        /// <param name="nOid">The n oid.</param>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObject(int nOid)
        {
            // Widens the int OID and forwards it to the long overload.
            return FindObject((long)nOid);
        }
        /// <summary>
        /// The start message is logged only when debug logging is on, while the result message in
        /// finally is always logged. If the search throws, found is still null, so the finally
        /// block logs "did not find" before the exception leaves.
        /// </summary>
        public override IObject FindObject(long nOid)
        {
            IObject found = null;
            if (Logger.IsDebugEnabled)
                Logger.DoLog("Starting {1}:FindObject({0})", nOid, this.ToString());
            try
            {
                // Matches this object's own OID first, then searches its sub-objects.
                found = this.InternalFindObject(nOid);
                return found;
            }
            catch (Exception exc)
            {
                Logger.DoLog("SupportPinList.FindObject(): Got exception!", Logger.LogLevel.Error, exc);
                throw;
            }
            finally
            {
                if (found != null)
                    Logger.DoLog("{2}.FindObject({0}) found object type: {1}", nOid, found.GetType().Name, this.ToString());
                else
                    Logger.DoLog("{1}.FindObject({0}) did not find Object", nOid, this.ToString());
            }
        }

        /// <summary>
        /// Returns a instance of the IObject interface for the given oid.
        /// It searches only in the underlying levels of the property tree for this object.        
        /// </summary>
        /// <param name="nOid">The n oid.</param>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObjectDeep(int nOid)
        {
            // Widens the int OID and forwards it to the long overload.
            return FindObjectDeep((long)nOid);
        }
        /// <summary>
        /// Same logging pattern as FindObject, but it searches down through the contained
        /// collections.
        /// </summary>
        public override IObject FindObjectDeep(long nOid)
        {
            IObject found = null;
            if (Logger.IsDebugEnabled)
                Logger.DoLog("Starting {1}:FindObjectDeep({0})", nOid, this.ToString());
            try
            {
                found = this.InternalFindObjectDeep(nOid);
                return found;
            }
            catch (Exception exc)
            {
                Logger.DoLog("SupportPinList.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, exc);
                throw;
            }
            finally
            {
                if (found != null)
                    Logger.DoLog("{2}.FindObjectDeep({0}) found object type: {1}", nOid, found.GetType().Name, this.ToString());
                else
                    Logger.DoLog("{1}.FindObjectDeep({0}) did not find Object", nOid, this.ToString());
            }
        }

        /// <summary>
        /// Returns all child Server Object by adding them into a dictionary.
        /// </summary>
        /// <param name="bOnlyIncludeLoaded">if set to <c>true</c> only objects will be added which are already loaded.</param>
        /// <param name="nHierarchyLevel">The n hierarchy level.</param>
        /// <param name="dictServerObjects">The dict server objects.</param>
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            // The check sits outside the try because the finally block reads
            // dictServerObjects.Count; a null argument would otherwise fail again while logging.
            if (dictServerObjects == null)
                throw new ArgumentNullException("dictServerObjects");

            if (Logger.IsDebugEnabled)
                Logger.DoLog("Starting {2}:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, this.ToString());
            try
            {
                // Children are added into the caller's dictionary, which maps each server object
                // to its hierarchy level.
                InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                return;
            }
            catch (Exception exc)
            {
                Logger.DoLog("SupportPinList.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, exc);
                throw;
            }
            finally
            {
                // The count logged here is the total size of the dictionary, including any entries
                // the caller put in before the call.
                Logger.DoLog("{2}:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, this.ToString(), dictServerObjects.Count);
            }
        }

        /// <summary>
        /// Returns all child sub objects
        /// </summary>
        /// <param name="childObjects">The child objects.</param>
        public override void GetChildSubObjects(List<IObject> childObjects)
        {
            // The null check comes before any search, so a null list throws ArgumentNullException
            // and nothing is logged.
            if (childObjects == null)
                throw new ArgumentNullException("childObjects");

            try
            {
                InternalGetChildSubObjects(childObjects);
            }
            catch (Exception exc)
            {
                Logger.DoLog("SupportPinList.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, exc);
                throw;
            }
        }

        /// <summary>
        /// Searches for server objects in the hierarchy.
        /// </summary>
        /// <param name="nServerObjectId">The server object oid.</param>
        /// <returns>The server object or null.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindServerObject(int nServerObjectId)
        {
            // Widens the int id and forwards it to the long overload.
            return FindServerObject((long)nServerObjectId);
        }
        /// <summary>
        /// Same logging pattern as FindObject, delegating to InternalFindServerObject.
        /// </summary>
        public override IObject FindServerObject(long nServerObjectId)
        {
            IObject found = null;
            if (Logger.IsDebugEnabled)
                Logger.DoLog("Starting {1}:FindServerObject({0})", nServerObjectId, this.ToString());
            try
            {
                found = this.InternalFindServerObject(nServerObjectId);
                return found;                
            }
            catch (Exception exc)
            {
                Logger.DoLog("SupportPinList.FindServerObject(): Got exception!", Logger.LogLevel.Error, exc);
                throw;
            }
            finally
            {
                if (found != null)
                    Logger.DoLog("{2}.FindServerObject({0}) found object type: {1}", nServerObjectId, found.GetType().Name, this.ToString());
                else
                    Logger.DoLog("{1}.FindServerObject({0}) did not find Object", nServerObjectId, this.ToString());
            }
        }

        /// <summary>
        /// Searches for OID in the hierarchy.
        /// </summary>
        /// <param name="nOid">The n oid.</param>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool IsReferencedInHierarchy(int nOid)
        {
            // Widens the int OID and forwards it to the long overload.
            return IsReferencedInHierarchy((long)nOid);
        }
        /// <summary>
        /// Logs the result in finally, which reports false if the search throws.
        /// </summary>
        public override bool IsReferencedInHierarchy(long nOid)
        {
            bool found = false;
            if (Logger.IsDebugEnabled)
                Logger.DoLog("Starting {1}:IsReferencedInHierarchy({0})", nOid, this.ToString());
            try
            {
                found = InternalIsReferencedInHierarchy(nOid);
                return found;
            }
            catch (Exception exc)
            {
                Logger.DoLog("SupportPinList.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, exc);
                throw;
            }
            finally
            {
                Logger.DoLog("{2}.IsReferencedInHierarchy({0}) returning: {1}", nOid, found, this.ToString());
            }
        }
        #endregion

        #region ---- Members of IUndo ----

        /// <summary>
        /// Only the first property of the operation is used. OnCustomUndo may replace its value,
        /// and the result is written back into that same property entry.
        /// </summary>
        void IUndo.Undo(UndoOperation operation)
        {
            UndoProperty prop = operation[0];
            PropertyId propertyId = prop.Id;
            object id = prop.Value;

            id = OnCustomUndo(propertyId, id);

            prop.Value = id;
        }

        #endregion

        #region ---- InternalIObject members ----
        /// <summary>
        /// Returns a instance of the IObject interface for the given oid.
        /// It only searches on this level of the property tree.        
        /// </summary>
        /// <param name="nOid">The n oid.</param>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObject(int nOid)
        {
            // Widens the int OID and forwards it to the long overload.
            return this.InternalFindObject((long)nOid);
        }
        /// <summary>
        /// Returns this object on an OID match, otherwise the result of InternalFindSubObject.
        /// </summary>
        public override IObject InternalFindObject(long nOid)
        {
            try
            {
                if (this.OID_Long == nOid)
                    return this;

                return this.InternalFindSubObject(nOid);
            }
            catch (Exception exc)
            {
                Logger.DoLog("SupportPinList.InternalFindObject(): Got exception!", Logger.LogLevel.Error, exc);
                throw;
            }
        }

        /// <summary>
        /// Returns a instance of the IObject interface for the given oid.
        /// It searches only in the underlying levels of the property tree for this object.        
        /// </summary>
        /// <param name="nOid">The n oid.</param>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObjectDeep(int nOid)
        {
            return this.InternalFindObjectDeep((long)nOid);
        }
        /// <summary>
        /// Searches in a fixed order: this object, then each collection's own OID followed by its
        /// contents, for comments, positions and links. The first match wins, and the custom hook
        /// decides only when nothing matches.
        /// </summary>
        public override IObject InternalFindObjectDeep(long nOid)
        {
            try
            {
                IObject found = null;

                if (this.OID_Long == nOid)
                    return this;

                if (_fieldComments != null)
                {
                    if (_fieldComments.OID_Long == nOid)
                        return _fieldComments as DictionaryProxy<int, string>;
                    found = ((InternalIObject)_fieldComments).InternalFindObjectDeep(nOid);
                    if (found != null)
                        return found;
                }

                if (_fieldSupportPinPositions != null)
                {
                    if (_fieldSupportPinPositions.OID_Long == nOid)
                        return _fieldSupportPinPositions as DictionaryProxy<string, SupportPinPosition>;
                    found = ((InternalIObject)_fieldSupportPinPositions).InternalFindObjectDeep(nOid);
                    if (found != null)
                        return found;
                }

                if (_fieldExternalLinks != null)
                {
                    if (_fieldExternalLinks.OID_Long == nOid)
                        return _fieldExternalLinks;
                    found = ((InternalIObject)_fieldExternalLinks).InternalFindObjectDeep(nOid);
                    if (found != null)
                        return found;
                }
                found = OnInternalFindObjectDeep(nOid);
                return found;
            }
            catch (Exception exc)
            {
                Logger.DoLog("SupportPinList.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, exc);
                throw;
            }
        }

        /// <summary>
        /// Internals the find server object.
        /// </summary>
        /// <param name="nServerObjectId">The server object oid.</param>
        /// <returns>The instance of the object with the given oid.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindServerObject(int nServerObjectId)
        {
            return this.InternalFindServerObject((long)nServerObjectId);
        }
        /// <summary>
        /// Unlike the deep search, this does not compare the collections' own OIDs. It asks each
        /// collection to search for server objects and then falls back to the custom hook.
        /// </summary>
        public override IObject InternalFindServerObject(long nServerObjectId)
        {
            try
            {
                IObject found = null;

                if (this.OID_Long == nServerObjectId)
                    return this;

                if (_fieldComments != null)
                {
                    found = ((InternalIObject)_fieldComments).InternalFindServerObject(nServerObjectId);
                    if (found != null)
                        return found;
                }

                if (_fieldSupportPinPositions != null)
                {
                    found = ((InternalIObject)_fieldSupportPinPositions).InternalFindServerObject(nServerObjectId);
                    if (found != null)
                        return found;
                }

                if (_fieldExternalLinks != null)
                {
                    found = ((InternalIObject)_fieldExternalLinks).InternalFindServerObject(nServerObjectId);
                    if (found != null)
                        return found;

                }

                found = OnInternalFindServerObject(nServerObjectId);
                return found;
            }
            catch (Exception exc)
            {
                Logger.DoLog("SupportPinList.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, exc);
                throw;
            }
        }

        /// <summary>
        /// Returns all child Server Object by adding them into a dictionary.
        /// </summary>
        /// <param name="bOnlyIncludeLoaded">if set to <c>true</c> only objects will be added which are already loaded.</param>
        /// <param name="nHierarchyLevel">The n hierarchy level.</param>
        /// <param name="dictServerObjects">The dict server objects.</param>
        override public void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            // The level is raised once before descending, so every child collection sees the
            // caller's level plus one. For example, a call with level 0 passes 1 to comments,
            // positions and links. Collections that are resource objects are skipped.
            try
            {
                nHierarchyLevel++;
                if ((_fieldComments != null) && !_fieldComments.IsResourceObject )
                    ((InternalIObject)_fieldComments).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                if ((_fieldSupportPinPositions != null) && !_fieldSupportPinPositions.IsResourceObject )
                    ((InternalIObject)_fieldSupportPinPositions).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                if ((_fieldExternalLinks != null) && !_fieldExternalLinks.IsResourceObject )
                    ((InternalIObject)_fieldExternalLinks).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception exc)
            {
                Logger.DoLog("SupportPinList.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, exc);
                throw;
            }
        }

        /// <summary>
        /// Returns all child sub objects
        /// </summary>
        /// <param name="childObjects">The child objects.</param>
        override public void InternalGetChildSubObjects(List<IObject> childObjects)
        {
            // Collections that are resource objects or named objects are skipped; the rest add
            // their sub-objects to the caller's list.
            try
            {
                if ((_fieldComments != null) && !_fieldComments.IsResourceObject && !_fieldComments.IsNamedObject)
                    ((InternalIObject)_fieldComments).InternalGetChildSubObjects(childObjects);
                if ((_fieldSupportPinPositions != null) && !_fieldSupportPinPositions.IsResourceObject && !_fieldSupportPinPositions.IsNamedObject)
                    ((InternalIObject)_fieldSupportPinPositions).InternalGetChildSubObjects(childObjects);
                if ((_fieldExternalLinks != null) && !_fieldExternalLinks.IsResourceObject && !_fieldExternalLinks.IsNamedObject)
                    ((InternalIObject)_fieldExternalLinks).InternalGetChildSubObjects(childObjects);

                OnInternalGetChildSubObjects(childObjects);
            }
            catch (Exception exc)
            {
                Logger.DoLog("SupportPinList.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, exc);
                throw;
            }
        }

        /// <summary>
        /// Searches for OID in the hierarchy.
        /// </summary>
        /// <param name="nOid">The n oid.</param>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool InternalIsReferencedInHierarchy(int nOid)
        {
            return this.InternalIsReferencedInHierarchy((long)nOid);
        }
        /// <summary>
        /// Returns true at the first match, checking this object, then each collection's own OID
        /// and its contents, and finally the custom hook.
        /// </summary>
        public override bool InternalIsReferencedInHierarchy(long nOid)
        {
            try
            {
                if (this.OID_Long == nOid)
                    return true;

                if (_fieldComments != null)
                {
                    if (_fieldComments.OID_Long == nOid)
                        return true;
                    if (((InternalIObject)_fieldComments).InternalIsReferencedInHierarchy(nOid))
                        return true;
                }

                if (_fieldSupportPinPositions != null)
                {
                    if (_fieldSupportPinPositions.OID_Long == nOid)
                        return true;
                    if (((InternalIObject)_fieldSupportPinPositions).InternalIsReferencedInHierarchy(nOid))
                        return true;
                }

                if (_fieldExternalLinks != null)
                {
                    if (_fieldExternalLinks.OID_Long == nOid)
                        return true;
                    if (((InternalIObject)_fieldExternalLinks).InternalIsReferencedInHierarchy(nOid))
                        return true;
                }

                return OnInternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception exc)
            {
                Logger.DoLog("SupportPinList.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, exc);
                throw;
            }
        }
        #endregion
    }
}
