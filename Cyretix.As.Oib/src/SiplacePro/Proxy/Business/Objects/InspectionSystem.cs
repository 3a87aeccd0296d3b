/*
 * Keeps a client-side copy of one inspection-system record held by a remote service, and forwards
 * changes to that record through a per-session channel. Constructors either have the service
 * create a record or load an existing one. A new record goes in a given folder or in the session's
 * temporary folder. An existing one is loaded by OID, by path or from a data object. Every path
 * ends in LoadData, which fills the cached fields, the Comments and ExternalLinks collections and
 * the type coupler. Setters call the service, then pass the old value to RollbackManager, then
 * update the cache. Service calls share one retry loop guarded by LockObject and the session's
 * IsServiceAlive flag.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.Serialization;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using ProxyArch = Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
using ProxyBiz = Cyretix.As.Oib.SiplacePro.Proxy.Business;
using Cyretix.As.Oib.Common.Proxy.Logging;
using DataService = Cyretix.As.Oib.SiplacePro.Contracts.Data;
using Service = Cyretix.As.Oib.SiplacePro.Contracts.Service;
using ReliableChannel = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper;
using SPIAttribute = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.SPIEditorAttribute;
using NetSockSocketException = System.Net.Sockets.SocketException;
using SrvModelException = System.ServiceModel.CommunicationException;
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    /// <summary>
	/// Used to store all the Inspection Systems currently used with SiplacePro.
	/// </summary>
	[SPIAttribute("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework")]
	[Serializable()]
    public sealed class InspectionSystem : ProxyArch.BaseClasses.ServerObjectBase, IDeserializationCallback, ProxyArch.Interfaces.IProxy, ProxyArch.Interfaces.IUndo
    {
        #region Construction
        /// <summary>
        /// Creates a new InspectionSystem object given the ResourceIDs type.
        /// </summary>
        /// <remarks>
        /// This constructor is obsolete and it only works when connecting to a single SPI adapter.
        /// Please use the overloaded InspectionSystem constructors which contain a session object if you are connecting to multiple SPI adapters.
        /// </remarks>
        /// <param name="resourceId">The InspectionSystemType object this InspectionSystem instance should be created for.</param>
        /// <exception cref="SrvModelException">CreateFromFolder could not be called.</exception>
        /// <exception cref="NetSockSocketException">Error occurred while trying to communicate with the "CreateFromFolder" method.</exception>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use InspectionSystem(ProxyBizTypes.ResourceIDs resourceId, ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public InspectionSystem(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.ResourceIDs resourceId)
        {
            // Each creating constructor has the same shape. It opens a TransactionScope on the
            // session and takes LockObject. It then repeats the service call until the call
            // succeeds or the attempt counter reaches the session's MaxNumberOfRetryAttempts. This
            // overload passes no session to a base constructor, so SessionInstance is whatever the
            // parameterless base constructor leaves in place.
            using (TransactionScope ts = new TransactionScope(SessionInstance))
            {
                // The counter is passed by reference to the ReliableChannel helpers, and that is
                // how failed attempts move the loop toward its limit. Apart from a rethrown
                // exception, only the success branch leaves the loop early, with break.
                int nRetryAttempts = 0;

                // The lock is taken inside the transaction and released before Commit, so the
                // commit itself runs without holding LockObject.
                lock (LockObject)
                {
                    // The loop ends in one of three ways: break after a successful call, an
                    // exception that is rethrown, or the counter reaching the session's limit.
                    while (nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            // A service already marked dead is probed with ForceCheckAlive instead
                            // of being called. While the session is initializing, the call is
                            // attempted even if the dead flag is set.
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                // This branch makes no create call. The next pass of the loop
                                // reads IsServiceAlive again and decides afresh between probing
                                // and calling.
                                ReliableChannel.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
                            }
                            else
                            {
                                // With no folder argument, the new record is placed in the
                                // session's temporary folder for InspectionSystem objects, and
                                // that folder's OID becomes the parent for the create call.
                                long nParentOid = SessionInstance.GetTempFolder(ObjectServerType.InspectionSystem).OID_Long;
                                // The resource id enum is cast to int for the call. The returned
                                // data object goes straight into LoadData, which sets this
                                // instance's OID and registers the instance in the session's
                                // object cache.
                                LoadData(GetChannel().CreateFromFolder_Int_Long((int)resourceId, nParentOid));
                                // A successful round trip marks the service alive again, so later
                                // calls on this session skip the ForceCheckAlive probe.
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (SrvModelException e)
                        {
                            // Communication and socket failures go to the shared helper instead of
                            // propagating, which lets the while loop make another attempt.
                            ReliableChannel.HandleCommunicationError(ref nRetryAttempts, e, SessionInstance);
                        }
                        catch (NetSockSocketException e)
                        {
                            ReliableChannel.HandleCommunicationError(ref nRetryAttempts, e, SessionInstance);
                        }
                        catch (Exception e)
                        {
                            // Any other exception is logged with this overload's signature and
                            // rethrown. It leaves both the loop and the using block before Commit
                            // is reached.
                            Logger.DoLog("InspectionSystem(ProxyBizTypes.ResourceIDs resourceId): Got exception!", Logger.LogLevel.Error, e);
                            throw;
                        }
                    }
                }
                // Commit runs after the lock is released, and only when no exception escaped the
                // loop.
                ts.Commit();
            }
        }

        /// <summary>
        /// Creates a new InspectionSystem object given the ResourceIDs type.
        /// </summary>
        /// <remarks>
        /// This constructor is obsolete and it only works when connecting to a single SPI adapter.
        /// Please use the overloaded InspectionSystem constructors which contain a session object if you are connecting to multiple SPI adapters.
        /// </remarks>
        /// <param name="resourceId">The InspectionSystemType object this InspectionSystem instance should be created for.</param>
        /// <param name="folder">Folder in which the InspectionSystem object should be created.</param>
        /// <exception cref="SrvModelException">CreateFromFolder could not be called.</exception>
        /// <exception cref="NetSockSocketException">Error occurred while trying to communicate with the "CreateFromFolder" method.</exception>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use InspectionSystemProxyBizTypes.ResourceIDs resourceId,ProxyBiz.Folder folder, ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public InspectionSystem(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.ResourceIDs resourceId, Folder folder)
        {
            // Same create-with-retry shape as the constructor above, but the caller's folder
            // supplies the parent OID. The folder is first dereferenced inside the try, so a null
            // folder raises a NullReferenceException that the general catch logs and rethrows.
            using (TransactionScope ts = new TransactionScope(SessionInstance))
            {
                int nRetryAttempts = 0;

                lock (LockObject)
                {
                    while (nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannel.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
                            }
                            else
                            {
                                // The folder's OID is read again on every attempt, so each retry
                                // targets the same folder.
                                LoadData(GetChannel().CreateFromFolder_Int_Long((int)resourceId, folder.OID_Long));
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (SrvModelException e)
                        {
                            ReliableChannel.HandleCommunicationError(ref nRetryAttempts, e, SessionInstance);
                        }
                        catch (NetSockSocketException e)
                        {
                            ReliableChannel.HandleCommunicationError(ref nRetryAttempts, e, SessionInstance);
                        }
                        catch (Exception e)
                        {
                            Logger.DoLog("InspectionSystem(ProxyBizTypes.ResourceIDs resourceId,ProxyBiz.Folder folder): Got exception!", Logger.LogLevel.Error, e);
                            throw;
                        }
                    }
                }
                ts.Commit();
            }
        }

        /// <summary>
        /// Creates a new InspectionSystem object given the ResourceIDs type.
        /// </summary>
        /// <remarks>
        /// This constructor is obsolete and it only works when connecting to a single SPI adapter.
        /// Please use the overloaded InspectionSystem constructors which contain a session object if you are connecting to more than one adapter.
        /// </remarks>
        /// <param name="resourceId">The InspectionSystemType object this InspectionSystem instance should be created for.</param>
        /// <param name="strName">Name of the object.</param>
        /// <param name="strUserText">User text of the object.</param>
        /// <exception cref="SrvModelException">CreateFromFolderWithNameUserText could not be called.</exception>
        /// <exception cref="NetSockSocketException">Error occurred while trying to communicate with the "CreateFromFolderWithNameUserText" method.</exception>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use InspectionSystem(ProxyBizTypes.ResourceIDs resourceId,string strName,string strUserText, ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public InspectionSystem(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.ResourceIDs resourceId, string strName, string strUserText)
        {
            // Creates the record in the session's temporary folder, like the first constructor,
            // but also sends the name and user text in the same service call.
            using (TransactionScope ts = new TransactionScope(SessionInstance))
            {
                int nRetryAttempts = 0;

                lock (LockObject)
                {
                    while (nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannel.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
                            }
                            else
                            {
                                // The temporary folder is looked up on each attempt rather than
                                // once before the loop.
                                long nParentOid = SessionInstance.GetTempFolder(ObjectServerType.InspectionSystem).OID_Long;
                                LoadData(GetChannel().CreateFromFolderWithNameUserText_Int_Long((int)resourceId, nParentOid, strName, strUserText));
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (SrvModelException e)
                        {
                            ReliableChannel.HandleCommunicationError(ref nRetryAttempts, e, SessionInstance);
                        }
                        catch (NetSockSocketException e)
                        {
                            ReliableChannel.HandleCommunicationError(ref nRetryAttempts, e, SessionInstance);
                        }
                        catch (Exception e)
                        {
                            Logger.DoLog("InspectionSystem(ProxyBizTypes.ResourceIDs resourceId,string strName,string strUserText): Got exception!", Logger.LogLevel.Error, e);
                            throw;
                        }
                    }
                }
                ts.Commit();
            }
        }

        /// <summary>
        /// Creates a new InspectionSystem object given the ResourceIDs type.
        /// </summary>
        /// <remarks>
        /// This constructor is obsolete and it only works when connecting to a single SPI adapter.
        /// Please use the overloaded InspectionSystem constructors which contain a session object if you are connecting to more than one adapter.
        /// </remarks>
        /// <param name="resourceId">The InspectionSystemType object this InspectionSystem instance should be created for.</param>
        /// <param name="folder">Folder in which the InspectionSystem object should be created.</param>
        /// <param name="strName">Name of the object.</param>
        /// <param name="strUserText">User text of the object.</param>
        /// <exception cref="SrvModelException">CreateFromFolderWithNameUserText could not be called.</exception>
        /// <exception cref="NetSockSocketException">Error occurred while trying to communicate with the "CreateFromFolderWithNameUserText" method.</exception>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use InspectionSystem(ProxyBizTypes.ResourceIDs resourceId,ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public InspectionSystem(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.ResourceIDs resourceId, Folder folder, string strName, string strUserText)
        {
            // Folder, name and user text all travel in one create call, so the service receives
            // them together with the creation request.
            using (TransactionScope ts = new TransactionScope(SessionInstance))
            {
                int nRetryAttempts = 0;

                lock (LockObject)
                {
                    while (nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannel.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
                            }
                            else
                            {
                                LoadData(GetChannel().CreateFromFolderWithNameUserText_Int_Long((int)resourceId, folder.OID_Long, strName, strUserText));
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (SrvModelException e)
                        {
                            ReliableChannel.HandleCommunicationError(ref nRetryAttempts, e, SessionInstance);
                        }
                        catch (NetSockSocketException e)
                        {
                            ReliableChannel.HandleCommunicationError(ref nRetryAttempts, e, SessionInstance);
                        }
                        catch (Exception e)
                        {
                            Logger.DoLog("InspectionSystem(ProxyBizTypes.ResourceIDs resourceId,ProxyBiz.Folder folder,string strName,string strUserText): Got exception!", Logger.LogLevel.Error, e);
                            throw;
                        }
                    }
                }
                ts.Commit();
            }
        }

        /// <summary>
        /// Creates a new InspectionSystem object given the ResourceIDs type.
        /// </summary>
        /// <remarks>
        /// This constructor is obsolete and it only works when connecting to a single SPI adapter.
        /// Please use the overloaded InspectionSystem constructors which contain a session object if you are connecting to more than one adapter.
        /// </remarks>
        /// <param name="resourceId">The InspectionSystemType object this InspectionSystem instance should be created for.</param>
        /// <param name="folder">Folder in which the InspectionSystem object should be created.</param>
        /// <param name="strName">Name of the object.</param>
        /// <exception cref="SrvModelException">CreateFromFolderWithName could not be called.</exception>
        /// <exception cref="NetSockSocketException">Error occurred while trying to communicate with the "CreateFromFolderWithName" method.</exception>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use InspectionSystem(ProxyBizTypes.ResourceIDs resourceId,ProxyBiz.Folder folder,string strName, ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public InspectionSystem(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.ResourceIDs resourceId, Folder folder, string strName)
        {
            // Name-only variant: the record is created inside the given folder with strName and no
            // user text.
            using (TransactionScope ts = new TransactionScope(SessionInstance))
            {
                int nRetryAttempts = 0;

                lock (LockObject)
                {
                    while (nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannel.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
                            }
                            else
                            {
                                LoadData(GetChannel().CreateFromFolderWithName_Int_Long((int)resourceId, folder.OID_Long, strName));
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (SrvModelException e)
                        {
                            ReliableChannel.HandleCommunicationError(ref nRetryAttempts, e, SessionInstance);
                        }
                        catch (NetSockSocketException e)
                        {
                            ReliableChannel.HandleCommunicationError(ref nRetryAttempts, e, SessionInstance);
                        }
                        catch (Exception e)
                        {
                            Logger.DoLog("InspectionSystem(ProxyBizTypes.ResourceIDs resourceId,ProxyBiz.Folder folder,string strName): Got exception!", Logger.LogLevel.Error, e);
                            throw;
                        }
                    }
                }
                ts.Commit();
            }
        }

        /// <summary>
        /// Creates a new InspectionSystem object given the ResourceIDs type.
        /// </summary>
        /// <param name="resourceId">The InspectionSystemType object this InspectionSystem instance should be created for.</param>
        /// <param name="session">The server instance from which the object should be created.</param>
        /// <exception cref="SrvModelException">CreateFromFolder could not be called.</exception>
        /// <exception cref="NetSockSocketException">Error occurred while trying to communicate with the "CreateFromFolder" method.</exception>
        public InspectionSystem(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.ResourceIDs resourceId, ProxyArch.Objects.Session session)
            : base(session)
        {
            // From this overload on, the session is passed to the base constructor.
            // SessionInstance, and with it every channel that GetChannel requests, then refers to
            // that session.
            using (TransactionScope ts = new TransactionScope(SessionInstance))
            {
                int nRetryAttempts = 0;

                lock (LockObject)
                {
                    while (nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannel.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
                            }
                            else
                            {
                                // As in the first constructor, the parent is the session's
                                // temporary folder for InspectionSystem objects.
                                long nParentOid = SessionInstance.GetTempFolder(ObjectServerType.InspectionSystem).OID_Long;
                                LoadData(GetChannel().CreateFromFolder_Int_Long((int)resourceId, nParentOid));
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (SrvModelException e)
                        {
                            ReliableChannel.HandleCommunicationError(ref nRetryAttempts, e, SessionInstance);
                        }
                        catch (NetSockSocketException e)
                        {
                            ReliableChannel.HandleCommunicationError(ref nRetryAttempts, e, SessionInstance);
                        }
                        catch (Exception e)
                        {
                            Logger.DoLog("InspectionSystem(ProxyBizTypes.ResourceIDs resourceId, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, e);
                            throw;
                        }
                    }
                }
                ts.Commit();
            }
        }

        /// <summary>
        /// Creates a new InspectionSystem object given the ResourceIDs type.
        /// </summary>
        /// <param name="resourceId">The InspectionSystemType object this InspectionSystem instance should be created for.</param>
        /// <param name="folder">Folder in which the InspectionSystem object should be created.</param>
        /// <param name="session">The server instance from which the object should be created.</param>
        /// <exception cref="SrvModelException">CreateFromFolder could not be called.</exception>
        /// <exception cref="NetSockSocketException">Error occurred while trying to communicate with the "CreateFromFolder" method.</exception>
        public InspectionSystem(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.ResourceIDs resourceId, Folder folder, ProxyArch.Objects.Session session)
            : base(session)
        {
            // Session-bound variant that places the new record in folder; retry, logging and
            // commit work as in the constructors above.
            using (TransactionScope ts = new TransactionScope(SessionInstance))
            {
                int nRetryAttempts = 0;

                lock (LockObject)
                {
                    while (nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannel.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
                            }
                            else
                            {
                                LoadData(GetChannel().CreateFromFolder_Int_Long((int)resourceId, folder.OID_Long));
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (SrvModelException e)
                        {
                            ReliableChannel.HandleCommunicationError(ref nRetryAttempts, e, SessionInstance);
                        }
                        catch (NetSockSocketException e)
                        {
                            ReliableChannel.HandleCommunicationError(ref nRetryAttempts, e, SessionInstance);
                        }
                        catch (Exception e)
                        {
                            Logger.DoLog("InspectionSystem(ProxyBizTypes.ResourceIDs resourceId,ProxyBiz.Folder folder, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, e);
                            throw;
                        }
                    }
                }
                ts.Commit();
            }
        }

        /// <summary>
        /// Creates a new InspectionSystem object given the ResourceIDs type.
        /// </summary>
        /// <param name="resourceId">The InspectionSystemType object this InspectionSystem instance should be created for.</param>
        /// <param name="strName">Name of the object.</param>
        /// <param name="strUserText">User text of the object.</param>
        /// <param name="session">The server instance from which the object should be created.</param>
        /// <exception cref="SrvModelException">CreateFromFolderWithNameUserText could not be called.</exception>
        /// <exception cref="NetSockSocketException">Error occurred while trying to communicate with the "CreateFromFolderWithNameUserText" method.</exception>
        public InspectionSystem(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.ResourceIDs resourceId, string strName, string strUserText, ProxyArch.Objects.Session session)
            : base(session)
        {
            // Session-bound variant with name and user text, with the parent taken from the
            // session's temporary folder.
            using (TransactionScope ts = new TransactionScope(SessionInstance))
            {
                int nRetryAttempts = 0;

                lock (LockObject)
                {
                    while (nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannel.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
                            }
                            else
                            {
                                long nParentOid = SessionInstance.GetTempFolder(ObjectServerType.InspectionSystem).OID_Long;
                                LoadData(GetChannel().CreateFromFolderWithNameUserText_Int_Long((int)resourceId, nParentOid, strName, strUserText));
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (SrvModelException e)
                        {
                            ReliableChannel.HandleCommunicationError(ref nRetryAttempts, e, SessionInstance);
                        }
                        catch (NetSockSocketException e)
                        {
                            ReliableChannel.HandleCommunicationError(ref nRetryAttempts, e, SessionInstance);
                        }
                        catch (Exception e)
                        {
                            Logger.DoLog("InspectionSystem(ProxyBizTypes.ResourceIDs resourceId,string strName,string strUserText, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, e);
                            throw;
                        }
                    }
                }
                ts.Commit();
            }
        }

        /// <summary>
        /// Creates a new InspectionSystem object given the ResourceIDs type.
        /// </summary>
        /// <param name="resourceId">The InspectionSystemType object this InspectionSystem instance should be created for.</param>
        /// <param name="folder">Folder in which the InspectionSystem object should be created.</param>
        /// <param name="strName">Name of the object.</param>
        /// <param name="strUserText">User text of the object.</param>
        /// <param name="session">The server instance from which the object should be created.</param>
        /// <exception cref="SrvModelException">CreateFromFolderWithNameUserText could not be called.</exception>
        /// <exception cref="NetSockSocketException">Error occurred while trying to communicate with the "CreateFromFolderWithNameUserText" method.</exception>
        public InspectionSystem(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.ResourceIDs resourceId, Folder folder, string strName, string strUserText, ProxyArch.Objects.Session session)
            : base(session)
        {
            // Session-bound variant that sends folder, name and user text in a single create call.
            using (TransactionScope ts = new TransactionScope(SessionInstance))
            {
                int nRetryAttempts = 0;

                lock (LockObject)
                {
                    while (nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannel.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
                            }
                            else
                            {
                                LoadData(GetChannel().CreateFromFolderWithNameUserText_Int_Long((int)resourceId, folder.OID_Long, strName, strUserText));
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (SrvModelException e)
                        {
                            ReliableChannel.HandleCommunicationError(ref nRetryAttempts, e, SessionInstance);
                        }
                        catch (NetSockSocketException e)
                        {
                            ReliableChannel.HandleCommunicationError(ref nRetryAttempts, e, SessionInstance);
                        }
                        catch (Exception e)
                        {
                            Logger.DoLog("InspectionSystem(ProxyBizTypes.ResourceIDs resourceId,ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, e);
                            throw;
                        }
                    }
                }
                ts.Commit();
            }
        }

        /// <summary>
        /// Creates a new InspectionSystem object given the ResourceIDs type.
        /// </summary>
        /// <param name="resourceId">The InspectionSystemType object this InspectionSystem instance should be created for.</param>
        /// <param name="folder">Folder in which the InspectionSystem object should be created.</param>
        /// <param name="strName">Name of the object.</param>
        /// <param name="session">The server instance from which the object should be created.</param>
        /// <exception cref="SrvModelException">CreateFromFolderWithName could not be called.</exception>
        /// <exception cref="NetSockSocketException">Error occurred while trying to communicate with the "CreateFromFolderWithName" method.</exception>
        public InspectionSystem(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.ResourceIDs resourceId, Folder folder, string strName, ProxyArch.Objects.Session session)
            : base(session)
        {
            // Session-bound variant that sends folder and name only.
            using (TransactionScope ts = new TransactionScope(SessionInstance))
            {
                int nRetryAttempts = 0;

                lock (LockObject)
                {
                    while (nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannel.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
                            }
                            else
                            {
                                LoadData(GetChannel().CreateFromFolderWithName_Int_Long((int)resourceId, folder.OID_Long, strName));
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (SrvModelException e)
                        {
                            ReliableChannel.HandleCommunicationError(ref nRetryAttempts, e, SessionInstance);
                        }
                        catch (NetSockSocketException e)
                        {
                            ReliableChannel.HandleCommunicationError(ref nRetryAttempts, e, SessionInstance);
                        }
                        catch (Exception e)
                        {
                            Logger.DoLog("InspectionSystem(ProxyBizTypes.ResourceIDs resourceId,ProxyBiz.Folder folder,string strName, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, e);
                            throw;
                        }
                    }
                }
                ts.Commit();
            }
        }
        /// <summary>
        /// Class constructor, used by Session for loading a object from server.
        /// </summary>
        /// <param name="nOid">OID_Long of object to load.</param>
        /// <param name="session">The server instance from which the object should be loaded.</param>
        internal InspectionSystem(long nOid, ProxyArch.Objects.Session session) : base(session)
        {
            // Load(long) runs its own retry loop under LockObject and, unlike the creating
            // constructors, opens no TransactionScope.
            Load(nOid);
        }
        /// <summary>
        /// Class constructor, used by Session for loading a object from server from path.
        /// </summary>
        /// <param name="strPath">Path of object to load.</param>
        /// <param name="session">The server instance from which the object should be loaded.</param>
        internal InspectionSystem(string strPath, ProxyArch.Objects.Session session) : base(session)
        {          
           // Loads by path instead of by OID. The service resolves the path, and the OID of this
           // instance comes from the returned data through LoadData.
           Load(strPath);
        }
        /// <summary>
        /// Class constructor, used by Session.
        /// </summary>
        /// <param name="data">Data object to initialize from.</param>
        /// <param name="session">The server instance from which the object should be initialized from the data object.</param>
        internal InspectionSystem(DataService.Business.Objects.InspectionSystem data, ProxyArch.Objects.Session session) : base(session)
        {
            // Builds the instance from data that was already fetched, with no service call.
            // LoadObjects uses this for each record returned by LoadMultiple.
            LoadData(data);
        }
        /// <summary>
        /// Class constructor, used by Session.
        /// </summary>
        /// <param name="data">Data object to initialize from.</param>
        /// <param name="session">The server instance from which the object should be initialized from the data object.</param>
        internal InspectionSystem(DataService.Architecture.BaseClasses.NamedObjectBase data, ProxyArch.Objects.Session session) : base(session)
        {
            // The downcast throws InvalidCastException if data is another named-object type, so
            // callers must pass InspectionSystem data.
            LoadData((DataService.Business.Objects.InspectionSystem)data);
        }
        /// <exclude/>
        internal static Dictionary<long, NamedObjectBase> LoadObjects(List<long> idsOfObjects, ProxyArch.Objects.Session session)
        {
            // Returns OID-to-object pairs for the requested ids. Objects already in the session
            // cache are reused, and only the rest are fetched, in one LoadMultiple call. Example:
            // ids [5, 7, 9] with 7 cached gives dictObjects {7}. The list then shrinks to [5, 9],
            // and the service is asked for those two.
            Dictionary<long, NamedObjectBase> dictObjects = new Dictionary<long, NamedObjectBase>(idsOfObjects.Count);
            Dictionary<long, DataService.Business.Objects.InspectionSystem> dictData = null;

            // Only cache hits that are InspectionSystem instances count. An entry of another type
            // fails the as-cast, yields null and is requested from the service again.
            foreach (long idOfOject in idsOfObjects)
            {
                InspectionSystem existingObject = session.ObjectCache.GetServerObject(idOfOject) as InspectionSystem;
                if (existingObject != null)
                {
                    dictObjects.Add(idOfOject, existingObject);
                }
            }

            // Cached ids are removed from the caller's own list, so the list passed in is changed
            // by this method. The removal is a separate loop because the list is not modified
            // while the first loop enumerates it.
            foreach (KeyValuePair<long, NamedObjectBase> pair in dictObjects)
            {
                idsOfObjects.Remove(pair.Key);
            }
            // When every id was served from the cache, the method returns without any service call
            // or retry loop.
            if (idsOfObjects.Count == 0)
            {
                return dictObjects;
            }

            // Same retry pattern as the instance methods, but on the passed session and without
            // LockObject, because a static method has no instance lock to take.
            int nRetryAttempts = 0;
            while (nRetryAttempts < session.MaxNumberOfRetryAttempts)
            {
                try
                {
                    if (!session.IsServiceAlive && !session.IsInitializing)
                    {
                        ReliableChannel.ForceCheckAlive(session, ref nRetryAttempts);
                    }
                    else
                    {
                        // The channel is requested from SessionManager directly, because
                        // GetChannel is an instance method and is not reachable from this static
                        // one.
                        dictData = SessionManager.GetChannel<Service.Business.Objects.IInspectionSystem>("IInspectionSystem", session).LoadMultiple(idsOfObjects);
                        session.IsServiceAlive = true;
                        break;
                    }
                }
                catch (SrvModelException e)
                {
                    ReliableChannel.HandleCommunicationError(ref nRetryAttempts, e, session);
                }
                catch (NetSockSocketException e)
                {
                    ReliableChannel.HandleCommunicationError(ref nRetryAttempts, e, session);
                }
                catch (Exception e)
                {
                    Logger.DoLog("InspectionSystem.LoadObjects(List<long> idsOfObjects, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, e);
                    throw;
                }
            }

            // dictData stays null when no attempt succeeded, and the result then holds only the
            // objects found in the cache.
            if (dictData != null)
            {
                foreach (KeyValuePair<long, DataService.Business.Objects.InspectionSystem> pair in dictData)
                {
                    // Null entries in the service reply are skipped. A missing id is therefore
                    // absent from the result instead of being mapped to null.
                    if (pair.Value != null)
                    {
                        InspectionSystem newObject = new InspectionSystem(pair.Value, session);
                        dictObjects.Add(pair.Key, newObject);
                    }
                }
            }

            // The returned dictionary can hold fewer entries than the number of ids originally
            // requested.
            return dictObjects;
        }

        /// <summary>
        /// Loads this instance by OID with the shared retry loop under LockObject; no transaction
        /// is opened around the read.
        /// </summary>
        private void Load(long nOid)
        {
            int nRetryAttempts = 0;
            lock (LockObject)
            {
                while (nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannel.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
                        }
                        else
                        {
                            // LoadNi_Long returns the data object for the OID, and LoadData copies
                            // it into the fields and collections.
                            LoadData(GetChannel().LoadNi_Long(nOid));
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (SrvModelException e)
                    {
                        ReliableChannel.HandleCommunicationError(ref nRetryAttempts, e, SessionInstance);
                    }
                    catch (NetSockSocketException e)
                    {
                        ReliableChannel.HandleCommunicationError(ref nRetryAttempts, e, SessionInstance);
                    }
                    catch (Exception e)
                    {
                        Logger.DoLog("InspectionSystem.Load(int nOid): Got exception!", Logger.LogLevel.Error, e);
                        throw;
                    }
                }
            }
        }

        /// <summary>
        /// Same as Load(long), except that the service resolves strPath to the record.
        /// </summary>
        private void Load(string strPath)
        {
            int nRetryAttempts = 0;
            lock (LockObject)
            {
                while (nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannel.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
                        }
                        else
                        {
                            LoadData(GetChannel().LoadNi(strPath));
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (SrvModelException e)
                    {
                        ReliableChannel.HandleCommunicationError(ref nRetryAttempts, e, SessionInstance);
                    }
                    catch (NetSockSocketException e)
                    {
                        ReliableChannel.HandleCommunicationError(ref nRetryAttempts, e, SessionInstance);
                    }
                    catch (Exception e)
                    {
                        Logger.DoLog("InspectionSystem.Load(string strPath): Got exception!", Logger.LogLevel.Error, e);
                        throw;
                    }
                }
            }
        }

        /// <exclude/>
        internal override void LoadDataFromBase(DataService.Architecture.BaseClasses.ObjectBase data)
        {
            // Data of any other type fails the as-cast and is ignored, leaving this instance
            // unchanged.
            DataService.Business.Objects.InspectionSystem dataInspectionSystem = data as DataService.Business.Objects.InspectionSystem;
            if (dataInspectionSystem != null)
            {
                LoadData(dataInspectionSystem);
            }
        }

        /// <exclude/>
        internal void LoadData(DataService.Business.Objects.InspectionSystem data)
        {
            // Every constructor uses this central fill routine, as do Reload, ReloadInitialize,
            // LoadObjects and LoadDataFromBase. Setters take the same LockObject, so a setter
            // cannot change a field halfway through this copy. Callers that already hold the lock
            // re-enter it, which Monitor allows.
            lock (LockObject)
            {
                Logger.DoLog("Loading InspectionSystem with OID: {0}", data.OID_Long);
                // A resource object that has been loaded once is never refreshed: later calls
                // return here without touching any field.
                if (IsLoaded && IsResourceObject)
                {
                    return;
                }
                // IsLoaded stays false while the fields are being replaced and becomes true only
                // as the very last step.
                IsLoaded = false;
                if (data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey(data.OID_Long))
                {
                    // New created object and the OID has changed --> replace the OID !!!
                    data.OID_Long = SessionInstance.MapOids[data.OID_Long];
                }
                // SetOid runs before base.LoadData and AddNamedObject, so both see the final OID.
                // Example: data with OID -3 that MapOids maps to 120 is cached under 120, not
                // under -3.
                SetOid(data.OID_Long);

                base.LoadData(data);
                // Registering here is what lets later cache lookups by OID, such as the one in
                // LoadObjects, return this instance.
                SessionInstance.ObjectCache.AddNamedObject(OID_Long, this);

                // Scalar fields are overwritten directly and, unlike in the setters, no
                // RollbackManager entry is recorded, so reloaded values leave no undo history.
                _fieldIPAddress = data.IPAddress;
                _fieldTraceabilitySystem = data.TraceabilitySystem;
                _fieldIPName = data.IPName;
                _fieldSoftwareVersion = data.SoftwareVersion;
                // The first load builds the Comments proxy. Later loads merge into the existing
                // proxy, so a reference obtained earlier through Comments keeps pointing at live
                // data.
                if (_fieldComments == null)
                {
                    // The one-element list holding false is passed unchanged to the proxy
                    // constructor.
                    List<bool> lKey = new List<bool>();
                    lKey.Add(false);
                    // For resource objects the proxy gets no association id and no change
                    // handlers, so this class forwards no edits made to that dictionary to the
                    // service.
                    if (IsResourceObject)
                    {
                        _fieldComments = new DictionaryProxy<int, string>(SessionInstance, this, false, lKey);
                    }
                    else
                    {
                        // Regular objects get the association id that ProcessCreateNotification
                        // routes on, plus three handlers that forward adds, removes and clears to
                        // the service.
                        _fieldComments = new DictionaryProxy<int, string>(SessionInstance, this, AssociationId.InspectionSystem_m_spComments, false, lKey);
                        _fieldComments.DictionaryAdding += new DictionaryChangeEvent(OnCommentsAdding);
                        _fieldComments.DictionaryRemoving += new DictionaryChangeEvent(OnCommentsRemoving);
                        _fieldComments.DictionaryClearing += new DictionaryChangeEvent(OnCommentsClearing);
                    }
                    // Each incoming entry maps an int key to a pair made of a record key (long)
                    // and the comment text. AddInternal stores all three.
                    if (data.Comments_CR_Long != null)
                    {
                        foreach (var comment in data.Comments_CR_Long)
                        {
                            int iKeyInt = comment.Key;
                            string sValueString = comment.Value.Value;
                            long lValueKey = comment.Value.Key;
                            _fieldComments.AddInternal(iKeyInt, sValueString, lValueKey); 
                        }
                    }
                }
                else
                {
                    // On a reload, the existing dictionary is merged with the incoming entries
                    // instead of being rebuilt.
                    if (data.Comments_CR_Long != null)
                    {
                        // The helper returns the keys to drop after the merge. The loop below
                        // takes a key out of this list when it replaces that key itself, so no key
                        // is removed twice.
                        List<int> iKeysToBeRemoved = CollectionHelper.GetItemsToBeRemovedSimple<string, int, string, int>(ref _fieldComments, data.Comments_CR_Long);
                        foreach (var comment in data.Comments_CR_Long)
                        {
                            int keyInt = comment.Key;
                            string valueString = comment.Value.Value;
                            long valueKey = comment.Value.Key;
                            // An entry whose key and record key both already match is left
                            // untouched. Example: existing key 1 with record 10 and incoming key 1
                            // with record 10 causes no change.
                            if (!_fieldComments.ContainsCollectionRecord(keyInt, valueKey))
                            {
                                // Same key with a different record key: the old entry is removed
                                // first, because the dictionary holds one entry per key, and then
                                // the new one is added. Example: key 1 holding record 10 with
                                // incoming record 12 ends as key 1 holding record 12.
                                if (_fieldComments.ContainsKey(keyInt))
                                {
                                    _fieldComments.RemoveInternal(keyInt);
                                    iKeysToBeRemoved.Remove(keyInt);
                                }
                                _fieldComments.AddInternal(keyInt, valueString, valueKey);
                            }
                        }
                        // Keys still in the list after the merge are removed last.
                        foreach (int iKey in iKeysToBeRemoved)
                        {
                            _fieldComments.RemoveInternal(iKey);
                        }
                    }
                    else
                    {
                        // A null comment set from the service empties the local dictionary.
                        _fieldComments.ClearInternal();
                    }
                }
                // ExternalLinks follows the same split: build on the first load, merge on later
                // loads.
                if (_fieldExternalLinks == null)
                {
                    if (IsResourceObject)
                    {
                        // Resource objects again get a list proxy with no association id and no
                        // change handlers.
                        _fieldExternalLinks = new ListProxy<ExternalLink>(SessionInstance, this, false, false);
                    }
                    else
                    {
                        // Regular objects get five handlers that forward add, remove, clear, swap
                        // and move operations to the service under this object's OID.
                        _fieldExternalLinks = new ListProxy<ExternalLink>(SessionInstance, this, AssociationId.InspectionSystem_m_spExternalLinks, false, false);
                        _fieldExternalLinks.ListAdding += new ListChangeEvent(OnExternalLinksAdding);
                        _fieldExternalLinks.ListRemoving += new ListChangeEvent(OnExternalLinksRemoving);
                        _fieldExternalLinks.ListClearing += new ListChangeEvent(OnExternalLinksClearing);
                        _fieldExternalLinks.ListSwapping += new ListChangeEvent(OnExternalLinksSwapping);
                        _fieldExternalLinks.ListMoving += new ListChangeEvent(OnExternalLinksMoving);
                    }
                    if (data.ExternalLinks != null)
                    {
                        foreach (var item in data.ExternalLinks)
                        {
                            // GetOrCreateNonserver turns each data item into an ExternalLink bound
                            // to this list and association. AddInternal then appends it in the
                            // incoming order.
                            ExternalLink objectValue = ObjectInstanceHelper.GetOrCreateNonserver<DataService.Business.Objects.ExternalLink, ExternalLink>(SessionInstance, item, _fieldExternalLinks, AssociationId.InspectionSystem_m_spExternalLinks, false);
                            _fieldExternalLinks.AddInternal(objectValue);
                        }
                    }
                }
                else
                {
                    // On a reload, existing link objects are reused wherever the helper matches
                    // them to a position, so those objects keep their identity across the reload.
                    if (data.ExternalLinks != null)
                    {
                        // Maps positions in the incoming data to existing ExternalLink objects.
                        // Positions missing from the map get a new object below.
                        Dictionary<long, ExternalLink> lNextIndexes = CollectionHelper.GetNewIndexesAndObjects<DataService.Business.Objects.ExternalLink,ExternalLink>(_fieldExternalLinks, data.ExternalLinks);
                        List<ExternalLink> mergedCollection = new List<ExternalLink>(data.ExternalLinks.Count);
                        int i = 0;
                        // i counts positions in the incoming order, so mergedCollection ends up in
                        // exactly that order. Example: data [A, B, C] with a match only at index 1
                        // reuses the old object for B, reloaded with B's data. New objects are
                        // created for A and C.
                        foreach (var item in data.ExternalLinks)
                        {
                            ExternalLink objectValue = null;
                            if (lNextIndexes.ContainsKey(i))
                            {
                                objectValue = lNextIndexes[i];
                                objectValue.LoadData(item);   
                            }
                            else
                            {
                                objectValue = ObjectInstanceHelper.GetOrCreateNonserver<DataService.Business.Objects.ExternalLink, ExternalLink>(SessionInstance, item, _fieldExternalLinks, AssociationId.InspectionSystem_m_spExternalLinks,false);
                            }
                            mergedCollection.Add(objectValue);
                            i++;
                        }
                        // SyncInternal replaces the list contents with the merged sequence in one
                        // step.
                        _fieldExternalLinks.SyncInternal(mergedCollection);
                    }
                    else
                    {
                        // A null link set from the service empties the local list.
                        _fieldExternalLinks.ClearInternal();
                    }
                }
                // Only the type's OID is stored in the coupler. The cached type object is dropped
                // and resolved again later, on demand, by the Type getter or the deep search.
                _fieldTypeId.SetOID(data.Type_Long, SessionInstance);
                _fieldType = null;

                // ObjectType is set and the post-load hook runs before IsLoaded becomes true, so
                // the hook still sees IsLoaded as false.
                UpdateObjectType(ObjectType.InspectionSystem);
                OnLoadDataComplete(data);
                IsLoaded = true;
            }
        }

        /// <exclude/>
        internal override void ReloadInitialize()
        {
            // Single-shot reload with no retry loop and no IsServiceAlive check; any failure is
            // logged and rethrown.
            try
            {
                lock (LockObject)
                {
                    // Reads by the current OID, so the instance must already have one from an
                    // earlier load.
                    DataService.Business.Objects.InspectionSystem data = GetChannel().LoadNi_Long(OID_Long);
                    LoadData(data);
                    SessionInstance.IsServiceAlive = true;
                }
            }
            catch (Exception e)
            {
                Logger.DoLog("InspectionSystem.ReloadInitialize(): Got exception!", Logger.LogLevel.Error, e);
                throw; 
            }
        }

        /// <summary>
        /// Invokes server to load the InspectionSystem instance and initialize it with the loaded data.
        /// </summary>
        /// <exception cref="SrvModelException">Attempt to communicate west service failed.</exception>
        /// <exception cref="NetSockSocketException">Attempt to communicate west service failed.</exception>
        public override void Reload()
        {
            // Refreshes this instance from the service by its current OID, using the shared retry
            // loop under LockObject; it opens no TransactionScope.
            int nRetryAttempts = 0;
            lock (LockObject)
            {
                while (nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannel.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
                        }
                        else
                        {
                            DataService.Business.Objects.InspectionSystem data = GetChannel().LoadNi_Long(OID_Long);
                            // LoadData returns at once for an already loaded resource object, so
                            // Reload leaves such objects unchanged.
                            LoadData(data);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (SrvModelException e)
                    {
                        ReliableChannel.HandleCommunicationError(ref nRetryAttempts, e, SessionInstance);
                    }
                    catch (NetSockSocketException e)
                    {
                        ReliableChannel.HandleCommunicationError(ref nRetryAttempts, e, SessionInstance);
                    }
                    catch (Exception e)
                    {
                        Logger.DoLog("InspectionSystem.Reload(): Got exception!", Logger.LogLevel.Error, e);
                        throw;
                    }
                }
            }
        }

        /// <exclude/>
        private long OnCommentsAdding(object sender, DictionaryChangeArgs args) {
            // Called when an entry is added to Comments. The service call and the commit both
            // finish before the handler returns, and the OID the service assigns to the new record
            // is handed back to the proxy.
            long newOid = -1;
            using (TransactionScope ts = new TransactionScope(SessionInstance))
            {
                lock (LockObject)
                {
                    // Key and value arrive as object and are cast to int and string. Arguments of
                    // other types throw InvalidCastException before the service is reached.
                    newOid = GetChannel().CommentsAdd2_Long(OID_Long, (int)args.Key, (string)args.Value);
                }
                ts.Commit();
            }
            return newOid;
        }

        /// <exclude/>
        private long OnCommentsRemoving(object sender, DictionaryChangeArgs args)
         {
            // Removing, clearing and the list handlers create no record, so they return -1 as
            // their OID result.
            long newOid = -1;
            using (TransactionScope ts = new TransactionScope(SessionInstance))
            {
                lock (LockObject)
                {
                    // The service removes the comment by key under this object's OID. These
                    // handlers have no retry loop, so a communication error propagates to the code
                    // that changed the collection.
                    GetChannel().CommentsRemove_Long(OID_Long, (int)args.Key);
                }
                ts.Commit();
            }
            return newOid;
        }

        /// <exclude/>
        private long OnCommentsClearing(object sender, DictionaryChangeArgs args)
         {
            long newOid = -1;
            using (TransactionScope ts = new TransactionScope(SessionInstance))
            {
                lock (LockObject)
                {
                    // A single call clears every comment of this object on the service.
                    GetChannel().CommentsClear_Long(OID_Long);
                }
                ts.Commit();
            }
            return newOid;
        }

        /// <exclude/>
        private long OnExternalLinksAdding(object sender, ListChangeArgs args) {
            long newOid = -1;
            using (TransactionScope ts = new TransactionScope(SessionInstance))
            {
                // The session check runs before the lock and the service call, so if it throws,
                // nothing is sent.
                ValidateObjectSessionInstances(args.Item);
                lock (LockObject)
                {
                    // The item is cast to ExternalLink and only its OID is sent, so the link must
                    // already have an OID when it is added.
                    GetChannel().ExternalLinksAdd_Long(OID_Long, ((ExternalLink)args.Item).OID_Long);
                }
                ts.Commit();
            }
            return newOid;
        }

        /// <exclude/>
        private long OnExternalLinksRemoving(object sender, ListChangeArgs args)
         {
            long newOid = -1;
            using (TransactionScope ts = new TransactionScope(SessionInstance))
            {
                lock (LockObject)
                {
                    // The position sent is looked up in the current list, so this relies on the
                    // item still being in the list when the removing event fires. The service
                    // removes by index, not by OID.
                    GetChannel().ExternalLinksRemove_Long(OID_Long, this.ExternalLinks.IndexOf((ExternalLink)args.Item));
                }
                ts.Commit();
            }
            return newOid;
        }

        /// <exclude/>
        private long OnExternalLinksClearing(object sender, ListChangeArgs args)
         {
            long newOid = -1;
            using (TransactionScope ts = new TransactionScope(SessionInstance))
            {
                lock (LockObject)
                {
                    // A single call clears every link of this object on the service.
                    GetChannel().ExternalLinksClear_Long(OID_Long);
                }
                ts.Commit();
            }
            return newOid;
        }

        /// <exclude/>
        private long OnExternalLinksSwapping(object sender, ListChangeArgs args)
         {
            long newOid = -1;
            using (TransactionScope ts = new TransactionScope(SessionInstance))
            {
                lock (LockObject)
                {
                    // Value1 and Value2 are passed through unchanged as the two positions to swap;
                    // this class does not check their range.
                    GetChannel().ExternalLinksSwap_Long(OID_Long, args.Value1, args.Value2);
                }
                ts.Commit();
            }
            return newOid;
        }

        /// <exclude/>
        private long OnExternalLinksMoving(object sender, ListChangeArgs args)
         {
            long newOid = -1;
            using (TransactionScope ts = new TransactionScope(SessionInstance))
            {
                lock (LockObject)
                {
                    // A move uses the same two values as a swap, also passed through unchanged.
                    GetChannel().ExternalLinksMove_Long(OID_Long, args.Value1, args.Value2);
                }
                ts.Commit();
            }
            return newOid;
        }

        #endregion
        #region Fields

        /// <exclude/>
        private int _fieldIPAddress = 0;
        /// <exclude/>
        private DictionaryProxy<int, string> _fieldComments;
        /// <exclude/>
        private ListProxy<ExternalLink> _fieldExternalLinks;
        /// <exclude/>
        private bool _fieldTraceabilitySystem = false;
        /// <exclude/>
        private string _fieldIPName = "";
        /// <exclude/>
        private string _fieldSoftwareVersion = "";
        /// <exclude/>
        private InspectionSystemType _fieldType;
        /// <exclude/>
        private readonly Coupler _fieldTypeId = new Coupler();

        #endregion
        #region Properties

        /// <summary>
        /// [Model]
        /// For internal use only (VB Developers).  Refer to PutIPAddressString and GetIPAddressString to work with a printer computer's IP address.
        /// </summary>
        [ProxyArch.Attributes.PropertyStereoType(ProxyArch.Types.PropertyType.Primitive)]
        [DefaultValue(0)]
        [ProxyArch.Attributes.Model(true)]
        [ProxyArch.Attributes.Documentation("For internal use only (VB Developers).  Refer to PutIPAddressString and GetIPAddressString to work with a printer computer's IP address.")]
        public int IPAddress
        {
            get
            {
                return _fieldIPAddress; 
            }
            set
            {
                // Setting the current value again returns here with no service call, no
                // transaction and no rollback entry.
                if (_fieldIPAddress.Equals(value))
                {
                    return;
                }
                // The write runs inside a TransactionScope and the shared retry loop, and it is
                // committed after the lock is released.
                using (TransactionScope ts = new TransactionScope(SessionInstance))
                {
                    int nRetryAttempts = 0;
                    lock (LockObject)
                    {
                        while (nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannel.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
                                }
                                else
                                {
                                    // The order matters. The service is updated first, then
                                    // RollbackManager gets the old value, and only then does the
                                    // cache change. If the service call throws, neither the
                                    // rollback log nor the cached value is touched.
                                    GetChannel().set_IPAddress_Long(OID_Long, value);
                                    RollbackManager.Set(_fieldIPAddress, PropertyId.InspectionSystem_IPAddress, this);
                                    _fieldIPAddress = value;
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (SrvModelException e)
                            {
                                ReliableChannel.HandleCommunicationError(ref nRetryAttempts, e, SessionInstance);
                            }
                            catch (NetSockSocketException e)
                            {
                                ReliableChannel.HandleCommunicationError(ref nRetryAttempts, e, SessionInstance);
                            }
                            catch (Exception e)
                            {
                                Logger.DoLog("InspectionSystem:int IPAddress: Got exception!", Logger.LogLevel.Error, e);
                                throw;
                            }
                        }
                    }
                    ts.Commit();
                }
            }
        }

        /// <summary>
        /// Comments
        /// </summary>
        [ProxyArch.Attributes.CollectionType("int", ProxyArch.Attributes.CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Int, PropertyId.CommentCollection_Token1)]
        [ProxyArch.Attributes.CollectionType("string", ProxyArch.Attributes.CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.String, PropertyId.CommentCollection_Token2)]
        [ProxyArch.Attributes.PropertyStereoType(ProxyArch.Types.PropertyType.Collection)]
        [ProxyArch.Attributes.Model(true)]
        [ProxyArch.Attributes.Documentation("Comments")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public DictionaryProxy<int, string> Comments
        {
            get
            {
                // Returns the proxy built in LoadData; it stays null until the first load has run.
                return _fieldComments;
            }
        }

        /// <summary>
        /// Collection which contains references to external documents.
        /// </summary>
        [ProxyArch.Attributes.CollectionType("ExternalLink", ProxyArch.Attributes.CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Object, PropertyId.ExternalLinkCollection_Token1)]
        [ProxyArch.Attributes.PropertyStereoType(ProxyArch.Types.PropertyType.Collection)]
        [ProxyArch.Attributes.Model(true)]
        [ProxyArch.Attributes.Documentation("Collection which contains references to external documents.")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public ListProxy<ExternalLink> ExternalLinks
        {
            get
            {
                // Returns the list proxy built in LoadData; it likewise stays null until the first
                // load.
                return _fieldExternalLinks;
            }
        }

        /// <summary>
        /// [Model]
        /// 
        /// Determines if tracedata will be generated from the inspection system. Used in conjunction with the trace data activation in the recipe. Is licensed.
        /// </summary>
        [ProxyArch.Attributes.PropertyStereoType(ProxyArch.Types.PropertyType.Primitive)]
        [DefaultValue(false)]
        [ProxyArch.Attributes.Model(true)]
        [ProxyArch.Attributes.Documentation("Determines if tracedata will be generated from the inspection system. Used in conjunction with the trace data activation in the recipe. Is licensed.")]
        public bool TraceabilitySystem
        {
            get
            {
                return _fieldTraceabilitySystem; 
            }
            set
            {
                // Same guard, transaction and retry shape as IPAddress, for the traceability flag.
                if (_fieldTraceabilitySystem.Equals(value))
                {
                    return;
                }
                using (TransactionScope ts = new TransactionScope(SessionInstance))
                {
                    int nRetryAttempts = 0;
                    lock (LockObject)
                    {
                        while (nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannel.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
                                }
                                else
                                {
                                    // Service first, then a rollback entry holding the old flag,
                                    // then the cache.
                                    GetChannel().set_TraceabilitySystem_Long(OID_Long, value);
                                    RollbackManager.Set(_fieldTraceabilitySystem, PropertyId.InspectionSystem_TraceabilitySystem, this);
                                    _fieldTraceabilitySystem = value;
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (SrvModelException e)
                            {
                                ReliableChannel.HandleCommunicationError(ref nRetryAttempts, e, SessionInstance);
                            }
                            catch (NetSockSocketException e)
                            {
                                ReliableChannel.HandleCommunicationError(ref nRetryAttempts, e, SessionInstance);
                            }
                            catch (Exception e)
                            {
                                Logger.DoLog("InspectionSystem:bool TraceabilitySystem: Got exception!", Logger.LogLevel.Error, e);
                                throw;
                            }
                        }
                    }
                    ts.Commit();
                }
            }
        }

        /// <summary>
        /// Specify the IP Address string
        /// </summary>
		[ProxyArch.Attributes.Documentation("Specify the IP Address string")]
        [ProxyArch.Attributes.Model(false)]
        [ProxyArch.Attributes.RangeValue(15)]
        [DefaultValue("255.255.255.255")]
		public string IPAddressString
        {
            get
            {
                // The value is read from the service on every access; nothing is cached locally.
                string sVal = null;
                int nRetryAttempts = 0;

                // Without a session, the getter returns null without making any call. It also
                // returns null when the retry limit is reached with no success.
                if (SessionInstance != null)
                {
                    lock (LockObject)
                    {
                        while (nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannel.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
                                }
                                else
                                {
                                    sVal = GetChannel().get_IPAddressString_Long(OID_Long);
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (SrvModelException e)
                            {
                                ReliableChannel.HandleCommunicationError(ref nRetryAttempts, e, SessionInstance);
                            }
                            catch (NetSockSocketException e)
                            {
                                ReliableChannel.HandleCommunicationError(ref nRetryAttempts, e, SessionInstance);
                            }
                            catch (Exception e)
                            {
                                Logger.DoLog("InspectionSystem:string IPAddressString: Got exception!", Logger.LogLevel.Error, e);
                                throw;
                            }
                        }
                    }
                }

                return sVal;
			}
			set
			{
				// The setter always calls the service, even when the value is unchanged. It stores
				// nothing locally and records no rollback entry, so the getter reads the new value
				// back from the service.
				using (TransactionScope ts = new TransactionScope(SessionInstance))
				{
					int nRetryAttempts = 0;

					lock (LockObject)
					{
						while (nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									ReliableChannel.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
								}
								else
								{
									GetChannel().set_IPAddressString_Long(OID_Long, value);
									SessionInstance.IsServiceAlive = true;
    								break;
								}
							}
							catch (SrvModelException e)
							{
								ReliableChannel.HandleCommunicationError(ref nRetryAttempts, e, SessionInstance);
							}
							catch (NetSockSocketException e)
							{
								ReliableChannel.HandleCommunicationError(ref nRetryAttempts, e, SessionInstance);
							}
							catch (Exception e)
							{
								Logger.DoLog("InspectionSystem:string IPAddressString: Got exception!", Logger.LogLevel.Error, e);
								throw;
							}
						}
					}
					ts.Commit();
				}
			}		
        }

        /// <summary>
        /// Inspection System computer or 'Host' name.
        /// </summary>
        [ProxyArch.Attributes.PropertyStereoType(ProxyArch.Types.PropertyType.Primitive)]
        [DefaultValue("")]
        [ProxyArch.Attributes.Model(true)]
        [ProxyArch.Attributes.Documentation("Inspection System computer or 'Host' name.")]
        [ProxyArch.Attributes.RangeValue(50)]
        public string IPName
        {
            get
            {
                return _fieldIPName; 
            }
            set
            {
                // Equals on the cached string skips redundant writes; this call needs the cached
                // value to be non-null.
                if (_fieldIPName.Equals(value))
                {
                    return;
                }
                using (TransactionScope ts = new TransactionScope(SessionInstance))
                {
                    int nRetryAttempts = 0;
                    lock (LockObject)
                    {
                        while (nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannel.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
                                }
                                else
                                {
                                    // Service first, then a rollback entry holding the old name,
                                    // then the cache.
                                    GetChannel().set_IPName_Long(OID_Long, value);
                                    RollbackManager.Set(_fieldIPName, PropertyId.InspectionSystem_IPName, this);
                                    _fieldIPName = value;
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (SrvModelException e)
                            {
                                ReliableChannel.HandleCommunicationError(ref nRetryAttempts, e, SessionInstance);
                            }
                            catch (NetSockSocketException e)
                            {
                                ReliableChannel.HandleCommunicationError(ref nRetryAttempts, e, SessionInstance);
                            }
                            catch (Exception e)
                            {
                                Logger.DoLog("InspectionSystem:string IPName: Got exception!", Logger.LogLevel.Error, e);
                                throw;
                            }
                        }
                    }
                    ts.Commit();
                }
            }
        }

        /// <summary>
        /// Returns a string Array of the available Software Versions for this Inspection System (Type)
        /// </summary>
        [ProxyArch.Attributes.Model(false)]
        [ProxyArch.Attributes.Documentation("Returns a string Array of the available Software Versions for this Inspection System (Type)")]
        public ArrayList SoftwareVersions
        {
            get
            {
                // The list is fetched from the service on each access. It is null when there is no
                // session or when every attempt failed.
                ArrayList pVal = null;
                int nRetryAttempts = 0;

                if (SessionInstance != null)
                {
                    lock (LockObject)
                    {
                        while (nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannel.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
                                }
                                else
                                {
                                    pVal = GetChannel().get_SoftwareVersions_Long(OID_Long);
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (SrvModelException e)
                            {
                                ReliableChannel.HandleCommunicationError(ref nRetryAttempts, e, SessionInstance);
                            }
                            catch (NetSockSocketException e)
                            {
                                ReliableChannel.HandleCommunicationError(ref nRetryAttempts, e, SessionInstance);
                            }
                            catch (Exception e)
                            {
                                Logger.DoLog("InspectionSystem:System.Collections.ArrayList SoftwareVersions: Got exception!", Logger.LogLevel.Error, e);
                                throw;
                            }
                        }
                    }
                }

                return pVal;
            }
        }

        /// <summary>
        /// Software version which is installed on the inspection system.
        /// </summary>
        [DefaultValue("")]
        [ProxyArch.Attributes.Model(true)]
        [ProxyArch.Attributes.Documentation("Software version which is installed on the inspection system.")]
        [ProxyArch.Attributes.RangeValue(50)]
        public string SoftwareVersion
        {
            get
            {
                return _fieldSoftwareVersion; 
            }
            set
            {
                // Same pattern as IPName, applied to the installed software version.
                if (_fieldSoftwareVersion.Equals(value))
                {
                    return;
                }
                using (TransactionScope ts = new TransactionScope(SessionInstance))
                {
                    int nRetryAttempts = 0;
                    lock (LockObject)
                    {
                        while (nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannel.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
                                }
                                else
                                {
                                    // Service first, then a rollback entry holding the old version
                                    // string, then the cache.
                                    GetChannel().set_SoftwareVersion_Long(OID_Long, value);
                                    RollbackManager.Set(_fieldSoftwareVersion, PropertyId.InspectionSystem_SoftwareVersion, this);
                                    _fieldSoftwareVersion = value;
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (SrvModelException e)
                            {
                                ReliableChannel.HandleCommunicationError(ref nRetryAttempts, e, SessionInstance);
                            }
                            catch (NetSockSocketException e)
                            {
                                ReliableChannel.HandleCommunicationError(ref nRetryAttempts, e, SessionInstance);
                            }
                            catch (Exception e)
                            {
                                Logger.DoLog("InspectionSystem:string SoftwareVersion: Got exception!", Logger.LogLevel.Error, e);
                                throw;
                            }
                        }
                    }
                    ts.Commit();
                }
            }
        }

        /// <summary>
        /// Coupler containing the current InspectionSystemType object
        /// </summary>
        [ProxyArch.Attributes.PropertyStereoType(ProxyArch.Types.PropertyType.Coupler)]
        [DefaultValue(null)]
        [ProxyArch.Attributes.Model(true)]
        [ProxyArch.Attributes.Documentation("Coupler containing the current InspectionSystemType object")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [SPIAttribute("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework")]
        public InspectionSystemType Type
        {
            get
            {
                // Lazy resolution: the type object is built from the coupler's OID on the first
                // read. It stays cached until LoadData, a notification or an undo clears or
                // replaces it.
                try
                {
                    if (_fieldType == null && _fieldTypeId.IsLoaded)
                    {
                        _fieldType = ObjectInstanceHelper.GetOrCreateServerFromCoupler<InspectionSystemType>(SessionInstance, _fieldTypeId);
                    }
                    return _fieldType;
                }
                catch (Exception e)
                {
                    Logger.DoLog("InspectionSystem:ProxyBiz.InspectionSystemType Type: Got exception!", Logger.LogLevel.Error, e);
                    throw;
                }
            }
            set
            {
                // By operator precedence this reads as (the same type is already set) or (no type
                // OID is loaded and null is requested). Neither case needs a service call.
                if (_fieldType != null && _fieldType.Equals(value) || !_fieldTypeId.IsLoaded && value == null)
                {
                    return;
                }
                // Validation and the Type read below run before any transaction is opened, so a
                // rejected value leaves the service untouched.
                ValidateObjectSessionInstances(value);
                // A type can be assigned only once. Reading Type here resolves the coupler if
                // needed, and any existing type leads to the ArgumentException.
                if (Type != null)
                {
                    throw new ArgumentException("Attempting to re-initialize object type [InspectionSystem] error. This type of object can only be initialized once.");
                }
                using (TransactionScope ts = new TransactionScope(SessionInstance))
                {
                    int nRetryAttempts = 0;
                    lock (LockObject)
                    {
                        while (nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannel.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
                                }
                                else
                                {
                                    // A non-null value is sent through set_TypeRef_Long with the
                                    // type's OID. The coupler update, the rollback entry and the
                                    // cached object follow in that order.
                                    if (value != null)
                                    {
                                        GetChannel().set_TypeRef_Long(OID_Long, value.OID_Long);
                                        _fieldTypeId.SetOID(value.OID_Long, SessionInstance);
                                        RollbackManager.Set(_fieldType, PropertyId.InspectionSystem_TypeRef, this);
                                        _fieldType = value;
                                    }
                                    else
                                    {
                                        // A null value goes through a different service method,
                                        // and the coupler OID is reset to 0.
                                        GetChannel().set_Type_Long(OID_Long, null);
                                        _fieldTypeId.SetOID(0, SessionInstance);
                                        RollbackManager.Set(_fieldType, PropertyId.InspectionSystem_TypeRef, this);
                                        _fieldType = null;
                                    }
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (SrvModelException e)
                            {
                                ReliableChannel.HandleCommunicationError(ref nRetryAttempts, e, SessionInstance);
                            }
                            catch (NetSockSocketException e)
                            {
                                ReliableChannel.HandleCommunicationError(ref nRetryAttempts, e, SessionInstance);
                            }
                            catch (Exception e)
                            {
                                Logger.DoLog("InspectionSystem:ProxyBiz.InspectionSystemType Type: Got exception!", Logger.LogLevel.Error, e);
                                throw;
                            }
                        }
                    }
                    ts.Commit();
                }
            }
        }

        #endregion
        #region Methods
        /// <summary>
        /// Gets IInspectionSystemSpecify the IP Address string 
        /// </summary>
        public string GetIPAddressString()
        {
            try
            {
                // The inner catches handle only communication and socket errors. Any other
                // exception reaches the outer catch, which logs and rethrows. The result is null
                // if every attempt fails.
                string strReturnVal = null;
                int nRetryAttempts = 0;
                lock (LockObject)
                {
                    while (nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannel.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
                            }
                            else
                            {
                                // Reads the same address as the IPAddressString getter, but
                                // through the separate GetIPAddressString service method.
                                strReturnVal = GetChannel().GetIPAddressString_Long(OID_Long);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (SrvModelException e)
                        {
                            ReliableChannel.HandleCommunicationError(ref nRetryAttempts, e, SessionInstance);
                        }
                        catch (NetSockSocketException e)
                        {
                            ReliableChannel.HandleCommunicationError(ref nRetryAttempts, e, SessionInstance);
                        }
                    }
                }
                return strReturnVal;
            }
            catch (Exception e)
            {
                Logger.DoLog("InspectionSystem.GetIPAddressString(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }

        /// <summary>
        /// Sets IInspectionSystemSpecify the IP Address string 
        /// </summary>
        public void PutIPAddressString(string newVal)
        {
            try
            {
                string strNewVal = newVal;
                using (TransactionScope ts = new TransactionScope(SessionInstance))
                {
                    int nRetryAttempts = 0;
                    lock (LockObject)
                    {
                        while (nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannel.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
                                }
                                else
                                {
                                    // The Put method writes the address string on the service; no
                                    // local field or rollback entry is involved.
                                    GetChannel().PutIPAddressString_Long(OID_Long, strNewVal);
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (SrvModelException e)
                            {
                                ReliableChannel.HandleCommunicationError(ref nRetryAttempts, e, SessionInstance);
                            }
                            catch (NetSockSocketException e)
                            {
                                ReliableChannel.HandleCommunicationError(ref nRetryAttempts, e, SessionInstance);
                            }
                        }
                    }
                    ts.Commit();
                }
                // The business-rule step runs only after Commit returns, so it is skipped when the
                // write or the commit throws.
                OnPutIPAddressStringBusinessRuleCheck(newVal);
            }
            catch (Exception e)
            {
                Logger.DoLog("InspectionSystem.PutIPAddressString(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }
        /// <exclude/>
        private void OnPutIPAddressStringBusinessRuleCheck(string newVal) {
            // The hook only calls BusinessRuleReload; newVal is not used.
            BusinessRuleReload();
        }

        #endregion
        #region Deserialization

        /// <exclude/>
        void IDeserializationCallback.OnDeserialization(object sender)
        {
            // A deserialized instance takes the session currently held in
            // InitializingSessionForDeserialization, so that static value must be set before
            // deserializing.
            SetSessionInstance(ProxyArch.Objects.Session.InitializingSessionForDeserialization);
            // Only resource objects are registered in the cache as static objects here; other
            // deserialized objects are not added.
            if (_session != null && IsResourceObject)
            {
                _session.ObjectCache.AddStaticObject(OID_Long, this);
            }
            // Parent links are restored after the session is set.
            SetParentsAfterDeserialization();
        }

        #endregion
        #region Channel
        
        /// <summary>
        /// Gets a channel to the server service of form Service.Business.Objects.IInspectionSystem.
        /// </summary>
        /// <returns>
        /// A channel of form Service.Business.Objects.IInspectionSystem.
        /// </returns>
        private Service.Business.Objects.IInspectionSystem GetChannel()
        {
            // A channel is requested from SessionManager on every call rather than kept in a
            // field, so each call uses whatever channel the manager holds for this session at that
            // moment.
            return SessionManager.GetChannel<Service.Business.Objects.IInspectionSystem>("IInspectionSystem", SessionInstance);
        }

        /// <exclude/>
        object ProxyArch.Interfaces.IProxy.GetProxy()
        {
            // Exposes through IProxy the same channel that GetChannel returns.
            return GetChannel();
        }
        #endregion

        #region Notification Processing
        /// <summary>Method which is invoked when this object is notified by the back-end system of an adding, copy, paste or deleting of an object.</summary>
        /// <param name="notificationCreate">Information sent from back-end system to this object regarding changes in the client db data cache.</param>
        internal override void ProcessCreateNotification(DataService.Architecture.Notifications.NotificationCreateSubObject notificationCreate)
        {
            // Create notifications are routed by association id to the collection that owns them;
            // any other id goes to the custom hook.
            switch ((AssociationId)notificationCreate.AID_Int)
            {
                case AssociationId.InspectionSystem_m_spComments:
                    _fieldComments.ProcessCreateNotification(notificationCreate);
                    break;
                case AssociationId.InspectionSystem_m_spExternalLinks:
                    _fieldExternalLinks.ProcessCreateNotification(notificationCreate);
                    break;
                default:
                    OnCustomProcessCreateNotification(notificationCreate);
                    break;
            }
        }

        /// <exclude/>
        internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
        {
            // The first collection that recognizes the deleted OID handles it, and the method
            // returns true; otherwise the custom hook decides the result.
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

        /// <exclude/>
        internal override void ProcessUpdateNotification(DataService.Architecture.Notifications.NotificationUpdate notificationUpdate)
        {
            // Every packet in the notification is applied in turn, and its Version is passed along
            // with the new value to the base helpers.
            foreach (DataService.Architecture.Notifications.NotificationUpdatePacket notificationUpdatePacket in notificationUpdate.Packets)
            {
                int version = notificationUpdatePacket.Version;
                switch ((PropertyId)notificationUpdatePacket.PropertyId_Int)
                {
                    case PropertyId.InspectionSystem_IPAddress:
                        // NewValue is unboxed or cast to the field's type, so a packet carrying a
                        // value of another type throws InvalidCastException.
                        SetVersionAndUpdate(PropertyId.InspectionSystem_IPAddress, version, ref _fieldIPAddress, (int)notificationUpdatePacket.NewValue);
                        break;
                    case PropertyId.InspectionSystem_TraceabilitySystem:
                        SetVersionAndUpdate(PropertyId.InspectionSystem_TraceabilitySystem, version, ref _fieldTraceabilitySystem, (bool)notificationUpdatePacket.NewValue);
                        break;
                    case PropertyId.InspectionSystem_IPName:
                        SetVersionAndUpdate(PropertyId.InspectionSystem_IPName, version, ref _fieldIPName, (string)notificationUpdatePacket.NewValue);
                        break;
                    case PropertyId.InspectionSystem_SoftwareVersion:
                        SetVersionAndUpdate(PropertyId.InspectionSystem_SoftwareVersion, version, ref _fieldSoftwareVersion, (string)notificationUpdatePacket.NewValue);
                        break;
                    case PropertyId.InspectionSystem_TypeRef:
                        // The type reference is updated through one helper call that receives the
                        // cached object, the coupler and the new OID together.
                        SetVersionAndUpdateReference(PropertyId.InspectionSystem_TypeRef, version, ref _fieldType, _fieldTypeId, (long)notificationUpdatePacket.NewValue);
                        break;
                    default:
                        // Property ids not handled above go to the custom update hook.
                        OnCustomProcessUpdateNotification(notificationUpdatePacket);
                        break;
                }
            }
        }
        #endregion
        #region FindObject

        /// <exclude/>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObject(int nOid)
        {
            // The int overloads widen the OID to long and behave exactly like the long versions.
            return FindObject((long)nOid);
        }

        /// <exclude/>
        public override IObject FindObject(long nOid)
        {
            IObject objFoundObject = null;

            // Only the start message depends on IsDebugEnabled; the result messages in finally are
            // logged every time.
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting {1}:FindObject({0})", nOid, ToString());
            }
            try
            {
                objFoundObject = InternalFindObject(nOid);
                return objFoundObject;
            }
            catch (Exception e)
            {
                Logger.DoLog("InspectionSystem.FindObject(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
            finally
            {
                // finally runs after both a return and a rethrow. After an exception
                // objFoundObject is still null, so the not-found message is logged in that case
                // too.
                if (objFoundObject != null)
                {
                    Logger.DoLog("{2}.FindObject({0}) found object type: {1}", nOid, objFoundObject.GetType().Name, ToString());
                }
                else
                {
                    Logger.DoLog("{1}.FindObject({0}) did not find Object", nOid, ToString());
                }
            }
        }

        /// <exclude/>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObjectDeep(int nOid)
        {
            return FindObjectDeep((long)nOid);
        }

        /// <exclude/>
        public override IObject FindObjectDeep(long nOid)
        {
            IObject objFoundObject = null;

            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting {1}:FindObjectDeep({0})", nOid, ToString());
            }
            try
            {
                // The deep variant delegates to InternalFindObjectDeep, which also searches the
                // collections and the type.
                objFoundObject = InternalFindObjectDeep(nOid);
                return objFoundObject;
            }
            catch (Exception e)
            {
                Logger.DoLog("InspectionSystem.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
            finally
            {
                if (objFoundObject != null)
                {
                    Logger.DoLog("{2}.FindObjectDeep({0}) found object type: {1}", nOid, objFoundObject.GetType().Name, ToString());
                }
                else
                {
                    Logger.DoLog("{1}.FindObjectDeep({0}) did not find Object", nOid, ToString());
                }
            }
        }
        #endregion
        #region FindServerObject

        /// <exclude/>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindServerObject(int nServerObjectId)
        {
            return FindServerObject((long)nServerObjectId);
        }

        /// <exclude/>
        public override IObject FindServerObject(long nServerObjectId)
        {
            IObject objFoundObject = null;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting {1}:FindServerObject({0})", nServerObjectId, ToString());
            }
            try
            {
                // Delegates to InternalFindServerObject, with the same logging in finally as
                // FindObject.
                objFoundObject = InternalFindServerObject(nServerObjectId);
                return objFoundObject;
            }
            catch (Exception e)
            {
                Logger.DoLog("InspectionSystem.FindServerObject(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
            finally
            {
                if (objFoundObject != null)
                {
                    Logger.DoLog("{2}.FindServerObject({0}) found object type: {1}", nServerObjectId, objFoundObject.GetType().Name, ToString());
                }
                else
                {
                    Logger.DoLog("{1}.FindServerObject({0}) did not find Object", nServerObjectId, ToString());
                }
            }
        }
        #endregion

        #region IsReferencedInHierarchy

        /// <exclude/>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool IsReferencedInHierarchy(int nOid)
        {
            return IsReferencedInHierarchy((long)nOid);
        }

        /// <exclude/>
        public override bool IsReferencedInHierarchy(long nOid)
        {
            bool bFound = false;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting {1}:IsReferencedInHierarchy({0})", nOid, ToString());
            }
            try
            {
                bFound = InternalIsReferencedInHierarchy(nOid);
                return bFound;
            }
            catch (Exception e)
            {
                Logger.DoLog("InspectionSystem.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
            finally
            {
                // Logs the result on every exit; after an exception bFound is still false.
                Logger.DoLog("{2}.IsReferencedInHierarchy({0}) returning: {1}", nOid, bFound, ToString());
            }
        }
        #endregion

        #region GetChildObjects

        /// <exclude/>
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects)
        {
            // The null check comes before the try because the finally block reads
            // dictServerObjects.Count.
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
            }
            catch (Exception e)
            {
                Logger.DoLog("InspectionSystem.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
            finally
            {
                Logger.DoLog("{2}:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, ToString(), dictServerObjects.Count);
            }
        }

        /// <exclude/>
        public override void GetChildSubObjects(List<IObject> childObjects)
        {
            // A null list is rejected up front; the gathering itself is delegated to
            // InternalGetChildSubObjects.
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
                Logger.DoLog("InspectionSystem.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }
        #endregion
        #region Interface Undo

        /// <exclude/>
        void IUndo.Undo(UndoOperation operation)
        {
            // Only the first property in the operation is undone.
            UndoProperty propOperation = operation[0];
            PropertyId propertyId = propOperation.Id;
            object propertyValue = propOperation.Value;
            switch (propertyId)
            {
                case PropertyId.InspectionSystem_IPAddress:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + _fieldIPAddress + "] Orig Value = [" + (propertyValue == null ? null : propertyValue.ToString()) + "].", "Undo");
                    // The current value is saved before the cached field takes the recorded one.
                    int fieldIPAddress = _fieldIPAddress;
                    _fieldIPAddress = (int)propertyValue;
                    // The replaced value is written back into the operation at the end, so
                    // applying the same operation again swaps the values back. Example: a field
                    // holding 5 with a recorded value of 3 becomes 3, and the operation now holds
                    // 5.
                    propertyValue = fieldIPAddress;
                    break;
                case PropertyId.InspectionSystem_TraceabilitySystem:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + _fieldTraceabilitySystem + "] Orig Value = [" + (propertyValue == null ? null : propertyValue.ToString()) + "].", "Undo");
                    bool fieldTraceabilitySystem = _fieldTraceabilitySystem;
                    _fieldTraceabilitySystem = (bool)propertyValue;
                    propertyValue = fieldTraceabilitySystem;
                    break;
                case PropertyId.InspectionSystem_IPName:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + _fieldIPName + "] Orig Value = [" + (propertyValue == null ? null : propertyValue.ToString()) + "].", "Undo");
                    string fieldIPName = _fieldIPName;
                    _fieldIPName = (string)propertyValue;
                    propertyValue = fieldIPName;
                    break;
                case PropertyId.InspectionSystem_SoftwareVersion:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + _fieldSoftwareVersion + "] Orig Value = [" + (propertyValue == null ? null : propertyValue.ToString()) + "].", "Undo");
                    string fieldSoftwareVersion = _fieldSoftwareVersion;
                    _fieldSoftwareVersion = (string)propertyValue;
                    propertyValue = fieldSoftwareVersion;
                    break;
                case PropertyId.InspectionSystem_TypeRef:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + _fieldType + "] Orig Value = [" + (propertyValue == null ? null : propertyValue.ToString()) + "].", "Undo");
                    InspectionSystemType fieldType = _fieldType;
                    // Undoing the type also resets the coupler's OID, to 0 when the recorded type
                    // is null, so the getter cannot re-resolve the previous reference.
                    _fieldType = (InspectionSystemType)propertyValue;
                    if (_fieldType != null)
                    {
                        _fieldTypeId.SetOID(_fieldType.OID_Long, SessionInstance);
                    }
                    else
                    {
                        _fieldTypeId.SetOID(0, SessionInstance);
                    }
                    propertyValue = fieldType;
                    break;
                default:
                    // Unknown property ids are handled by OnCustomUndo, whose return value becomes
                    // the operation's new value.
                    propertyValue = OnCustomUndo(propertyId, propertyValue);
                    break; 
            }
            // Undo makes no service call anywhere; only local state changes.
            propOperation.Value = propertyValue;
        }
        #endregion
        #region IInternalObject
        #region InternalFindObject

        /// <summary>
        /// Recursive method which tries to find the object within this tree.
        /// </summary>
        /// <param name="nOid">The OID of the object to find</param>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObject(int nOid)
        {
            return InternalFindObject((long)nOid);
        }
        
        /// <summary>
        /// Recursive method which tries to find the object within this tree.
        /// </summary>
        /// <param name="nOid">The OID of the object to find</param>
        public override IObject InternalFindObject(long nOid)
        {
            try
            {
                // Checks this object first, then hands the search for contained objects to
                // InternalFindSubObject.
                if (OID_Long == nOid)
                {
                    return this;
                }
                return InternalFindSubObject(nOid);
            }
            catch (Exception e)
            {
                Logger.DoLog("InspectionSystem.InternalFindObject(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }
        #endregion
        #region InternalFindObjectDeep

        /// <summary>
        /// Recursive method which tries to find the object within this tree.
        /// </summary>
        /// <param name="nOid">The OID of the object to find</param>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObjectDeep(int nOid)
        {
            return InternalFindObjectDeep((long)nOid);
        }

        /// <summary>
        /// Recursive method which tries to find the object within this tree.
        /// </summary>
        /// <param name="nOid">The OID of the object to find</param>
        public override IObject InternalFindObjectDeep(long nOid)
        {
            try
            {
                IObject objFoundObject = null;
                // The search order is this object, Comments, ExternalLinks, the type, then the
                // custom hook; the first match wins.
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
                     // Each collection is matched by its own OID first and then searched inside.
                     objFoundObject = ((InternalIObject)_fieldComments).InternalFindObjectDeep(nOid);
                     if (objFoundObject != null)
                     {
                         return objFoundObject;
                     }
                }

                if (_fieldExternalLinks != null)
                {
                     if (_fieldExternalLinks.OID_Long == nOid)
                    {
                        return _fieldExternalLinks;
                     }
                     objFoundObject = ((InternalIObject)_fieldExternalLinks).InternalFindObjectDeep(nOid);
                     if (objFoundObject != null)
                     {
                         return objFoundObject;
                     }
                }


                // The deep search resolves the type from its coupler when needed. It can therefore
                // trigger a fetch, and it leaves the resolved type cached.
                if (_fieldType == null && _fieldTypeId.IsLoaded)
                {
                    _fieldType = ObjectInstanceHelper.GetOrCreateServerFromCoupler<InspectionSystemType>(SessionInstance, _fieldTypeId);
                }
                if (_fieldType != null)
                {
                    if (_fieldType.OID_Long == nOid)
                    {
                        return _fieldType;
                    }
                    objFoundObject = ((InternalIObject)_fieldType).InternalFindObjectDeep(nOid);
                    if (objFoundObject != null)
                    {
                        return objFoundObject;
                    }
                }
                // The custom hook runs only when nothing in this object's own tree matched.
                objFoundObject = OnInternalFindObjectDeep(nOid);
                return objFoundObject;
            }
            catch (Exception e)
            {
                Logger.DoLog("InspectionSystem.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }
        #endregion
        #region InternalFindServerObject

        /// <summary>
        /// Recursive method which tries to find the server object within this tree.
        /// </summary>
        /// <param name="nServerObjectId">The OID of the server object to find</param>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindServerObject(int nServerObjectId)
        {
            return InternalFindServerObject((long)nServerObjectId);
        }
        
        /// <summary>
        /// Recursive method which tries to find the server object within this tree.
        /// </summary>
        /// <param name="nServerObjectId">The OID of the server object to find</param>
        public override IObject InternalFindServerObject(long nServerObjectId)
        {
            try
            {
                IObject objFoundObject = null;
                // Unlike the deep search, this one does not compare the collections' own OIDs,
                // only what they contain.
                if (OID_Long == nServerObjectId)
                {
                    return this;
                }


                if (_fieldComments != null)
                {
                     objFoundObject = ((InternalIObject)_fieldComments).InternalFindServerObject(nServerObjectId);
                     if (objFoundObject != null)
                     {
                         return objFoundObject;
                     }
                }

                if (_fieldExternalLinks != null)
                {
                     objFoundObject = ((InternalIObject)_fieldExternalLinks).InternalFindServerObject(nServerObjectId);
                     if (objFoundObject != null)
                     {
                         return objFoundObject;
                     }
                }

                // The type is compared by its coupler OID before being resolved, so it is fetched
                // only when it is the object being sought.
                if (_fieldTypeId.IsLoaded && _fieldTypeId.OID == nServerObjectId)
                {
                    if (_fieldType == null)
                    {
                        _fieldType = ObjectInstanceHelper.GetOrCreateServerFromCoupler<InspectionSystemType>(SessionInstance, _fieldTypeId);
                    }
                    Logger.DoLog("FindServerObject({0}) found {1}.", nServerObjectId, _fieldType.ObjectType);
                    return _fieldType;
                }
                objFoundObject = OnInternalFindServerObject(nServerObjectId);
                return objFoundObject;
            }
            catch (Exception e)
            {
                Logger.DoLog("InspectionSystem.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }
        #endregion
        #region InternalGetChildServerObjects

        /// <summary>
        /// Recursive method which gathers a dictionary with references to this object and all it's sub objects and sub-sub objects, etc.
        /// </summary>
        /// <param name="bOnlyIncludeLoaded">A flag indicating if only loaded child objects should be included or eventually unloaded ones should be loaded to be included into the collection.</param>
        /// <param name="nHierarchyLevel">The zero based depth level of the specific object relative to the start of the gathering.</param>
        /// <param name="dictServerObjects">The dictionary used for the gathering. 
        /// Key is the reference to the specific object and the value is the hierarchy depth.
        /// Initially the dictionary is empty and all objects are added while calling this method. </param>
        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects)
        {
            try
            {
                // The level is incremented before recursing. Example: called with 0, the
                // collections receive 1 for their children.
                nHierarchyLevel++;
                // Collections that are resource objects are skipped, and the type is not gathered
                // here at all.
                if (_fieldComments != null && !_fieldComments.IsResourceObject)
                {
                    ((InternalIObject)_fieldComments).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                if (_fieldExternalLinks != null && !_fieldExternalLinks.IsResourceObject)
                {
                    ((InternalIObject)_fieldExternalLinks).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                // The custom hook receives the already incremented level.
                OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception e)
            {
                Logger.DoLog("InspectionSystem.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }
        #endregion
        #region InternalGetChildSubObjects

        /// <summary>Recursive method which gathers a list with references to this object and all it's sub objects and sub-sub objects, etc.
        /// </summary>
        /// <param name="childObjects">The list used for the gathering.Initially the list is empty and all objects are added while calling this method.
        /// </param>
        public override void InternalGetChildSubObjects(List<IObject> childObjects)
        {
            try
            {
                // Collections that are resource objects or named objects are skipped; the type is
                // not gathered.
                if (_fieldComments != null && !_fieldComments.IsResourceObject && !_fieldComments.IsNamedObject)
                {
                    ((InternalIObject)_fieldComments).InternalGetChildSubObjects(childObjects);
                }
                if (_fieldExternalLinks != null && !_fieldExternalLinks.IsResourceObject && !_fieldExternalLinks.IsNamedObject)
                {
                    ((InternalIObject)_fieldExternalLinks).InternalGetChildSubObjects(childObjects);
                }
                OnInternalGetChildSubObjects(childObjects);
            }
            catch (Exception e)
            {
                Logger.DoLog("InspectionSystem.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }
        #endregion
        #region InternalIsReferencedInHierarchy

        /// <summary>
        /// Recursive method which tries to find the object within this tree.
        /// </summary>
        /// <param name="nOid">The OID of the object to find</param>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool InternalIsReferencedInHierarchy(int nOid)
        {
            return InternalIsReferencedInHierarchy((long)nOid);
        }

        /// <summary>
        /// Recursive method which tries to find the object within this tree.
        /// </summary>
        /// <param name="nOid">The OID of the object to find</param>
        public override bool InternalIsReferencedInHierarchy(long nOid)
        {
            try
            {
                // The check order is this object, Comments, ExternalLinks, then the type.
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

                // Only a type that is already resolved is checked. A type known only by its
                // coupler OID is not fetched here, so it is not searched.
                if (_fieldType != null)
                {
                    if (_fieldType.OID_Long == nOid)
                    {
                        return true;
                    }
                    if (((InternalIObject)_fieldType).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                }
                // The custom hook decides when nothing in this object's own tree matched.
                return OnInternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception e)
            {
                Logger.DoLog("InspectionSystem.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }
        #endregion
        #endregion
    }
}
