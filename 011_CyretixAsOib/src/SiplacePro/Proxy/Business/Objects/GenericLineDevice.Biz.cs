/*
 * Client-side proxy for one generic line device that lives on a remote object service. Every
 * public constructor asks the server to create the object through the typed channel from
 * GetChannel. The returned data contract then goes through LoadData, the single place that fills
 * the cached fields and the four collection proxies. Property setters and public methods send
 * changes inside a session TransactionScope, wrapping each call in the same retry loop driven by
 * ReliableChannelHelper and the session's IsServiceAlive flag. Server notifications and IUndo
 * later rewrite the same cached fields, and the find and child-object methods walk the four
 * collections before handing off to custom hooks.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using ProxyData= Cyretix.As.Oib.SiplacePro.Contracts.Data;
using ProxyArch= Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
using ProxyArchBase= Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using ProxyArchInterfaces= Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using ProxyArchObjects= Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using ProxyArchCollections= Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using ProxyArchAttributes= Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using ProxyArchRollback= Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using ProxyArchTypes= Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;

using ProxyTypes= Cyretix.As.Oib.SiplacePro.Proxy.Types;
using ProxyBiz= Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects;
using ProxyBizTypes= Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;

using Cyretix.As.Oib.Common.Proxy.Logging;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	public sealed partial class GenericLineDevice
	{


        #region GenericLineDevice(); 

        /// <summary>
        /// Constructs a new instance of GenericLineDevice and initializes
        /// all of the values of the new instance to the current values in the database.
        /// </summary>

        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use GenericLineDevice(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public GenericLineDevice()
        {
            // The scope is opened on SessionInstance before the first server call and committed
            // only after the loop. If an exception escapes the loop, the using block disposes the
            // scope without Commit having been called. With no session argument, SessionInstance
            // here is whatever the base class's parameterless constructor left in place, which is
            // the single-adapter situation the Obsolete message describes.
            using (var trans = new ProxyArchObjects.TransactionScope(SessionInstance))
            {
                // The for statement has no increment of its own: retryCount changes only through
                // the ref argument given to ForceCheckAlive or HandleCommunicationError, and a
                // successful pass leaves through break. Once the helpers have raised retryCount to
                // MaxNumberOfRetryAttempts, the loop ends, LoadData has not run, and execution
                // continues to Commit with the fields still at their declared defaults and the
                // collection proxies unset.
                for (int retryCount = 0; retryCount < SessionInstance.MaxNumberOfRetryAttempts; )
                {
                    try
                    {
                        // The server is called only when the session reports the service alive or
                        // is still initializing. Otherwise ForceCheckAlive tries to restore the
                        // connection and accounts for the attempt in retryCount, and the next pass
                        // tests the flag again. A dead service therefore uses up attempts without
                        // any create request being sent.
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ProxyArchObjects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                        }
                        else
                        {
                            // No folder is given, so the new object is created in the session's
                            // temporary folder for the GenericLineDevice object type; only that
                            // folder's OID is sent to the server.
                            int nTempOid = SessionInstance.GetTempFolder(ProxyTypes.ObjectServerType.GenericLineDevice).OID;
                            // CreateFromFolder returns the data contract of the object the server
                            // has just created. LoadData copies it into the cached fields, assigns
                            // the OID and builds the four collection proxies, so the instance is
                            // usable as soon as the constructor returns.
                            LoadData(GetChannel().CreateFromFolder(nTempOid));
                            // A completed round trip marks the service alive again, which lets
                            // later calls on this session skip the ForceCheckAlive branch.
                            SessionInstance.IsServiceAlive = true;
                            // break rather than return, because Commit after the loop still has to
                            // run.
                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException cex)
                    {
                        // Communication failures are absorbed here rather than rethrown:
                        // HandleCommunicationError gets the same ref counter and the session, and
                        // the loop then starts over from the liveness check.
                        ProxyArchObjects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, cex, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException sox2)
                    {
                        // Socket errors get exactly the same treatment as WCF communication errors
                        // and count against the same single retry counter.
                        ProxyArchObjects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, sox2, SessionInstance);
                    }
                    catch (System.Exception ex)
                    {
                        // Every other exception is logged and rethrown unchanged. It is not
                        // retried, and because it leaves the using block before Commit, the
                        // transaction is never committed.
                        Logger.DoLog("GenericLineDevice(): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
                // Commit is reached both after a successful create and after the attempts have run
                // out without one.
                trans.Commit();
            }

        }

        /// <summary>
        /// Constructs a new instance of GenericLineDevice and initializes
        /// all of the values of the new instance to the current values in the database.
        /// </summary>
        /// <param name="folder">The folder</param>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use GenericLineDeviceProxyBiz.Folder folder, ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public GenericLineDevice(ProxyBiz.Folder folder)
        {
            // Same create-and-load sequence as the parameterless constructor, but the object is
            // placed in the folder the caller supplies instead of the session's temporary folder.
            using (var trans = new ProxyArchObjects.TransactionScope(SessionInstance))
            {
                    // folder.OID is read only inside the try, so a null folder raises
                    // NullReferenceException there. That lands in the general catch, is logged and
                    // rethrown without any retry, and the scope is left uncommitted.
                    for (int retryCount = 0; retryCount < SessionInstance.MaxNumberOfRetryAttempts; )
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ProxyArchObjects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                            }
                            else
                            {
                                // CreateFromFolder receives the caller's folder OID; the result
                                // then goes through LoadData exactly like the temporary-folder
                                // case.
                                LoadData(GetChannel().CreateFromFolder(folder.OID));
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException cex)
                        {
                            ProxyArchObjects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, cex, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException sox2)
                        {
                            ProxyArchObjects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, sox2, SessionInstance);
                        }
                        catch (System.Exception ex)
                        {
                            // The log text names this overload, so errors from the different
                            // constructors can be told apart in the log.
                            Logger.DoLog("GenericLineDevice(ProxyBiz.Folder folder): Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                trans.Commit();
            }

        }

        /// <summary>
        /// Constructs a new instance of GenericLineDeviceand initializes
        /// all of the values of the new instance to the current values in the database.
        /// </summary>
        /// <param name="strName">The name</param>
        /// <param name="strUserText">The user texte</param>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use GenericLineDevice(string strName,string strUserText, ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public GenericLineDevice(string strName, string strUserText)
        {
            // Combines the temporary-folder placement of the parameterless constructor with an
            // initial name and user text, all sent in one server call inside one transaction.
            using (var trans = new ProxyArchObjects.TransactionScope(SessionInstance))
            {
                    for (int retryCount = 0; retryCount < SessionInstance.MaxNumberOfRetryAttempts; )
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ProxyArchObjects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                            }
                            else
                            {
                                int nTempOid = SessionInstance.GetTempFolder(ProxyTypes.ObjectServerType.GenericLineDevice).OID;
                                // strName and strUserText are forwarded exactly as given; nothing
                                // on the client checks them for null, emptiness or duplicates
                                // before the server receives them.
                                LoadData(GetChannel().CreateFromFolderWithNameUserText(nTempOid, strName, strUserText));
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException cex)
                        {
                            ProxyArchObjects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, cex, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException sox2)
                        {
                            ProxyArchObjects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, sox2, SessionInstance);
                        }
                        catch (System.Exception ex)
                        {
                            Logger.DoLog("GenericLineDevice(string strName,string strUserText): Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                trans.Commit();
            }
        }

        /// <summary>
        /// Constructs a new instance of GenericLineDevice and initializes
        /// all of the values of the new instance to the current values in the database.
        /// </summary>
        /// <param name="folder">The folder</param>
        /// <param name="strName">The name</param>
        /// <param name="strUserText">The user text</param>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use GenericLineDevice(ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public GenericLineDevice(ProxyBiz.Folder folder, string strName, string strUserText)
        {
            // Folder, name and user text are all supplied by the caller, so no temporary folder is
            // looked up on this path.
            using (var trans = new ProxyArchObjects.TransactionScope(SessionInstance))
            {
                    for (int retryCount = 0; retryCount < SessionInstance.MaxNumberOfRetryAttempts; )
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ProxyArchObjects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                            }
                            else
                            {
                                // CreateFromFolderWithNameUserText receives folder.OID. As with
                                // the folder-only overload, a null folder fails at this line and
                                // is rethrown by the general catch without a retry.
                                LoadData(GetChannel().CreateFromFolderWithNameUserText(folder.OID, strName, strUserText));
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException cex)
                        {
                            ProxyArchObjects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, cex, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException sox2)
                        {
                            ProxyArchObjects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, sox2, SessionInstance);
                        }
                        catch (System.Exception ex)
                        {
                            Logger.DoLog("GenericLineDevice(ProxyBiz.Folder folder,string strName,string strUserText): Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                trans.Commit();
            }
        }

        /// <summary>
        /// Constructs a new instance of GenericLineDevice and initializes
        /// all of the values of the new instance to the current values in the database.
        /// </summary>
        /// <param name="folder">The folder</param>
        /// <param name="strName">The name</param>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use GenericLineDevice(ProxyBiz.Folder folder,string strName, ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public GenericLineDevice(ProxyBiz.Folder folder, string strName)
        {
            // The name-only variant: the server is asked to create the object in the given folder
            // with strName and without any user text.
            using (var trans = new ProxyArchObjects.TransactionScope(SessionInstance))
            {
                    for (int retryCount = 0; retryCount < SessionInstance.MaxNumberOfRetryAttempts; )
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ProxyArchObjects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                            }
                            else
                            {
                                // CreateFromFolderWithName sends only the folder OID and the name;
                                // the rest of the object's values come back from the server in the
                                // returned contract.
                                LoadData(GetChannel().CreateFromFolderWithName(folder.OID, strName));
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException cex)
                        {
                            ProxyArchObjects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, cex, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException sox2)
                        {
                            ProxyArchObjects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, sox2, SessionInstance);
                        }
                        catch (System.Exception ex)
                        {
                            Logger.DoLog("GenericLineDevice(ProxyBiz.Folder folder,string strName): Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                trans.Commit();
            }

        }

        /// <summary>
        /// Constructs a new instance of GenericLineDevice and initializes
        /// all of the values of the new instance to the current values in the database.
        /// </summary>
        /// <param name="session">ProxyArch.Session which specifies the adapter to which the instance is attached to</param>

        public GenericLineDevice(ProxyArch.Objects.Session session)
            : base(session)
        {
            // base(session) runs before this body, so GetTempFolder, GetChannel, IsServiceAlive
            // and MaxNumberOfRetryAttempts below are all reached through SessionInstance after the
            // base class has been handed the caller's session.
            using (var trans = new ProxyArchObjects.TransactionScope(SessionInstance))
            {
                    for (int retryCount = 0; retryCount < SessionInstance.MaxNumberOfRetryAttempts; )
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ProxyArchObjects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                            }
                            else
                            {
                                // The temporary folder is requested from this instance's session,
                                // so the folder OID comes from the adapter that session is
                                // attached to.
                                int nTempOid = SessionInstance.GetTempFolder(ProxyTypes.ObjectServerType.GenericLineDevice).OID;
                                LoadData(GetChannel().CreateFromFolder(nTempOid));
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException cex)
                        {
                            ProxyArchObjects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, cex, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException sox2)
                        {
                            ProxyArchObjects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, sox2, SessionInstance);
                        }
                        catch (System.Exception ex)
                        {
                            Logger.DoLog("GenericLineDevice(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                trans.Commit();
            }
        }

        /// <summary>
        /// Constructs a new instance of GenericLineDevice and initializes
        /// all of the values of the new instance to the current values in the database.
        /// </summary>
        /// <param name="folder">The folder</param>
        /// <param name="session">ProxyArch.Session which specifies the adapter to which the instance is attached to</param>

        public GenericLineDevice(ProxyBiz.Folder folder, ProxyArch.Objects.Session session)
            : base(session)
        {
            // Session-aware counterpart of the folder constructor; the body matches it apart from
            // the session handed to the base class beforehand.
            using (var trans = new ProxyArchObjects.TransactionScope(SessionInstance))
            {
                    for (int retryCount = 0; retryCount < SessionInstance.MaxNumberOfRetryAttempts; )
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ProxyArchObjects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                            }
                            else
                            {
                                LoadData(GetChannel().CreateFromFolder(folder.OID));
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException cex)
                        {
                            ProxyArchObjects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, cex, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException sox2)
                        {
                            ProxyArchObjects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, sox2, SessionInstance);
                        }
                        catch (System.Exception ex)
                        {
                            Logger.DoLog("GenericLineDevice(ProxyBiz.Folder folder, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                trans.Commit();
            }
        }

        /// <summary>
        /// Constructs a new instance of GenericLineDevice and initializes
        /// all of the values of the new instance to the current values in the database.
        /// </summary>
        /// <param name="strName">The name</param>
        /// <param name="strUserText">The user text</param>
        /// <param name="session">ProxyArch.Session which specifies the adapter to which the instance is attached to</param>

        public GenericLineDevice(string strName, string strUserText, ProxyArch.Objects.Session session)
            : base(session)
        {
            // Session-aware counterpart of the name and user text constructor: the object goes
            // into this session's temporary folder with the caller's name and user text.
            using (var trans = new ProxyArchObjects.TransactionScope(SessionInstance))
            {
                    for (int retryCount = 0; retryCount < SessionInstance.MaxNumberOfRetryAttempts; )
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ProxyArchObjects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                            }
                            else
                            {
                                int nTempOid = SessionInstance.GetTempFolder(ProxyTypes.ObjectServerType.GenericLineDevice).OID;
                                LoadData(GetChannel().CreateFromFolderWithNameUserText(nTempOid, strName, strUserText));
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException cex)
                        {
                            ProxyArchObjects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, cex, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException sox2)
                        {
                            ProxyArchObjects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, sox2, SessionInstance);
                        }
                        catch (System.Exception ex)
                        {
                            Logger.DoLog("GenericLineDevice(string strName,string strUserText, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                trans.Commit();
            }
        }

        /// <summary>
        /// Constructs a new instance of GenericLineDevice and initializes
        /// all of the values of the new instance to the current values in the database.
        /// </summary>
        /// <param name="folder">The folder</param>
        /// <param name="strName">The name</param>
        /// <param name="strUserText">The user text</param>
        /// <param name="session">ProxyArch.Session which specifies the adapter to which the instance is attached to</param>

        public GenericLineDevice(ProxyBiz.Folder folder, string strName, string strUserText, ProxyArch.Objects.Session session)
            : base(session)
        {
            // All four inputs are explicit: the folder decides where the object is created,
            // strName and strUserText give its initial texts, and session decides which adapter
            // receives the request.
            using (var trans = new ProxyArchObjects.TransactionScope(SessionInstance))
            {
                    for (int retryCount = 0; retryCount < SessionInstance.MaxNumberOfRetryAttempts; )
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ProxyArchObjects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                            }
                            else
                            {
                                LoadData(GetChannel().CreateFromFolderWithNameUserText(folder.OID, strName, strUserText));
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException cex)
                        {
                            ProxyArchObjects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, cex, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException sox2)
                        {
                            ProxyArchObjects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, sox2, SessionInstance);
                        }
                        catch (System.Exception ex)
                        {
                            Logger.DoLog("GenericLineDevice(ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                trans.Commit();
            }
        }

        /// <summary>
        /// Constructs a new instance of GenericLineDevice and initializes
        /// all of the values of the new instance to the current values in the database.
        /// </summary>
        /// <param name="folder">The folder</param>
        /// <param name="strName">The name</param>
        /// <param name="session">ProxyArch.Session which specifies the adapter to which the instance is attached to</param>

        public GenericLineDevice(ProxyBiz.Folder folder, string strName, ProxyArch.Objects.Session session)
            : base(session)
        {
            // Session-aware counterpart of the folder and name constructor; the retry, logging and
            // transaction handling match every public constructor above.
            using (var trans = new ProxyArchObjects.TransactionScope(SessionInstance))
            {
                    for (int retryCount = 0; retryCount < SessionInstance.MaxNumberOfRetryAttempts; )
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ProxyArchObjects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                            }
                            else
                            {
                                LoadData(GetChannel().CreateFromFolderWithName(folder.OID, strName));
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException cex)
                        {
                            ProxyArchObjects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, cex, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException sox2)
                        {
                            ProxyArchObjects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, sox2, SessionInstance);
                        }
                        catch (System.Exception ex)
                        {
                            Logger.DoLog("GenericLineDevice(ProxyBiz.Folder folder,string strName, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                trans.Commit();
            }
        }
        #endregion

        #region GenericLineDevice(int nOid, ProxyArch.Objects.Session session)
        
        /// <summary>
        /// Constructs a new instance of GenericLineDevice and initializes
        /// all of the values of the new instance to values from the data provided.
        /// </summary>
        /// <param name="nOid">The OID. This is the object identifier for this instance which is unique within each association in the data model.</param>
        /// <param name="session">ProxyArch.Session which specifies the adapter to which the instance is attached to</param>
        internal GenericLineDevice(int nOid, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
			: base(session)
        {
            // This internal path attaches the proxy to an object that already exists on the
            // server. Load(int) fetches it by OID with the usual retry loop but opens no
            // TransactionScope, and nothing is created or changed on the server.
            Load(nOid);
        }
        #endregion

        #region GenericLineDevice(string strPath, ProxyArch.Objects.Session session)
        
        /// <summary>
        /// Constructs a new instance of GenericLineDevice and initializes
        /// all of the values of the new instance to values from the data provided.
        /// </summary>
        /// <param name="strPath">GenericLineDevice[GenericLineDevice:&ltStr_1&gt;]</param>
        /// <param name="session">ProxyArch.Session which specifies the adapter to which the instance is attached to</param>
        internal GenericLineDevice(string strPath, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
			: base(session)
        {
            // Same as the OID constructor, but the server resolves the object from a path string
            // in the form given in the parameter documentation; the string is passed through
            // without being parsed here.
            Load(strPath);
        }
        #endregion

        #region GenericLineDevice(ProxyData.Business.Objects.GenericLineDevice data, ProxyArch.Objects.Session session)
        
        /// <summary>
        /// Constructs a new instance of GenericLineDevice and initializes
        /// all of the values of the new instance to values from the data provided.
        /// </summary>
        /// <param name="data">The data. This can be used to preinitialize an instance with a known state for performance reasons.</param>
        /// <param name="session">ProxyArch.Session which specifies the adapter to which the instance is attached to</param>
        internal GenericLineDevice(ProxyData.Business.Objects.GenericLineDevice data, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
			: base(session)
        {
            // No server call: the supplied data contract is loaded directly, so the instance
            // reflects exactly that snapshot until a reload or a notification changes it.
            LoadData(data);
        }

        /// <summary>
        /// Constructs a new instance of GenericLineDevice and initializes
        /// all of the values of the new instance to values from the data provided.
        /// </summary>
        /// <param name="data">The data. This can be used to preinitialize an instance with a known state for performance reasons.</param>
        /// <param name="session">ProxyArch.Session which specifies the adapter to which the instance is attached to</param>
        internal GenericLineDevice(ProxyData.Architecture.BaseClasses.NamedObjectBase data, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
			: base(session)
        {
            // The explicit cast throws InvalidCastException when data is some other
            // NamedObjectBase, whereas LoadDataFromBase uses as and ignores a mismatch. A null
            // data passes the cast and fails later in LoadData at its first data.OID access.
            LoadData((ProxyData.Business.Objects.GenericLineDevice)data);
        }
        #endregion

        #region Protected Methods

        /// <summary>
        /// Loads the generic line device
        /// </summary>
        /// <param name="nOid">The OID. This is the object identifier for this instance which is unique within each association in the data model.</param>
        private void Load(int nOid)
        {
            // Retry loop of the same shape as in the constructors, but it leaves with return after
            // success. If the attempts run out, the method returns without having loaded anything
            // and without raising an error, so the constructor finishes with default values.
            for (int retryCount = 0; retryCount < SessionInstance.MaxNumberOfRetryAttempts; )
            {
                try
                {
                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                    {
                        ProxyArchObjects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                    }
                    else
                    {
                        // LoadNi by OID returns the current server data contract, which replaces
                        // the defaults through LoadData.
                        LoadData(GetChannel().LoadNi(nOid));
                        SessionInstance.IsServiceAlive = true;
                        return;
                    }
                }
                catch (System.ServiceModel.CommunicationException cex)
                {
                    ProxyArchObjects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, cex, SessionInstance);
                }
                catch (System.Net.Sockets.SocketException sox2)
                {
                    ProxyArchObjects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, sox2, SessionInstance);
                }
                catch (Exception ex)
                {
                    Logger.DoLog("GenericLineDevice.Load(int nOid): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
            }
        }

        /// <summary>
        /// Loads a generic line device from a path
        /// GenericLineDevice[GenericLineDevice:&ltStr_1&gt;]
        /// </summary>
        /// <param name="strPath">The path to load the generic line device from</param>
        private void Load(string strPath)
        {
            // Path-based twin of Load(int): identical retry handling, with the path string sent to
            // LoadNi instead of an OID.
            for (int retryCount = 0; retryCount < SessionInstance.MaxNumberOfRetryAttempts; )
            {
                try
                {
                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                    {
                        ProxyArchObjects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                    }
                    else
                    {
                        LoadData(GetChannel().LoadNi(strPath));
                        SessionInstance.IsServiceAlive = true;
                        return;
                    }
                }
                catch (System.ServiceModel.CommunicationException cex)
                {
                    ProxyArchObjects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, cex, SessionInstance);
                }
                catch (System.Net.Sockets.SocketException sox2)
                {
                    ProxyArchObjects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, sox2, SessionInstance);
                }
                catch (Exception ex)
                {
                    Logger.DoLog("GenericLineDevice.Load(string strPath): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
            }
        }

        /// <summary>
        /// LoadDataFromBase
        /// </summary>
        /// <param name="data"></param>
        internal override void LoadDataFromBase(ProxyData.Architecture.BaseClasses.ObjectBase data)
        {
            // Entry point used through the base class with untyped data. as yields null for any
            // other type, and in that case the call does nothing at all instead of throwing.
            ProxyData.Business.Objects.GenericLineDevice genericLineDeviceData = data as ProxyData.Business.Objects.GenericLineDevice;
            if (genericLineDeviceData != null)
            {
                LoadData(genericLineDeviceData);
            }
        }

        // Called by the proxy base classes an main the only place that data is set
        // so that the code is more maintainable
        internal void LoadData(ProxyData.Business.Objects.GenericLineDevice data)
        {
            // The whole refresh runs under LockObject, so two LoadData calls on the same instance
            // cannot interleave their field copies and collection reconciliation.
            lock (LockObject)
            {
                // A null data contract throws here, before any lock-protected state has been
                // touched.
                Logger.DoLog("Loading GenericLineDevice with OID: {0}", data.OID);

                // A resource object is filled only once: after the first complete load, IsLoaded
                // stays true and every later LoadData returns at once, leaving its fields and
                // collections as they were. Non-resource objects are refreshed on every call.
                if (IsLoaded && IsResourceObject)
                    return;

                // IsLoaded is cleared for the duration of the refresh and set again only as the
                // last step, so an exception partway through leaves the instance marked as not
                // loaded.
                IsLoaded = false;

                // resources are created on client and need to be replaced with the server id
                if (data.OID < 0)
                {
                    // A negative OID marks data for an object created on the client. When the
                    // session's MapOids holds a server OID for it, the contract is rewritten
                    // before use. Example: data.OID of -5 with MapOids[-5] holding 1203 makes this
                    // proxy OID 1203, while an unmapped -7 stays -7.
                    if (SessionInstance.MapOids.ContainsKey(data.OID))
                    {
                        // The caller's data object itself is modified, so it also carries the
                        // server OID afterwards.
                        data.OID = SessionInstance.MapOids[data.OID];
                    }
                }

                // SetOid comes before base.LoadData and the cache registration, so both already
                // see the final, possibly remapped, OID.
                SetOid(data.OID);

                base.LoadData(data);
                // The session's object cache receives this instance under its OID on every load,
                // not only the first.
                SessionInstance.ObjectCache.AddNamedObject(OID, this);

                // Scalar fields are overwritten unconditionally from the contract. Unlike the
                // property setters, there is no server call, no rollback record and no equality
                // check, and this is how server state replaces local values.
                _fieldIPName = data.IPName;
                _fieldIPAddress = data.IPAddress;
                _fieldSoftwareVersion = data.SoftwareVersion;
                // The integer from the contract is cast straight to the enum. C# does not validate
                // such casts, so a value with no named GenericLineDeviceType member is stored as
                // it is.
                _fieldDeviceType = (ProxyBizTypes.GenericLineDeviceType)data.DeviceType_Int;
                _fieldSizeX = data.SizeX;
                _fieldSizeY = data.SizeY;
                _fieldSizeZ = data.SizeZ;
                _fieldOffsetZeroPointX = data.OffsetZeroPointX;
                _fieldOffsetZeroPointY = data.OffsetZeroPointY;
                _fieldOffsetZeroPointZ = data.OffsetZeroPointZ;
                _fieldColor = data.Color;
                _fieldDeviceManufacturer = data.DeviceManufacturer;
                _fieldEquipmentId = data.EquipmentId;

                
                // Each collection proxy is built on the first load only. Later loads reconcile the
                // existing proxy in place, so a Comments reference obtained before a reload still
                // sees the refreshed content.
                if (_fieldComments == null)
                {
                    // A one-element list holding false is passed to the DictionaryProxy
                    // constructor; the DrawPoints and CustomProperties dictionaries below are
                    // built with the same list.
                    List<bool> lstDollarProperties = new List<bool>();
                    lstDollarProperties.Add(false);
                    // A resource object gets a proxy with no association id and no change
                    // handlers, so edits to it are not forwarded by this class. Every other object
                    // gets the comments association id, and the three handlers below turn each
                    // add, remove and clear into a channel call.
                    if (IsResourceObject)
                    {
                        _fieldComments = new ProxyArchCollections.DictionaryProxy<int, string>(
                            SessionInstance, this, false,
                            lstDollarProperties);
                    }
                    else
                    {
                        _fieldComments = new ProxyArchCollections.DictionaryProxy<int, string>(
                            SessionInstance, this, ProxyTypes.AssociationId.GenericLineDevice_m_spComments, false,
                            lstDollarProperties);
                        // Handlers are attached only in this creation branch, which runs once per
                        // instance, so reloading never subscribes them a second time.
                        _fieldComments.DictionaryAdding
                            += new ProxyArchCollections.DictionaryChangeEvent(OnCommentsAdding);
                        _fieldComments.DictionaryRemoving
                            += new ProxyArchCollections.DictionaryChangeEvent(OnCommentsRemoving);
                        _fieldComments.DictionaryClearing
                            += new ProxyArchCollections.DictionaryChangeEvent(OnCommentsClearing);
                    }

                    // Comments_CR maps each comment key to a pair whose Key is a record number and
                    // whose Value is the text. A null map leaves the new proxy empty.
                    if (data.Comments_CR != null)
                    {
                        foreach (KeyValuePair<int,KeyValuePair<int,string>> pair in data.Comments_CR)
                        {
                            // AddInternal receives key, text and record number in that order,
                            // which differs from the nesting of the contract's pairs.
                            _fieldComments.AddInternal(pair.Key, pair.Value.Value, pair.Value.Key);
                        }
                    }

                }
                else
                {
                    if (data.Comments_CR != null)
                    {
                        // The helper proposes the keys to delete after comparing the proxy with
                        // the incoming map; the loop below may still take keys off that list.
                        System.Collections.Generic.List<int> lstKeysToBeDeleted = ProxyArchCollections.CollectionHelper.GetItemsToBeRemovedSimple<string, int, string, int>(ref _fieldComments, data.Comments_CR);
                        
                        foreach (KeyValuePair<int, KeyValuePair<int, string>> pair in data.Comments_CR)
                        {
                            // An incoming entry is applied only when the proxy lacks that exact
                            // key and record pair. If the key exists with another record, the old
                            // entry is removed first and the key is taken off the deletion list,
                            // because it has just been replaced. Example: the proxy has key 2 with
                            // record 7 and the data has key 2 with record 9; key 2 is removed,
                            // re-added with record 9, and not deleted again.
                            if (!_fieldComments.ContainsCollectionRecord(pair.Key, pair.Value.Key))
                            {
                                if (_fieldComments.ContainsKey(pair.Key))
                                {
                                    _fieldComments.RemoveInternal(pair.Key);
                                    lstKeysToBeDeleted.Remove(pair.Key);
                                }
                                _fieldComments.AddInternal(pair.Key, pair.Value.Value, pair.Value.Key);
                            }
                        }

                        // Leftover keys are removed only after all additions and replacements are
                        // done.
                        foreach (int removeKey in lstKeysToBeDeleted)
                        {
                            _fieldComments.RemoveInternal(removeKey);
                        }
                    }
                    else
                    {
                        // A null map from the server empties the local comments instead of keeping
                        // the old ones.
                        _fieldComments.ClearInternal();
                    }
                }
                
                
                // The external-links list is built like the comments dictionary, with the list
                // association id. For non-resource objects it gets five handlers, adding swap and
                // move to add, remove and clear.
                if (_fieldExternalLinks == null)
                {
                    if (IsResourceObject)
                    {
                        _fieldExternalLinks = new ProxyArchCollections.ListProxy<ExternalLink>(
                            SessionInstance, this, false, false);
                    }
                    else
                    {
                        _fieldExternalLinks = new ProxyArchCollections.ListProxy<ExternalLink>(
                            SessionInstance, this, ProxyTypes.AssociationId.GenericLineDevice_m_spExternalLinks, false, false);
                        _fieldExternalLinks.ListAdding
                            += new ProxyArchCollections.ListChangeEvent(OnExternalLinksAdding);
                        _fieldExternalLinks.ListRemoving
                            += new ProxyArchCollections.ListChangeEvent(OnExternalLinksRemoving);
                        _fieldExternalLinks.ListClearing
                            += new ProxyArchCollections.ListChangeEvent(OnExternalLinksClearing);
                        _fieldExternalLinks.ListSwapping
                            += new ProxyArchCollections.ListChangeEvent(OnExternalLinksSwapping);
                        _fieldExternalLinks.ListMoving
                            += new ProxyArchCollections.ListChangeEvent(OnExternalLinksMoving);
                    }
                    if (data.ExternalLinks != null)
                    {
                        foreach (ProxyData.Business.Objects.ExternalLink dataExternalLinks in data.ExternalLinks)
                        {
                            // GetOrCreateNonserver is given the session, the incoming data item,
                            // the owning list and the association id, and returns the ExternalLink
                            // proxy for that item. Items are appended in the order the contract
                            // lists them.
                            ExternalLink objExternalLinks = ProxyArchObjects.ObjectInstanceHelper.GetOrCreateNonserver<ProxyData.Business.Objects.ExternalLink, ExternalLink>(
                                SessionInstance, dataExternalLinks,
                                _fieldExternalLinks, ProxyTypes.AssociationId.GenericLineDevice_m_spExternalLinks, false);

                            _fieldExternalLinks.AddInternal(objExternalLinks, -1);
                        }
                    }
                }
                else
                {
                    // Lists are reconciled by position, not by key, so the order of the incoming
                    // list decides which existing proxies are reused.
                    if (data.ExternalLinks != null)
                    {
                        // The helper returns, keyed by index in the incoming list, the existing
                        // ExternalLink proxies that can be reused. Those are refreshed through
                        // their own LoadData instead of being recreated.
                        System.Collections.Generic.Dictionary<int, ExternalLink> dicIndexesToUpdateItems = ProxyArchCollections.CollectionHelper.GetNewIndexesAndObjects(this._fieldExternalLinks, data.ExternalLinks);
                        // The new order is collected here first and handed over in one
                        // SyncInternal call after the loop.
                        System.Collections.Generic.List<ExternalLink> lstNewData = new System.Collections.Generic.List<ExternalLink>(data.ExternalLinks.Count);
                        int nCounter = 0;

                        foreach (ProxyData.Business.Objects.ExternalLink dataExternalLinks in data.ExternalLinks)
                        {
                            ExternalLink objExternalLinks = null;
                            // Example: three incoming links, and the helper returns indexes 0 and
                            // 2. Links 0 and 2 reuse and reload their existing proxies, while link
                            // 1 goes through GetOrCreateNonserver. nCounter is the index being
                            // matched.
                            if (dicIndexesToUpdateItems.ContainsKey(nCounter))
                            {
                                objExternalLinks = dicIndexesToUpdateItems[nCounter];
                                objExternalLinks.LoadData(dataExternalLinks);
                            }
                            else
                            {
                                objExternalLinks = ProxyArchObjects.ObjectInstanceHelper.GetOrCreateNonserver<ProxyData.Business.Objects.ExternalLink, ExternalLink>(
                                    SessionInstance, dataExternalLinks,
                                    _fieldExternalLinks, ProxyTypes.AssociationId.GenericLineDevice_m_spExternalLinks, false);
                            }

                            lstNewData.Add(objExternalLinks);
                            nCounter++;
                        }

                        // SyncInternal receives the complete list in incoming order, including the
                        // reused proxies.
                        _fieldExternalLinks.SyncInternal(lstNewData);
                    }
                    else
                    {
                        // A null link list clears the local proxy.
                        _fieldExternalLinks.ClearInternal();
                    }
                }
                
                
                // The draw-point dictionary follows the comments pattern with int keys, but its
                // values are Point3d proxies resolved through GetOrCreateNonserver rather than
                // plain strings.
                if (_fieldDrawPoints == null)
                {
                    List<bool> lstDollarProperties = new List<bool>();
                    lstDollarProperties.Add(false);
                    if (IsResourceObject)
                    {
                        _fieldDrawPoints = new ProxyArchCollections.DictionaryProxy<int, Point3d>(
                            SessionInstance, this, false,
                            lstDollarProperties);
                    }
                    else
                    {
                        _fieldDrawPoints = new ProxyArchCollections.DictionaryProxy<int, Point3d>(
                            SessionInstance, this, ProxyTypes.AssociationId.GenericLineDevice_m_spDrawPoints, false,
                            lstDollarProperties);
                        _fieldDrawPoints.DictionaryAdding
                            += new ProxyArchCollections.DictionaryChangeEvent(OnDrawPointsAdding);
                        _fieldDrawPoints.DictionaryRemoving
                            += new ProxyArchCollections.DictionaryChangeEvent(OnDrawPointsRemoving);
                        _fieldDrawPoints.DictionaryClearing
                            += new ProxyArchCollections.DictionaryChangeEvent(OnDrawPointsClearing);
                    }

                    // Initial fill: every key from the contract is added with the proxy resolved
                    // for its Point3d data; a null DrawPoints leaves the dictionary empty.
                    if (data.DrawPoints != null)
                    {
                        foreach (System.Collections.Generic.KeyValuePair<int, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Point3d> keyValuePair1 in data.DrawPoints)
                        {
                            int objKey = keyValuePair1.Key;
                            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Point3d dataValue = keyValuePair1.Value;

                            Point3d objDrawPoints = ProxyArchObjects.ObjectInstanceHelper.GetOrCreateNonserver<ProxyData.Business.Objects.Point3d, Point3d>(
                                SessionInstance, dataValue,
                                _fieldDrawPoints, ProxyTypes.AssociationId.GenericLineDevice_m_spDrawPoints, false);
                            _fieldDrawPoints.AddInternal(objKey, objDrawPoints, -1);
                        }
                    }
                }
                else
                {
                    if (data.DrawPoints != null)
                    {
                        System.Collections.Generic.Dictionary<int, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Point3d> dicDrawPoints = null;

                        // The helper returns the entries to remove and, through the out parameter,
                        // a dictionary of incoming entries that the loop consults only for keys
                        // the proxy already holds.
                        System.Collections.Generic.Dictionary<int, Point3d> dicItemsToBeRemoved = ProxyArchCollections.CollectionHelper.GetItemsToBeRemovedPrimiveKeyValueType< int, Point3d, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Point3d>(_fieldDrawPoints, data.DrawPoints, out dicDrawPoints);

                        foreach (System.Collections.Generic.KeyValuePair<int, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Point3d> keyValuePair1 in data.DrawPoints)
                        {
                            int objKey = keyValuePair1.Key;
                            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Point3d dataValue = keyValuePair1.Value;

                            // A Point3d proxy is resolved for every incoming entry, including
                            // entries that turn out to be unchanged.
                            Point3d objDrawPoints = ProxyArchObjects.ObjectInstanceHelper.GetOrCreateNonserver<ProxyData.Business.Objects.Point3d, Point3d>(
                                SessionInstance, dataValue,
                                _fieldDrawPoints, ProxyTypes.AssociationId.GenericLineDevice_m_spDrawPoints, false);

                            // Each key has three outcomes. If it is missing in the proxy, it is
                            // added. If it is present and listed in dicDrawPoints, the old value
                            // is removed and the new one added. If it is present and not listed,
                            // the existing entry is kept untouched.
                            if (!_fieldDrawPoints.ContainsKey(objKey))
                            {
                                this._fieldDrawPoints.AddInternal(objKey, objDrawPoints, -1);
                            }
                            else if (dicDrawPoints.ContainsKey(objKey))
                            {
                                _fieldDrawPoints.RemoveInternal(objKey);
                                _fieldDrawPoints.AddInternal(objKey, objDrawPoints, -1);
                            }
                        }

                        // All removals happen after the add and replace pass.
                        foreach (KeyValuePair<int, Point3d> keyValuePair in dicItemsToBeRemoved)
                        {
                            _fieldDrawPoints.RemoveInternal(keyValuePair.Key);
                        }

                        // Removed points are not simply dropped. In a second pass, after every
                        // removal is done, each non-null one is re-parented with SetParent on the
                        // collection and registered again through AddToServerObjectSubObjectCache.
                        foreach (KeyValuePair<int, Point3d> keyValuePair in dicItemsToBeRemoved)
                        {
                            if (keyValuePair.Value != null)
                            {
                                keyValuePair.Value.SetParent(_fieldDrawPoints, false, true);
                                keyValuePair.Value.AddToServerObjectSubObjectCache(_fieldDrawPoints);
                            }
                        }
                    }
                    else
                    {
                        // A null dictionary from the server empties the local draw points.
                        _fieldDrawPoints.ClearInternal();
                    }
                }
                
                
                // Custom properties repeat the draw-point handling, with string keys and
                // CustomDataExtension values.
                if (_fieldCustomProperties == null)
                {
                    List<bool> lstDollarProperties = new List<bool>();
                    lstDollarProperties.Add(false);
                    if (IsResourceObject)
                    {
                        _fieldCustomProperties = new ProxyArchCollections.DictionaryProxy<string, CustomDataExtension>(
                            SessionInstance, this, false,
                            lstDollarProperties);
                    }
                    else
                    {
                        _fieldCustomProperties = new ProxyArchCollections.DictionaryProxy<string, CustomDataExtension>(
                            SessionInstance, this, ProxyTypes.AssociationId.GenericLineDevice_m_spCustomProperties, false,
                            lstDollarProperties);
                        _fieldCustomProperties.DictionaryAdding
                            += new ProxyArchCollections.DictionaryChangeEvent(OnCustomPropertiesAdding);
                        _fieldCustomProperties.DictionaryRemoving
                            += new ProxyArchCollections.DictionaryChangeEvent(OnCustomPropertiesRemoving);
                        _fieldCustomProperties.DictionaryClearing
                            += new ProxyArchCollections.DictionaryChangeEvent(OnCustomPropertiesClearing);
                    }

                    if (data.CustomProperties != null)
                    {
                        foreach (System.Collections.Generic.KeyValuePair<string, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CustomDataExtension> keyValuePair1 in data.CustomProperties)
                        {
                            string objKey = keyValuePair1.Key;
                            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CustomDataExtension dataValue = keyValuePair1.Value;

                            CustomDataExtension objCustomProperties = ProxyArchObjects.ObjectInstanceHelper.GetOrCreateNonserver<ProxyData.Business.Objects.CustomDataExtension, CustomDataExtension>(
                                SessionInstance, dataValue,
                                _fieldCustomProperties, ProxyTypes.AssociationId.GenericLineDevice_m_spCustomProperties, false);
                            _fieldCustomProperties.AddInternal(objKey, objCustomProperties, -1);
                        }
                    }
                }
                else
                {
                    if (data.CustomProperties != null)
                    {
                        System.Collections.Generic.Dictionary<string, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CustomDataExtension> dicCustomProperties = null;

                        // As for draw points, the helper yields the removals and fills
                        // dicCustomProperties through the out parameter.
                        System.Collections.Generic.Dictionary<string, CustomDataExtension> dicItemsToBeRemoved = ProxyArchCollections.CollectionHelper.GetItemsToBeRemovedPrimiveKeyValueType< string, CustomDataExtension, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CustomDataExtension>(_fieldCustomProperties, data.CustomProperties, out dicCustomProperties);

                        foreach (System.Collections.Generic.KeyValuePair<string, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CustomDataExtension> keyValuePair1 in data.CustomProperties)
                        {
                            string objKey = keyValuePair1.Key;
                            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CustomDataExtension dataValue = keyValuePair1.Value;

                            CustomDataExtension objCustomProperties = ProxyArchObjects.ObjectInstanceHelper.GetOrCreateNonserver<ProxyData.Business.Objects.CustomDataExtension, CustomDataExtension>(
                                SessionInstance, dataValue,
                                _fieldCustomProperties, ProxyTypes.AssociationId.GenericLineDevice_m_spCustomProperties, false);

                            // Same three outcomes as for draw points: add a missing key, replace a
                            // key listed in dicCustomProperties, keep any other existing key.
                            if (!_fieldCustomProperties.ContainsKey(objKey))
                            {
                                this._fieldCustomProperties.AddInternal(objKey, objCustomProperties, -1);
                            }
                            else if (dicCustomProperties.ContainsKey(objKey))
                            {
                                _fieldCustomProperties.RemoveInternal(objKey);
                                _fieldCustomProperties.AddInternal(objKey, objCustomProperties, -1);
                            }
                        }

                        // Removed extensions are handled in two passes as well: first every key is
                        // removed, then each non-null removed value is re-parented and
                        // re-registered in the collection's sub-object cache.
                        foreach (KeyValuePair<string, CustomDataExtension> keyValuePair in dicItemsToBeRemoved)
                        {
                            _fieldCustomProperties.RemoveInternal(keyValuePair.Key);
                        }

                        foreach (KeyValuePair<string, CustomDataExtension> keyValuePair in dicItemsToBeRemoved)
                        {
                            if (keyValuePair.Value != null)
                            {
                                keyValuePair.Value.SetParent(_fieldCustomProperties, false, true);
                                keyValuePair.Value.AddToServerObjectSubObjectCache(_fieldCustomProperties);
                            }
                        }
                    }
                    else
                    {
                        // A null map empties the local custom properties.
                        _fieldCustomProperties.ClearInternal();
                    }
                }
                
                // The object type is set only after the fields and all four collections are in
                // place.
                UpdateObjectType(ProxyTypes.ObjectType.GenericLineDevice);

                // The hook receives the same contract, with its OID already remapped if the
                // session had a mapping.
                OnLoadDataComplete(data);

                // The resource-object check at the top relies on IsLoaded being set last: a load
                // that threw midway leaves it false, so a later LoadData is not skipped.
                IsLoaded = true;
            }
        }

        /// <summary>
        /// Single attempt: no liveness check, no retry loop and no transaction. The current OID is
        /// reloaded from the server, and any exception, communication errors included, is logged
        /// and rethrown.
        /// </summary>
        internal override void ReloadInitialize()
        {
            try
            {
                ProxyData.Business.Objects.GenericLineDevice data = GetChannel().LoadNi(OID);
                LoadData(data);
                SessionInstance.IsServiceAlive = true;
            }
            catch (Exception ex)
            {
                Logger.DoLog("GenericLineDevice.ReloadInitialize(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Reloads the generic line device. 
        /// </summary>
        public override void Reload()
        {
            // Refreshes this instance from the server by its current OID with the usual retry
            // loop. If the attempts run out, it returns without error and the cached values stay
            // as they were.
            for (int retryCount = 0; retryCount < SessionInstance.MaxNumberOfRetryAttempts; )
            {
                try
                {
                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                    {
                        ProxyArchObjects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                    }
                    else
                    {
                        // LoadData does the actual refresh, including reconciliation of the four
                        // collection proxies.
                        ProxyData.Business.Objects.GenericLineDevice data = GetChannel().LoadNi(this.OID);
                        LoadData(data);
                        SessionInstance.IsServiceAlive = true;
                        return;
                    }
                }
                catch (System.ServiceModel.CommunicationException cex)
                {
                    ProxyArchObjects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, cex, SessionInstance);
                }
                catch (System.Net.Sockets.SocketException sox2)
                {
                    ProxyArchObjects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, sox2, SessionInstance);
                }
                catch (Exception ex)
                {
                    Logger.DoLog("GenericLineDevice.Reload(): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
            }
        }


        #endregion

        #region Event handling

        /// <summary>
        /// Wired to DictionaryAdding of the Comments proxy for non-resource objects. Key and value
        /// are cast to int and string and sent with this object's OID, and the int from
        /// CommentsAdd2 becomes the handler's result; every other handler here returns -1.
        /// </summary>
        private int OnCommentsAdding(object sender, ProxyArchCollections.DictionaryChangeArgs args)
        {
            int retVal = -1;
            using (var trans = new ProxyArchObjects.TransactionScope(SessionInstance))
            {
                    // The change handlers have no retry loop: a communication error propagates
                    // into the collection code, and the using block leaves the scope uncommitted.
                    retVal=GetChannel().CommentsAdd2(OID, (int) args.Key, (string) args.Value);
                trans.Commit();
            }
            return retVal;
        }

        private int OnCommentsRemoving(object sender, ProxyArchCollections.DictionaryChangeArgs args)
        {
            int retVal = -1;
            using (var trans = new ProxyArchObjects.TransactionScope(SessionInstance))
            {
                // Only this object's OID and the int key are sent; the text of the comment is not.
                GetChannel().CommentsRemove(OID, (int) args.Key);
                trans.Commit();
            }
            return retVal;
        }

        private int OnCommentsClearing(object sender, ProxyArchCollections.DictionaryChangeArgs args)
        {
            int retVal = -1;
            using (var trans = new ProxyArchObjects.TransactionScope(SessionInstance))
            {
                // Clearing is one server call with this object's OID, not one removal per entry.
                GetChannel().CommentsClear(OID);
                trans.Commit();
            }
            return retVal;
        }

        private int OnExternalLinksAdding(object sender, ProxyArchCollections.ListChangeArgs args)
        {
            int retVal = -1;
            using (var trans = new ProxyArchObjects.TransactionScope(SessionInstance))
            {
                // The item's session is checked first. Then only its OID, not its data, is sent,
                // so the link is identified on the server by that id.
                ValidateObjectSessionInstances(args.Item);
                    GetChannel().ExternalLinksAdd(OID, ((ExternalLink) args.Item).OID);
                trans.Commit();
            }
            return retVal;
        }

        private int OnExternalLinksRemoving(object sender, ProxyArchCollections.ListChangeArgs args)
        {
            int retVal = -1;
            using (var trans = new ProxyArchObjects.TransactionScope(SessionInstance))
            {
                    // The server is told a position rather than the link's OID; the position is
                    // looked up with IndexOf on the ExternalLinks proxy at the moment the handler
                    // runs.
                    GetChannel().ExternalLinksRemove(OID, ExternalLinks.IndexOf((ExternalLink) args.Item));
                trans.Commit();
            }
            return retVal;
        }

        private int OnExternalLinksClearing(object sender, ProxyArchCollections.ListChangeArgs args)
        {
            int retVal = -1;
            using (var trans = new ProxyArchObjects.TransactionScope(SessionInstance))
            {
                GetChannel().ExternalLinksClear(OID);
                trans.Commit();
            }
            return retVal;
        }

        private int OnExternalLinksSwapping(object sender, ProxyArchCollections.ListChangeArgs args)
        {
            int retVal = -1;
            using (var trans = new ProxyArchObjects.TransactionScope(SessionInstance))
            {
                // Value1 and Value2 from the change arguments are forwarded unchanged as the two
                // swap operands.
                GetChannel().ExternalLinksSwap(OID, args.Value1, args.Value2);
                trans.Commit();
            }
            return retVal;
        }

        private int OnExternalLinksMoving(object sender, ProxyArchCollections.ListChangeArgs args)
        {
            int retVal = -1;
            using (var trans = new ProxyArchObjects.TransactionScope(SessionInstance))
            {
                // Moving forwards the same two values to ExternalLinksMove, again with this
                // object's OID.
                GetChannel().ExternalLinksMove(OID, args.Value1, args.Value2);
                trans.Commit();
            }
            return retVal;
        }

        private int OnDrawPointsAdding(object sender, ProxyArchCollections.DictionaryChangeArgs args)
        {
            int retVal = -1;
            using (var trans = new ProxyArchObjects.TransactionScope(SessionInstance))
            {
                // As with external links, the Point3d value's session is checked and only its OID
                // is sent, together with the int key.
                ValidateObjectSessionInstances(args.Value);
                    GetChannel().DrawPointsAdd(OID, (int) args.Key, ((Point3d) args.Value).OID);
                trans.Commit();
            }
            return retVal;
        }

        private int OnDrawPointsRemoving(object sender, ProxyArchCollections.DictionaryChangeArgs args)
        {
            int retVal = -1;
            using (var trans = new ProxyArchObjects.TransactionScope(SessionInstance))
            {
                // Removal is by int key alone.
                GetChannel().DrawPointsRemove(OID, (int) args.Key);
                trans.Commit();
            }
            return retVal;
        }

        private int OnDrawPointsClearing(object sender, ProxyArchCollections.DictionaryChangeArgs args)
        {
            int retVal = -1;
            using (var trans = new ProxyArchObjects.TransactionScope(SessionInstance))
            {
                GetChannel().DrawPointsClear(OID);
                trans.Commit();
            }
            return retVal;
        }

        private int OnCustomPropertiesAdding(object sender, ProxyArchCollections.DictionaryChangeArgs args)
        {
            int retVal = -1;
            using (var trans = new ProxyArchObjects.TransactionScope(SessionInstance))
            {
                // The string key and the CustomDataExtension OID are sent; a value of any other
                // type makes the cast throw before the channel is called.
                ValidateObjectSessionInstances(args.Value);
                    GetChannel().CustomPropertiesAdd(OID, (string) args.Key, ((CustomDataExtension) args.Value).OID);
                trans.Commit();
            }
            return retVal;
        }

        private int OnCustomPropertiesRemoving(object sender, ProxyArchCollections.DictionaryChangeArgs args)
        {
            int retVal = -1;
            using (var trans = new ProxyArchObjects.TransactionScope(SessionInstance))
            {
                // Removal is by string key alone.
                GetChannel().CustomPropertiesRemove(OID, (string) args.Key);
                trans.Commit();
            }
            return retVal;
        }

        private int OnCustomPropertiesClearing(object sender, ProxyArchCollections.DictionaryChangeArgs args)
        {
            int retVal = -1;
            using (var trans = new ProxyArchObjects.TransactionScope(SessionInstance))
            {
                // One clear call for the whole dictionary.
                GetChannel().CustomPropertiesClear(OID);
                trans.Commit();
            }
            return retVal;
        }

        #endregion

        #region Public Properties


        /// <summary>
        /// RangeValue, DefaultValue and the other attributes on these properties are metadata. None
        /// of the setters below checks them, so any value is forwarded to the server.
        /// </summary>
        [ProxyArchAttributes.RangeValue(50)]
		[System.ComponentModel.DefaultValue("")]
		[ProxyArchAttributes.Documentation(@"Printer computer or 'Host' name.")]
		[ProxyArchAttributes.Model(true)]
		[ProxyArchAttributes.PropertyStereoType(ProxyArchTypes.PropertyType.Primitive)]
        public string IPName
        {
            get
            {
                return _fieldIPName; 
            }
            set
            {
                // Setting the value that is already cached returns at once, producing no round
                // trip, no transaction and no undo record.
                if (_fieldIPName.Equals(value)) 
                    return;

                using (var trans = new ProxyArchObjects.TransactionScope(SessionInstance))
                {
                    // The retry loop sits inside the transaction scope, so all attempts for one
                    // assignment share a single transaction, and a handled communication error
                    // never changes the cached value.
                    for (int retryCount = 0; retryCount < SessionInstance.MaxNumberOfRetryAttempts; )
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ProxyArchObjects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                            }
                            else
                            {
                                // Order matters: the server is updated first, then the old value
                                // is recorded for rollback, then the field changes. If the server
                                // call throws, neither the rollback record nor the field is
                                // touched.
                                GetChannel().set_IPName(OID, value);
                                // RollbackManager.Set receives the value from before the change
                                // together with the property id, which IUndo.Undo later uses to
                                // pick the field to swap back.
                                RollbackManager.Set(_fieldIPName, ProxyTypes.PropertyId.GenericLineDevice_IPName, this);
                                _fieldIPName = value;
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException cex)
                        {
                            ProxyArchObjects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, cex, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException sox2)
                        {
                            ProxyArchObjects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, sox2, SessionInstance);
                        }
                        catch (System.Exception ex)
                        {
                            Logger.DoLog("GenericLineDevice:string IPName: Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                    // Committed after the loop whether the value was sent or the attempts ran out.
                    trans.Commit();
                }
            }
        }
        
        [System.ComponentModel.DefaultValue(0)]
		[ProxyArchAttributes.Documentation(@"For internal use only (VB Developers).  Refer to PutIPAddressString and GetIPAddressString to work with a printer computer's IP address.")]
		[ProxyArchAttributes.Model(true)]
		[ProxyArchAttributes.PropertyStereoType(ProxyArchTypes.PropertyType.Primitive)]
        public int IPAddress
        {
            get
            {
                return _fieldIPAddress; 
            }
            set
            {
                // Plain integer comparison; only a different address reaches the server.
                if (_fieldIPAddress.Equals(value)) 
                    return;

                using (var trans = new ProxyArchObjects.TransactionScope(SessionInstance))
                {
                    for (int retryCount = 0; retryCount < SessionInstance.MaxNumberOfRetryAttempts; )
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ProxyArchObjects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                            }
                            else
                            {
                                // The raw integer form goes to set_IPAddress; the string-based IP
                                // members below do not write this field directly.
                                GetChannel().set_IPAddress(OID, value);
                                RollbackManager.Set(_fieldIPAddress, ProxyTypes.PropertyId.GenericLineDevice_IPAddress, this);
                                _fieldIPAddress = value;
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException cex)
                        {
                            ProxyArchObjects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, cex, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException sox2)
                        {
                            ProxyArchObjects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, sox2, SessionInstance);
                        }
                        catch (System.Exception ex)
                        {
                            Logger.DoLog("GenericLineDevice:int IPAddress: Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                    trans.Commit();
                }
            }
        }
        
        [ProxyArchAttributes.Documentation(@"Comments")]
		[System.ComponentModel.TypeConverter(typeof(ExpandableObjectConverter))]
		[ProxyArchAttributes.Model(true)]
		[ProxyArchAttributes.CollectionType("int", ProxyArchAttributes.CollectionTypeAttribute.PartType.Key, 1, ProxyTypes.ObjectStereotype.Int)]
		[ProxyArchAttributes.CollectionType("string", ProxyArchAttributes.CollectionTypeAttribute.PartType.Value, 1, ProxyTypes.ObjectStereotype.String)]
		[ProxyArchAttributes.PropertyStereoType(ProxyArchTypes.PropertyType.Collection)]
        public ProxyArchCollections.DictionaryProxy<int, string> Comments
        {
            // Read-only. The proxy instance is created by the first LoadData and kept from then
            // on, so it is null only before that first load.
            get
            { 
                return _fieldComments; 
            }
        }
        
        [ProxyArchAttributes.RangeValue(50)]
		[System.ComponentModel.DefaultValue("")]
		[ProxyArchAttributes.Documentation(@"Software version which is installed on the printer.")]
		[ProxyArchAttributes.Model(true)]
		[ProxyArchAttributes.PropertyStereoType(ProxyArchTypes.PropertyType.Primitive)]
        public string SoftwareVersion
        {
            get
            {
                return _fieldSoftwareVersion; 
            }
            set
            {
                // Unchanged text returns early, as in the other scalar setters.
                if (_fieldSoftwareVersion.Equals(value)) 
                    return;

                // SoftwareVersion uses the same layout of a transaction around the retry loop; a
                // non-communication exception leaves both the field and the rollback log
                // unchanged.
                using (var trans = new ProxyArchObjects.TransactionScope(SessionInstance))
                {
                    for (int retryCount = 0; retryCount < SessionInstance.MaxNumberOfRetryAttempts; )
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ProxyArchObjects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                            }
                            else
                            {
                                GetChannel().set_SoftwareVersion(OID, value);
                                RollbackManager.Set(_fieldSoftwareVersion, ProxyTypes.PropertyId.GenericLineDevice_SoftwareVersion, this);
                                _fieldSoftwareVersion = value;
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException cex)
                        {
                            ProxyArchObjects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, cex, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException sox2)
                        {
                            ProxyArchObjects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, sox2, SessionInstance);
                        }
                        catch (System.Exception ex)
                        {
                            Logger.DoLog("GenericLineDevice:string SoftwareVersion: Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                    trans.Commit();
                }
            }
        }
        
        [ProxyArchAttributes.Documentation(@"Collection which contains references to external documents.")]
		[System.ComponentModel.TypeConverter(typeof(ExpandableObjectConverter))]
		[ProxyArchAttributes.Model(true)]
		[ProxyArchAttributes.CollectionType("ExternalLink", ProxyArchAttributes.CollectionTypeAttribute.PartType.Value, 1, ProxyTypes.ObjectStereotype.Object)]
		[ProxyArchAttributes.PropertyStereoType(ProxyArchTypes.PropertyType.Collection)]
        public ProxyArchCollections.ListProxy<ExternalLink> ExternalLinks
        {
            get
            { 
                // Returns the ListProxy built in LoadData. For non-resource objects, changes made
                // through it reach the server through the ExternalLinks handlers.
                return _fieldExternalLinks; 
            }
        }
        
        [System.ComponentModel.DefaultValue( ProxyBizTypes.GenericLineDeviceType.Undefined )]
		[ProxyArchAttributes.Documentation(@"Specifies the type of the device")]
		[ProxyArchAttributes.Model(true)]
        public ProxyBizTypes.GenericLineDeviceType DeviceType
        {
            get
            {
                return _fieldDeviceType; 
            }
            set
            {
                // Enum comparison against the cached device type.
                if (_fieldDeviceType.Equals(value)) 
                    return;
   
                using (var trans = new ProxyArchObjects.TransactionScope(SessionInstance))
                {
                    for (int retryCount = 0; retryCount < SessionInstance.MaxNumberOfRetryAttempts; )
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ProxyArchObjects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                            }
                            else
                            {
                                // The enum travels as int, mirroring DeviceType_Int, which
                                // LoadData casts back on the way in.
                                GetChannel().set_DeviceType_Int(OID, (int) value);
                                RollbackManager.Set(_fieldDeviceType, ProxyTypes.PropertyId.GenericLineDevice_DeviceType, this);
                                _fieldDeviceType = value;
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException cex)
                        {
                            ProxyArchObjects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, cex, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException sox2)
                        {
                            ProxyArchObjects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, sox2, SessionInstance);
                        }
                        catch (System.Exception ex)
                        {
                            Logger.DoLog("GenericLineDevice:ProxyBizTypes.GenericLineDeviceType DeviceType: Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                    trans.Commit();
                }
            }
        }
        
        [ProxyArchAttributes.RangeValue(0, 10000)]
		[System.ComponentModel.DefaultValue(1000)]
		[ProxyArchAttributes.Documentation(@"X dimension of an object (in mm's).")]
		[ProxyArchAttributes.Model(true)]
		[ProxyArchAttributes.PropertyStereoType(ProxyArchTypes.PropertyType.Primitive)]
        public double SizeX
        {
            get
            {
                return _fieldSizeX; 
            }
            set
            {
                // double.Equals treats NaN as equal to NaN, so assigning NaN twice sends it only
                // once. 0.0 and -0.0 also compare equal, so flipping the sign of zero sends
                // nothing.
                if (_fieldSizeX.Equals(value)) 
                    return;

                // Each dimension is committed in its own transaction, so setting SizeX, SizeY and
                // SizeZ one after another costs three round trips, where SetSize needs one.
                using (var trans = new ProxyArchObjects.TransactionScope(SessionInstance))
                {
                    for (int retryCount = 0; retryCount < SessionInstance.MaxNumberOfRetryAttempts; )
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ProxyArchObjects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                            }
                            else
                            {
                                // SetSize below changes all three dimensions in one call but does
                                // not write these fields; its business-rule hook runs afterwards
                                // instead.
                                GetChannel().set_SizeX(OID, value);
                                RollbackManager.Set(_fieldSizeX, ProxyTypes.PropertyId.GenericLineDevice_SizeX, this);
                                _fieldSizeX = value;
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException cex)
                        {
                            ProxyArchObjects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, cex, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException sox2)
                        {
                            ProxyArchObjects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, sox2, SessionInstance);
                        }
                        catch (System.Exception ex)
                        {
                            Logger.DoLog("GenericLineDevice:double SizeX: Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                    trans.Commit();
                }
            }
        }
        
        [ProxyArchAttributes.RangeValue(0, 10000)]
		[System.ComponentModel.DefaultValue(1000)]
		[ProxyArchAttributes.Documentation(@"Y dimension (e.g., width) of an object (in mm's).")]
		[ProxyArchAttributes.Model(true)]
		[ProxyArchAttributes.PropertyStereoType(ProxyArchTypes.PropertyType.Primitive)]
        public double SizeY
        {
            get
            {
                return _fieldSizeY; 
            }
            set
            {
                if (_fieldSizeY.Equals(value)) 
                    return;

                using (var trans = new ProxyArchObjects.TransactionScope(SessionInstance))
                {
                    for (int retryCount = 0; retryCount < SessionInstance.MaxNumberOfRetryAttempts; )
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ProxyArchObjects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                            }
                            else
                            {
                                GetChannel().set_SizeY(OID, value);
                                RollbackManager.Set(_fieldSizeY, ProxyTypes.PropertyId.GenericLineDevice_SizeY, this);
                                _fieldSizeY = value;
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException cex)
                        {
                            ProxyArchObjects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, cex, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException sox2)
                        {
                            ProxyArchObjects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, sox2, SessionInstance);
                        }
                        catch (System.Exception ex)
                        {
                            Logger.DoLog("GenericLineDevice:double SizeY: Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                    trans.Commit();
                }
            }
        }
        
        [ProxyArchAttributes.RangeValue(0, 10000)]
		[System.ComponentModel.DefaultValue(1000)]
		[ProxyArchAttributes.Documentation(@"Read only. Z dimensions (height) of an object.")]
		[ProxyArchAttributes.Model(true)]
		[ProxyArchAttributes.PropertyStereoType(ProxyArchTypes.PropertyType.Primitive)]
        public double SizeZ
        {
            get
            {
                return _fieldSizeZ; 
            }
            set
            {
                if (_fieldSizeZ.Equals(value)) 
                    return;

                using (var trans = new ProxyArchObjects.TransactionScope(SessionInstance))
                {
                    for (int retryCount = 0; retryCount < SessionInstance.MaxNumberOfRetryAttempts; )
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ProxyArchObjects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                            }
                            else
                            {
                                // The Z value is recorded for rollback under its own property id,
                                // so undoing it leaves SizeX and SizeY alone.
                                GetChannel().set_SizeZ(OID, value);
                                RollbackManager.Set(_fieldSizeZ, ProxyTypes.PropertyId.GenericLineDevice_SizeZ, this);
                                _fieldSizeZ = value;
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException cex)
                        {
                            ProxyArchObjects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, cex, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException sox2)
                        {
                            ProxyArchObjects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, sox2, SessionInstance);
                        }
                        catch (System.Exception ex)
                        {
                            Logger.DoLog("GenericLineDevice:double SizeZ: Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                    trans.Commit();
                }
            }
        }
        
        [System.ComponentModel.DefaultValue(0)]
		[ProxyArchAttributes.Documentation(@"Offset X vector from object's origin to zero point of its current position. For example, SIPLACE Pro assigns the center of a waffle pack tray to be its origin for drawing and positioning purposes.  The ZeroPointX Offset is the vector from that origin to the x coordinate to the lower-left corner of the actual waffle pack tray (or tray reserve).  This property is user-defined for IBoardside, IPanel, IReceptacle, and ITrayReserveType only (mm's).")]
		[ProxyArchAttributes.Model(true)]
		[ProxyArchAttributes.PropertyStereoType(ProxyArchTypes.PropertyType.Primitive)]
        public double OffsetZeroPointX
        {
            get
            {
                return _fieldOffsetZeroPointX; 
            }
            set
            {
                // Offsets use the same compare, send, record and assign sequence as the sizes.
                if (_fieldOffsetZeroPointX.Equals(value)) 
                    return;

                using (var trans = new ProxyArchObjects.TransactionScope(SessionInstance))
                {
                    for (int retryCount = 0; retryCount < SessionInstance.MaxNumberOfRetryAttempts; )
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ProxyArchObjects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                            }
                            else
                            {
                                // SetOffsetZeroPoint below sets all three offsets on the server in
                                // one call instead.
                                GetChannel().set_OffsetZeroPointX(OID, value);
                                RollbackManager.Set(_fieldOffsetZeroPointX, ProxyTypes.PropertyId.GenericLineDevice_OffsetZeroPointX, this);
                                _fieldOffsetZeroPointX = value;
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException cex)
                        {
                            ProxyArchObjects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, cex, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException sox2)
                        {
                            ProxyArchObjects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, sox2, SessionInstance);
                        }
                        catch (System.Exception ex)
                        {
                            Logger.DoLog("GenericLineDevice:double OffsetZeroPointX: Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                    trans.Commit();
                }
            }
        }
        
        [System.ComponentModel.DefaultValue(0)]
		[ProxyArchAttributes.Documentation(@"Offset Y vector from object's origin to 0 point of current position. For example, SIPLACE Pro assigns the center of a waffle pack tray to be its origin for drawing and positioning purposes.  The ZeroPointY Offset is the vector from that origin to the X coordinate to the lower-left corner of the actual waffle pack tray (or tray reserve).  This property is user-defined for IBoardside, IPanel, IReceptacle, and ITrayReserveType only (mm's).")]
		[ProxyArchAttributes.Model(true)]
		[ProxyArchAttributes.PropertyStereoType(ProxyArchTypes.PropertyType.Primitive)]
        public double OffsetZeroPointY
        {
            get
            {
                return _fieldOffsetZeroPointY; 
            }
            set
            {
                if (_fieldOffsetZeroPointY.Equals(value)) 
                    return;

                using (var trans = new ProxyArchObjects.TransactionScope(SessionInstance))
                {
                    for (int retryCount = 0; retryCount < SessionInstance.MaxNumberOfRetryAttempts; )
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ProxyArchObjects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                            }
                            else
                            {
                                GetChannel().set_OffsetZeroPointY(OID, value);
                                RollbackManager.Set(_fieldOffsetZeroPointY, ProxyTypes.PropertyId.GenericLineDevice_OffsetZeroPointY, this);
                                _fieldOffsetZeroPointY = value;
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException cex)
                        {
                            ProxyArchObjects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, cex, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException sox2)
                        {
                            ProxyArchObjects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, sox2, SessionInstance);
                        }
                        catch (System.Exception ex)
                        {
                            Logger.DoLog("GenericLineDevice:double OffsetZeroPointY: Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                    trans.Commit();
                }
            }
        }
        
        [System.ComponentModel.DefaultValue(0)]
		[ProxyArchAttributes.Documentation(@"Offset X vector from object's origin to 0 point of current position. For example, SIPLACE Pro assigns the center of a waffle pack tray to be its origin for drawing and positioning purposes.  The ZeroPointZ Offset is the vector from that origin to the Z coordinate to the lower-left corner of the actual waffle pack tray (or tray reserve).  This property is user-defined for Receptacle only.")]
		[ProxyArchAttributes.Model(true)]
		[ProxyArchAttributes.PropertyStereoType(ProxyArchTypes.PropertyType.Primitive)]
        public double OffsetZeroPointZ
        {
            get
            {
                return _fieldOffsetZeroPointZ; 
            }
            set
            {
                if (_fieldOffsetZeroPointZ.Equals(value)) 
                    return;

                using (var trans = new ProxyArchObjects.TransactionScope(SessionInstance))
                {
                    for (int retryCount = 0; retryCount < SessionInstance.MaxNumberOfRetryAttempts; )
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ProxyArchObjects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                            }
                            else
                            {
                                GetChannel().set_OffsetZeroPointZ(OID, value);
                                // Each offset axis has its own rollback property id, so undo
                                // restores one axis at a time.
                                RollbackManager.Set(_fieldOffsetZeroPointZ, ProxyTypes.PropertyId.GenericLineDevice_OffsetZeroPointZ, this);
                                _fieldOffsetZeroPointZ = value;
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException cex)
                        {
                            ProxyArchObjects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, cex, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException sox2)
                        {
                            ProxyArchObjects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, sox2, SessionInstance);
                        }
                        catch (System.Exception ex)
                        {
                            Logger.DoLog("GenericLineDevice:double OffsetZeroPointZ: Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                    trans.Commit();
                }
            }
        }
        
        [ProxyArchAttributes.Documentation(@"Additional drawing points to display referenced object in SIPLACE Pro Desk.")]
		[System.ComponentModel.TypeConverter(typeof(ExpandableObjectConverter))]
		[ProxyArchAttributes.Model(true)]
		[ProxyArchAttributes.CollectionType("int", ProxyArchAttributes.CollectionTypeAttribute.PartType.Key, 1, ProxyTypes.ObjectStereotype.Int)]
		[ProxyArchAttributes.CollectionType("Point3d", ProxyArchAttributes.CollectionTypeAttribute.PartType.Value, 1, ProxyTypes.ObjectStereotype.Object)]
		[ProxyArchAttributes.PropertyStereoType(ProxyArchTypes.PropertyType.Collection)]
        public ProxyArchCollections.DictionaryProxy<int, Point3d> DrawPoints
        {
            get
            { 
                return _fieldDrawPoints; 
            }
        }
        
        [ProxyArchAttributes.Documentation(@"A list of key value pairs string to string to store custom data.")]
		[System.ComponentModel.TypeConverter(typeof(ExpandableObjectConverter))]
		[ProxyArchAttributes.Model(true)]
		[ProxyArchAttributes.CollectionType("string", ProxyArchAttributes.CollectionTypeAttribute.PartType.Key, 1, ProxyTypes.ObjectStereotype.String)]
		[ProxyArchAttributes.CollectionType("CustomDataExtension", ProxyArchAttributes.CollectionTypeAttribute.PartType.Value, 1, ProxyTypes.ObjectStereotype.Object)]
		[ProxyArchAttributes.PropertyStereoType(ProxyArchTypes.PropertyType.Collection)]
        public ProxyArchCollections.DictionaryProxy<string, CustomDataExtension> CustomProperties
        {
            get
            { 
                return _fieldCustomProperties; 
            }
        }
        
        [ProxyArchAttributes.Documentation(@"Color of the device")]
		[System.ComponentModel.DefaultValue((string)null)]
		[ProxyArchAttributes.Model(true)]
		[ProxyArchAttributes.PropertyStereoType(ProxyArchTypes.PropertyType.Primitive)]
        public System.Drawing.Color Color
        {
            get
            {
                return _fieldColor; 
            }
            set
            {
                // Color.Equals compares the color's name and kind as well as its ARGB value.
                // Replacing Color.Red with Color.FromArgb(255, 0, 0) therefore does not count as
                // unchanged and still reaches the server.
                if (_fieldColor.Equals(value)) 
                    return;

                using (var trans = new ProxyArchObjects.TransactionScope(SessionInstance))
                {
                    for (int retryCount = 0; retryCount < SessionInstance.MaxNumberOfRetryAttempts; )
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ProxyArchObjects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                            }
                            else
                            {
                                GetChannel().set_Color(OID, value);
                                // Rollback keeps the previous Color value, which Undo unboxes back
                                // to System.Drawing.Color.
                                RollbackManager.Set(_fieldColor, ProxyTypes.PropertyId.GenericLineDevice_Color, this);
                                _fieldColor = value;
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException cex)
                        {
                            ProxyArchObjects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, cex, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException sox2)
                        {
                            ProxyArchObjects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, sox2, SessionInstance);
                        }
                        catch (System.Exception ex)
                        {
                            Logger.DoLog("GenericLineDevice:System.Drawing.Color Color: Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                    trans.Commit();
                }
            }
        }
        
        [ProxyArchAttributes.RangeValue(125)]
		[System.ComponentModel.DefaultValue("")]
		[ProxyArchAttributes.Documentation(@"Name of manufacturer of the device.")]
		[ProxyArchAttributes.Model(true)]
		[ProxyArchAttributes.PropertyStereoType(ProxyArchTypes.PropertyType.Primitive)]
        public string DeviceManufacturer
        {
            get
            {
                return _fieldDeviceManufacturer; 
            }
            set
            {
                // Same early return for the manufacturer text.
                if (_fieldDeviceManufacturer.Equals(value)) 
                    return;

                using (var trans = new ProxyArchObjects.TransactionScope(SessionInstance))
                {
                    for (int retryCount = 0; retryCount < SessionInstance.MaxNumberOfRetryAttempts; )
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ProxyArchObjects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                            }
                            else
                            {
                                GetChannel().set_DeviceManufacturer(OID, value);
                                RollbackManager.Set(_fieldDeviceManufacturer, ProxyTypes.PropertyId.GenericLineDevice_DeviceManufacturer, this);
                                _fieldDeviceManufacturer = value;
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException cex)
                        {
                            ProxyArchObjects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, cex, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException sox2)
                        {
                            ProxyArchObjects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, sox2, SessionInstance);
                        }
                        catch (System.Exception ex)
                        {
                            Logger.DoLog("GenericLineDevice:string DeviceManufacturer: Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                    trans.Commit();
                }
            }
        }
        
        [ProxyArchAttributes.RangeValue(125)]
		[System.ComponentModel.DefaultValue("")]
		[ProxyArchAttributes.Documentation(@"Id of the machine or device / serial number.")]
		[ProxyArchAttributes.Model(true)]
		[ProxyArchAttributes.PropertyStereoType(ProxyArchTypes.PropertyType.Primitive)]
        public string EquipmentId
        {
            get
            {
                return _fieldEquipmentId; 
            }
            set
            {
                if (_fieldEquipmentId.Equals(value)) 
                    return;

                // Same layout for the equipment id; an empty string is not filtered and reaches
                // the server like any other text.
                using (var trans = new ProxyArchObjects.TransactionScope(SessionInstance))
                {
                    for (int retryCount = 0; retryCount < SessionInstance.MaxNumberOfRetryAttempts; )
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ProxyArchObjects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                            }
                            else
                            {
                                GetChannel().set_EquipmentId(OID, value);
                                // EquipmentId is the last property with a cached field and a
                                // rollback entry; the Model(false) properties after it keep
                                // neither.
                                RollbackManager.Set(_fieldEquipmentId, ProxyTypes.PropertyId.GenericLineDevice_EquipmentId, this);
                                _fieldEquipmentId = value;
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException cex)
                        {
                            ProxyArchObjects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, cex, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException sox2)
                        {
                            ProxyArchObjects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, sox2, SessionInstance);
                        }
                        catch (System.Exception ex)
                        {
                            Logger.DoLog("GenericLineDevice:string EquipmentId: Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                    trans.Commit();
                }
            }
        }
        
        /// <summary>
        /// The Model(false) members below have no backing field. Every get and set is a live server
        /// call, so reading one repeatedly means repeated round trips.
        /// </summary>
        [ProxyArchAttributes.RangeValue(15)]
		[System.ComponentModel.DefaultValue("255.255.255.255")]
		[ProxyArchAttributes.Documentation(@"Specify the IP Address string")]
		[ProxyArchAttributes.Model(false)]
        public string IPAddressString
        {
            get
            {
                // Starts as null and is returned as null if the attempts run out.
                string strRetVal = null;
                // Getters run the retry loop without opening a TransactionScope.
                for (int retryCount = 0; retryCount < SessionInstance.MaxNumberOfRetryAttempts; )
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ProxyArchObjects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                        }
                        else
                        {
                            // get_IPAddressString is asked by OID on each read; the result is not
                            // stored.
                            strRetVal = GetChannel().get_IPAddressString(OID);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException cex)
                    {
                        ProxyArchObjects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, cex, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException sox2)
                    {
                        ProxyArchObjects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, sox2, SessionInstance);
                    }
                    catch (System.Exception ex)
                    {
                        Logger.DoLog("GenericLineDevice:string IPAddressString: Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
                return strRetVal;
            }
            set
            {
                // No equality shortcut and no rollback record here: the value is always sent, and
                // this setter does not refresh the cached IPAddress integer.
                using (var trans = new ProxyArchObjects.TransactionScope(SessionInstance))
                {
                    for (int retryCount = 0; retryCount < SessionInstance.MaxNumberOfRetryAttempts; )
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ProxyArchObjects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                            }
                            else
                            {
                                // The string goes to set_IPAddressString; unlike
                                // PutIPAddressString below, no business-rule hook runs afterwards.
                                GetChannel().set_IPAddressString(OID, value);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException cex)
                        {
                            ProxyArchObjects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, cex, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException sox2)
                        {
                            ProxyArchObjects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, sox2, SessionInstance);
                        }
                        catch (System.Exception ex)
                        {
                            Logger.DoLog("GenericLineDevice:string IPAddressString: Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                    trans.Commit();
                }
            }
        }
        
        [ProxyArchAttributes.RangeValue(50, 10000)]
		[ProxyArchAttributes.Model(false)]
        public double OverallSizeX
        {
            get
            {
                // A caller gets 0 if the attempts run out, and that cannot be told apart from a
                // real 0.
                double retVal=0;
                for (int retryCount = 0; retryCount < SessionInstance.MaxNumberOfRetryAttempts; )
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ProxyArchObjects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                        }
                        else
                        {
                            retVal=GetChannel().get_OverallSizeX(OID);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException cex)
                    {
                        ProxyArchObjects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, cex, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException sox2)
                    {
                        ProxyArchObjects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, sox2, SessionInstance);
                    }
                    catch (System.Exception ex)
                    {
                        Logger.DoLog("GenericLineDevice:double OverallSizeX: Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
                return retVal;
            }
            set
            {
                // Written straight to the server; there is no cached copy to update and nothing is
                // registered for undo.
                using (var trans = new ProxyArchObjects.TransactionScope(SessionInstance))
                {
                    for (int retryCount = 0; retryCount < SessionInstance.MaxNumberOfRetryAttempts; )
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ProxyArchObjects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                            }
                            else
                            {
                                // set_OverallSizeX is the only effect of this setter: no
                                // business-rule hook follows and no local state changes.
                                GetChannel().set_OverallSizeX(OID, value);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException cex)
                        {
                            ProxyArchObjects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, cex, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException sox2)
                        {
                            ProxyArchObjects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, sox2, SessionInstance);
                        }
                        catch (System.Exception ex)
                        {
                            Logger.DoLog("GenericLineDevice:double OverallSizeX: Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                    trans.Commit();
                }
            }
        }
        
        [ProxyArchAttributes.RangeValue(50, 10000)]
		[ProxyArchAttributes.Model(false)]
        public double OverallSizeY
        {
            get
            {
                double retVal=0;
                for (int retryCount = 0; retryCount < SessionInstance.MaxNumberOfRetryAttempts; )
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ProxyArchObjects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                        }
                        else
                        {
                            // Fetched fresh on every read, like OverallSizeX.
                            retVal=GetChannel().get_OverallSizeY(OID);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException cex)
                    {
                        ProxyArchObjects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, cex, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException sox2)
                    {
                        ProxyArchObjects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, sox2, SessionInstance);
                    }
                    catch (System.Exception ex)
                    {
                        Logger.DoLog("GenericLineDevice:double OverallSizeY: Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
                return retVal;
            }
            set
            {
                using (var trans = new ProxyArchObjects.TransactionScope(SessionInstance))
                {
                    for (int retryCount = 0; retryCount < SessionInstance.MaxNumberOfRetryAttempts; )
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ProxyArchObjects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                            }
                            else
                            {
                                GetChannel().set_OverallSizeY(OID, value);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException cex)
                        {
                            ProxyArchObjects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, cex, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException sox2)
                        {
                            ProxyArchObjects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, sox2, SessionInstance);
                        }
                        catch (System.Exception ex)
                        {
                            Logger.DoLog("GenericLineDevice:double OverallSizeY: Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                    trans.Commit();
                }
            }
        }
        
        [ProxyArchAttributes.RangeValue(50, 3000)]
		[ProxyArchAttributes.Model(false)]
        public double ConveyorSizeY
        {
            get
            {
                // ConveyorSizeY follows the same live get and set pattern; its RangeValue
                // attribute is not checked on either side.
                double retVal=0;
                for (int retryCount = 0; retryCount < SessionInstance.MaxNumberOfRetryAttempts; )
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ProxyArchObjects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                        }
                        else
                        {
                            retVal=GetChannel().get_ConveyorSizeY(OID);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException cex)
                    {
                        ProxyArchObjects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, cex, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException sox2)
                    {
                        ProxyArchObjects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, sox2, SessionInstance);
                    }
                    catch (System.Exception ex)
                    {
                        Logger.DoLog("GenericLineDevice:double ConveyorSizeY: Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
                return retVal;
            }
            set
            {
                using (var trans = new ProxyArchObjects.TransactionScope(SessionInstance))
                {
                    for (int retryCount = 0; retryCount < SessionInstance.MaxNumberOfRetryAttempts; )
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ProxyArchObjects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                            }
                            else
                            {
                                GetChannel().set_ConveyorSizeY(OID, value);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException cex)
                        {
                            ProxyArchObjects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, cex, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException sox2)
                        {
                            ProxyArchObjects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, sox2, SessionInstance);
                        }
                        catch (System.Exception ex)
                        {
                            Logger.DoLog("GenericLineDevice:double ConveyorSizeY: Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                    trans.Commit();
                }
            }
        }
        
        [ProxyArchAttributes.RangeValue(0, 10000)]
		[ProxyArchAttributes.Model(false)]
        public double InputConveyorSizeX
        {
            get
            {
                // Input and output conveyor lengths are separate server properties, each read and
                // written with its own call.
                double retVal=0;
                for (int retryCount = 0; retryCount < SessionInstance.MaxNumberOfRetryAttempts; )
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ProxyArchObjects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                        }
                        else
                        {
                            retVal=GetChannel().get_InputConveyorSizeX(OID);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException cex)
                    {
                        ProxyArchObjects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, cex, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException sox2)
                    {
                        ProxyArchObjects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, sox2, SessionInstance);
                    }
                    catch (System.Exception ex)
                    {
                        Logger.DoLog("GenericLineDevice:double InputConveyorSizeX: Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
                return retVal;
            }
            set
            {
                using (var trans = new ProxyArchObjects.TransactionScope(SessionInstance))
                {
                    for (int retryCount = 0; retryCount < SessionInstance.MaxNumberOfRetryAttempts; )
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ProxyArchObjects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                            }
                            else
                            {
                                GetChannel().set_InputConveyorSizeX(OID, value);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException cex)
                        {
                            ProxyArchObjects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, cex, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException sox2)
                        {
                            ProxyArchObjects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, sox2, SessionInstance);
                        }
                        catch (System.Exception ex)
                        {
                            Logger.DoLog("GenericLineDevice:double InputConveyorSizeX: Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                    trans.Commit();
                }
            }
        }
        
        [ProxyArchAttributes.RangeValue(0, 10000)]
		[ProxyArchAttributes.Model(false)]
        public double OutputConveyorSizeX
        {
            get
            {
                // Same live read as the input conveyor length, through get_OutputConveyorSizeX.
                double retVal=0;
                for (int retryCount = 0; retryCount < SessionInstance.MaxNumberOfRetryAttempts; )
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ProxyArchObjects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                        }
                        else
                        {
                            retVal=GetChannel().get_OutputConveyorSizeX(OID);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException cex)
                    {
                        ProxyArchObjects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, cex, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException sox2)
                    {
                        ProxyArchObjects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, sox2, SessionInstance);
                    }
                    catch (System.Exception ex)
                    {
                        Logger.DoLog("GenericLineDevice:double OutputConveyorSizeX: Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
                return retVal;
            }
            set
            {
                using (var trans = new ProxyArchObjects.TransactionScope(SessionInstance))
                {
                    for (int retryCount = 0; retryCount < SessionInstance.MaxNumberOfRetryAttempts; )
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ProxyArchObjects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                            }
                            else
                            {
                                GetChannel().set_OutputConveyorSizeX(OID, value);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException cex)
                        {
                            ProxyArchObjects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, cex, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException sox2)
                        {
                            ProxyArchObjects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, sox2, SessionInstance);
                        }
                        catch (System.Exception ex)
                        {
                            Logger.DoLog("GenericLineDevice:double OutputConveyorSizeX: Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                    trans.Commit();
                }
            }
        }
        
        [ProxyArchAttributes.Model(false)]
        public string DeviceTypeName
        {
            get
            {
                // Getter only. It returns null if the attempts run out, and the cached DeviceType
                // is not consulted.
                string strRetVal = null;
                for (int retryCount = 0; retryCount < SessionInstance.MaxNumberOfRetryAttempts; )
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ProxyArchObjects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                        }
                        else
                        {
                            // Returned as the server sends it.
                            strRetVal = GetChannel().get_DeviceTypeName(OID);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException cex)
                    {
                        ProxyArchObjects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, cex, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException sox2)
                    {
                        ProxyArchObjects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, sox2, SessionInstance);
                    }
                    catch (System.Exception ex)
                    {
                        Logger.DoLog("GenericLineDevice:string DeviceTypeName: Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
                return strRetVal;
            }
        }

        #endregion

        #region Public Methods
        /// <summary>
		/// GetIPAddressString
		/// </summary>
        public string GetIPAddressString()
        {
            // The outer try only logs and rethrows. The inner catches handle communication and
            // socket errors, and anything else passes straight through the using block to the
            // outer catch.
            try
            {
                string localNewVal = null;
                string newVal = null;
                using (var trans = new ProxyArchObjects.TransactionScope(SessionInstance))
                {
                    for (int retryCount = 0; retryCount < SessionInstance.MaxNumberOfRetryAttempts; )
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ProxyArchObjects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                            }
                            else
                            {
                                // GetIPAddressString on the channel is a method call separate from
                                // the get_IPAddressString accessor used by the IPAddressString
                                // property, though both take only the OID.
                                newVal = GetChannel().GetIPAddressString(OID);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException cex)
                        {
                            ProxyArchObjects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, cex, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException sox2)
                        {
                            ProxyArchObjects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, sox2, SessionInstance);
                        }
                    }
                    // Null if no attempt succeeded, and Commit still runs in that case.
                    localNewVal = newVal;
                    trans.Commit();
                }
                return localNewVal;
            }
            catch (System.Exception ex)
            {
                Logger.DoLog("GenericLineDevice.GetIPAddressString(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        
		/// <summary>
		/// PutIPAddressString
		/// </summary>
		/// <param name="newVal">newVal</param>
        public void PutIPAddressString(string newVal)
        {
            try
            {
                string newValPassedByValue = newVal; //Because the thing in the Method is a end-point it must be a variable, not a literal
                using (var trans = new ProxyArchObjects.TransactionScope(SessionInstance))
                {
                    for (int retryCount = 0; retryCount < SessionInstance.MaxNumberOfRetryAttempts; )
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ProxyArchObjects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                            }
                            else
                            {
                                // The copy made above is what crosses the channel; the original
                                // newVal goes to the business-rule hook after commit.
                                GetChannel().PutIPAddressString(OID, newValPassedByValue);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException cex)
                        {
                            ProxyArchObjects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, cex, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException sox2)
                        {
                            ProxyArchObjects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, sox2, SessionInstance);
                        }
                    }
                    trans.Commit();
                }
                // The hook runs only after the transaction has been committed and the scope
                // disposed, and it receives the original newVal; in the partial class it calls
                // BusinessRuleReload.
                OnPutIPAddressStringBusinessRuleCheck(newVal);
            }
            catch (System.Exception ex)
            {
                Logger.DoLog("GenericLineDevice.PutIPAddressString(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        
		/// <summary>
		/// GetSize
		/// </summary>
		/// <param name="pdX">pdX</param>
		/// <param name="pdY">pdY</param>
		/// <param name="pdZ">pdZ</param>
        public void GetSize(out double pdX, out double pdY, out double pdZ)
        {
            try
            {
                double pdXOutVal = 0;
                double pdYOutVal = 0;
                double pdZOutVal = 0;
                // The out parameters must be assigned before any exit. Zeroing them first means a
                // caller gets 0, 0, 0 when every attempt fails.
                pdX = 0;
                pdY = 0;
                pdZ = 0;
                using (var trans = new ProxyArchObjects.TransactionScope(SessionInstance))
                {
                    for (int retryCount = 0; retryCount < SessionInstance.MaxNumberOfRetryAttempts; )
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ProxyArchObjects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                            }
                            else
                            {
                                // All three dimensions come back in one call into locals, which
                                // are copied to the out parameters after the loop.
                                GetChannel().GetSize(OID, out pdXOutVal, out pdYOutVal, out pdZOutVal);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException cex)
                        {
                            ProxyArchObjects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, cex, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException sox2)
                        {
                            ProxyArchObjects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, sox2, SessionInstance);
                        }
                    }
                    pdX = pdXOutVal;
                    pdY = pdYOutVal;
                    pdZ = pdZOutVal;
                    trans.Commit();
                }
            }
            catch (System.Exception ex)
            {
                Logger.DoLog("GenericLineDevice.GetSize(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        
		/// <summary>
		/// SetSize
		/// </summary>
		/// <param name="dX">dX</param>
		/// <param name="dY">dY</param>
		/// <param name="dZ">dZ</param>
        public void SetSize(double dX, double dY, double dZ)
        {
            try
            {
                double dXPassedByValue = dX; //Because the thing in the Method is a end-point it must be a variable, not a literal
                double dYPassedByValue = dY; //Because the thing in the Method is a end-point it must be a variable, not a literal
                double dZPassedByValue = dZ; //Because the thing in the Method is a end-point it must be a variable, not a literal
                using (var trans = new ProxyArchObjects.TransactionScope(SessionInstance))
                {
                    for (int retryCount = 0; retryCount < SessionInstance.MaxNumberOfRetryAttempts; )
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ProxyArchObjects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                            }
                            else
                            {
                                // One server call carries all three sizes. The cached SizeX, SizeY
                                // and SizeZ are not written here; OnSetSizeBusinessRuleCheck runs
                                // after Commit.
                                GetChannel().SetSize(OID, dXPassedByValue, dYPassedByValue, dZPassedByValue);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException cex)
                        {
                            ProxyArchObjects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, cex, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException sox2)
                        {
                            ProxyArchObjects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, sox2, SessionInstance);
                        }
                    }
                    trans.Commit();
                }
                // Runs after the scope is disposed, so it acts on the committed change; exceptions
                // from it reach the outer catch and are logged.
                OnSetSizeBusinessRuleCheck(dX, dY, dZ);
            }
            catch (System.Exception ex)
            {
                Logger.DoLog("GenericLineDevice.SetSize(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        
		/// <summary>
		/// GetOffsetZeroPoint
		/// </summary>
		/// <param name="pdX">pdX</param>
		/// <param name="pdY">pdY</param>
		/// <param name="pdZ">pdZ</param>
        public void GetOffsetZeroPoint(out double pdX, out double pdY, out double pdZ)
        {
            try
            {
                // Same out-parameter handling as GetSize: each offset is zero unless a call
                // succeeds.
                double pdXOutVal = 0;
                double pdYOutVal = 0;
                double pdZOutVal = 0;
                pdX = 0;
                pdY = 0;
                pdZ = 0;
                using (var trans = new ProxyArchObjects.TransactionScope(SessionInstance))
                {
                    for (int retryCount = 0; retryCount < SessionInstance.MaxNumberOfRetryAttempts; )
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ProxyArchObjects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                            }
                            else
                            {
                                GetChannel().GetOffsetZeroPoint(OID, out pdXOutVal, out pdYOutVal, out pdZOutVal);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException cex)
                        {
                            ProxyArchObjects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, cex, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException sox2)
                        {
                            ProxyArchObjects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, sox2, SessionInstance);
                        }
                    }
                    pdX = pdXOutVal;
                    pdY = pdYOutVal;
                    pdZ = pdZOutVal;
                    trans.Commit();
                }
            }
            catch (System.Exception ex)
            {
                Logger.DoLog("GenericLineDevice.GetOffsetZeroPoint(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        
		/// <summary>
		/// SetOffsetZeroPoint
		/// </summary>
		/// <param name="dX">dX</param>
		/// <param name="dY">dY</param>
		/// <param name="dZ">dZ</param>
        public void SetOffsetZeroPoint(double dX, double dY, double dZ)
        {
            try
            {
                double dXPassedByValue = dX; //Because the thing in the Method is a end-point it must be a variable, not a literal
                double dYPassedByValue = dY; //Because the thing in the Method is a end-point it must be a variable, not a literal
                double dZPassedByValue = dZ; //Because the thing in the Method is a end-point it must be a variable, not a literal
                using (var trans = new ProxyArchObjects.TransactionScope(SessionInstance))
                {
                    for (int retryCount = 0; retryCount < SessionInstance.MaxNumberOfRetryAttempts; )
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ProxyArchObjects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                            }
                            else
                            {
                                // All three offsets are sent together, and the cached offset
                                // fields are not written here.
                                GetChannel().SetOffsetZeroPoint(OID, dXPassedByValue, dYPassedByValue, dZPassedByValue);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException cex)
                        {
                            ProxyArchObjects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, cex, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException sox2)
                        {
                            ProxyArchObjects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, sox2, SessionInstance);
                        }
                    }
                    trans.Commit();
                }
                // Like SetSize, followed by its own business-rule hook once the transaction is
                // closed.
                OnSetOffsetZeroPointBusinessRuleCheck(dX, dY, dZ);
            }
            catch (System.Exception ex)
            {
                Logger.DoLog("GenericLineDevice.SetOffsetZeroPoint(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        
		#endregion

        #region Protected Methods

        /// <summary>
        /// GetChannel from the current Session
        /// </summary>
        /// <returns>Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IGenericLineDevice of GenericLineDevice</returns>
        private Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IGenericLineDevice GetChannel()
        {
            // No channel is cached on the instance. Every call asks the SessionManager for the
            // IGenericLineDevice channel of this instance's session, so all calls go to the
            // adapter that session is attached to.
            return ProxyArchObjects.SessionManager.GetChannel
                <Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IGenericLineDevice>
				("IGenericLineDevice", SessionInstance);
        }

        #endregion

        #region IProxy Members

        /// <summary>
        /// IProxy exposes the typed channel itself rather than this proxy object.
        /// </summary>
        object ProxyArchInterfaces.IProxy.GetProxy()
        {
            return GetChannel();
        }
        #endregion

        #region Notification Handlers

        internal override void ProcessCreateNotification(ProxyData.Architecture.Notifications.NotificationCreateSubObject notificationCreate)
        {
            // The association id in the notification picks the collection proxy that processes a
            // newly created sub-object.
            switch ((ProxyTypes.AssociationId)notificationCreate.AID_Int)
            {
                case ProxyTypes.AssociationId.GenericLineDevice_m_spComments :
                    _fieldComments.ProcessCreateNotification(notificationCreate);
                    break;
                case ProxyTypes.AssociationId.GenericLineDevice_m_spExternalLinks :
                    _fieldExternalLinks.ProcessCreateNotification(notificationCreate);
                    break;
                case ProxyTypes.AssociationId.GenericLineDevice_m_spDrawPoints :
                    _fieldDrawPoints.ProcessCreateNotification(notificationCreate);
                    break;
                case ProxyTypes.AssociationId.GenericLineDevice_m_spCustomProperties :
                    _fieldCustomProperties.ProcessCreateNotification(notificationCreate);
                    break;
                default:
                    // Ids that belong to none of the four collections are passed unchanged to
                    // OnCustomProcessCreateNotification.
                    OnCustomProcessCreateNotification(notificationCreate);
                    break;
            }
        }

        internal override bool ProcessDeleteSubObjectNotification(int nDeleteSubObjectOid)
        {
            // Collections are asked in a fixed order: Comments, ExternalLinks, DrawPoints,
            // CustomProperties. The first that reports the OID as handled ends the search, and the
            // custom hook is reached only if none did.
            if (_fieldComments.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
                return true;
            if (_fieldExternalLinks.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
                return true;
            if (_fieldDrawPoints.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
                return true;
            if (_fieldCustomProperties.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
                return true;
            return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        }

        internal override void ProcessUpdateNotification(ProxyData.Architecture.Notifications.NotificationUpdate notificationUpdate)
        {
            // An update notification may carry several packets. Each is applied independently, so
            // one notification can change several properties.
            foreach (ProxyData.Architecture.Notifications.NotificationUpdatePacket notificationUpdatePacket in notificationUpdate.Packets)
            {
                int newVersion = notificationUpdatePacket.Version;
                switch ((ProxyTypes.PropertyId)notificationUpdatePacket.PropertyId_Int)
                {
                    case ProxyTypes.PropertyId.GenericLineDevice_IPName :
                        // SetVersionAndUpdate is given the property id, the packet's version and
                        // the field by ref, so it can replace the cached value in place.
                        SetVersionAndUpdate(ProxyTypes.PropertyId.GenericLineDevice_IPName, newVersion, ref _fieldIPName, (string)notificationUpdatePacket.NewValue);
                        break;
                    case ProxyTypes.PropertyId.GenericLineDevice_IPAddress :
                        // These casts unbox NewValue, and C# unboxing needs the exact boxed type:
                        // an int property delivered as a boxed long, or a double as a boxed float,
                        // throws InvalidCastException.
                        SetVersionAndUpdate(ProxyTypes.PropertyId.GenericLineDevice_IPAddress, newVersion, ref _fieldIPAddress, (int)notificationUpdatePacket.NewValue);
                        break;
                    case ProxyTypes.PropertyId.GenericLineDevice_SoftwareVersion :
                        SetVersionAndUpdate(ProxyTypes.PropertyId.GenericLineDevice_SoftwareVersion, newVersion, ref _fieldSoftwareVersion, (string)notificationUpdatePacket.NewValue);
                        break;
                    case ProxyTypes.PropertyId.GenericLineDevice_DeviceType :
                        SetVersionAndUpdate(ProxyTypes.PropertyId.GenericLineDevice_DeviceType, newVersion, ref _fieldDeviceType, (ProxyBizTypes.GenericLineDeviceType)notificationUpdatePacket.NewValue);
                        break;
                    case ProxyTypes.PropertyId.GenericLineDevice_SizeX :
                        SetVersionAndUpdate(ProxyTypes.PropertyId.GenericLineDevice_SizeX, newVersion, ref _fieldSizeX, (double)notificationUpdatePacket.NewValue);
                        break;
                    case ProxyTypes.PropertyId.GenericLineDevice_SizeY :
                        SetVersionAndUpdate(ProxyTypes.PropertyId.GenericLineDevice_SizeY, newVersion, ref _fieldSizeY, (double)notificationUpdatePacket.NewValue);
                        break;
                    case ProxyTypes.PropertyId.GenericLineDevice_SizeZ :
                        SetVersionAndUpdate(ProxyTypes.PropertyId.GenericLineDevice_SizeZ, newVersion, ref _fieldSizeZ, (double)notificationUpdatePacket.NewValue);
                        break;
                    case ProxyTypes.PropertyId.GenericLineDevice_OffsetZeroPointX :
                        SetVersionAndUpdate(ProxyTypes.PropertyId.GenericLineDevice_OffsetZeroPointX, newVersion, ref _fieldOffsetZeroPointX, (double)notificationUpdatePacket.NewValue);
                        break;
                    case ProxyTypes.PropertyId.GenericLineDevice_OffsetZeroPointY :
                        SetVersionAndUpdate(ProxyTypes.PropertyId.GenericLineDevice_OffsetZeroPointY, newVersion, ref _fieldOffsetZeroPointY, (double)notificationUpdatePacket.NewValue);
                        break;
                    case ProxyTypes.PropertyId.GenericLineDevice_OffsetZeroPointZ :
                        SetVersionAndUpdate(ProxyTypes.PropertyId.GenericLineDevice_OffsetZeroPointZ, newVersion, ref _fieldOffsetZeroPointZ, (double)notificationUpdatePacket.NewValue);
                        break;
                    case ProxyTypes.PropertyId.GenericLineDevice_Color :
                        // Color does not go through SetVersionAndUpdate: the packet's ColorValue
                        // is assigned directly and the version number is not used.
                        _fieldColor = notificationUpdatePacket.ColorValue;
                        break;
                    case ProxyTypes.PropertyId.GenericLineDevice_DeviceManufacturer :
                        SetVersionAndUpdate(ProxyTypes.PropertyId.GenericLineDevice_DeviceManufacturer, newVersion, ref _fieldDeviceManufacturer, (string)notificationUpdatePacket.NewValue);
                        break;
                    case ProxyTypes.PropertyId.GenericLineDevice_EquipmentId :
                        SetVersionAndUpdate(ProxyTypes.PropertyId.GenericLineDevice_EquipmentId, newVersion, ref _fieldEquipmentId, (string)notificationUpdatePacket.NewValue);
                        break;
                    default :
                        // Properties without a case here are left to
                        // OnCustomProcessUpdateNotification.
                        OnCustomProcessUpdateNotification(notificationUpdatePacket);
                        break;
                }
            }
        }
        #endregion

        #region Find and GetChildObject methods
        public override ProxyArchInterfaces.IObject FindObject(int nOid)
        {
            ProxyArchInterfaces.IObject iObject = null;

            // Only the start line is guarded by IsDebugEnabled; the result lines in finally go
            // through DoLog in every case.
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting {1}:FindObject({0})", nOid, ToString());
            }

            try
            {
                iObject = InternalFindObject(nOid);
            }
            catch (Exception ex)
			{
				Logger.DoLog("GenericLineDevice.FindObject(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
            }
            finally
            {
                // finally also runs when the search threw. iObject is then still null, so the
                // not-found line is logged as the exception propagates.
                if (iObject != null)
                {
                    Logger.DoLog("{2}.FindObject({0}) found object type: {1}", nOid, iObject.GetType().Name, ToString());
                }
                else
                {
                    Logger.DoLog("{1}.FindObject({0}) did not find Object", nOid, ToString());
                }
            }
            return iObject;
        }

        /// <summary>
        /// Deep variant of FindObject, with the same logging wrapper around InternalFindObjectDeep.
        /// </summary>
        public override ProxyArchInterfaces.IObject FindObjectDeep(int nOid)
        {
            ProxyArchInterfaces.IObject iObject = null;

            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting {1}:FindObjectDeep({0})", nOid, ToString());
            }

            try
            {
                iObject = InternalFindObjectDeep(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("GenericLineDevice.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (iObject != null)
                {
                    Logger.DoLog("{2}.FindObjectDeep({0}) found object type: {1}", nOid, iObject.GetType().Name, ToString());
                }
                else
                {
                    Logger.DoLog("{1}.FindObjectDeep({0}) did not find Object", nOid, ToString());
                }
            }
            return iObject;
        }

        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, System.Collections.Generic.Dictionary<ProxyArchBase.ServerObjectBase, int> dictServerObjects)
        {
            // The null check comes before the try so that the finally block can always read
            // dictServerObjects.Count.
            if (dictServerObjects == null)
                throw new ArgumentNullException("dictServerObjects");

            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting {2}:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, ToString());
            }

            try
            {
                InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("GenericLineDevice.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                // The logged count is the dictionary's total size, including entries that were
                // already there before this call.
                Logger.DoLog("{2}:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, ToString(), dictServerObjects.Count);
            }
        }
        
        public override void GetChildSubObjects(System.Collections.Generic.List<ProxyArchInterfaces.IObject> childObjects)
        {
            // The list is filled by InternalGetChildSubObjects; null is rejected up front with
            // ArgumentNullException.
            if (childObjects == null)
                throw new ArgumentNullException("childObjects");

            try
            {
                InternalGetChildSubObjects(childObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("GenericLineDevice.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Wraps InternalFindServerObject with the same start and result logging as FindObject.
        /// </summary>
        public override ProxyArchInterfaces.IObject FindServerObject(int nServerObjectId)
        {
            ProxyArchInterfaces.IObject iObject = null;

            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting {1}:FindServerObject({0})", nServerObjectId, ToString());
            }

            try
            {
                iObject = InternalFindServerObject(nServerObjectId);
            }
            catch (Exception ex)
            {
                Logger.DoLog("GenericLineDevice.FindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (iObject != null)
                {
                    Logger.DoLog("{2}.FindServerObject({0}) found object type: {1}", nServerObjectId, iObject.GetType().Name, ToString());
                }
                else
                {
                    Logger.DoLog("{1}.FindServerObject({0}) did not find Object", nServerObjectId, ToString());
                }
            }
            return iObject;
        }

        public override bool IsReferencedInHierarchy(int nOid)
        {
            // Defaults to false, which is also the value logged in finally if the check throws.
            bool isReferenced = false;
            
            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting {1}:IsReferencedInHierarchy({0})", nOid, ToString());
            }
            
            try
            {
                isReferenced = InternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("GenericLineDevice.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {                    
                Logger.DoLog("{2}.IsReferencedInHierarchy({0}) returning: {1}", nOid, isReferenced, ToString());
            }
            return isReferenced;
        }
        #endregion

        #region Undo  

        /// <summary>
        /// Undo touches only the local field named by the operation's property; nothing is sent to
        /// the server. The stored value and the current field are swapped, so afterwards the
        /// operation holds the value that was just replaced.
        /// </summary>
        void ProxyArchInterfaces.IUndo.Undo(ProxyArchRollback.UndoOperation operation)
        {
            // Only operation[0] is read.
            ProxyArchRollback.UndoProperty valueProperty = operation[0];
            ProxyTypes.PropertyId pid = valueProperty.Id;
            object val = valueProperty.Value;
            switch (pid)
            {
                case ProxyTypes.PropertyId.GenericLineDevice_IPName :
                    // The log line records the current field value next to the value being
                    // restored.
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + pid +
                    "] Value ] [" + _fieldIPName + "] Orig Value = [" + val + "].", "Undo");

                    // The current value is boxed into a local before the field is overwritten, so
                    // it can be handed back through val.
                    object localIPName = _fieldIPName;
                    // The cast throws InvalidCastException if the stored value is not a string,
                    // and the field is then left unchanged.
                    _fieldIPName = (string) val;
                    val = localIPName;
                    break;
                case ProxyTypes.PropertyId.GenericLineDevice_IPAddress :
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + pid +
                    "] Value ] [" + _fieldIPAddress + "] Orig Value = [" + val + "].", "Undo");

                    object localIPAddress = _fieldIPAddress;
                    _fieldIPAddress = (int) val;
                    val = localIPAddress;
                    break;
                case ProxyTypes.PropertyId.GenericLineDevice_SoftwareVersion :
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + pid +
                    "] Value ] [" + _fieldSoftwareVersion + "] Orig Value = [" + val + "].", "Undo");

                    object localSoftwareVersion = _fieldSoftwareVersion;
                    _fieldSoftwareVersion = (string) val;
                    val = localSoftwareVersion;
                    break;
                case ProxyTypes.PropertyId.GenericLineDevice_DeviceType :
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + pid +
                    "] Value ] [" + _fieldDeviceType + "] Orig Value = [" + val + "].", "Undo");

                    object localDeviceType = _fieldDeviceType;
                    // Enum unboxing from the stored object; the DeviceType setter recorded the
                    // previous enum value.
                    _fieldDeviceType = (ProxyBizTypes.GenericLineDeviceType) val;
                    val = localDeviceType;
                    break;
                case ProxyTypes.PropertyId.GenericLineDevice_SizeX :
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + pid +
                    "] Value ] [" + _fieldSizeX + "] Orig Value = [" + val + "].", "Undo");

                    // Swap example: SizeX is now 1200 and the stored value is 1000. After Undo the
                    // field is 1000 and the operation holds 1200, so applying it again restores
                    // 1200.
                    object localSizeX = _fieldSizeX;
                    _fieldSizeX = (double) val;
                    val = localSizeX;
                    break;
                case ProxyTypes.PropertyId.GenericLineDevice_SizeY :
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + pid +
                    "] Value ] [" + _fieldSizeY + "] Orig Value = [" + val + "].", "Undo");

                    object localSizeY = _fieldSizeY;
                    _fieldSizeY = (double) val;
                    val = localSizeY;
                    break;
                case ProxyTypes.PropertyId.GenericLineDevice_SizeZ :
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + pid +
                    "] Value ] [" + _fieldSizeZ + "] Orig Value = [" + val + "].", "Undo");

                    object localSizeZ = _fieldSizeZ;
                    _fieldSizeZ = (double) val;
                    val = localSizeZ;
                    break;
                case ProxyTypes.PropertyId.GenericLineDevice_OffsetZeroPointX :
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + pid +
                    "] Value ] [" + _fieldOffsetZeroPointX + "] Orig Value = [" + val + "].", "Undo");

                    object localOffsetZeroPointX = _fieldOffsetZeroPointX;
                    _fieldOffsetZeroPointX = (double) val;
                    val = localOffsetZeroPointX;
                    break;
                case ProxyTypes.PropertyId.GenericLineDevice_OffsetZeroPointY :
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + pid +
                    "] Value ] [" + _fieldOffsetZeroPointY + "] Orig Value = [" + val + "].", "Undo");

                    object localOffsetZeroPointY = _fieldOffsetZeroPointY;
                    _fieldOffsetZeroPointY = (double) val;
                    val = localOffsetZeroPointY;
                    break;
                case ProxyTypes.PropertyId.GenericLineDevice_OffsetZeroPointZ :
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + pid +
                    "] Value ] [" + _fieldOffsetZeroPointZ + "] Orig Value = [" + val + "].", "Undo");

                    object localOffsetZeroPointZ = _fieldOffsetZeroPointZ;
                    _fieldOffsetZeroPointZ = (double) val;
                    val = localOffsetZeroPointZ;
                    break;
                case ProxyTypes.PropertyId.GenericLineDevice_Color :
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + pid +
                    "] Value ] [" + _fieldColor + "] Orig Value = [" + val + "].", "Undo");

                    object localColor = _fieldColor;
                    // Color is unboxed from the stored object, matching what the Color setter
                    // recorded.
                    _fieldColor = (System.Drawing.Color) val;
                    val = localColor;
                    break;
                case ProxyTypes.PropertyId.GenericLineDevice_DeviceManufacturer :
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + pid +
                    "] Value ] [" + _fieldDeviceManufacturer + "] Orig Value = [" + val + "].", "Undo");

                    object localDeviceManufacturer = _fieldDeviceManufacturer;
                    _fieldDeviceManufacturer = (string) val;
                    val = localDeviceManufacturer;
                    break;
                case ProxyTypes.PropertyId.GenericLineDevice_EquipmentId :
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + pid +
                    "] Value ] [" + _fieldEquipmentId + "] Orig Value = [" + val + "].", "Undo");

                    object localEquipmentId = _fieldEquipmentId;
                    _fieldEquipmentId = (string) val;
                    val = localEquipmentId;
                    break;
                default :
                    // Unknown property ids go to OnCustomUndo, whose return value becomes the new
                    // stored value.
                    val = OnCustomUndo(pid, val);
                    break;
            }
            // Writing val back makes the swap two-way: the operation now holds the value from
            // before this Undo.
            valueProperty.Value = val;
        }
        #endregion

        #region Find and GetChildObject handlers
        public override ProxyArchInterfaces.IObject InternalFindObject(int nOid)
        {
            try
            {
                // The object itself matches first; otherwise InternalFindSubObject searches its
                // sub-objects.
                if (OID == nOid)
                {
                    return this;
                }
                return InternalFindSubObject(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("GenericLineDevice.InternalFindObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        public override ProxyArchInterfaces.IObject InternalFindObjectDeep(int nOid)
        {
            try
            {
                ProxyArchInterfaces.IObject iObject = null;

                if (OID == nOid)
                {
                    return this;
                }
                // For each non-null collection, its contents are searched before the collection's
                // own OID is compared. A null collection, as before the first LoadData, is
                // skipped.
                if (_fieldComments != null)
                {
                    iObject = ((ProxyArchInterfaces.InternalIObject)_fieldComments).InternalFindObjectDeep(nOid);
                    if (iObject != null)
                        return iObject;
                    if (((ProxyArchInterfaces.IObject)_fieldComments).OID == nOid)
                        return _fieldComments;
                }   
                if (_fieldExternalLinks != null)
                {
                    iObject = ((ProxyArchInterfaces.InternalIObject)_fieldExternalLinks).InternalFindObjectDeep(nOid);
                    if (iObject != null)
                        return iObject;
                    if (((ProxyArchInterfaces.IObject)_fieldExternalLinks).OID == nOid)
                        return _fieldExternalLinks;
                }   
                if (_fieldDrawPoints != null)
                {
                    iObject = ((ProxyArchInterfaces.InternalIObject)_fieldDrawPoints).InternalFindObjectDeep(nOid);
                    if (iObject != null)
                        return iObject;
                    if (((ProxyArchInterfaces.IObject)_fieldDrawPoints).OID == nOid)
                        return _fieldDrawPoints;
                }   
                if (_fieldCustomProperties != null)
                {
                    iObject = ((ProxyArchInterfaces.InternalIObject)_fieldCustomProperties).InternalFindObjectDeep(nOid);
                    if (iObject != null)
                        return iObject;
                    if (((ProxyArchInterfaces.IObject)_fieldCustomProperties).OID == nOid)
                        return _fieldCustomProperties;
                } 
                //Did not find it so now see if it is a server object
                iObject = OnInternalFindObjectDeep(nOid);
                return iObject;
            }
            catch (Exception ex)
            {
                Logger.DoLog("GenericLineDevice.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        public override ProxyArchInterfaces.IObject InternalFindServerObject(int nServerObjectId)
        {
            try
            {
                ProxyArchInterfaces.IObject iObject = null;
                // Unlike the deep search, this one never returns a collection itself. It only asks
                // each collection for a server object and then falls back to
                // OnInternalFindServerObject.
                if (OID == nServerObjectId)
                {
                    return this;
                }
                if (_fieldComments != null)
                {
                    iObject = ((ProxyArchInterfaces.InternalIObject)_fieldComments).InternalFindServerObject(nServerObjectId);
                    if (iObject != null)
                        return iObject;
                }   
                if (_fieldExternalLinks != null)
                {
                    iObject = ((ProxyArchInterfaces.InternalIObject)_fieldExternalLinks).InternalFindServerObject(nServerObjectId);
                    if (iObject != null)
                        return iObject;
                }   
                if (_fieldDrawPoints != null)
                {
                    iObject = ((ProxyArchInterfaces.InternalIObject)_fieldDrawPoints).InternalFindServerObject(nServerObjectId);
                    if (iObject != null)
                        return iObject;
                }   
                if (_fieldCustomProperties != null)
                {
                    iObject = ((ProxyArchInterfaces.InternalIObject)_fieldCustomProperties).InternalFindServerObject(nServerObjectId);
                    if (iObject != null)
                        return iObject;
                } 
                iObject = OnInternalFindServerObject(nServerObjectId);
                return iObject;
            }
            catch (Exception ex)
            {
                Logger.DoLog("GenericLineDevice.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, System.Collections.Generic.Dictionary<ProxyArchBase.ServerObjectBase, int> dictServerObjects)
        {
            try
            {
                // The level is raised once before the collections are visited, so they all report
                // one level below the caller. nHierarchyLevel is passed by value: with 0 passed
                // in, every collection receives 1 and the caller's variable stays 0.
                nHierarchyLevel++;
                // Resource collections are skipped, so their server objects never enter
                // dictServerObjects through this object.
                if (_fieldComments != null && !((ProxyArchInterfaces.IObject)_fieldComments).IsResourceObject)
                    ((ProxyArchInterfaces.InternalIObject)_fieldComments).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                if (_fieldExternalLinks != null && !((ProxyArchInterfaces.IObject)_fieldExternalLinks).IsResourceObject)
                    ((ProxyArchInterfaces.InternalIObject)_fieldExternalLinks).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                if (_fieldDrawPoints != null && !((ProxyArchInterfaces.IObject)_fieldDrawPoints).IsResourceObject)
                    ((ProxyArchInterfaces.InternalIObject)_fieldDrawPoints).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                if (_fieldCustomProperties != null && !((ProxyArchInterfaces.IObject)_fieldCustomProperties).IsResourceObject)
                    ((ProxyArchInterfaces.InternalIObject)_fieldCustomProperties).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);  
                // The custom hook runs after the four collections and receives the already
                // incremented level.
                OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("GenericLineDevice.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        public override void InternalGetChildSubObjects(System.Collections.Generic.List<ProxyArchInterfaces.IObject> childObjects)
        {
            try
            {
                // Sub-objects are collected only from collections that are neither resource
                // objects nor named objects.
                if (_fieldComments != null && !((ProxyArchInterfaces.IObject)_fieldComments).IsResourceObject && !((ProxyArchInterfaces.IObject)_fieldComments).IsNamedObject) 
                    ((ProxyArchInterfaces.InternalIObject)_fieldComments).InternalGetChildSubObjects(childObjects);
                if (_fieldExternalLinks != null && !((ProxyArchInterfaces.IObject)_fieldExternalLinks).IsResourceObject && !((ProxyArchInterfaces.IObject)_fieldExternalLinks).IsNamedObject) 
                    ((ProxyArchInterfaces.InternalIObject)_fieldExternalLinks).InternalGetChildSubObjects(childObjects);
                if (_fieldDrawPoints != null && !((ProxyArchInterfaces.IObject)_fieldDrawPoints).IsResourceObject && !((ProxyArchInterfaces.IObject)_fieldDrawPoints).IsNamedObject) 
                    ((ProxyArchInterfaces.InternalIObject)_fieldDrawPoints).InternalGetChildSubObjects(childObjects);
                if (_fieldCustomProperties != null && !((ProxyArchInterfaces.IObject)_fieldCustomProperties).IsResourceObject && !((ProxyArchInterfaces.IObject)_fieldCustomProperties).IsNamedObject) 
                    ((ProxyArchInterfaces.InternalIObject)_fieldCustomProperties).InternalGetChildSubObjects(childObjects);  
                // The custom hook is called whatever the collection checks found.
                OnInternalGetChildSubObjects(childObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("GenericLineDevice.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        public override bool InternalIsReferencedInHierarchy(int nOid)
        {
            try
            {
                // Returns true as soon as this object, anything inside a collection, or a
                // collection's own OID matches; otherwise OnInternalIsReferencedInHierarchy
                // decides.
                if (OID == nOid)
                {
                    return true;
                }
                if (_fieldComments != null)
                {
                    if (((ProxyArchInterfaces.InternalIObject)_fieldComments).InternalIsReferencedInHierarchy(nOid))
                        return true;
                    if (((ProxyArchInterfaces.IObject)_fieldComments).OID == nOid)
                        return true;
                }   
                if (_fieldExternalLinks != null)
                {
                    if (((ProxyArchInterfaces.InternalIObject)_fieldExternalLinks).InternalIsReferencedInHierarchy(nOid))
                        return true;
                    if (((ProxyArchInterfaces.IObject)_fieldExternalLinks).OID == nOid)
                        return true;
                }   
                if (_fieldDrawPoints != null)
                {
                    if (((ProxyArchInterfaces.InternalIObject)_fieldDrawPoints).InternalIsReferencedInHierarchy(nOid))
                        return true;
                    if (((ProxyArchInterfaces.IObject)_fieldDrawPoints).OID == nOid)
                        return true;
                }   
                if (_fieldCustomProperties != null)
                {
                    if (((ProxyArchInterfaces.InternalIObject)_fieldCustomProperties).InternalIsReferencedInHierarchy(nOid))
                        return true;
                    if (((ProxyArchInterfaces.IObject)_fieldCustomProperties).OID == nOid)
                        return true;
                } 
                return OnInternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("GenericLineDevice.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        #endregion
    }
}
