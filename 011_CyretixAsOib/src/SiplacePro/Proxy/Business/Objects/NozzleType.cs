using System;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.Drawing;
using System.ComponentModel;

using Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.BusinessRules;
 
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    /// <summary>
    /// Represents a <see cref="NozzleType"/> of a adapter.
    /// </summary>
    [Serializable]
    [SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework")]
    public sealed partial class NozzleType : Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, ICustomizableResourceObject, IDeserializationCallback
    {

        #region public

        #region --- Constructors ---

        /// <summary>
        /// Initializes a new instance of the <see cref="NozzleType"/> class <b>within</b>
        /// a specific <see cref="T:Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session"/> default folder.
        /// </summary>
        /// <remarks>After this has been called any modifications on the new instance are <b>not</b> running within a
        /// transaction. To commit a transaction call <see cref="T:Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session"/>.<see cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session.SaveChanges()"/>
        /// after calling this method. Otherwise use Save() to commit the transaction.</remarks>
        /// <exception cref="System.ServiceModel.CommunicationException">Thrown if a Communication Exception occurs.</exception>
        [Obsolete( "This constructor only works when connecting to one SPI adapter. Please use NozzleType(ProxyArch.Session session) if you are connecting to more than one adapter." )]
        public NozzleType()
        {
            // The scope wraps the whole retry loop, so every attempt shares one transaction and it
            // is committed once, after the loop.
            using (TransactionScope transaction = new TransactionScope(SessionInstance))
            {
                // This is the attempt counter. The loop body never increments it, so only
                // ForceCheckAlive and HandleCommunicationError, which take it by ref, move it
                // towards MaxNumberOfRetryAttempts.
                int i = 0;
                // The loop ends by break after a successful create, or when the counter reaches
                // MaxNumberOfRetryAttempts. If that maximum is zero or less, the body never runs.
                while (i < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        // A service already known to be down is probed before any call. While the
                        // session is initializing, the call is attempted anyway.
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                            // continue re-tests the loop condition, so a probe that advanced the
                            // counter can end the loop without any create call.
                            continue;
                        }
                        // With no folder given, the object goes into the session's temporary
                        // folder for nozzle types. The lookup sits inside the try, so a dropped
                        // connection here is retried as well.
                        int nIdFolder = SessionInstance.GetTempFolder(ObjectServerType.NozzleType).OID;
                        LoadData(GetChannel().CreateFromFolder(nIdFolder));
                        // The service is marked alive only after a full round trip, so later calls
                        // skip the probe.
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (CommunicationException ex)
                    {
                        // Communication and socket failures are handed to the helper and the loop
                        // goes round again; every other exception falls through to the last catch.
                        ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                    }
                    catch (Exception e)
                    {
                        // Any other exception ends the loop at once. It is logged with the
                        // constructor signature and rethrown, so the Commit below is skipped and
                        // the scope is disposed without committing.
                        Logger.DoLog("NozzleType(): Got exception!", Logger.LogLevel.Error, e);
                        throw;
                    }
                }
                // This is reached once the loop has ended, whether by break or because the attempt
                // count ran out.
                transaction.Commit();
            }
        }

        ///<summary>
        /// Initializes a new instance of the <see cref="NozzleType"/> class <b>within</b>
        /// a specific <see cref="T:Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session"/> folder <paramref name="folder"/>.
        /// </summary>
        /// <param name="folder">The folder in where the new object will be added to the root folder.</param>
        /// <remarks>After this has been called any modifications on the new instance are <b>not</b> running within a
        /// transaction. To commit a transaction call <see cref="T:Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session"/>.<see cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session.SaveChanges()"/>
        /// after calling this method. Otherwise use Save() to commit the transaction.</remarks>
        /// <exception cref="System.ServiceModel.CommunicationException">Thrown if a Communication Exception occurs.</exception>
        [Obsolete( "This constructor only works when connecting to one SPI adapter. Please use NozzleTypeProxyBiz.Folder folder, ProxyArch.Session session) if you are connecting to more than one adapter." )]
        public NozzleType(Folder folder)
        {
            // No session is passed to the base here, so SessionInstance is whatever the
            // parameterless base constructor gives. This matches the one-adapter limit in the
            // Obsolete note.
            using (TransactionScope transaction = new TransactionScope(SessionInstance))
            {
                int i = 0;
                while (i < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                            continue;
                        }
                        // A null folder throws NullReferenceException here, inside the try. That
                        // is not a communication error, so it is logged and rethrown without a
                        // retry.
                        LoadData(GetChannel().CreateFromFolder(folder.OID));
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (CommunicationException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                    }
                    catch (Exception e)
                    {
                        Logger.DoLog("NozzleType(ProxyBiz.Folder folder): Got exception!", Logger.LogLevel.Error, e);
                        throw;
                    }
                }
                transaction.Commit();
            }
        }

        ///<summary>
        /// Initializes a new instance of the <see cref="NozzleType"/> class <b>within</b>
        /// a specific <see cref="T:Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session"/> folder with the sepcified <paramref name="strName"/> and <paramref name="strUserText"/>.
        /// </summary>
        /// <param name="strName">The name of the new object.</param>
        /// <param name="strUserText">The use text of the new object.</param>
        /// <remarks>After this has been called any modifications on the new instance are <b>not</b> running within a
        /// transaction. To commit a transaction call <see cref="T:Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session"/>.<see cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session.SaveChanges()"/>
        /// after calling this method. Otherwise use Save() to commit the transaction.</remarks>
        /// <exception cref="System.ServiceModel.CommunicationException">Thrown if a Communication Exception occurs.</exception>
        [Obsolete( "This constructor only works when connecting to one SPI adapter. Please use NozzleType(string strName,string strUserText, ProxyArch.Session session) if you are connecting to more than one adapter." )]
        public NozzleType(string strName, string strUserText)
        {
            // This uses the same session source and retry pattern as the parameterless obsolete
            // form.
            using (TransactionScope transaction = new TransactionScope(SessionInstance))
            {
                int i = 0;
                while (i < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                            continue;
                        }
                        int nIdFolder = SessionInstance.GetTempFolder(ObjectServerType.NozzleType).OID;
                        // The temporary folder is chosen as in the parameterless form, and the
                        // name and user text go in the same create call.
                        LoadData(GetChannel().CreateFromFolderWithNameUserText(nIdFolder, strName, strUserText));
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (CommunicationException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                    }
                    catch (Exception e)
                    {
                        Logger.DoLog("NozzleType(string strName,string strUserText): Got exception!", Logger.LogLevel.Error, e);
                        throw;
                    }
                }
                transaction.Commit();
            }
        }

        ///<summary>
        /// Initializes a new instance of the <see cref="NozzleType"/> class <b>within</b>
        /// a specific <see cref="T:Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session"/> folder <paramref name="folder"/> with
        /// the specified <paramref name="strName"/> and <paramref name="strUserText"/>.
        /// </summary>
        /// <param name="folder">The folder in where the new object will be added to the root folder.</param>
        /// <param name="strName">The name of the new object.</param>
        /// <param name="strUserText">The use text of the new object.</param>
        /// <remarks>After this has been called any modifications on the new instance are <b>not</b> running within a
        /// transaction. To commit a transaction call <see cref="T:Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session"/>.<see cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session.SaveChanges()"/>
        /// after calling this method. Otherwise use Save() to commit the transaction.</remarks>
        /// <exception cref="System.ServiceModel.CommunicationException">Thrown if a Communication Exception occurs.</exception>
        [Obsolete( "This constructor only works when connecting to one SPI adapter. Please use NozzleType(ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session) if you are connecting to more than one adapter." )]
        public NozzleType(Folder folder, string strName, string strUserText)
        {
            // This uses the same retry and commit pattern as the other obsolete forms.
            using (TransactionScope transaction = new TransactionScope(SessionInstance))
            {
                int i = 0;
                while (i < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                            continue;
                        }
                        // As with the folder-only form, a null folder is rethrown here without a
                        // retry.
                        LoadData(GetChannel().CreateFromFolderWithNameUserText(folder.OID, strName, strUserText));
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (CommunicationException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                    }
                    catch (Exception e)
                    {
                        Logger.DoLog("NozzleType(ProxyBiz.Folder folder,string strName,string strUserText): Got exception!", Logger.LogLevel.Error, e);
                        throw;
                    }
                }
                transaction.Commit();
            }
        }

        ///<summary>
        /// Initializes a new instance of the <see cref="NozzleType"/> class <b>within</b> a specific <see cref="T:Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session"/>
        /// folder <paramref name="folder"/> with the specified <paramref name="strName"/>.
        /// </summary>
        /// <param name="folder">The folder in where the new object will be added to the root folder.</param>
        /// <param name="strName">The name of the new object.</param>
        /// <remarks>After this has been called any modifications on the new instance are <b>not</b> running within a
        /// transaction. To commit a transaction call <see cref="T:Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session"/>.<see cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session.SaveChanges()"/>
        /// after calling this method. Otherwise use Save() to commit the transaction.</remarks>
        /// <exception cref="System.ServiceModel.CommunicationException">Thrown if a Communication Exception occurs.</exception>
        [Obsolete( "This constructor only works when connecting to one SPI adapter. Please use NozzleType(ProxyBiz.Folder folder,string strName, ProxyArch.Session session) if you are connecting to more than one adapter." )]
        public NozzleType(Folder folder, string strName)
        {
            // This uses the same retry and commit pattern as the other obsolete forms.
            using (TransactionScope transaction = new TransactionScope(SessionInstance))
            {
                int i = 0;
                while (i < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                            continue;
                        }
                        // Only a name is sent here; no user text goes with the create call.
                        LoadData(GetChannel().CreateFromFolderWithName(folder.OID, strName));
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (CommunicationException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                    }
                    catch (Exception e)
                    {
                        Logger.DoLog("NozzleType(ProxyBiz.Folder folder,string strName): Got exception!", Logger.LogLevel.Error, e);
                        throw;
                    }
                }
                transaction.Commit();
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="NozzleType"/> class <b>within</b>
        /// a specific <see cref="T:Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session"/> default folder.
        /// </summary>
        /// <param name="session">
        /// The <see cref="T:Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session"/> in which the object will be created.
        /// </param>
        /// <remarks>After this has been called any modifications on the new instance are <b>not</b> running within a
        /// transaction. To commit a transaction call <see cref="T:Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session"/>.<see cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session.SaveChanges()"/>
        /// after calling this method. Otherwise use <see cref="T:ProxyArch.ProxyObject"/>.<see cref="ProxyArch.ProxyObject.Save()"/> to commit the transaction.</remarks>
        /// <exception cref="System.ServiceModel.CommunicationException">Thrown if a Communication Exception occurs.</exception>
        public NozzleType(Session session) : base( session )
        {
            // The retry and commit pattern is the same as in the obsolete forms, but
            // SessionInstance comes from the session passed to the base.
            using (TransactionScope transaction = new TransactionScope(SessionInstance))
            {
                int i = 0;
                while (i < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                            continue;
                        }
                        // As in the parameterless form, the default target is the session's
                        // temporary folder for nozzle types.
                        int nIdFolder = SessionInstance.GetTempFolder(ObjectServerType.NozzleType).OID;
                        LoadData(GetChannel().CreateFromFolder(nIdFolder));
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (CommunicationException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                    }
                    catch (Exception e)
                    {
                        Logger.DoLog("NozzleType(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, e);
                        throw;
                    }
                }
                transaction.Commit();
            }
        }


        /// <summary>
        /// Initializes a new instance of the <see cref="NozzleType"/> class <b>within</b>
        /// a specific <see cref="T:Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session"/> folder <paramref name="folder"/>.
        /// </summary>
        /// <param name="folder">
        /// The folder in which the new object will be added to the folder <paramref name="folder"/>.
        /// </param>
        /// <param name="session">
        /// The <see cref="T:Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session"/> in which the object will be created.
        /// </param>
        /// <remarks>After this has been called any modifications on the new instance are <b>not</b> running within a
        /// transaction. To commit a transaction call <see cref="T:Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session"/>.<see cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session.SaveChanges()"/>
        /// after calling this method. Otherwise use <see cref="T:ProxyArch.ProxyObject"/>.<see cref="ProxyArch.ProxyObject.Save()"/> to commit the transaction.</remarks>
        /// <exception cref="System.ServiceModel.CommunicationException">Thrown if a Communication Exception occurs.</exception>
        public NozzleType(Folder folder, Session session) : base(session)
        {
            // This uses the same pattern as the session-only form, with a chosen folder.
            using (TransactionScope transaction = new TransactionScope(SessionInstance))
            {
                int i = 0;
                while (i < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                            continue;
                        }
                        // A null folder fails here and is rethrown without a retry.
                        LoadData(GetChannel().CreateFromFolder(folder.OID));
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (CommunicationException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                    }
                    catch (Exception e)
                    {
                        Logger.DoLog("NozzleType(ProxyBiz.Folder folder, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, e);
                        throw;
                    }
                }
                transaction.Commit();
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="NozzleType"/> class <b>within</b>
        /// a specific <see cref="T:Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session"/> default folder with the sepcified <paramref name="strName"/> and <paramref name="strUserText"/>.
        ///</summary>
        /// <param name="strName">
        /// The name of the new object.
        /// </param>
        /// <param name="strUserText">
        /// The use text of the new object.
        /// </param>
        /// <param name="session">
        /// The <see cref="T:Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session"/> in which the object will be created.
        /// </param>
        /// <remarks>After this has been called any modifications on the new instance are <b>not</b> running within a
        /// transaction. To commit a transaction call <see cref="T:Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session"/>.<see cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session.SaveChanges()"/>
        /// after calling this method. Otherwise use <see cref="T:ProxyArch.ProxyObject"/>.<see cref="ProxyArch.ProxyObject.Save()"/> to commit the transaction.</remarks>
        /// <exception cref="System.ServiceModel.CommunicationException">Thrown if a Communication Exception occurs.</exception>
        public NozzleType(string strName, string strUserText, Session session) : base(session)
        {
            // The session comes from the base, and the create goes into the temporary folder.
            using (TransactionScope transaction = new TransactionScope(SessionInstance))
            {
                int i = 0;
                while (i < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                            continue;
                        }
                        // The folder lookup is inside the try, so it is retried on a dropped
                        // connection.
                        int nIdFolder = SessionInstance.GetTempFolder(ObjectServerType.NozzleType).OID;
                        LoadData(GetChannel().CreateFromFolderWithNameUserText(nIdFolder, strName, strUserText));
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (CommunicationException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                    }
                    catch (Exception e)
                    {
                        Logger.DoLog("NozzleType(string strName,string strUserText, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, e);
                        throw;
                    }
                }
                transaction.Commit();
            }
        }

        ///<summary>
        /// Initializes a new instance of the <see cref="NozzleType"/> class <b>within</b>
        /// a specific <see cref="T:Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session"/> folder <paramref name="folder"/> with
        /// the specified <paramref name="strName"/> and <paramref name="strUserText"/>.
        /// </summary>
        /// <param name="folder">
        /// The folder in which the new object will be added to the folder <paramref name="folder"/>.
        /// </param>
        /// <param name="strName">
        /// The name of the new object.
        /// </param>
        /// <param name="strUserText">
        /// The use text of the new object.
        /// </param>
        /// <param name="session">
        /// The <see cref="T:Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session"/> in which the object will be created.
        /// </param>
        /// <remarks>After this has been called any modifications on the new instance are <b>not</b> running within a
        /// transaction. To commit a transaction call <see cref="T:Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session"/>.<see cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session.SaveChanges()"/>
        /// after calling this method. Otherwise use <see cref="T:ProxyArch.ProxyObject"/>.<see cref="ProxyArch.ProxyObject.Save()"/> to commit the transaction.</remarks>
        /// <exception cref="System.ServiceModel.CommunicationException">Thrown if a Communication Exception occurs.</exception>
        public NozzleType(Folder folder, string strName, string strUserText, Session session) : base(session)
        {
            // This uses the same pattern as the other session forms.
            using (TransactionScope transaction = new TransactionScope(SessionInstance))
            {
                int i = 0;
                while (i < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                            continue;
                        }
                        // Name and user text go in one create call, so they arrive together with
                        // the new object.
                        LoadData(GetChannel().CreateFromFolderWithNameUserText(folder.OID, strName, strUserText));
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (CommunicationException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                    }
                    catch (Exception e)
                    {
                        Logger.DoLog("NozzleType(ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, e);
                        throw;
                    }
                }
                transaction.Commit();
            }
        }

        ///<summary>
        /// Initializes a new instance of the <see cref="NozzleType"/> class <b>within</b> a specific <see cref="T:Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session"/>
        /// folder <paramref name="folder"/> with the specified <paramref name="strName"/>.
        /// </summary>
        /// <param name="folder">
        /// The folder in which the new object will be added to the folder <paramref name="folder"/>.
        /// </param>
        /// <param name="strName">
        /// The name of the new object.
        /// </param>
        /// <param name="session">
        /// The <see cref="T:Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session"/> in which the object will be created.
        /// </param>
        /// <remarks>After this has been called any modifications on the new instance are <b>not</b> running within a
        /// transaction. To commit a transaction call <see cref="T:Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session"/>.<see cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session.SaveChanges()"/>
        /// after calling this method. Otherwise use <see cref="T:ProxyArch.ProxyObject"/>.<see cref="ProxyArch.ProxyObject.Save()"/> to commit the transaction.</remarks>
        /// <exception cref="System.ServiceModel.CommunicationException">Thrown if a Communication Exception occurs.</exception>
        public NozzleType(Folder folder, string strName, Session session) : base(session)
        {
            // This uses the same pattern as the other session forms.
            using (TransactionScope transaction = new TransactionScope(SessionInstance))
            {
                int i = 0;
                while (i < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                            continue;
                        }
                        // Only a name is sent here; no user text goes with the create call.
                        LoadData(GetChannel().CreateFromFolderWithName(folder.OID, strName));
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (CommunicationException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                    }
                    catch (Exception e)
                    {
                        Logger.DoLog("NozzleType(ProxyBiz.Folder folder,string strName, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, e);
                        throw;
                    }
                }
                transaction.Commit();
            }
        }
       #endregion

        #region --- Basic Services ---

        /// <summary>
        /// Loads an existing <see cref="NozzleType"/> object from the server.
        /// </summary>
        /// <param name="nOid">The object id of the object to load.</param>
        /// <exception cref="System.ServiceModel.CommunicationException">Thrown if a Communication Exception occurs.</exception>
        internal NozzleType(int nOid, Session session) : base( session )
        {
            // Loads by object id, with the same retry rules as creation but outside any
            // transaction scope.
            Load( nOid );
        }

        /// <summary>
        /// Loads an existing <see cref="NozzleType"/> object from the server.
        /// </summary>
        /// <param name="strPath">The full path of the object to load.</param>
        /// <exception cref="System.ServiceModel.CommunicationException">Thrown if a Communication Exception occurs.</exception>
        internal NozzleType(string strPath, Session session) : base( session )
        {
            // Loads by full path, also outside any transaction scope.
            Load( strPath );
        }

        /// <summary>
        /// Initializes a new <see cref="NozzleType"/> object based on the given data object.
        /// </summary>
        /// <param name="data">
        /// The data container specifying the proxy object to create.
        /// </param>
        internal NozzleType(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NozzleType data, Session session) : base( session )
        {
            // No server call is made: the proxy is filled from data already received.
            LoadData( data );
        }

        /// <summary>
        /// Initializes a new <see cref="NozzleType"/> object based on the given data object.
        /// </summary>
        /// <param name="data">
        /// The data container specifying the proxy object to create.
        /// </param>
        internal NozzleType(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.NamedObjectBase data, Session session) : base( session )
        {
            // This is an explicit cast. Data that is not a nozzle-type container throws
            // InvalidCastException here, while null passes the cast and reaches LoadData as null.
            LoadData( (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NozzleType)data );
        }

        /// <summary>
        /// Loads an existing <see cref="NozzleType"/> object from the server.
        /// </summary>
        /// <param name="nOid">The object id of the object to load.</param>
        private void Load(int nOid)
        {
            // This counter is advanced only by the helpers, as in the constructors.
            int i = 0;
            while (i < SessionInstance.MaxNumberOfRetryAttempts)
            {
                try
                {
                    // The probe rule is the same as in the constructors: skip it only while the
                    // session is initializing.
                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                    {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                        continue;
                    }
                    // On success the service is marked alive and the loop ends. Communication and
                    // socket errors are retried.
                    LoadData(GetChannel().LoadNi(nOid));
                    SessionInstance.IsServiceAlive = true;
                    break;
                }
                catch (CommunicationException ex)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                }
                catch (System.Net.Sockets.SocketException ex)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                }
                catch (Exception e)
                {
                    // Any other error is logged and rethrown at once, without a retry.
                    Logger.DoLog("NozzleType.Load(int nOid): Got exception!", Logger.LogLevel.Error, e);
                    throw;
                }
            }
        }

        /// <summary>
        /// Loads an existing <see cref="NozzleType"/> object from the server.
        /// </summary>
        /// <param name="strPath">The full path of the object to load.</param>
        private void Load(string strPath)
        {
            // The counter and probe rules are the same as in the id form.
            int i = 0;
            while (i < SessionInstance.MaxNumberOfRetryAttempts)
            {
                try
                {
                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                    {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                        continue;
                    }
                    // The object is fetched by path with the same LoadNi entry as the id form.
                    LoadData(GetChannel().LoadNi(strPath));
                    SessionInstance.IsServiceAlive = true;
                    break;
                }
                catch (CommunicationException ex)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                }
                catch (System.Net.Sockets.SocketException ex)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                }
                catch (Exception e)
                {
                    // Any other error is logged and rethrown at once, without a retry.
                    Logger.DoLog("NozzleType.Load(string strPath): Got exception!", Logger.LogLevel.Error, e);
                    throw;
                }
            }
        }

        #endregion

        #region --- Instance Management ---

        /// <summary>
        /// This runs after deserialization, when no constructor has bound a session to the object.
        /// </summary>
        void IDeserializationCallback.OnDeserialization(object sender) 
        {
            // The session has to be bound first, because the cache registration and the parent
            // links below use it.
            SetSessionInstance(Session.InitializingSessionForDeserialization);

            // Only resource objects are added, registered under their OID in the session's static
            // object cache. The check also skips this step when no session was bound.
            if (_session != null && IsResourceObject)
            {
                _session.ObjectCache.AddStaticObject(OID, this);
            }

            // Parent links are restored last, once the session and the cache entry are in place.
            SetParentsAfterDeserialization();
        }

        /// <summary>
        /// This is the base-class load entry. The as-cast turns data of any other type, or null,
        /// into a silent no-op.
        /// </summary>
        internal override void LoadDataFromBase(ObjectBase data)
        {
            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NozzleType dataAggregate = data as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NozzleType;

            if (dataAggregate != null)
                LoadData(dataAggregate);
        }
        #endregion

        #region --- ICustomizableResourceObject ---
        /// <summary>
        /// Server business rule implementation.
        /// </summary>
        /// <param name="proxyReturn">The created object retunred by base.Create(...).</param>
        /// <param name="folder">The folder in which the object will be/has been created.</param>
        /// <param name="sourceNozzleType">The source <see cref="NozzleType"/> object to form a copy from,
        /// set only if the object has been created via a copy action.</param>
        /// <param name="identity">Optional. In the case of a create or update operation it specifies the
        /// identifier details to use in the process. If set the create failed because of an name conflict
        /// the client can use the identifier to create a name which fits into the surroundings.
        /// If set to <b>null</b> a unique name will be created.</param>
        /// <returns>
        /// The customized <see cref="Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.NozzleType"/> object.
        /// </returns> 
        private static NozzleType OnCreateCustomNozzleTypeBusinessRuleCheck(NozzleType proxyReturn, Folder folder, NozzleType sourceNozzleType, ref Identity identity)
        {
            // The created object comes back unchanged, and identity is left as it was passed in.
            return proxyReturn;
        }

        private void OnCopyDefaultsBusinessRuleCheck(NozzleType nozzleType)
        {
            BusinessRuleReload();
        }
		#endregion
        #endregion

        #region private

        #region --- Private Fields ---
        private Color _fieldTypeRingColor;
        private Color _fieldSortRingColor;
        /// <summary>
        /// The enum fields start at Undefined until LoadData fills them from the server.
        /// </summary>
        private NozzleSort _fieldSort = NozzleSort.Undefined;
        private NozzleMaterial _fieldMaterial = NozzleMaterial.Undefined;
        private bool _fieldConcave = false;
        private double _fieldConcaveDiameter = 0.0;
        private double _fieldConcaveWidth = 0.0;
        private double _fieldFlatDiameter = 0.0;
        private double _fieldVacuumCrossSection = 0.0;
        private int _fieldMCNumber = 0;
        /// <summary>
        /// This one starts at 10000, while the other vacuum values here start at 0.
        /// </summary>
        private int _fieldMaxVacOpen = 10000;
        private int _fieldMinVacDiff = 0;
        private int _fieldCubicVac = 0;
        private int _fieldNonCubicVac = 0;
        private int _fieldVacTolLeaky = 0;
        private int _fieldVacTolDirty = 0;
        private bool _fieldSupports0201 = false;
        private NozzleCrossSection _fieldCrossSection;
        private ResourceIDs _fieldBaseTypeID = ResourceIDs.Undefined;
        private double _fieldMaxDiameter = 0.0;
        private double _fieldRealHeight = 0.0;
        private bool _fieldCanHandleSmallForces = false;
        private bool _fieldIsLowForce = false;
        private bool _fieldForceContactlessPickup = false;
        private bool _fieldSupports01005 = false;
        private DictionaryProxy<int, string> _fieldComments;
        private double _fieldMass = 0.0;
        private double _fieldComponentAdhesionCoefficient = 0.0;
        private double _fieldDpMomentOfInertia = 0.0;
        /// <summary>
        /// This defaults to Axis_180, unlike the other enum fields, which start at Undefined.
        /// </summary>
        private RotationSymetryAxisAngle _fieldRotationSymetryAxisAngle = RotationSymetryAxisAngle.Axis_180;
        private bool _fieldIdScan = false;
        private int _fieldScanId = 0;
        private bool _fieldSupports03015 = false;
        private bool _fieldHasAdvancedSettings = false;
        private RotationSymetricOutline _fieldInterferingOutline;
        private ListProxy<ExternalLink> _fieldExternalLinks;
        private bool _fieldIsMechanicalGripper = false;
        private bool _fieldSoftTouch = false;
        private double _fieldAllowedMaximumForce = 0;
        private double _fieldNominalHeight = 0;
        /// <summary>
        /// Both measure modes default to Check.
        /// </summary>
        private NozzleMeasureMode _fieldNozzleMeasureModeVacuum = NozzleMeasureMode.Check;
        private NozzleMeasureMode _fieldNozzleMeasureModeHeight = NozzleMeasureMode.Check;
        /// <summary>
        /// This defaults to true, unlike the other flags here, which start at false.
        /// </summary>
        private bool _fieldRejectPossible = true;
        #endregion

        #region --- Private Properties ---
        /// <summary>
        /// This is the backing field for AdvancedSettings; null means no advanced settings are set.
        /// </summary>
        private AdvancedNozzleSettings _fieldAdvancedSettings;
        [Documentation("Advanced settings of the nozzle type.")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Aggregate)]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public AdvancedNozzleSettings AdvancedSettings
        {
            get
            {
                return _fieldAdvancedSettings;
            }
            set
            {
                // Resource objects are read-only through this setter. The call is logged as a
                // warning and returns without throwing and without changing anything.
                if ( IsResourceObject )
                {
					Logger.DoLog("NozzleType.AdvancedSettings: Calling setter on a Resource object will just return. Please adjust the client code to check if IsResourceObject before making calls.", Logger.LogLevel.Warn);
					 return;
 				}
                // No server call is made when nothing changes. For a non-null current value, its
                // Equals decides; a change from null to null also returns here.
                if ((_fieldAdvancedSettings != null && _fieldAdvancedSettings.Equals(value)) || (_fieldAdvancedSettings == null && value == null))
                    return;
                // The session check on value runs before any transaction is opened.
                ValidateObjectSessionInstances(value);
                using (TransactionScope transaction = new TransactionScope(SessionInstance))
                {
                    int i = 0;
                    while (i < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                                continue;
                            }
                            if (value != null)
                            {
                                // The server is updated first. If this call throws, the rollback
                                // record and the local field stay as they were, so a retry starts
                                // from the same state.
                                GetChannel().set_AdvancedSettings(
                                    OID,
                                    value.OID
                                    );                                
                                // The old value is recorded before it is overwritten, so a
                                // rollback can put it back.
                                RollbackManager.Set(_fieldAdvancedSettings, PropertyId.NozzleType_AdvancedSettings, this);
                                _fieldAdvancedSettings = value;
                                // The new settings take this object as their parent and join its
                                // sub-object cache, so they are tracked together with it.
                                _fieldAdvancedSettings.SetParent(this, false, true);
                                _fieldAdvancedSettings.AddToServerObjectSubObjectCache(this);
                            }
                            else
                            {
                                // This branch is only reached with a non-null old value, because a
                                // null-to-null change already returned above.
                                GetChannel().set_AdvancedSettings(
                                    OID,
                                    null
                                    );                                
                                // The old value is recorded before it is detached and cleared,
                                // just as in the non-null branch.
                                RollbackManager.Set(_fieldAdvancedSettings, PropertyId.NozzleType_AdvancedSettings, this);
                                // With no named server parent there is nothing to detach from, but
                                // the field is still cleared.
                                if (ServerParentNamed != null)
                                {
                                    ServerParentNamed.RemoveSubObject(_fieldAdvancedSettings);
                                }
                                _fieldAdvancedSettings = null;
                            }
                            // This is set only after local state has been updated, so an exception
                            // thrown earlier in the pass leaves the flag as it was.
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (CommunicationException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                        }
                        catch (Exception e)
                        {
                            // Only non-communication errors reach here. They are logged and
                            // rethrown, so the commit below is skipped.
                            Logger.DoLog("NozzleType:ProxyBiz.AdvancedNozzleSettings AdvancedSettings: Got exception!", Logger.LogLevel.Error, e);
                            throw;
                        }
                    }
                    // The early returns above leave before any scope is opened, so only a real
                    // change reaches this commit.
                    transaction.Commit();
                }
            }
        }

        #endregion

	    #endregion
    }
}
