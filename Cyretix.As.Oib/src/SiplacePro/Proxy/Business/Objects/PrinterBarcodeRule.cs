/*
 * Keeps a local proxy of one server-held barcode rule: five scalar settings, a comment dictionary
 * and a list of external links, with every change mirrored to a remote service channel.
 * Construction either asks the service to create a new object in a folder (the session's temp
 * folder when none is given) or loads an existing one by OID, path or ready data, and each of
 * these paths ends in LoadData. LoadData copies the data, registers the instance in the session's
 * object cache, and builds or resynchronises the two collection proxies. Setters and collection
 * handlers send each edit to the server first, and RollbackManager records old values so
 * IUndo.Undo can swap them back. Server notifications flow the other way through the
 * Process*Notification methods, while the Find and GetChild methods walk this object and its two
 * collections.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;
    using System.ServiceModel;
    using System.Runtime.Serialization;
    using System.ComponentModel;
    using Cyretix.As.Oib.Common.Proxy.Logging;
    using Cyretix.As.Oib.Common.Utilities;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
    using Cyretix.As.Oib.SiplacePro.Proxy.Types;

    /// <summary>
    /// Defines how a barcode shall be processed and printed on the product.
    /// </summary>
    [Serializable]
    [SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework")]
    public sealed partial class PrinterBarcodeRule : Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, IDeserializationCallback, IProxy, IUndo
    {                              

        #region Private Members                    

        /// <summary>
        /// RM (548604) - Release number of the last DoRA object update
        /// </summary>
        private String _fieldLastUpdateInDoraVersion = "";

        /// <summary>
        /// Length of the barcode in pixel (default = 255)
        /// </summary>
        private Int32 _fieldBarcodeLength = 255;

        /// <summary>
        /// Position of first character (default = 1)
        /// </summary>
        private Int32 _fieldBarcodeStart = 1;

        /// <summary>
        /// Case Sensitive or not true or false (default = false)
        /// </summary>
        private Boolean _fieldCaseSensitive = false;

        /// <summary>
        /// RM (430681) - Remove unprintable character true/false (default=false)
        /// </summary>
        private Boolean _fieldRemoveUnprintableCharacter = false;

        /// <summary>
        /// Comments
        /// </summary>
        private DictionaryProxy<Int32,String> _fieldComments;

        /// <summary>
        /// RM (545322) - Collection which contains references to external documents.
        /// </summary>
        private ListProxy<ExternalLink> _fieldExternalLinks;

        #endregion

        #region De/Constructors

        #region IDeserializationCallback Members

        /// <summary>
        /// OnDeserialization
        /// </summary>
        /// <param name="sender">sender</param>
        void IDeserializationCallback.OnDeserialization(Object sender)
        {
            // Setting static session instance because events like add or remove could modify child objects
            // So they need a session instance to get the channel
            SetSessionInstance(Session.InitializingSessionForDeserialization);

            // The static-object registration needs a session, so it is skipped when
            // SetSessionInstance left _session null. Only resource objects are registered here;
            // non-resource instances get no cache entry from this callback.
            // SetParentsAfterDeserialization runs in both cases, after the session is set, so any
            // child events it triggers can already reach a channel.
            if ((_session != null) && this.IsResourceObject)
            {
                _session.ObjectCache.AddStaticObject(OID_Long, this);
            }

            // Binding child objects to their parents when deserializing to ensure the parent hierarchy stays intact
            SetParentsAfterDeserialization();
        }

        #endregion

        /// <summary>
        /// Default constructor for server PrinterBarcodeRule objects.
        /// </summary>
        [System.Obsolete("This constructor only works when connecting to one SPI adapter. Please use PrinterBarcodeRule(ProxyArch.Session session) if you are connecting to more than one adapter.", false)]
        public PrinterBarcodeRule()
        {
            // Asks the server to create a new rule in the session's temp folder for this object
            // type, then fills this instance from the returned data through LoadData. The log
            // context scope labels every log entry written inside it. The TransactionScope wraps
            // the whole attempt loop and is committed once, after the loop. LockObject serialises
            // this server call with LoadData, the setters and the handlers on the same instance;
            // .NET monitors are reentrant, so LoadData taking the same lock again does not block.
            using ( new Log4NetRuntimeContextScope("PrinterBarcodeRule()") )
            {

            
            using (TransactionScope scope = new TransactionScope(SessionInstance))
            {
                // This loop never increments the counter itself. It is passed by reference to the
                // ReliableChannelHelper calls, which are the only way it can reach
                // MaxNumberOfRetryAttempts, so the loop ends either by break after a successful
                // call, by a rethrown exception, or when a helper has pushed the counter to the
                // limit.
                Int32 attempts = 0;
                lock (LockObject)
                {
                    while (attempts < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            // When the session has marked the service as not alive and is not
                            // initializing, no server call is tried: ForceCheckAlive probes the
                            // connection and may change the counter, and continue re-tests the
                            // loop condition. While the session is initializing, the create call
                            // is attempted even when IsServiceAlive is false.
                            if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempts);
                                continue;
                            }

                            // The temp folder is looked up again on every attempt; its OID is the
                            // parent under which the server creates the new object, and the data
                            // the server returns is applied by LoadData.
                            Int64 oid = SessionInstance.GetTempFolder(ObjectServerType.PrinterBarcodeRule).OID_Long;
                            LoadData(GetChannel().CreateFromFolder_Long(oid));
                            // A successful round trip marks the service alive again, which lets
                            // later calls on the same session skip the ForceCheckAlive branch.
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (CommunicationException communicationException)
                        {
                            // Communication and socket errors are retried:
                            // HandleCommunicationError gets the counter by reference, and the loop
                            // tries again until the limit is reached. Nothing is rethrown for
                            // these two exception types, so when the limit runs out the
                            // constructor returns normally.
                            ReliableChannelHelper.HandleCommunicationError(ref attempts, communicationException, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException socketException)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref attempts, socketException, SessionInstance);
                        }
                        catch (Exception e)
                        {
                            // Any other exception is logged and rethrown. This leaves the loop and
                            // the using block before scope.Commit, so the transaction scope is
                            // disposed without a commit.
                            Logger.DoLog("PrinterBarcodeRule(): Got exception!", Logger.LogLevel.Error, e);
                            throw;
                        }
                    }
                    // if we were unsuccessful in all attempts, commit it protected against communication faults
                }
                // Commit runs after the loop whether it ended by success or by running out of
                // attempts; in the second case LoadData was never called and the instance holds
                // only its field defaults.
                scope.Commit();
            }
            }
        }

        /// <summary>
        /// Constructor for server PrinterBarcodeRule objects.
        /// This version of the constructor is used to insert objects into the server data model.
        /// </summary>
        /// <param name="folder">Reference to Folder object</param>
        [System.Obsolete("This constructor only works when connecting to one SPI adapter. Please use PrinterBarcodeRuleProxyBiz.Folder folder, ProxyArch.Session session) if you are connecting to more than one adapter.", false)]
        public PrinterBarcodeRule(Folder folder)
        {
            // Same create-and-load loop as the parameterless constructor, but the server creates
            // the object under the given folder's OID instead of the temp folder. A null folder
            // throws NullReferenceException inside the try; the general handler logs and rethrows
            // it, so there is no retry and no commit.
            using ( new Log4NetRuntimeContextScope("PrinterBarcodeRule(ProxyBiz.Folder folder)") )
            {

            
            using (TransactionScope scope = new TransactionScope(SessionInstance))
            {
                Int32 attempts = 0;
                lock (LockObject)
                {
                    while (attempts < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempts);
                                continue;
                            }

                            // The folder's OID is read on each attempt, so the folder reference
                            // must stay valid for the whole loop.
                            LoadData(GetChannel().CreateFromFolder_Long(folder.OID_Long));
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (CommunicationException communicationException)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref attempts, communicationException, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException socketException)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref attempts, socketException, SessionInstance);
                        }
                        catch (Exception e)
                        {
                            Logger.DoLog("PrinterBarcodeRule(ProxyBiz.Folder folder): Got exception!", Logger.LogLevel.Error, e);
                            throw;
                        }
                    }
                    // if we were unsuccessful in all attempts, commit it protected against communication faults
                }
                scope.Commit();
            }
            }
        }

        /// <summary>
        /// Constructor for server PrinterBarcodeRule objects.
        /// This version of the constructor is used to insert objects into the server data model.
        /// </summary>
        /// <param name="strName">Object name</param>
        /// <param name="strUserText">User text</param>
        [System.Obsolete("This constructor only works when connecting to one SPI adapter. Please use PrinterBarcodeRule(string strName,string strUserText, ProxyArch.Session session) if you are connecting to more than one adapter.", false)]
        public PrinterBarcodeRule(string strName, string strUserText)
        {
            // Creates the object in the type's temp folder and sends name and user text with the
            // create call, so both are set in the same round trip and no setter call follows. The
            // retry, lock and commit rules are those of the parameterless constructor.
            using ( new Log4NetRuntimeContextScope("PrinterBarcodeRule(string strName,string strUserText)") )
            {

            
            using (TransactionScope scope = new TransactionScope(SessionInstance))
            {
                Int32 attempts = 0;
                lock (LockObject)
                {
                    while (attempts < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempts);
                                continue;
                            }

                            Int64 oid = SessionInstance.GetTempFolder(ObjectServerType.PrinterBarcodeRule).OID_Long;
                            // Name and user text go to the server as passed; null or empty values
                            // are not checked here.
                            LoadData(GetChannel().CreateFromFolderWithNameUserText_Long(oid, strName, strUserText));
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (CommunicationException communicationException)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref attempts, communicationException, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException socketException)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref attempts, socketException, SessionInstance);
                        }
                        catch (Exception e)
                        {
                            Logger.DoLog("PrinterBarcodeRule(string strName,string strUserText): Got exception!", Logger.LogLevel.Error, e);
                            throw;
                        }
                    }
                    // if we were unsuccessful in all attempts, commit it protected against communication faults
                }
                scope.Commit();
            }
            }
        }

        /// <summary>
        /// Constructor for server PrinterBarcodeRule objects.
        /// This version of the constructor is used to insert objects into the server data model.
        /// </summary>
        /// <param name="folder">Reference to Folder object</param>
        /// <param name="strName">Object name</param>
        /// <param name="strUserText">User text</param>
        [System.Obsolete("This constructor only works when connecting to one SPI adapter. Please use PrinterBarcodeRule(ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session) if you are connecting to more than one adapter.", false)]
        public PrinterBarcodeRule(Folder folder, string strName, string strUserText)
        {
            // Places the new object under the given folder and sends name and user text with the
            // create call. A null folder fails on folder.OID_Long and is logged and rethrown like
            // any non-communication exception.
            using ( new Log4NetRuntimeContextScope("PrinterBarcodeRule(ProxyBiz.Folder folder,string strName,string strUserText)") )
            {

            
            using (TransactionScope scope = new TransactionScope(SessionInstance))
            {
                Int32 attempts = 0;
                lock (LockObject)
                {
                    while (attempts < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempts);
                                continue;
                            }

                            LoadData(GetChannel().CreateFromFolderWithNameUserText_Long(folder.OID_Long, strName, strUserText));
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (CommunicationException communicationException)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref attempts, communicationException, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException socketException)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref attempts, socketException, SessionInstance);
                        }
                        catch (Exception e)
                        {
                            Logger.DoLog("PrinterBarcodeRule(ProxyBiz.Folder folder,string strName,string strUserText): Got exception!", Logger.LogLevel.Error, e);
                            throw;
                        }
                    }
                    // if we were unsuccessful in all attempts, commit it protected against communication faults
                }
                scope.Commit();
            }
            }
        }

        /// <summary>
        /// Constructor for server PrinterBarcodeRule objects.
        /// This version of the constructor is used to insert objects into the server data model.
        /// </summary>
        /// <param name="folder">Reference to Folder object</param>
        /// <param name="strName">Object name</param>
        [System.Obsolete("This constructor only works when connecting to one SPI adapter. Please use PrinterBarcodeRule(ProxyBiz.Folder folder,string strName, ProxyArch.Session session) if you are connecting to more than one adapter.", false)]
        public PrinterBarcodeRule(Folder folder, string strName)
        {
            // Folder-and-name variant: it calls CreateFromFolderWithName_Long, so no user text is
            // sent. Retry and commit handling are unchanged.
            using ( new Log4NetRuntimeContextScope("PrinterBarcodeRule(ProxyBiz.Folder folder,string strName)") )
            {

            
            using (TransactionScope scope = new TransactionScope(SessionInstance))
            {
                Int32 attempts = 0;
                lock (LockObject)
                {
                    while (attempts < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempts);
                                continue;
                            }

                            LoadData(GetChannel().CreateFromFolderWithName_Long(folder.OID_Long, strName));
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (CommunicationException communicationException)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref attempts, communicationException, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException socketException)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref attempts, socketException, SessionInstance);
                        }
                        catch (Exception e)
                        {
                            Logger.DoLog("PrinterBarcodeRule(ProxyBiz.Folder folder,string strName): Got exception!", Logger.LogLevel.Error, e);
                            throw;
                        }
                    }
                    // if we were unsuccessful in all attempts, commit it protected against communication faults
                }
                scope.Commit();
            }
            }
        }

        /// <summary>
        /// Default constructor for server PrinterBarcodeRule objects.
        /// </summary>
        /// <param name="session">Session instance with which shall operate.</param>
        public PrinterBarcodeRule(Session session) : base(session)
        {
            // Session-bound counterpart of the parameterless constructor. base(session) binds
            // SessionInstance to the caller's session before this body runs, so the temp folder,
            // the channel, the alive flags and the retry limit all come from that session.
            using ( new Log4NetRuntimeContextScope("PrinterBarcodeRule(ProxyArch.Session session)") )
            {

            
            using (TransactionScope scope = new TransactionScope(SessionInstance))
            {
                Int32 attempts = 0;
                lock (LockObject)
                {
                    while (attempts < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempts);
                                continue;
                            }

                            Int64 oid = SessionInstance.GetTempFolder(ObjectServerType.PrinterBarcodeRule).OID_Long;
                            LoadData(GetChannel().CreateFromFolder_Long(oid));
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (CommunicationException communicationException)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref attempts, communicationException, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException socketException)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref attempts, socketException, SessionInstance);
                        }
                        catch (Exception e)
                        {
                            Logger.DoLog("PrinterBarcodeRule(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, e);
                            throw;
                        }
                    }
                    // if we were unsuccessful in all attempts, commit it protected against communication faults
                }
                scope.Commit();
            }
            }
        }

        /// <summary>
        /// Constructor for server PrinterBarcodeRule objects.
        /// This version of the constructor is used to insert objects into the server data model.
        /// </summary>
        /// <param name="folder">Reference to Folder object</param>
        /// <param name="session">Session instance with which shall operate.</param>
        public PrinterBarcodeRule(Folder folder, Session session) : base(session)
        {
            // Session-bound folder variant: the create call goes through the channel of the passed
            // session and uses the folder only for its OID.
            using ( new Log4NetRuntimeContextScope("PrinterBarcodeRule(ProxyBiz.Folder folder, ProxyArch.Session session)") )
            {

            
            using (TransactionScope scope = new TransactionScope(SessionInstance))
            {
                Int32 attempts = 0;
                lock (LockObject)
                {
                    while (attempts < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempts);
                                continue;
                            }

                            LoadData(GetChannel().CreateFromFolder_Long(folder.OID_Long));
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (CommunicationException communicationException)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref attempts, communicationException, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException socketException)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref attempts, socketException, SessionInstance);
                        }
                        catch (Exception e)
                        {
                            Logger.DoLog("PrinterBarcodeRule(ProxyBiz.Folder folder, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, e);
                            throw;
                        }
                    }
                    // if we were unsuccessful in all attempts, commit it protected against communication faults
                }
                scope.Commit();
            }
            }
        }

        /// <summary>
        /// Constructor for server PrinterBarcodeRule objects.
        /// This version of the constructor is used to insert objects into the server data model.
        /// </summary>
        /// <param name="strName">Object name</param>
        /// <param name="strUserText">User text</param>
        /// <param name="session">Session instance with which shall operate.</param>
        public PrinterBarcodeRule(string strName, string strUserText, Session session) : base(session)
        {
            // Session-bound version of the name and user-text constructor; the temp folder is
            // looked up in the passed session.
            using ( new Log4NetRuntimeContextScope("PrinterBarcodeRule(string strName,string strUserText, ProxyArch.Session session)") )
            {

            
            using (TransactionScope scope = new TransactionScope(SessionInstance))
            {
                Int32 attempts = 0;
                lock (LockObject)
                {
                    while (attempts < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempts);
                                continue;
                            }

                            Int64 oid = SessionInstance.GetTempFolder(ObjectServerType.PrinterBarcodeRule).OID_Long;
                            LoadData(GetChannel().CreateFromFolderWithNameUserText_Long(oid, strName, strUserText));
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (CommunicationException communicationException)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref attempts, communicationException, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException socketException)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref attempts, socketException, SessionInstance);
                        }
                        catch (Exception e)
                        {
                            Logger.DoLog("PrinterBarcodeRule(string strName,string strUserText, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, e);
                            throw;
                        }
                    }
                    // if we were unsuccessful in all attempts, commit it protected against communication faults
                }
                scope.Commit();
            }
            }
        }

        /// <summary>
        /// Constructor for server PrinterBarcodeRule objects.
        /// This version of the constructor is used to insert objects into the server data model.
        /// </summary>
        /// <param name="folder">Reference to Folder object</param>
        /// <param name="strName">Object name</param>
        /// <param name="strUserText">User text</param>
        /// <param name="session">Session instance with which shall operate.</param>
        public PrinterBarcodeRule(Folder folder, string strName, string strUserText, Session session) : base(session)
        {
            // Session-bound version of the folder, name and user-text constructor; a null folder
            // is logged and rethrown without a commit.
            using ( new Log4NetRuntimeContextScope("PrinterBarcodeRule(ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session)") )
            {

            
            using (TransactionScope scope = new TransactionScope(SessionInstance))
            {
                Int32 attempts = 0;
                lock (LockObject)
                {
                    while (attempts < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempts);
                                continue;
                            }

                            LoadData(GetChannel().CreateFromFolderWithNameUserText_Long(folder.OID_Long, strName, strUserText));
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (CommunicationException communicationException)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref attempts, communicationException, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException socketException)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref attempts, socketException, SessionInstance);
                        }
                        catch (Exception e)
                        {
                            Logger.DoLog("PrinterBarcodeRule(ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, e);
                            throw;
                        }
                    }
                    // if we were unsuccessful in all attempts, commit it protected against communication faults
                }
                scope.Commit();
            }
            }
        }

        /// <summary>
        /// Constructor for server PrinterBarcodeRule objects.
        /// This version of the constructor is used to insert objects into the server data model.
        /// </summary>
        /// <param name="folder">Reference to Folder object</param>
        /// <param name="strName">Object name</param>
        /// <param name="session">Session instance with which shall operate.</param>
        public PrinterBarcodeRule(Folder folder, string strName, Session session) : base(session)
        {
            // Session-bound version of the folder and name constructor; only the name is sent with
            // the create call.
            using ( new Log4NetRuntimeContextScope("PrinterBarcodeRule(ProxyBiz.Folder folder,string strName, ProxyArch.Session session)") )
            {

            
            using (TransactionScope scope = new TransactionScope(SessionInstance))
            {
                Int32 attempts = 0;
                lock (LockObject)
                {
                    while (attempts < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempts);
                                continue;
                            }

                            LoadData(GetChannel().CreateFromFolderWithName_Long(folder.OID_Long, strName));
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (CommunicationException communicationException)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref attempts, communicationException, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException socketException)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref attempts, socketException, SessionInstance);
                        }
                        catch (Exception e)
                        {
                            Logger.DoLog("PrinterBarcodeRule(ProxyBiz.Folder folder,string strName, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, e);
                            throw;
                        }
                    }
                    // if we were unsuccessful in all attempts, commit it protected against communication faults
                }
                scope.Commit();
            }
            }
        }

        /// <summary>
        /// Constructor for loading an existing server PrinterBarcodeRule objects.
        /// </summary>
        /// <param name="nOid">Unique Identifier</param>
        /// <param name="session">Session instance with which shall operate.</param>
        internal PrinterBarcodeRule(long nOid, Session session) : base(session)
        {
            // Loads an existing object by OID through Load's retry loop. Unlike the create
            // constructors, this one opens no TransactionScope and no log context scope.
            Load(nOid);
        }

        /// <summary>
        /// Constructor for loading an existing server PrinterBarcodeRule objects.
        /// </summary>
        /// <param name="strPath">Path to object</param>
        /// <param name="session">Session instance with which shall operate.</param>
        internal PrinterBarcodeRule(string strPath, Session session) : base(session)
        {
            // Loads by hierarchy path through the channel's LoadNi. LoadData reads data.OID_Long
            // at once, so a null result from the server ends in an exception that Load logs and
            // rethrows.
            Load(strPath);
        }

        /// <summary>
        /// Load constructor for PrinterBarcodeRule.
        /// </summary>
        /// <param name="data">Data source</param>        
        /// <param name="session">Session instance with which shall operate.</param>
        internal PrinterBarcodeRule(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PrinterBarcodeRule data, Session session) : base(session)
        {
            // Builds an instance straight from data already fetched, as LoadObjects does, so no
            // server call is made here.
            LoadData(data);
        }

        /// <summary>
        /// Load constructor for PrinterBarcodeRule.
        /// </summary>
        /// <param name="data">Data source</param>        
        /// <param name="session">Session instance with which shall operate.</param>
        internal PrinterBarcodeRule(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.NamedObjectBase data, Session session): base(session)
        {
            // The explicit cast throws InvalidCastException when the data is of another named
            // type. LoadDataFromBase differs: it ignores a mismatch.
            LoadData((Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PrinterBarcodeRule)data);
        }

        #endregion

        #region Load Objects

        /// <summary>
        /// Loads multiple objects of this type from the server instead of doing many calls to GetChildServerObjects (which is costlier)
        /// </summary>
        /// <param name="idsOfObjects">List with Ids of objects to be loaded.</param>
        /// <param name="session">Session instance with which to operate</param>
        /// <returns>List with Ids and loaded objects (the Ids which were not loaded are removed from this variable)</returns>
        internal static Dictionary<long, NamedObjectBase> LoadObjects(List<Int64> idsOfObjects, Session session)
        {
            // The capacity is the requested count because the result can hold at most one entry
            // per requested id. A duplicate id that is found in the cache makes the second Add
            // throw ArgumentException.
            Dictionary<long, NamedObjectBase> loadedObjects = new Dictionary<Int64, NamedObjectBase>(idsOfObjects.Count);
            Dictionary<long, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PrinterBarcodeRule> data = null;

            // First look into object cache if there's a loaded instance for each Id
            Int32 i = 0;
            // The cache lookup uses as, so an id cached under another type counts as not found and
            // is then requested from the server.
            foreach (Int64 oid in idsOfObjects)
            {
                PrinterBarcodeRule printerBarcodeRule = session.ObjectCache.GetServerObject(oid) as PrinterBarcodeRule;
                if (printerBarcodeRule != null)
                {
                    loadedObjects.Add(oid, printerBarcodeRule);
                }
            }

            // Remove Ids which were found in object cache as we already have a loaded instance
            foreach (KeyValuePair<Int64, NamedObjectBase> keyValuePair in loadedObjects)
            {
                // Removing from idsOfObjects changes the caller's list: afterwards it holds only
                // the ids that had to be fetched from the server. List.Remove drops only the first
                // occurrence of each id.
                idsOfObjects.Remove(keyValuePair.Key);
            }

            // When every id was found in the cache, the server is not contacted and data stays
            // null.
            if (idsOfObjects.Count != 0)
            {
                // The retry counter i was declared before the cache pass and is used only here. It
                // follows the same by-reference rules as the constructors' attempts counter, but
                // no lock or TransactionScope is taken because this static method has no instance.
                while (i < session.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (session.IsServiceAlive == false && session.IsInitializing == false)
                        {
                            ReliableChannelHelper.ForceCheckAlive(session, ref i);
                            continue;
                        }
                        // One LoadMultiple call fetches all remaining ids together, which costs a
                        // single round trip instead of one per id.
                        data = SessionManager.GetChannel<Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IPrinterBarcodeRule>("IPrinterBarcodeRule", session).LoadMultiple(idsOfObjects);
                        session.IsServiceAlive = true;
                        break;
                    }
                    catch (CommunicationException communicationException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref i, communicationException, session);
                    }
                    catch (System.Net.Sockets.SocketException socketException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref i, socketException, session);
                    }
                    catch (Exception e)
                    {
                        Logger.DoLog("PrinterBarcodeRule.LoadObjects(List<long> idsOfObjects, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, e);
                        throw;
                    }
                }
            }
            // data stays null when every id came from the cache or when every attempt failed with
            // a communication error; in both cases only the cached objects are returned and no
            // exception is raised.
            if (data != null)
            {
                foreach (KeyValuePair<long, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PrinterBarcodeRule> kvp in data)
                {
                    // Check whether object was found on server
                    if (kvp.Value != null)
                    {
                        // Each new instance runs LoadData, which adds it to the session cache, so
                        // a later call finds it in the first pass. Example: ids [5, 7, 9] with 7
                        // cached and 9 unknown to the server returns entries for 7 and 5, and the
                        // caller's list is left as [5, 9].
                        PrinterBarcodeRule loaded = new PrinterBarcodeRule(kvp.Value, session);
                        loadedObjects.Add(kvp.Key, loaded);
                    }
                }
            }

            return loadedObjects;
        }

        #endregion

        #region Internal Load Methods

        /// <summary>
        /// Loads PrinterBarcodeRule object with the unique id given as input parameter    
        /// </summary>
        /// <param name="nOid"> Unique Identifier</param>        
        private void Load(Int64 nOid)
        {
            // Uses the same retry loop as the constructors but opens no TransactionScope, since
            // nothing is written. If all attempts fail with communication errors, the method
            // returns without loading and the instance keeps its field defaults.
            Int32 attempts = 0;

            lock (LockObject)
            {
            while (attempts < SessionInstance.MaxNumberOfRetryAttempts)
            {
                try
                {
                    if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                    {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempts);
                        continue;
                    }
                    Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PrinterBarcodeRule data = GetChannel().LoadNi_Long(nOid);

                    LoadData(data);

                    SessionInstance.IsServiceAlive = true;
                    break;
                }
                catch (CommunicationException communicationException)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref attempts, communicationException, SessionInstance);
                }
                catch (System.Net.Sockets.SocketException socketException)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref attempts, socketException, SessionInstance);
                }
                catch (Exception e)
                {
                    Logger.DoLog("PrinterBarcodeRule.Load(int nOid): Got exception!", Logger.LogLevel.Error, e);
                    throw;
                }
            }
            }
        }

        /// <summary>
        /// Loads PrinterBarcodeRule object from the given path in the object hierarchy
        /// </summary>
        /// <param name="strPath">Path in the object hierarchy</param>        
        private void Load(string strPath)
        {
            // Path-based twin of Load(Int64); the same retry rules apply, and running out of
            // attempts also returns without loading.
            Int32 attempts = 0;

            lock (LockObject)
            {
            while (attempts < SessionInstance.MaxNumberOfRetryAttempts)
            {
                try
                {
                    if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                    {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempts);
                        continue;
                    }
                    Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PrinterBarcodeRule data = GetChannel().LoadNi(strPath);

                    LoadData(data);

                    SessionInstance.IsServiceAlive = true;
                    break;
                }
                catch (CommunicationException communicationException)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref attempts, communicationException, SessionInstance);
                }
                catch (System.Net.Sockets.SocketException socketException)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref attempts, socketException, SessionInstance);
                }
                catch (Exception e)
                {
                    Logger.DoLog("PrinterBarcodeRule.Load(string strPath): Got exception!", Logger.LogLevel.Error, e);
                    throw;
                }
            }
            }
        }     
        #endregion

        #region Internal LoadData Methods

        /// <summary>
        /// Loads data from base object.
        /// </summary>
        /// <param name="data">Data object to load from</param>
        internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data)
        {
            // Entry point for base-class code that holds only ObjectBase data. The as cast turns
            // data of any other type, and null, into a silent no-op.
            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PrinterBarcodeRule castData = data as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PrinterBarcodeRule;
            if (castData != null)
            {
                LoadData(castData);
            }
        }

        /// <summary>
        /// Load Data given only Data object of PrinterBarcodeRule    
        /// </summary>
        /// <param name="data">Data object from which to load the object</param>
        internal void LoadData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PrinterBarcodeRule data)
        {
            // LoadData is the single place where server data reaches this instance: constructors,
            // both Load overloads, Reload, ReloadInitialize, LoadObjects and LoadDataFromBase all
            // end here.
            lock (LockObject)
            {
            // data.OID_Long is read before any check, so null data throws NullReferenceException
            // here.
            Logger.DoLog("Loading PrinterBarcodeRule with OID: {0}", data.OID_Long);
            // A resource object that has been loaded once is never overwritten by later data, so
            // Reload and ReloadInitialize have no effect on it. Every other object is reloaded
            // each time.
            if (IsLoaded && this.IsResourceObject == true)
            {
                return;
            }
            // IsLoaded is cleared during the copy and set again only at the end, so an exception
            // part way through leaves the instance marked as not loaded.
            IsLoaded = false;

            // A negative OID that has an entry in the session's MapOids is replaced in the data
            // object itself by the mapped id, so SetOid and the cache registration use that id.
            // Example: data with OID -3 and MapOids[-3] = 4711 is stored and cached as 4711; a
            // negative OID with no entry is kept as it is.
            if (data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey(data.OID_Long))
            {
                data.OID_Long = SessionInstance.MapOids[data.OID_Long];
            }

            SetOid(data.OID_Long);

            // The base class loads its own part of the data after the OID is set; the cache entry
            // follows it.
            base.LoadData(data);


            // Registering under OID_Long makes this instance the one that LoadObjects and other
            // cache lookups return for that id.
            SessionInstance.ObjectCache.AddNamedObject(OID_Long, this);
            // The five scalar fields are copied straight from the data without going through the
            // setters, so no server call and no rollback entry is made for them.
            _fieldLastUpdateInDoraVersion = data.LastUpdateInDoraVersion;
            _fieldBarcodeLength = data.BarcodeLength;
            _fieldBarcodeStart = data.BarcodeStart;
            _fieldCaseSensitive = data.CaseSensitive;
            _fieldRemoveUnprintableCharacter = data.RemoveUnprintableCharacter;

            // The dictionary proxy is built only on the first load. Later loads keep the same
            // instance, so event subscriptions and references held by callers stay valid, and only
            // its contents are synchronised.
            if (_fieldComments == null)
            {
                List<Boolean> bKeys = new List<Boolean>();
                bKeys.Add(false);

                // Resource objects get a proxy with no association id and no change handlers, so
                // edits to their Comments are not sent to the server by this class. Other objects
                // get the association id that ProcessCreateNotification also switches on, plus the
                // three handlers that send each add, remove and clear.
                if (this.IsResourceObject == true)
                {
                    _fieldComments = new DictionaryProxy<Int32, String>(SessionInstance, this, false, bKeys);
                }
                else
                {
                    _fieldComments = new DictionaryProxy<Int32, String>(SessionInstance, this, AssociationId.PrinterBarcodeRule_m_spComments, false, bKeys);

                    _fieldComments.DictionaryAdding += new DictionaryChangeEvent(OnCommentsAdding);
                    _fieldComments.DictionaryRemoving += new DictionaryChangeEvent(OnCommentsRemoving);
                    _fieldComments.DictionaryClearing += new DictionaryChangeEvent(OnCommentsClearing);
                }

                // Each incoming entry carries a key, a record OID and the text. The record OID
                // stored with each key is what ContainsCollectionRecord compares on later loads.
                if (data.Comments_CR_Long != null)
                {
                    foreach (KeyValuePair<Int32, KeyValuePair<Int64, String>> kvp in data.Comments_CR_Long)
                    {
                        Int32 key = kvp.Key;
                        String value = kvp.Value.Value;
                        Int64 oid = kvp.Value.Key;
                        // add value to key
                        _fieldComments.AddInternal(key, value, oid);
                    }
                }
            }
            else
            {
                // On later loads the server's records are merged in place of a rebuild: keys named
                // by GetItemsToBeRemovedSimple are collected first and deleted after the update
                // pass. A null Comments_CR_Long empties the dictionary.
                if (data.Comments_CR_Long != null)
                {
                    // Synchronise the collection by removing stale items and adding new ones
                    List<Int32> keysToBeRemoved = CollectionHelper.GetItemsToBeRemovedSimple<String, Int32, String, Int32>(ref _fieldComments, data.Comments_CR_Long);

                    foreach (KeyValuePair<Int32, KeyValuePair<Int64, String>> kvp in data.Comments_CR_Long)
                    {
                        Int32 key = kvp.Key;
                        String value = kvp.Value.Value;
                        Int64 oid = kvp.Value.Key;

                        // An entry whose key and record OID already match is left alone. Otherwise
                        // the old value under the key is removed and the key is taken off
                        // keysToBeRemoved, because the final loop would otherwise delete the entry
                        // just re-added. Example: held 2 → ("b", oid 11), incoming 2 → ("c", oid
                        // 12): the record differs, key 2 is removed, struck from the list and
                        // re-added as ("c", 12).
                        if (!_fieldComments.ContainsCollectionRecord(key, oid))
                        {
                            // Remove current key if it exist
                            if (_fieldComments.ContainsKey(key))
                            {
                                _fieldComments.RemoveInternal(key);
                                keysToBeRemoved.Remove(key);
                            }
                            _fieldComments.AddInternal(key, value, oid);
                        }
                    }

                    // Keys still listed here were not re-added by the pass above, so they are
                    // dropped from the dictionary.
                    foreach (Int32 key in keysToBeRemoved)
                    {
                        _fieldComments.RemoveInternal(key);
                    }
                }
                else
                {
                    // The collection must be empty on every sub-element
                    _fieldComments.ClearInternal();
                }
            }

            // The list proxy follows the same rule as Comments: it is created once, resource
            // objects get no association id and no handlers, and other objects subscribe five
            // handlers for add, remove, clear, swap and move.
            if (_fieldExternalLinks == null)
            {

                if (this.IsResourceObject == true)
                {
                    _fieldExternalLinks = new ListProxy<ExternalLink>(SessionInstance, this, false, false);
                }
                else
                {
                    _fieldExternalLinks = new ListProxy<ExternalLink>(SessionInstance, this, AssociationId.PrinterBarcodeRule_m_spExternalLinks, false, false);

                    _fieldExternalLinks.ListAdding += new ListChangeEvent(OnExternalLinksAdding);
                    _fieldExternalLinks.ListRemoving += new ListChangeEvent(OnExternalLinksRemoving);
                    _fieldExternalLinks.ListClearing += new ListChangeEvent(OnExternalLinksClearing);
                    _fieldExternalLinks.ListSwapping += new ListChangeEvent(OnExternalLinksSwapping);
                    _fieldExternalLinks.ListMoving += new ListChangeEvent(OnExternalLinksMoving);
                }

                if (data.ExternalLinks != null)
                {
                    foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ExternalLink item in data.ExternalLinks)
                    {
                        // Links are added in the order the server sends them; each one comes from
                        // GetOrCreateNonserver for this list and association.
                        ExternalLink objectAdded = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ExternalLink, ExternalLink>(SessionInstance, item, _fieldExternalLinks, AssociationId.PrinterBarcodeRule_m_spExternalLinks, false);
                        _fieldExternalLinks.AddInternal(objectAdded, -1);
                    }
                }
            }
            else
            {
                // On reloads GetNewIndexesAndObjects yields a map from list position to an
                // ExternalLink instance; a position found in the map reuses that instance,
                // reloaded with the new data, and other positions get an instance from
                // GetOrCreateNonserver. A null ExternalLinks clears the list.
                if (data.ExternalLinks != null)
                {
                    // This is needed to avoid keeping stale objects in list
                    // This dictionary is used to load the stale objects only once and replace them with data in a new collection
                    Dictionary<long, ExternalLink> newObjects = CollectionHelper.GetNewIndexesAndObjects<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ExternalLink, ExternalLink>(_fieldExternalLinks, data.ExternalLinks);
                    
                    // Must use a new collection because while we are still deserializing we cannot put new elements into the proxy
                    // Wee are not allowed to call IList<T>.Add method
                    List<ExternalLink> tempCollection = new List<ExternalLink>(data.ExternalLinks.Count);
                    Int32 i = 0;
                    foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ExternalLink item in data.ExternalLinks)
                    {
                        ExternalLink objectToBeLoaded = null;
                        // i is the position in the incoming data; the dictionary's long keys
                        // accept it through implicit widening. Example: three incoming links and a
                        // map holding only key 1: positions 0 and 2 go through
                        // GetOrCreateNonserver, and position 1 reuses the mapped instance after
                        // its LoadData.
                        if (newObjects.ContainsKey(i))
                        {
                            // Replace object in collection
                            objectToBeLoaded = newObjects[i];
                            objectToBeLoaded.LoadData(item);
                        }
                        else
                        {
                            objectToBeLoaded = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ExternalLink, ExternalLink>(SessionInstance, item, _fieldExternalLinks, AssociationId.PrinterBarcodeRule_m_spExternalLinks, false);
                        }
                        tempCollection.Add(objectToBeLoaded);
                        ++i;
                    }
                    // SyncInternal applies the rebuilt list to the existing proxy, which keeps the
                    // same instance for callers.
                    _fieldExternalLinks.SyncInternal(tempCollection);
                }
                else
                {
                    // Must clear collection if list is empty due to "update" methodology for collections
                    _fieldExternalLinks.ClearInternal();
                }
            }

            // The object type is set and OnLoadDataComplete is called only after both collections
            // are in place, so that hook sees the collections fully loaded.
            this.UpdateObjectType(ObjectType.PrinterBarcodeRule); 

            this.OnLoadDataComplete(data);

            // IsLoaded becomes true only here; it is this flag that makes a resource object take
            // the early return at the top on the next call.
            IsLoaded = true;
            }
        }

        #endregion

        #region Internal Reload Methods

        /// <summary>
        /// Reload the object from Server - used to speed up object initialization.
        /// </summary>
        internal override void ReloadInitialize()
        {
            // Makes a single attempt with no retry, no alive check and no TransactionScope; any
            // exception, communication errors included, is logged and rethrown to the caller.
            // Because LoadData skips loaded resource objects, this refreshes only non-resource
            // instances or ones not yet loaded.
            try
            {
            lock (LockObject)
            {
                Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PrinterBarcodeRule data = GetChannel().LoadNi_Long(OID_Long);

                LoadData(data);

                SessionInstance.IsServiceAlive = true;
            }
            }
            catch (Exception e)
            {
                Logger.DoLog("PrinterBarcodeRule.ReloadInitialize(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }

        /// <summary>
        /// Reloads the object from server, overwriting current data.  Used by DESTROY event of (old) Darwin client to update Resource (DON'T USE IT IF THERE ARE UNSENT PROPERTY CHANGES).
        /// </summary>
        public override void Reload()
        {
            // Fetches the data again by the current OID through the retry loop and passes it
            // through LoadData, so the local fields take the server's values. A loaded resource
            // object is left unchanged, and running out of attempts returns without reloading.
            using ( new Log4NetRuntimeContextScope("Reload") )
            {

            
            Int32 attempts = 0;

            lock (LockObject)
            {
            while (attempts < SessionInstance.MaxNumberOfRetryAttempts)
            {
                try
                {
                    if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                    {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempts);
                        continue;
                    }
                    Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PrinterBarcodeRule data = GetChannel().LoadNi_Long(OID_Long);

                    LoadData(data);

                    SessionInstance.IsServiceAlive = true;
                    break;
                }
                catch (CommunicationException communicationException)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref attempts, communicationException, SessionInstance);
                }
                catch (System.Net.Sockets.SocketException socketException)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref attempts, socketException, SessionInstance);
                }
                catch (Exception e)
                {
                    Logger.DoLog("PrinterBarcodeRule.Reload(): Got exception!", Logger.LogLevel.Error, e);
                    throw;
                }
            }
            }
            }
        }
        #endregion

        #region Event Handlers
        /// <summary>
        /// Called before the Comments are called collection are going to be added.
        /// </summary>
        /// <param name="sender">Sender</param>  
        /// <param name="args">Arguments</param>      
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
        private Int64 OnCommentsAdding(object sender, DictionaryChangeArgs args)
        {
            // Sends the new key and value to the server and returns the record OID the server
            // assigns to the dictionary proxy. The casts expect an Int32 key and a String value;
            // other types throw InvalidCastException. These handlers have no retry loop, so a
            // communication error reaches the collection operation that raised the event.
            using ( new Log4NetRuntimeContextScope("OnCommentsAdding") )
            {

            
            Int64 oid = -1;
            using (TransactionScope scope = new TransactionScope(SessionInstance))
            {
                lock (LockObject)
                {
                    oid = GetChannel().CommentsAdd2_Long(OID_Long, (Int32)args.Key, (String)args.Value);
                }
                scope.Commit();
            }
            return oid;
        }
        }
        /// <summary>
        /// Called before the Comments are removed collection are going to be added.
        /// </summary>
        /// <param name="sender">Sender</param>  
        /// <param name="args">Arguments</param>      
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
        private Int64 OnCommentsRemoving(object sender, DictionaryChangeArgs args)
        {
            // Only the key is sent; the server removes the entry by key. The return value is
            // always -1 because this call yields no id.
            using ( new Log4NetRuntimeContextScope("OnCommentsRemoving") )
            {

            
            Int64 oid = -1;
            using (TransactionScope scope = new TransactionScope(SessionInstance))
            {
                lock (LockObject)
                {
                    GetChannel().CommentsRemove_Long(OID_Long, (Int32)args.Key);
                }
                scope.Commit();
            }
            return oid;
        }
        }
        /// <summary>
        /// Called before the Comments are cleared.
        /// </summary>
        /// <param name="sender">Sender</param>        
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
        private Int64 OnCommentsClearing(object sender, DictionaryChangeArgs args)
        {
            // Clears every comment on the server for this OID in one call; args is not used and -1
            // is returned.
            using ( new Log4NetRuntimeContextScope("OnCommentsClearing") )
            {

            
            Int64 oid = -1;
            using (TransactionScope scope = new TransactionScope(SessionInstance))
            {
                lock (LockObject)
                {
                    GetChannel().CommentsClear_Long(OID_Long);
                }
                scope.Commit();
            }
            return oid;
        }
        }
        /// <summary>
        /// Called before the external links are added
        /// </summary>
        /// <param name="sender">Sender</param>  
        /// <param name="args">Arguments</param>        
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
        private Int64 OnExternalLinksAdding(object sender, ListChangeArgs args)
        {
            // ValidateObjectSessionInstances checks the item before the lock and before anything
            // is sent. The server then gets the link's own OID, so the link must already carry one
            // when it is added.
            using ( new Log4NetRuntimeContextScope("OnExternalLinksAdding") )
            {

            
            Int64 oid = -1;
            using (TransactionScope scope = new TransactionScope(SessionInstance))
            {
                ValidateObjectSessionInstances(args.Item);
                lock (LockObject)
                {
                    GetChannel().ExternalLinksAdd_Long(OID_Long, ((ExternalLink)(args.Item)).OID_Long);
                }
                scope.Commit();
            }
            return oid;
        }
        }
        /// <summary>
        /// Called before the external links are removed
        /// </summary>
        /// <param name="sender">Sender</param>  
        /// <param name="args">Arguments</param>      
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
        private Int64 OnExternalLinksRemoving(object sender, ListChangeArgs args)
        {
            // The server removes by position, so the index comes from IndexOf on the current list;
            // ExternalLinks and _fieldExternalLinks are the same proxy. IndexOf returns -1 for an
            // item that is not in the list, and that -1 is sent unchanged.
            using ( new Log4NetRuntimeContextScope("OnExternalLinksRemoving") )
            {

            
            Int64 oid = -1;
            using (TransactionScope scope = new TransactionScope(SessionInstance))
            {
                lock (LockObject)
                {
                    GetChannel().ExternalLinksRemove_Long(OID_Long, ExternalLinks.IndexOf(((ExternalLink)(args.Item))));
                }
                scope.Commit();
            }
            return oid;
        }
        }
        /// <summary>
        /// Called before the external links are cleared
        /// </summary>
        /// <param name="sender">Sender</param>        
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
        private Int64 OnExternalLinksClearing(object sender, ListChangeArgs args)
        {
            // Clears every link on the server in one call; args is not used and -1 is returned.
            using ( new Log4NetRuntimeContextScope("OnExternalLinksClearing") )
            {

            
            Int64 oid = -1;
            using (TransactionScope scope = new TransactionScope(SessionInstance))
            {
                lock (LockObject)
                {
                    GetChannel().ExternalLinksClear_Long(OID_Long);
                }
                scope.Commit();
            }
            return oid;
        }
        }
        /// <summary>
        /// Called before the external links are swapping
        /// </summary>
        /// <param name="sender">Sender</param>  
        /// <param name="args">Arguments</param>      
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
        private Int64 OnExternalLinksSwapping(object sender, ListChangeArgs args)
        {
            // Value1 and Value2 are sent to the server unchanged as the two positions to swap.
            using ( new Log4NetRuntimeContextScope("OnExternalLinksSwapping") )
            {

            
            Int64 oid = -1;
            using (TransactionScope scope = new TransactionScope(SessionInstance))
            {
                lock (LockObject)
                {
                    GetChannel().ExternalLinksSwap_Long(OID_Long, args.Value1, args.Value2);
                }
                scope.Commit();
            }
            return oid;
        }
        }
        /// <summary>
        /// Called before the external links are moving
        /// </summary>
        /// <param name="sender">Sender</param>  
        /// <param name="args">Arguments</param>      
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
        private Int64 OnExternalLinksMoving(object sender, ListChangeArgs args)
        {
            // Value1 and Value2 are sent to the server unchanged; their roles are those of
            // ExternalLinksMove_Long's parameters.
            using ( new Log4NetRuntimeContextScope("OnExternalLinksMoving") )
            {

            
            Int64 oid = -1;
            using (TransactionScope scope = new TransactionScope(SessionInstance))
            {
                lock (LockObject)
                {
                    GetChannel().ExternalLinksMove_Long(OID_Long, args.Value1, args.Value2);
                }
                scope.Commit();
            }
            return oid;
        }
        }
        #endregion

        #region Properties
        /// <summary>
        /// RM (548604) - Release number of the last DoRA object update
        /// </summary>
        [RangeValue(255)]        
        [System.ComponentModel.DefaultValueAttribute("")]
        [Documentation("")]
        [Model(true)]
        [PropertyStereoType(Proxy.Architecture.Types.PropertyType.Primitive)]
        public String LastUpdateInDoraVersion 
        { 
            // Getters return the local copy only and never contact the server, so the value
            // reflects the last load, setter or update notification.
            get { return _fieldLastUpdateInDoraVersion; }
            set 
            {
                using ( new Log4NetRuntimeContextScope("set_string LastUpdateInDoraVersion") )
                {

                
                // An equal value returns at once, with no server call, no transaction and no
                // rollback entry.
                if (_fieldLastUpdateInDoraVersion.Equals( value ))
                {
                    return;
                }

                using (TransactionScope scope = new TransactionScope(SessionInstance))
                {
                    Int32 attempts = 0;
                    lock (LockObject)
                    {
                    while (attempts < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempts);
                                continue;
                            }

                            // The server is updated first; RollbackManager then records the old
                            // value and the field changes last, so an exception from the call
                            // leaves the field and the rollback log untouched.
                            GetChannel().set_LastUpdateInDoraVersion_Long(OID_Long, value);

                            RollbackManager.Set(_fieldLastUpdateInDoraVersion, PropertyId.PrinterBarcodeRule_LastUpdateInDoraVersion, this);
                            _fieldLastUpdateInDoraVersion = value;

                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (CommunicationException communicationException)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref attempts, communicationException, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException socketException)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref attempts, socketException, SessionInstance);
                        }
                        catch (Exception e)
                        {
                            Logger.DoLog("PrinterBarcodeRule:string LastUpdateInDoraVersion: Got exception!", Logger.LogLevel.Error, e);
                            throw;
                        }
                    }
                    // if we were unsuccessful in all attempts, commit it protected against communication faults
                    }
                    // As in the constructors, the commit runs even when every attempt failed; in
                    // that case the field still holds its old value.
                    scope.Commit();
                }
                }
            }
        }

        /// <summary>
        /// Length of the barcode in pixel (default = 255)
        /// </summary>
        [RangeValue(1, 3000)]        
        [System.ComponentModel.DefaultValueAttribute(255)]
        [Documentation("")]
        [Model(true)]
        [PropertyStereoType(Proxy.Architecture.Types.PropertyType.Primitive)]
        public Int32 BarcodeLength 
        { 
            // Returns the cached length; before the first load it holds the default 255.
            get { return _fieldBarcodeLength; }
            set 
            {
                using ( new Log4NetRuntimeContextScope("set_int BarcodeLength") )
                {

                
                // Example: at the default 255, setting 255 returns at once, while setting 300
                // sends 300, records 255 for rollback and then stores 300. The range 1 to 3000 in
                // RangeValue is not checked in this setter; any Int32 is sent to the server as
                // given.
                if (_fieldBarcodeLength.Equals( value ))
                {
                    return;
                }

                using (TransactionScope scope = new TransactionScope(SessionInstance))
                {
                    Int32 attempts = 0;
                    lock (LockObject)
                    {
                    while (attempts < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempts);
                                continue;
                            }

                            // Each property has its own channel setter, so changing BarcodeLength
                            // and BarcodeStart together costs two round trips and two
                            // transactions.
                            GetChannel().set_BarcodeLength_Long(OID_Long, value);

                            RollbackManager.Set(_fieldBarcodeLength, PropertyId.PrinterBarcodeRule_BarcodeLength, this);
                            _fieldBarcodeLength = value;

                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (CommunicationException communicationException)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref attempts, communicationException, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException socketException)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref attempts, socketException, SessionInstance);
                        }
                        catch (Exception e)
                        {
                            Logger.DoLog("PrinterBarcodeRule:int BarcodeLength: Got exception!", Logger.LogLevel.Error, e);
                            throw;
                        }
                    }
                    // if we were unsuccessful in all attempts, commit it protected against communication faults
                    }
                    scope.Commit();
                }
                }
            }
        }

        /// <summary>
        /// Position of first character (default = 1)
        /// </summary>
        [RangeValue(1, 3000)]        
        [System.ComponentModel.DefaultValueAttribute(1)]
        [Documentation("")]
        [Model(true)]
        [PropertyStereoType(Proxy.Architecture.Types.PropertyType.Primitive)]
        public Int32 BarcodeStart 
        { 
            get { return _fieldBarcodeStart; }
            set 
            {
                using ( new Log4NetRuntimeContextScope("set_int BarcodeStart") )
                {
              
                // Same send, record, store order as BarcodeLength; the range in RangeValue is not
                // checked here either.
                if (_fieldBarcodeStart.Equals( value ))
                {
                    return;
                }

                using (TransactionScope scope = new TransactionScope(SessionInstance))
                {
                    Int32 attempts = 0;
                    lock (LockObject)
                    {
                    while (attempts < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempts);
                                continue;
                            }

                            GetChannel().set_BarcodeStart_Long(OID_Long, value);

                            RollbackManager.Set(_fieldBarcodeStart, PropertyId.PrinterBarcodeRule_BarcodeStart, this);
                            _fieldBarcodeStart = value;

                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (CommunicationException communicationException)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref attempts, communicationException, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException socketException)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref attempts, socketException, SessionInstance);
                        }
                        catch (Exception e)
                        {
                            Logger.DoLog("PrinterBarcodeRule:int BarcodeStart: Got exception!", Logger.LogLevel.Error, e);
                            throw;
                        }
                    }
                    // if we were unsuccessful in all attempts, commit it protected against communication faults
                    }
                    scope.Commit();
                }
                }
            }
        }

        /// <summary>
        /// Case Sensitive or not true or false (default = false)
        /// </summary>
        [System.ComponentModel.DefaultValueAttribute(false)]
        [Documentation("")]
        [Model(true)]
        [PropertyStereoType(Proxy.Architecture.Types.PropertyType.Primitive)]
        public Boolean CaseSensitive 
        { 
            get { return _fieldCaseSensitive; }
            set 
            {
                using ( new Log4NetRuntimeContextScope("set_bool CaseSensitive") )
                {
              
                // Boolean equality check: flipping false to true sends true, records false for
                // rollback and then stores true.
                if (_fieldCaseSensitive.Equals( value ))
                {
                    return;
                }

                using (TransactionScope scope = new TransactionScope(SessionInstance))
                {
                    Int32 attempts = 0;
                    lock (LockObject)
                    {
                    while (attempts < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempts);
                                continue;
                            }

                            GetChannel().set_CaseSensitive_Long(OID_Long, value);

                            RollbackManager.Set(_fieldCaseSensitive, PropertyId.PrinterBarcodeRule_CaseSensitive, this);
                            _fieldCaseSensitive = value;

                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (CommunicationException communicationException)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref attempts, communicationException, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException socketException)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref attempts, socketException, SessionInstance);
                        }
                        catch (Exception e)
                        {
                            Logger.DoLog("PrinterBarcodeRule:bool CaseSensitive: Got exception!", Logger.LogLevel.Error, e);
                            throw;
                        }
                    }
                    // if we were unsuccessful in all attempts, commit it protected against communication faults
                    }
                    scope.Commit();
                }
                }
            }
        }

        /// <summary>
        /// RM (430681) - Remove unprintable character true/false (default=false)
        /// </summary>
        [System.ComponentModel.DefaultValueAttribute(false)]
        [Documentation("")]
        [Model(true)]
        [PropertyStereoType(Proxy.Architecture.Types.PropertyType.Primitive)]
        public Boolean RemoveUnprintableCharacter 
        { 
            get { return _fieldRemoveUnprintableCharacter; }
            set 
            {
                using ( new Log4NetRuntimeContextScope("set_bool RemoveUnprintableCharacter") )
                {

                
                // Follows the same order as the other setters; a setter call with the current
                // value never reaches the server.
                if (_fieldRemoveUnprintableCharacter.Equals( value ))
                {
                    return;
                }

                using (TransactionScope scope = new TransactionScope(SessionInstance))
                {
                    Int32 attempts = 0;
                    lock (LockObject)
                    {
                    while (attempts < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempts);
                                continue;
                            }

                            GetChannel().set_RemoveUnprintableCharacter_Long(OID_Long, value);

                            RollbackManager.Set(_fieldRemoveUnprintableCharacter, PropertyId.PrinterBarcodeRule_RemoveUnprintableCharacter, this);
                            _fieldRemoveUnprintableCharacter = value;

                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (CommunicationException communicationException)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref attempts, communicationException, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException socketException)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref attempts, socketException, SessionInstance);
                        }
                        catch (Exception e)
                        {
                            Logger.DoLog("PrinterBarcodeRule:bool RemoveUnprintableCharacter: Got exception!", Logger.LogLevel.Error, e);
                            throw;
                        }
                    }
                    // if we were unsuccessful in all attempts, commit it protected against communication faults
                    }
                    scope.Commit();
                }
                }
            }
        }

        // Array and HashTable  
        /// <summary>
        /// Comments
        /// </summary>
        [Documentation("Comments")]
        [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
        [Model(true)]
        [CollectionType("int", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Int, PropertyId.CommentCollection_Token1)]
        [CollectionType("string", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.String, PropertyId.CommentCollection_Token2)]
        [Proxy.Architecture.Attributes.PropertyStereoType(Proxy.Architecture.Types.PropertyType.Collection)]
        public DictionaryProxy<Int32,String> Comments 
        { 
            // Returns the live proxy built by LoadData, which is null before the first load. For
            // non-resource objects its events call the Comments handlers, so edits through it
            // reach the server.
            get { return _fieldComments; }
        }

        // Array and HashTable  
        /// <summary>
        /// RM (545322) - Collection which contains references to external documents.
        /// </summary>
        [Documentation("Collection which contains references to external documents.")]
        [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
        [Model(true)]
        [CollectionType("ExternalLink", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Object, PropertyId.ExternalLinkCollection_Token1)]
        [Proxy.Architecture.Attributes.PropertyStereoType(Proxy.Architecture.Types.PropertyType.Collection)]
        public ListProxy<ExternalLink> ExternalLinks 
        { 
            // Returns the live list proxy, which is null before the first load; for non-resource
            // objects its add, remove, clear, swap and move events call the ExternalLinks
            // handlers.
            get { return _fieldExternalLinks; }
        }
        #endregion

        /// <summary>
        /// GetChannel
        /// </summary>
        /// <returns>Interface to this type</returns>
        private Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IPrinterBarcodeRule GetChannel()
        {
            // The channel is looked up from SessionManager on every call by contract name and this
            // instance's session; nothing is cached in the object.
            return SessionManager.GetChannel<Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IPrinterBarcodeRule>("IPrinterBarcodeRule", SessionInstance);
        }
        #region IProxy Members

        /// <summary>
        /// GetProxy
        /// </summary>
        /// <returns>Interface to this type</returns>
        Object IProxy.GetProxy() { return GetChannel(); }

        #endregion

        #region Protected Methods

        /// <summary>
        /// Processing new Create notification
        /// </summary>
        /// <param name="notificationCreate">Notifiaction</param>        
        internal override void ProcessCreateNotification(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate)
        {
            // The notification's association id selects the collection that receives the new
            // sub-object. Both collections must exist, so LoadData must have run, or this throws
            // NullReferenceException. Ids that match neither collection go to the custom hook.
            switch ((AssociationId)notificationCreate.AID_Int)
            {
                case AssociationId.PrinterBarcodeRule_m_spComments:       
                     _fieldComments.ProcessCreateNotification(notificationCreate);
                     break;
                case AssociationId.PrinterBarcodeRule_m_spExternalLinks:       
                     _fieldExternalLinks.ProcessCreateNotification(notificationCreate);
                     break;
                default:
                     OnCustomProcessCreateNotification(notificationCreate);
                     break;
            }
        }
        /// <summary>
        /// Processing new Delete notification
        /// </summary>
        /// <param name="nDeleteSubObjectOid">OID of a new deleted item</param>
        /// <returns>Indication is this object has been deleted</returns>
        internal override Boolean ProcessDeleteSubObjectNotification(Int64 nDeleteSubObjectOid)
        {
            // Comments are asked first, then ExternalLinks, and the first that reports the OID as
            // one of its own ends the search with true; only when neither does is the custom hook
            // asked.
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
        /// <summary>
        /// Processing new Update notification
        /// </summary>
        /// <param name="notificationUpdate">Notification data</param>
        internal override void ProcessUpdateNotification(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdate notificationUpdate)
        {
            // Each packet updates one property through SetVersionAndUpdate, which gets the field
            // by reference along with the packet's version. These updates skip the channel and
            // RollbackManager, as the value already comes from the server. NewValue is unboxed to
            // the exact field type, so a value of another type throws InvalidCastException.
            // Unknown property ids go to the custom hook.
            foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdatePacket notificationUpdatePacket in notificationUpdate.Packets)
            {
                Int32 version = notificationUpdatePacket.Version;
   
                switch ((PropertyId)notificationUpdatePacket.PropertyId_Int)
                {
                case PropertyId.PrinterBarcodeRule_LastUpdateInDoraVersion:
                     SetVersionAndUpdate<String>(PropertyId.PrinterBarcodeRule_LastUpdateInDoraVersion, version, ref _fieldLastUpdateInDoraVersion, (String)notificationUpdatePacket.NewValue);
                     break;
                case PropertyId.PrinterBarcodeRule_BarcodeLength:
                     SetVersionAndUpdate<Int32>(PropertyId.PrinterBarcodeRule_BarcodeLength, version, ref _fieldBarcodeLength, (Int32)notificationUpdatePacket.NewValue);
                     break;
                case PropertyId.PrinterBarcodeRule_BarcodeStart:
                     SetVersionAndUpdate<Int32>(PropertyId.PrinterBarcodeRule_BarcodeStart, version, ref _fieldBarcodeStart, (Int32)notificationUpdatePacket.NewValue);
                     break;
                case PropertyId.PrinterBarcodeRule_CaseSensitive:
                     SetVersionAndUpdate<Boolean>(PropertyId.PrinterBarcodeRule_CaseSensitive, version, ref _fieldCaseSensitive, (Boolean)notificationUpdatePacket.NewValue);
                     break;
                case PropertyId.PrinterBarcodeRule_RemoveUnprintableCharacter:
                     SetVersionAndUpdate<Boolean>(PropertyId.PrinterBarcodeRule_RemoveUnprintableCharacter, version, ref _fieldRemoveUnprintableCharacter, (Boolean)notificationUpdatePacket.NewValue);
                     break;
                    default :
                        OnCustomProcessUpdateNotification(notificationUpdatePacket);
                        break;
                }
            }
        }
        #endregion

        /// <summary>
        /// The Int32 overloads in this class only widen the id to Int64 and call the long version.
        /// </summary>
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObject(Int32 nOid) 
        {
            return this.FindObject((Int64)nOid);
        }

        /// <summary>
        /// Find object inside this object.
        /// </summary>
        /// <param name="nOid">Unique ID</param>
        /// <returns>Object with the specified id.</returns>
        public override IObject FindObject(Int64 nOid)
        {
            // Searches this object and then its sub-objects via InternalFindObject. The start
            // message is logged only when debug is enabled, but the finally block always logs;
            // after an exception result is still null, so the log reports "not found" before the
            // exception propagates.
            IObject result = null;

            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting {1}:FindObject({0})", nOid, ToString());
            }

            try
            {
                result = InternalFindObject(nOid);
                return result;
            }
            catch (Exception ex)
            {
                Logger.DoLog("PrinterBarcodeRule.FindObject(): Got exception!", Logger.LogLevel.Error, ex);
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
        }

        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObjectDeep(Int32 nOid)
        {
            return FindObjectDeep((Int64)nOid);
        }

        /// <summary>
        /// Find object inside this object by searching on this instance and all its child objects.
        /// </summary>
        /// <param name="nOid">Unique ID</param>
        /// <returns>Object with the specified id.</returns>
        public override IObject FindObjectDeep(Int64 nOid)
        {
            // Wraps InternalFindObjectDeep with the same logging; that search also matches the two
            // collection proxies themselves and looks inside them.
            using ( new Log4NetRuntimeContextScope("FindObjectDeep") )
            {

            
            IObject result = null;

            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting {1}:FindObjectDeep({0})", nOid, ToString());
            }

            try
            {
                result = InternalFindObjectDeep(nOid);
                return result;
            }
            catch (Exception ex)
            {
                Logger.DoLog("PrinterBarcodeRule.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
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
        }
        }

        /// <summary>
        /// Gets all child server objects.
        /// </summary>
        /// <param name="bOnlyIncludeLoaded">Indicates that only objects which are already loaded should be returned.</param>
        /// <param name="nHierarchyLevel">Hierarchy level (similar to a 'tab indent' when looking at a source file)</param>
        /// <param name="dictServerObjects">Dictionary in which the result shall be stored.</param>
        public override void GetChildServerObjects(Boolean bOnlyIncludeLoaded, Int32 nHierarchyLevel, Dictionary<ServerObjectBase, Int32> dictServerObjects)
        {
            using ( new Log4NetRuntimeContextScope("GetChildServerObjects") )
            {

            
            // A null dictionary is rejected before any logging. The count in the finally message
            // is the dictionary's total, including entries the caller added before the call.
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
            }
            catch (Exception e)
            {
                Logger.DoLog("PrinterBarcodeRule.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
            finally
            {
                Logger.DoLog("{2}:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, ToString(), dictServerObjects.Count);
            }
        }
        }

        /// <summary>
        /// Gets all child sub objects.
        /// </summary>
        /// <param name="childObjects">List in which the result shall be stored.</param>
        public override void GetChildSubObjects(List<IObject> childObjects)
        {   
            // A null list is rejected first; unlike the other wrappers, nothing is logged on
            // success.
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
                Logger.DoLog("PrinterBarcodeRule.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }

        /// <summary>
        /// Find server object.
        /// </summary>
        /// <param name="nServerObjectId">Unqie server id</param>
        /// <returns>Object with given id or nothing</returns>
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindServerObject(Int32 nServerObjectId)
        {
            return FindServerObject((Int64)nServerObjectId);
        }

        /// <summary>
        /// Finds a server object by id in this object and in what its collections report, via
        /// InternalFindServerObject; logging works as in FindObject.
        /// </summary>
        public override IObject FindServerObject(Int64 nServerObjectId)
        {
            IObject result = null;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting {1}:FindServerObject({0})", nServerObjectId, ToString());
            }

            try
            {
                result = InternalFindServerObject(nServerObjectId);
                return result;
            }
            catch (Exception ex)
            {
                Logger.DoLog("PrinterBarcodeRule.FindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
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
        }

        /// <summary>
        /// Determines whether this instance is referenced in hierarchy.
        /// The current implementation should overriden to implement specific functionality.
        /// Typically, it checks recursively the subobjects for their oid.
        /// </summary>
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Boolean IsReferencedInHierarchy(Int32 nOid)
        {
            return IsReferencedInHierarchy((Int64)nOid);
        }

        /// <summary>
        /// Indicates whether this instance is referenced in hierarchy.
        /// </summary>
        /// <param name="nOid">Unique ID</param>
        /// <returns>True if this object is part of hierarchy, else false.</returns>
        public override Boolean IsReferencedInHierarchy(Int64 nOid)
        {
            using ( new Log4NetRuntimeContextScope("IsReferencedInHierarchy") )
            {

            
            // result starts false, so the finally log reports false also when an exception
            // escapes.
            Boolean result = false;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting {1}:IsReferencedInHierarchy({0})", nOid, ToString());
            }

            try
            {
                result = InternalIsReferencedInHierarchy(nOid);
                return result;
            }
            catch (Exception ex)
            {
                Logger.DoLog("PrinterBarcodeRule.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                Logger.DoLog("{2}.IsReferencedInHierarchy({0}) returning: {1}", nOid, result, ToString());
            }
        }
        }
        #region IUndo

        /// <summary>
        /// Undo the specified operation.
        /// </summary>
        /// <param name="operation">Defines one or multiple properties which are restored to a specified value.</param>
        void IUndo.Undo(Proxy.Architecture.Rollback.UndoOperation operation)
        {
            // Only the first UndoProperty of the operation is handled; any further entries are
            // ignored here. The undo swaps rather than restores: the field takes the stored value
            // and the field's current value is written back into the UndoProperty, so applying the
            // same operation again redoes the change. No server call is made.
            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback.UndoProperty properties = operation[0];

            PropertyId id = properties.Id;
            Object value = properties.Value;

            switch (id)
            {
                case PropertyId.PrinterBarcodeRule_LastUpdateInDoraVersion:
                     Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + id.ToString() + "] Value ] [" + _fieldLastUpdateInDoraVersion + "] Orig Value = [" + ((value != null) ? value.ToString() : null) + "].", "Undo");

                     String _fieldOldValue_LastUpdateInDoraVersion = _fieldLastUpdateInDoraVersion;
                     _fieldLastUpdateInDoraVersion = (String)value;
                     value = _fieldOldValue_LastUpdateInDoraVersion;
                     break;
                // Example: BarcodeLength is 300 and the stored value is 255; afterwards the field
                // is 255 and the UndoProperty holds 300. The cast throws when the stored value is
                // null or not an Int32.
                case PropertyId.PrinterBarcodeRule_BarcodeLength:
                     Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + id.ToString() + "] Value ] [" + _fieldBarcodeLength.ToString() + "] Orig Value = [" + ((value != null) ? value.ToString() : null) + "].", "Undo");

                     Int32 _fieldOldValue_BarcodeLength = _fieldBarcodeLength;
                     _fieldBarcodeLength = (Int32)value;
                     value = _fieldOldValue_BarcodeLength;
                     break;
                case PropertyId.PrinterBarcodeRule_BarcodeStart:
                     Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + id.ToString() + "] Value ] [" + _fieldBarcodeStart.ToString() + "] Orig Value = [" + ((value != null) ? value.ToString() : null) + "].", "Undo");

                     Int32 _fieldOldValue_BarcodeStart = _fieldBarcodeStart;
                     _fieldBarcodeStart = (Int32)value;
                     value = _fieldOldValue_BarcodeStart;
                     break;
                case PropertyId.PrinterBarcodeRule_CaseSensitive:
                     Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + id.ToString() + "] Value ] [" + _fieldCaseSensitive.ToString() + "] Orig Value = [" + ((value != null) ? value.ToString() : null) + "].", "Undo");

                     Boolean _fieldOldValue_CaseSensitive = _fieldCaseSensitive;
                     _fieldCaseSensitive = (Boolean)value;
                     value = _fieldOldValue_CaseSensitive;
                     break;
                case PropertyId.PrinterBarcodeRule_RemoveUnprintableCharacter:
                     Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + id.ToString() + "] Value ] [" + _fieldRemoveUnprintableCharacter.ToString() + "] Orig Value = [" + ((value != null) ? value.ToString() : null) + "].", "Undo");

                     Boolean _fieldOldValue_RemoveUnprintableCharacter = _fieldRemoveUnprintableCharacter;
                     _fieldRemoveUnprintableCharacter = (Boolean)value;
                     value = _fieldOldValue_RemoveUnprintableCharacter;
                     break;
                    default:
                        // Property ids not handled here go to OnCustomUndo, whose return value is
                        // written back in the same way.
                        value = OnCustomUndo(id, value);
                        break;
            }
            // push back undo property
            properties.Value = value;
        }

        #endregion
        
        #region FindObjects

        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObject(Int32 nOid)
        {
            return InternalFindObject((Int64)nOid);
        }

        /// <summary>
        /// Matches this object by OID; otherwise InternalFindSubObject does the search. Exceptions
        /// are logged and rethrown.
        /// </summary>
        public override IObject InternalFindObject(Int64 nOid)
        {
            try
            {
                if (this.OID_Long == nOid)
                {
                    return this;
                }

                return InternalFindSubObject(nOid);
            }
            catch (Exception e)
            {
                Logger.DoLog("PrinterBarcodeRule.InternalFindObject(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }

        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObjectDeep(Int32 nOid)
        {
            return InternalFindObjectDeep((Int64)nOid);
        }

        /// <summary>
        /// Checks in a fixed order: this object, the Comments proxy by its own OID, the search
        /// inside it, the same two steps for ExternalLinks, then the custom hook; the first hit
        /// wins. Null collections are skipped, so the search also works before LoadData has built
        /// them.
        /// </summary>
        public override IObject InternalFindObjectDeep(Int64 nOid)
        {
            try
            {
                IObject result = null;
                if (this.OID_Long == nOid)
                {
                    return this;
                }
                if (_fieldComments != null)
                {
                    if (_fieldComments.OID_Long == nOid)
                    {
                        return _fieldComments;
                    }

                    result = ((InternalIObject)_fieldComments).InternalFindObjectDeep(nOid);
                    if (result != null)
                    {
                        return result;
                    }
                }
                if (_fieldExternalLinks != null)
                {
                    if (_fieldExternalLinks.OID_Long == nOid)
                    {
                        return _fieldExternalLinks;
                    }

                    result = ((InternalIObject)_fieldExternalLinks).InternalFindObjectDeep(nOid);
                    if (result != null)
                    {
                        return result;
                    }
                }
                result = OnInternalFindObjectDeep(nOid);


                return result;
            }
            catch (Exception e)
            {
                Logger.DoLog("PrinterBarcodeRule.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }

        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindServerObject(Int32 nServerObjectId)
        {
            return InternalFindServerObject((Int64)nServerObjectId);
        }
        /// <summary>
        /// Unlike the deep search, this one does not compare the collection proxies' own OIDs; only
        /// this object and what each collection's InternalFindServerObject returns can match.
        /// </summary>
        public override IObject InternalFindServerObject(Int64 nServerObjectId)
        {
            try
            {
                IObject result = null;
                if (this.OID_Long == nServerObjectId)
                {
                    return this;
                }
                if (_fieldComments != null)
                {

                    result = ((InternalIObject)_fieldComments).InternalFindServerObject(nServerObjectId);
                    if (result != null)
                    {
                        return result;
                    }
                }
                if (_fieldExternalLinks != null)
                {

                    result = ((InternalIObject)_fieldExternalLinks).InternalFindServerObject(nServerObjectId);
                    if (result != null)
                    {
                        return result;
                    }
                }
                result = OnInternalFindServerObject(nServerObjectId);


                return result;
            }
            catch (Exception e)
            {
                Logger.DoLog("PrinterBarcodeRule.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }
        
        /// <summary>
        /// Gets all child server objects.
        /// </summary>
        /// <param name="bOnlyIncludeLoaded">Indicates that only objects which are already loaded should be returned.</param>
        /// <param name="nHierarchyLevel">Increasing hierarchy level (similar to a 'tab indent' when looking at a source file)</param>
        /// <param name="dictServerObjects">Dictionary in which the result shall be stored.</param>
        public override void InternalGetChildServerObjects(Boolean bOnlyIncludeLoaded, Int32 nHierarchyLevel, Dictionary<ServerObjectBase, Int32> dictServerObjects)
        {
            try
            {
                // The level is raised once before visiting the children, so both collections
                // report one level deeper than this object. Example: called with 0, the
                // collections and the hook get 1. Resource collections are skipped.
                nHierarchyLevel++;

                if ((_fieldComments != null) && (_fieldComments.IsResourceObject == false))
                {
                    ((InternalIObject)_fieldComments).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                if ((_fieldExternalLinks != null) && (_fieldExternalLinks.IsResourceObject == false))
                {
                    ((InternalIObject)_fieldExternalLinks).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }


                // The custom hook receives the raised level and the same dictionary.
                OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception e)
            {
                Logger.DoLog("PrinterBarcodeRule.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }
          
        /// <summary>
        /// Gets all child sub objects.
        /// </summary>
        /// <param name="childObjects">List in which the result shall be stored.</param>
        public override void InternalGetChildSubObjects(List<IObject> childObjects)
        {
            try
            {
                // Sub-objects are gathered only from collections that are neither resource nor
                // named objects.
                if ((_fieldComments != null) && (_fieldComments.IsResourceObject == false) && (_fieldComments.IsNamedObject == false)) 
                {
                    ((InternalIObject)_fieldComments).InternalGetChildSubObjects(childObjects);
                }
                if ((_fieldExternalLinks != null) && (_fieldExternalLinks.IsResourceObject == false) && (_fieldExternalLinks.IsNamedObject == false)) 
                {
                    ((InternalIObject)_fieldExternalLinks).InternalGetChildSubObjects(childObjects);
                }


                OnInternalGetChildSubObjects(childObjects);
            }
            catch (Exception e)
            {
                Logger.DoLog("PrinterBarcodeRule.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }
        
        /// <summary>
        /// Determines whether this instance is referenced in hierarchy.
        /// The current implementation should overriden to implement specific functionality.
        /// Typically, it checks recursively the subobjects for their oid.
        /// </summary>
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Boolean InternalIsReferencedInHierarchy(Int32 nOid)
        {
            return InternalIsReferencedInHierarchy((Int64)nOid);
        }
        /// <summary>
        /// Returns true when the OID is this object, either collection proxy, or anything inside
        /// them, checked in that order; otherwise the custom hook decides.
        /// </summary>
        public override Boolean InternalIsReferencedInHierarchy(Int64 nOid)
        {
            try
            {
                if (this.OID_Long == nOid)
                {
                    return true;
                }

                if (_fieldComments != null)
                {
                    if (_fieldComments.OID_Long == nOid)
                    {
                        return true;
                    }
                    if (((InternalIObject)_fieldComments).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                }
                if (_fieldExternalLinks != null)
                {
                    if (_fieldExternalLinks.OID_Long == nOid)
                    {
                        return true;
                    }
                    if (((InternalIObject)_fieldExternalLinks).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                }

                return OnInternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception e)
            {
                Logger.DoLog("PrinterBarcodeRule.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }
        #endregion
    }
}
