/*
 * Keeps a local copy of a support pin type that lives on a remote server, and forwards creation,
 * property changes and collection edits to that server through a per-session service channel.
 * Nearly every server call follows one pattern: an optional TransactionScope, then a loop capped
 * by SessionInstance.MaxNumberOfRetryAttempts that first checks whether the service is alive,
 * retries on CommunicationException and SocketException, and logs and rethrows any other
 * exception. LoadData is the single place where server data fills the fields and builds or merges
 * the Comments, RotationSymetricalOutline and ExternalLinks children. Notifications, IUndo.Undo
 * and the Find and GetChild walks all work on those same fields.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Net.Sockets;
    using System.Runtime.Serialization;
    using System.ServiceModel;

    using Cyretix.As.Oib.Common.Proxy.Logging;
    using CommObjects = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
    using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
    using Cyretix.As.Oib.SiplacePro.Proxy.Technical.Attributes;
    using Cyretix.As.Oib.SiplacePro.Proxy.Types;
    using ProxyArch = Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
    using ProxyBiz = Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects;
    using ProxyBizTypes = Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
    using ProxyTypes = Cyretix.As.Oib.SiplacePro.Proxy.Types;
    using ProxyArchTypes = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;

    //
    // Summary:
    //     SupportPinType Proxy
    [Serializable]
    [SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework")]
    public sealed class SupportPinType : ServerObjectBase, IDeserializationCallback, IProxy, IUndo
    {
        /// <summary>
        /// Runs after the runtime rebuilds this object from a serialized stream, when it has no
        /// live session yet. It first adopts the session that is marked as initializing for
        /// deserialization, so the cache registration and parent restoration below have a session
        /// to work with. Parent links are restored last, once the session is in place.
        /// </summary>
        void IDeserializationCallback.OnDeserialization(object sender)
        {
            SetSessionInstance(ProxyArch.Objects.Session.InitializingSessionForDeserialization);
            
            // The null test covers the case where no session is available after the call above.
            // Only resource objects go into the cache's static table, keyed by OID. Other objects
            // are not registered here.
            if (_session != null && IsResourceObject)
            {
                _session.ObjectCache.AddStaticObject(OID, this);
            }

            SetParentsAfterDeserialization();
        }
        
        /// <summary>
        /// These fields are the local copies that the getters return without contacting the server.
        /// LoadData, update notifications and Undo overwrite them, and each setter changes its
        /// field only after the server call succeeds.
        /// </summary>
        private Color _fieldColor;
        /// <summary>
        /// Created once, on the first LoadData, and kept after that. Later loads merge into this
        /// same dictionary proxy, so references handed out through Comments, and the event hookups
        /// made at creation, stay attached to one instance.
        /// </summary>
        private ProxyArch.Collections.DictionaryProxy<int, string> _fieldComments;
        /// <summary>
        /// Starts as Undefined, which matches the DefaultValue attribute on BaseTypeID, until
        /// LoadData replaces it with the server value.
        /// </summary>
        private ProxyBizTypes.ResourceIDs _fieldBaseTypeID = ProxyBizTypes.ResourceIDs.Undefined;
        /// <summary>
        /// The initial 2 here and the initial 1 below match the DefaultValue attributes on
        /// DefaultRadiusTolerance and MinimumRadiusAccuracy. Every LoadData overwrites both with
        /// the server values.
        /// </summary>
        private double _fieldDefaultRadiusTolerance = (double)2;
        private double _fieldMinimumRadiusAccuracy = (double)1;
        /// <summary>
        /// Holds the single outline child. It is null when the server data has no outline. LoadData
        /// either reloads the proxy in place or replaces it, depending on whether the OID and
        /// object type still match.
        /// </summary>
        private RotationSymetricOutline _fieldRotationSymetricalOutline;
        private int _fieldStationDeviceId = 0;
        /// <summary>
        /// Like the comments dictionary, this list proxy is built on the first load only. Later
        /// loads synchronize its contents instead of replacing the instance.
        /// </summary>
        private ProxyArch.Collections.ListProxy<ExternalLink> _fieldExternalLinks;

        /// <summary>
        /// Constructor. Creates a new SupportPinType proxy object and the actual server object within a temporary folder. 
        /// </summary>
        /// <remarks>
        /// This constructor only works when connecting to one SPI adapter.
        /// Please use <see cref="SupportPinType(Session session)">this constructor</see>.
        /// </remarks>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use SupportPinType(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public SupportPinType()
        {
            // No session is passed, so the base default constructor runs and SessionInstance is
            // whatever the base class supplies. The whole create runs in one TransactionScope. An
            // exception other than the two communication kinds leaves the using block before
            // Commit is reached.
            using (TransactionScope transaction = new TransactionScope(SessionInstance))
            {
                // Counts attempts. The helpers below take this counter by reference, so the
                // changes they make to it decide when the while condition stops further tries.
                int commIteration = 0;
                while (commIteration < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        // When the session marks the service as down and is not initializing, the
                        // alive check runs in place of the server call. The continue then re-tests
                        // the loop condition, so the loop goes on only while the counter the
                        // helper updated is still below the limit.
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref commIteration);
                            continue;
                        }

                        // An object created without a folder goes into the session's temp folder
                        // for support pin types. The folder OID is fetched again on every attempt,
                        // inside the try, so a failure to get it is handled like the create call
                        // itself.
                        int folderOid = SessionInstance.GetTempFolder(ObjectServerType.SupportPinType).OID;
                        // The create call returns the new object's data, and LoadData copies it
                        // into this proxy, including its OID and the children it has.
                        LoadData(GetChannel().CreateFromFolder(folderOid));
                        // A successful call sets the alive flag, so later calls skip the alive
                        // check until something clears the flag again.
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (CommunicationException e)
                    {
                        // Communication and socket failures go to the helper together with the
                        // counter, and the loop tries again while the counter stays below
                        // MaxNumberOfRetryAttempts. For example, with a limit of 3 and a helper
                        // that adds one per failure, three failed calls end the loop.
                        ReliableChannelHelper.HandleCommunicationError(ref commIteration, e, SessionInstance);
                    }
                    catch (SocketException e)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref commIteration, e, SessionInstance);
                    }
                    catch (Exception e)
                    {
                        // Any other exception is logged with this constructor's signature and
                        // rethrown unchanged, which ends construction.
                        Logger.DoLog("SupportPinType(): Got exception!", Logger.LogLevel.Error, e);
                        throw;
                    }
                }
                // Commit runs once the loop has ended. The scope is then disposed at the end of
                // the using block.
                transaction.Commit();
            }

        }

        /// <summary>
        /// Constructor. Creates a new SupportPinType proxy object as well as the actual server object.
        /// </summary>
        /// <param name="folder">Folder below which the SupportPinType is to be created.</param>
        /// <remarks>
        /// This constructor only works when connecting to one SPI adapter.
        /// Please use <see cref="SupportPinType(Folder folder, Session session)">this constructor</see>.
        /// </remarks>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use SupportPinTypeProxyBiz.Folder folder, ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public SupportPinType(ProxyBiz.Folder folder)
        {
            // Same flow as the temp-folder constructor, except that the object is created below
            // the given folder. folder.OID is read inside the try, so a null folder raises a
            // NullReferenceException that the general catch logs and rethrows.
            using (TransactionScope transaction = new TransactionScope(SessionInstance))
            {
                int commIteration = 0;
                while (commIteration < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref commIteration);
                            continue;
                        }

                        LoadData(GetChannel().CreateFromFolder(folder.OID));
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (CommunicationException e)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref commIteration, e, SessionInstance);
                    }
                    catch (SocketException e)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref commIteration, e, SessionInstance);
                    }
                    catch (Exception e)
                    {
                        Logger.DoLog("SupportPinType(ProxyBiz.Folder folder): Got exception!", Logger.LogLevel.Error, e);
                        throw;
                    }
                }
                transaction.Commit();
            }
        }

        /// <summary>
        /// Constructor. Creates a new SupportPinType proxy object as well as the actual server object.
        /// </summary>
        /// <param name="strName">Creates the Supportpintype with the Name.</param>
        /// <param name="strUserText">Creates the Supportpintype with the Usertext.</param>
        /// <remarks>
        /// This constructor only works when connecting to one SPI adapter.
        /// Please use <see cref="SupportPinType(string strName,string strUserText,Session session)">this constructor</see>.
        /// </remarks>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use SupportPinType(string strName,string strUserText, ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public SupportPinType(string strName, string strUserText)
        {
            // Sends the name and user text in the same create call as the temp folder, so the
            // server receives them together with the creation rather than through later property
            // calls.
            using (TransactionScope transaction = new TransactionScope(SessionInstance))
            {
                int commIteration = 0;
                while (commIteration < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref commIteration);
                            continue;
                        }
                        
                        int folderOid = SessionInstance.GetTempFolder(ObjectServerType.SupportPinType).OID;
                        LoadData(GetChannel().CreateFromFolderWithNameUserText(folderOid, strName, strUserText));
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (CommunicationException ce)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref commIteration, ce, SessionInstance);
                    }
                    catch (SocketException ce)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref commIteration, ce, SessionInstance);
                    }
                    catch (Exception e)
                    {
                        Logger.DoLog("SupportPinType(string strName,string strUserText): Got exception!", Logger.LogLevel.Error, e);
                        throw;
                    }
                }
                transaction.Commit();
            }
        }

        /// <summary>
        /// Constructor. Creates a new SupportPinType proxy object as well as the actual server object.
        /// </summary>
        /// <param name="folder">Folder below which the Supportpintype is to be created.</param>
        /// <param name="strName">Creates the Supportpintype with the Name.</param>
        /// <param name="strUserText">Creates the Supportpintype with the Usertext.</param>
        /// <remarks>
        /// This constructor only works when connecting to one SPI adapter.
        /// Please use <see cref="SupportPinType(Folder folder, string strName,string strUserText, Session session)">this constructor</see>.
        /// </remarks>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use SupportPinType(ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public SupportPinType(ProxyBiz.Folder folder, string strName, string strUserText)
        {
            // Combines an explicit folder with the name and user text in one create call. The
            // null-folder behavior is the same as in the folder-only constructor.
            using (TransactionScope transaction = new TransactionScope(SessionInstance))
            {
                int commIteration = 0;
                while (commIteration < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref commIteration);
                            continue;
                        }

                        LoadData(GetChannel().CreateFromFolderWithNameUserText(folder.OID, strName, strUserText));
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (CommunicationException ce)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref commIteration, ce, SessionInstance);
                    }
                    catch (SocketException ce)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref commIteration, ce, SessionInstance);
                    }
                    catch (Exception e)
                    {
                        Logger.DoLog("SupportPinType(ProxyBiz.Folder folder,string strName,string strUserText): Got exception!", Logger.LogLevel.Error, e);
                        throw;
                    }
                }
                transaction.Commit();
            }
        }

        /// <summary>
        /// Constructor. Creates a new SupportPinType proxy object as well as the actual server object.
        /// </summary>
        /// <param name="folder">Folder below which the Supportpintype is to be created.</param>
        /// <param name="strName">Creates the Supportpintype with the Name.</param>
        /// <remarks>
        /// This constructor only works when connecting to one SPI adapter.
        /// Please use <see cref="SupportPinType(Folder folder,string strName, Session session)">this constructor</see>.
        /// </remarks>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use SupportPinType(ProxyBiz.Folder folder,string strName, ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public SupportPinType(ProxyBiz.Folder folder, string strName)
        {
            // Sends the folder and the name only, through CreateFromFolderWithName, so no user
            // text reaches the server.
            using (TransactionScope transaction = new TransactionScope(SessionInstance))
                {
                    int commIteration = 0;
                    while (commIteration < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref commIteration);
                                continue;
                            }

                            LoadData(GetChannel().CreateFromFolderWithName(folder.OID, strName));
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (CommunicationException ce)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref commIteration, ce, SessionInstance);
                        }
                        catch (SocketException ce)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref commIteration, ce, SessionInstance);
                        }
                        catch (Exception e)
                        {
                            Logger.DoLog("SupportPinType(ProxyBiz.Folder folder,string strName): Got exception!", Logger.LogLevel.Error, e);
                            throw;
                        }
                    }
                    transaction.Commit();
                }
        }

        /// <summary>
        /// Constructor. Creates a new SupportPinType proxy object as well as the actual server object within a temporary folder. 
        /// </summary>
        public SupportPinType(ProxyArch.Objects.Session session)
            : base(session)
        {
            // This is the session-taking form. The session goes to the base constructor before the
            // transaction opens, so the channel lookup, the retry limit and the temp folder all
            // come from that session.
            using (TransactionScope transaction = new TransactionScope(SessionInstance))
            {
                int commIteration = 0;
                while (commIteration < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref commIteration);
                            continue;
                        }

                        int folderOid = SessionInstance.GetTempFolder(ObjectServerType.SupportPinType).OID;
                        LoadData(GetChannel().CreateFromFolder(folderOid));
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (CommunicationException e)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref commIteration, e, SessionInstance);
                    }
                    catch (SocketException e)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref commIteration, e, SessionInstance);
                    }
                    catch (Exception e)
                    {
                        Logger.DoLog("SupportPinType(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, e);
                        throw;
                    }
                }
                transaction.Commit();
            }

        }

        /// <summary>
        /// Constructor. Creates a new SupportPinType proxy object as well as the actual server object.
        /// </summary>
        /// <param name="folder">Folder below which the SupportPinType is to be created.</param>
        public SupportPinType(ProxyBiz.Folder folder, ProxyArch.Objects.Session session)
            : base(session)
        {
            // Same as the obsolete folder constructor, but the explicit session is set first and
            // used for the transaction and every retry.
            using (TransactionScope transaction = new TransactionScope(SessionInstance))
            {
                int commIteration = 0;
                while (commIteration < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref commIteration);
                            continue;
                        }

                        LoadData(GetChannel().CreateFromFolder(folder.OID));
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (CommunicationException e)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref commIteration, e, SessionInstance);
                    }
                    catch (SocketException e)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref commIteration, e, SessionInstance);
                    }
                    catch (Exception e)
                    {
                        Logger.DoLog("SupportPinType(ProxyBiz.Folder folder, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, e);
                        throw;
                    }
                }
                transaction.Commit();
            }
        }

        /// <summary>
        /// Constructor. Creates a new SupportPinType proxy object as well as the actual server object.
        /// </summary>
        /// <param name="strName">Creates the Supportpintype with the Name.</param>
        /// <param name="strUserText">Creates the Supportpintype with the Usertext.</param>
        public SupportPinType(string strName, string strUserText,ProxyArch.Objects.Session session)
            : base(session)
        {
            // Temp-folder creation with name and user text, bound to the given session.
            using (TransactionScope transaction = new TransactionScope(SessionInstance))
            {
                int commIteration = 0;
                while (commIteration < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref commIteration);
                            continue;
                        }
                        
                        int folderOid = SessionInstance.GetTempFolder(ObjectServerType.SupportPinType).OID;
                        LoadData(GetChannel().CreateFromFolderWithNameUserText(folderOid, strName, strUserText));
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (CommunicationException ce)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref commIteration, ce, SessionInstance);
                    }
                    catch (SocketException ce)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref commIteration, ce, SessionInstance);
                    }
                    catch (Exception e)
                    {
                        Logger.DoLog("SupportPinType(string strName,string strUserText, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, e);
                        throw;
                    }
                }
                transaction.Commit();
            }
        }

        /// <summary>
        /// Constructor. Creates a new SupportPinType proxy object as well as the actual server object.
        /// </summary>
        /// <param name="folder">Folder below which the Supportpintype is to be created.</param>
        /// <param name="strName">Creates the Supportpintype with the Name.</param>
        /// <param name="strUserText">Creates the Supportpintype with the Usertext.</param>
        public SupportPinType(ProxyBiz.Folder folder, string strName, string strUserText,ProxyArch.Objects.Session session)
            : base(session)
        {
            // Creation below the folder with name and user text in one call, on the given session.
            using (TransactionScope transaction = new TransactionScope(SessionInstance))
            {
                int commIteration = 0;
                while (commIteration < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref commIteration);
                            continue;
                        }

                        LoadData(GetChannel().CreateFromFolderWithNameUserText(folder.OID, strName, strUserText));
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (CommunicationException ce)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref commIteration, ce, SessionInstance);
                    }
                    catch (SocketException ce)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref commIteration, ce, SessionInstance);
                    }
                    catch (Exception e)
                    {
                        Logger.DoLog("SupportPinType(ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, e);
                        throw;
                    }
                }
                transaction.Commit();
            }
        }

        /// <summary>
        /// Constructor. Creates a new SupportPinType proxy object as well as the actual server object.
        /// </summary>
        /// <param name="folder">Folder below which the Supportpintype is to be created.</param>
        /// <param name="strName">Creates the Supportpintype with the Name.</param>
        public SupportPinType(ProxyBiz.Folder folder, string strName,ProxyArch.Objects.Session session)
            : base(session)
        {
            // Creation below the folder with a name only, on the given session.
            using (TransactionScope transaction = new TransactionScope(SessionInstance))
            {
                int commIteration = 0;
                while (commIteration < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref commIteration);
                            continue;
                        }

                        LoadData(GetChannel().CreateFromFolderWithName(folder.OID, strName));
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (CommunicationException ce)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref commIteration, ce, SessionInstance);
                    }
                    catch (SocketException ce)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref commIteration, ce, SessionInstance);
                    }
                    catch (Exception e)
                    {
                        Logger.DoLog("SupportPinType(ProxyBiz.Folder folder,string strName, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, e);
                        throw;
                    }
                }
                transaction.Commit();
            }
        }

        /// <summary>
        /// These internal constructors wrap server objects that already exist instead of creating
        /// new ones. The OID and path forms fetch the data with a retry loop. The data forms copy a
        /// record the caller already holds.
        /// </summary>
        internal SupportPinType(int nOid, ProxyArch.Objects.Session session)
            : base(session)
        {
            Load(nOid);
        }

        /// <summary>
        /// Looks the object up by path on the server rather than by OID, otherwise the same as the
        /// OID form.
        /// </summary>
        internal SupportPinType(string strPath, ProxyArch.Objects.Session session)
            : base(session)
        {
            Load(strPath);
        }

        /// <summary>
        /// No server call is made. The record is copied straight into the proxy.
        /// </summary>
        internal SupportPinType(CommObjects.SupportPinType data, ProxyArch.Objects.Session session)
            : base(session)
        {
            LoadData(data);
        }

        /// <summary>
        /// Takes the general base type and casts it explicitly. Data of another contract type
        /// throws InvalidCastException here. A null passes the cast and fails when LoadData first
        /// reads its OID.
        /// </summary>
        internal SupportPinType(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.NamedObjectBase data, ProxyArch.Objects.Session session)
            : base(session)
        {
            LoadData((CommObjects.SupportPinType)data);
        }

        /// <summary>
        /// Fetches by OID without a TransactionScope, since nothing on the server is changed, and a
        /// successful attempt returns straight out of the method. If every attempt fails with a
        /// communication error, the loop just ends and LoadData never runs for this proxy.
        /// </summary>
        private void Load(int nOid)
        {
            int commIteration = 0;
            while (commIteration < SessionInstance.MaxNumberOfRetryAttempts)
            {
                try
                {
                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                    {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref commIteration);
                        continue;
                    }

                    LoadData(GetChannel().LoadNi(nOid));
                    SessionInstance.IsServiceAlive = true;
                    return;
                }
                catch (CommunicationException e)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref commIteration, e, SessionInstance);
                }
                catch (SocketException e)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref commIteration, e, SessionInstance);
                }
                catch (Exception e)
                {
                    Logger.DoLog("SupportPinType.Load(int nOid): Got exception!", Logger.LogLevel.Error, e);
                    throw;
                }
            }
        }

        /// <summary>
        /// Same retry flow as the OID overload, but the server resolves the object from a path
        /// string.
        /// </summary>
        private void Load(string strPath)
        {
            int commIteration = 0;
            while (commIteration < SessionInstance.MaxNumberOfRetryAttempts)
            {
                try
                {
                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                    {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref commIteration);
                        continue;
                    }

                    LoadData(GetChannel().LoadNi(strPath));
                    SessionInstance.IsServiceAlive = true;
                    return;
                }
                catch (CommunicationException e)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref commIteration, e, SessionInstance);
                }
                catch (SocketException e)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref commIteration, e, SessionInstance);
                }
                catch (Exception e)
                {
                    Logger.DoLog("SupportPinType.Load(string strPath): Got exception!", Logger.LogLevel.Error, e);
                    throw;
                }
            }
        }

        /// <summary>
        /// Entry point for callers that hold only the base data type. The as-cast yields null for
        /// any other type, and such data is ignored without an error. Only matching records reach
        /// LoadData.
        /// </summary>
        internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data)
        {
            CommObjects.SupportPinType spt = data as CommObjects.SupportPinType;
            if (spt != null)
            {
                LoadData(spt);
            }
        }

        internal void LoadData(CommObjects.SupportPinType data)
        {
            // The lock on LockObject keeps two loads of the same object from interleaving their
            // field and collection updates.
            lock (LockObject)
            {
                Logger.DoLog("Loading SupportPinType with OID: {0}", data.OID);
                
                // A resource object that is already loaded is never refreshed. Any other object
                // reloads every time and stays marked unloaded until the final step, so an
                // exception midway leaves IsLoaded false.
                if (IsLoaded && IsResourceObject)
                    return;
                
                IsLoaded = false;

                // A negative OID is looked up in the session's MapOids table and replaced when
                // found, and the incoming data object itself is changed. For example, OID -7 with
                // a map entry from -7 to 1042 loads as 1042. -7 without an entry stays -7. Zero
                // and positive OIDs skip the lookup.
                if (data.OID < 0)
                {
                    if(SessionInstance.MapOids.ContainsKey(data.OID))
                    {
                        data.OID = SessionInstance.MapOids[data.OID];
                    }
                }
                // The OID is set before base.LoadData and before the cache registration, so both
                // see the final, mapped id.
                SetOid(data.OID);

                base.LoadData(data);

                // Registers this proxy as a named object under its OID before any child member is
                // built or merged.
                SessionInstance.ObjectCache.AddNamedObject(OID, this);
                // The int from the wire is cast to the enum without a range check, so a number
                // with no named member is still stored as is.
                _fieldBaseTypeID = (ResourceIDs)data.BaseTypeID_Int;
                _fieldColor = data.Color;
                _fieldDefaultRadiusTolerance = data.DefaultRadiusTolerance;
                _fieldMinimumRadiusAccuracy = data.MinimumRadiusAccuracy;
                _fieldStationDeviceId = data.StationDeviceId;
                // The first load builds the comments proxy. Later loads take the merge branch
                // below, which keeps the same instance.
                if (_fieldComments == null)
                {
                    List<bool> bKeepValueOnUpdateRecordVersion = new List<bool>();
                    bKeepValueOnUpdateRecordVersion.Add(false);
                    // A resource object gets a dictionary proxy with no association id and no
                    // change handlers, so this class forwards none of its edits. Any other object
                    // gets the comments association id and three handlers that send add, remove
                    // and clear to the server.
                    if (IsResourceObject)
                    {
                        _fieldComments = new ProxyArch.Collections.DictionaryProxy<int, string>(SessionInstance, this, false, bKeepValueOnUpdateRecordVersion);
                    }
                    else
                    {
                        _fieldComments = new ProxyArch.Collections.DictionaryProxy<int, string>(SessionInstance, this, AssociationId.SupportPinType_m_spComments, false, bKeepValueOnUpdateRecordVersion);
                        _fieldComments.DictionaryAdding += new ProxyArch.Collections.DictionaryChangeEvent(OnCommentsAdding);
                        _fieldComments.DictionaryRemoving += new ProxyArch.Collections.DictionaryChangeEvent(OnCommentsRemoving);
                        _fieldComments.DictionaryClearing += new ProxyArch.Collections.DictionaryChangeEvent(OnCommentsClearing);
                    }
                    // Each Comments_CR entry maps a comment key to a pair of version and text. On
                    // the first load every entry is added with its version. Null data leaves the
                    // new dictionary empty.
                    if (data.Comments_CR != null)
                    {
                        foreach (KeyValuePair<int, KeyValuePair<int, string>> aData in data.Comments_CR)
                        {
                            int nKey1 = aData.Key;
                            int nVersion2 = aData.Value.Key;
                            string strValue = aData.Value.Value;
                            _fieldComments.AddInternal(nKey1, strValue, nVersion2);
                        }
                    }
                }
                else
                {
                    if (data.Comments_CR != null)
                    {
                        // Reload merge. The helper supplies a list of keys to delete, any key that
                        // is re-added below is taken off that list, and whatever keys remain are
                        // removed after the loop.
                        List<int> collectionItemsToBeRemoved =
                        ProxyArch.Collections.CollectionHelper.GetItemsToBeRemovedSimple(ref _fieldComments, data.Comments_CR);
                        foreach (KeyValuePair<int, KeyValuePair<int, string>> cr in data.Comments_CR)
                        {
                            int newItem1 = cr.Key;
                            int nKey1 = newItem1;
                            int nVersion2 = cr.Value.Key;
                            string strValue = cr.Value.Value;
                            // An incoming key and version pair that is not already held replaces
                            // any entry under that key. For example, if key 5 is held at version 2
                            // and arrives at version 3, key 5 is removed and added back with the
                            // new text and version 3. If key 5 arrives at version 2, nothing
                            // changes.
                            if (!_fieldComments.ContainsCollectionRecord(nKey1, nVersion2))
                            {
                                if (_fieldComments.ContainsKey(nKey1))
                                {
                                    _fieldComments.RemoveInternal(nKey1);
                                    // Taking the key off the delete list keeps the entry just
                                    // re-added from being removed again by the final loop.
                                    collectionItemsToBeRemoved.Remove(nKey1);
                                }
                                _fieldComments.AddInternal(nKey1, strValue, nVersion2);
                            }

                        }
                        foreach (int itemToBeDeleted in collectionItemsToBeRemoved)
                        {
                            _fieldComments.RemoveInternal(itemToBeDeleted);
                        }
                    }
                    else
                    {
                        // Null comment data on a reload means no comments, so the dictionary is
                        // emptied rather than left as it was.
                        _fieldComments.ClearInternal();
                    }
                }
                // The outline proxy is reused, and reloaded in place, only when both its OID and
                // its object type match the incoming data. Otherwise a proxy is fetched or created
                // with this object as owner under the outline association id. Null data drops the
                // reference.
                if (data.RotationSymetricalOutline != null)
                {
                    if (_fieldRotationSymetricalOutline != null && _fieldRotationSymetricalOutline.OID == data.RotationSymetricalOutline.OID && (int)_fieldRotationSymetricalOutline.ObjectType == data.RotationSymetricalOutline.ObjectType_Int)
                    {
                        _fieldRotationSymetricalOutline.LoadData(data.RotationSymetricalOutline);
                    }
                    else
                    {
                        _fieldRotationSymetricalOutline = ProxyArch.Objects.ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.RotationSymetricOutline, RotationSymetricOutline>(SessionInstance, data.RotationSymetricalOutline, this, AssociationId.SupportPinType_m_spRotationSymetricalOutline, false);
                    }
                }
                else
                {
                    _fieldRotationSymetricalOutline = null;
                }
                // The links list follows the same build-once rule as comments. A resource object
                // gets no association id and none of the five handlers for add, remove, clear,
                // swap and move.
                if (_fieldExternalLinks == null)
                {
                    if (IsResourceObject)
                    {
                        _fieldExternalLinks = new ProxyArch.Collections.ListProxy<ExternalLink>(SessionInstance, this, false, false);
                    }
                    else
                    {
                        _fieldExternalLinks = new ProxyArch.Collections.ListProxy<ExternalLink>(SessionInstance, this, AssociationId.SupportPinType_m_spExternalLinks, false, false);
                        _fieldExternalLinks.ListAdding += new ProxyArch.Collections.ListChangeEvent(OnExternalLinksAdding);
                        _fieldExternalLinks.ListRemoving += new ProxyArch.Collections.ListChangeEvent(OnExternalLinksRemoving);
                        _fieldExternalLinks.ListClearing += new ProxyArch.Collections.ListChangeEvent(OnExternalLinksClearing);
                        _fieldExternalLinks.ListSwapping += new ProxyArch.Collections.ListChangeEvent(OnExternalLinksSwapping);
                        _fieldExternalLinks.ListMoving += new ProxyArch.Collections.ListChangeEvent(OnExternalLinksMoving);
                    }
                    if (data.ExternalLinks != null)
                    {
                        // On the first load, each link proxy is fetched or created with the list
                        // proxy, not this object, as its owner, and appended in incoming order.
                        foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ExternalLink aData in data.ExternalLinks)
                        {
                            ExternalLink newProxy = ProxyArch.Objects.ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ExternalLink, ExternalLink>(SessionInstance, aData, _fieldExternalLinks, AssociationId.SupportPinType_m_spExternalLinks, false);
                            _fieldExternalLinks.AddInternal(newProxy, -1);
                        }
                    }
                }
                else
                {
                    if (data.ExternalLinks != null)
                    {
                        // The helper returns the existing proxies keyed by their position in the
                        // incoming list. For example, three incoming links with a result holding
                        // positions 0 and 2 reload those two proxies in place and fetch or create
                        // one for position 1, which gives an ordered list of three.
                        Dictionary<int, ExternalLink> newExternalLinks = ProxyArch.Collections.CollectionHelper.GetNewIndexesAndObjects(_fieldExternalLinks, data.ExternalLinks);
                        List<ExternalLink> updatedExternalLinks = new List<ExternalLink>(data.ExternalLinks.Count);
                        int index = 0;
                        foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ExternalLink aData in data.ExternalLinks)
                        {
                            ExternalLink newProxy = null;
                            if (newExternalLinks.ContainsKey(index))
                            {
                                newProxy = newExternalLinks[index];
                                newProxy.LoadData(aData);
                            }
                            else
                            {
                                newProxy = ProxyArch.Objects.ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ExternalLink, ExternalLink>(SessionInstance, aData, _fieldExternalLinks, AssociationId.SupportPinType_m_spExternalLinks, false);
                            }
                            updatedExternalLinks.Add(newProxy);
                            index++;
                        }
                        // One sync call makes the list proxy match the rebuilt list in incoming
                        // order, instead of separate adds and removes.
                        _fieldExternalLinks.SyncInternal(updatedExternalLinks);
                    }
                    else
                    {
                        // Null link data on a reload empties the list.
                        _fieldExternalLinks.ClearInternal();
                    }
                }

                // Object type, the completion hook and IsLoaded come last, so IsLoaded becomes
                // true only after every child has been built or merged.
                UpdateObjectType(ObjectType.SupportPinType);
                OnLoadDataComplete(data);
                IsLoaded = true;
            }
        }

        /// <summary>
        /// Reloads by the current OID in a single attempt, with no alive check and no retry loop.
        /// Any failure, communication errors included, is logged and rethrown to the caller.
        /// </summary>
        internal override void ReloadInitialize()
        {
            try
            {                
                CommObjects.SupportPinType dataLocal = GetChannel().LoadNi(OID);
                LoadData(dataLocal);
                SessionInstance.IsServiceAlive = true;
            }
            catch (Exception e)
            {
                Logger.DoLog("SupportPinType.ReloadInitialize(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }

        /// <summary>
        /// Reloads by the current OID with the usual retry loop and no transaction, since nothing
        /// is written. If the attempts run out, LoadData never runs and the local state stays as it
        /// was.
        /// </summary>
        public override void Reload()
        {
            int commIteration = 0;
            while (commIteration < SessionInstance.MaxNumberOfRetryAttempts)
            {
                try
                {
                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                    {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref commIteration);
                        continue;
                    }

                    Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.SupportPinType dataLocal = GetChannel().LoadNi(OID);
                    LoadData(dataLocal);
                    SessionInstance.IsServiceAlive = true;
                    return;
                }
                catch (CommunicationException e)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref commIteration, e, SessionInstance);
                }
                catch (SocketException e)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref commIteration, e, SessionInstance);
                }
                catch (Exception e)
                {
                    Logger.DoLog("SupportPinType.Reload(): Got exception!", Logger.LogLevel.Error, e);
                    throw;
                }
            }
        }

        /// <summary>
        /// Change handlers run when a non-resource collection reports an edit. Each one wraps a
        /// single server call in its own TransactionScope. The add handler returns the value from
        /// CommentsAdd2, and every other handler returns -1.
        /// </summary>
        private int OnCommentsAdding(object sender, ProxyArch.Collections.DictionaryChangeArgs args)
        {
            int result = -1;
            using (TransactionScope transaction = new TransactionScope(SessionInstance))
            {
                // The key and value arrive typed as object and are cast. A key that is not an int
                // or a value that is not a string throws InvalidCastException before the server
                // call, so the transaction is never committed.
                result = GetChannel().CommentsAdd2(OID, (int)args.Key, (string)args.Value);
                transaction.Commit();
            }
            return result;
        }
        
        private int OnCommentsRemoving(object sender, ProxyArch.Collections.DictionaryChangeArgs args)
        {
            int result = -1;
            using (TransactionScope transaction = new TransactionScope(SessionInstance))
            {
                // Only the key is sent. The server removes the comment by key, whatever its
                // version.
                GetChannel().CommentsRemove(OID, (int)args.Key);
                transaction.Commit();
            }
            return result;
        }
        
        private int OnCommentsClearing(object sender, ProxyArch.Collections.DictionaryChangeArgs args)
        {
            int result = -1;
            using (TransactionScope transaction = new TransactionScope(SessionInstance))
            {
                // Clears every comment of this object on the server in one call, addressed by the
                // owner OID alone.
                GetChannel().CommentsClear(OID);
                transaction.Commit();
            }
            return result;
        }

        private int OnExternalLinksAdding(object sender, ProxyArch.Collections.ListChangeArgs args)
        {
            int result = -1;
            using (TransactionScope transaction = new TransactionScope(SessionInstance))
            {
                // Session validation runs before the server call, and only the link's OID is sent,
                // not its data.
                ValidateObjectSessionInstances(args.Item);
                GetChannel().ExternalLinksAdd(OID, ((ExternalLink)args.Item).OID);
                transaction.Commit();
            }
            return result;
        }
        
        private int OnExternalLinksRemoving(object sender, ProxyArch.Collections.ListChangeArgs args)
        {
            int result = -1;
            using (TransactionScope transaction = new TransactionScope(SessionInstance))
            {
                // The server receives a position, not an OID. IndexOf is evaluated when the event
                // fires, so the result depends on the item still being in the list at that moment.
                GetChannel().ExternalLinksRemove(OID, ExternalLinks.IndexOf((ExternalLink)args.Item));
                transaction.Commit();
            }
            return result;
        }
        
        private int OnExternalLinksClearing(object sender, ProxyArch.Collections.ListChangeArgs args)
        {
            int result = -1;
            using (TransactionScope transaction = new TransactionScope(SessionInstance))
            {
                // Clears the server-side link list by owner OID in one call.
                GetChannel().ExternalLinksClear(OID);
                transaction.Commit();
            }
            return result;
        }
        
        private int OnExternalLinksSwapping(object sender, ProxyArch.Collections.ListChangeArgs args)
        {
            int result = -1;
            using (TransactionScope transaction = new TransactionScope(SessionInstance))
            {
                // The two positions from the event args are forwarded unchanged. Their meaning is
                // whatever the list proxy puts in Value1 and Value2.
                GetChannel().ExternalLinksSwap(OID, args.Value1, args.Value2);
                transaction.Commit();
            }
            return result;
        }
        
        private int OnExternalLinksMoving(object sender, ProxyArch.Collections.ListChangeArgs args)
        {
            int result = -1;
            using (TransactionScope transaction = new TransactionScope(SessionInstance))
            {
                // Move forwards the same pair of event values as swap, each through its own server
                // operation.
                GetChannel().ExternalLinksMove(OID, args.Value1, args.Value2);
                transaction.Commit();
            }
            return result;
        }

        /// <summary>
        /// Base ResourceID, System resource identifier for an original nozzle type (e.g., 412 PP)  or an original feeder type or support pin type on which a user-defined nozzle or a user-defined feeder is based.
        /// </summary>
        [Documentation("Base ResourceID, System resource identifier for an original nozzle type (e.g., 412 PP)  or an original feeder type or support pin type on which a user-defined nozzle or a user-defined feeder is based.")]
        [DefaultValue(ProxyBizTypes.ResourceIDs.Undefined)]
        [Model(writable: true)]
        public ProxyBizTypes.ResourceIDs BaseTypeID
        {
            get
            {
                return _fieldBaseTypeID;
            }
            // Every setter has the same shape. A resource object logs a warning and ignores the
            // value. An unchanged value returns without a server call. Otherwise the server is
            // updated inside a transaction with the retry loop, and only then does the local field
            // change.
            set
            {
                if (IsResourceObject)
                {
                    Logger.DoLog("SupportPinType.BaseTypeID: Calling setter on a Resource object will just return. Please adjust the client code to check if IsResourceObject before making calls.", Logger.LogLevel.Warn);
                    return;
                }
                
                // Enum Equals compares the underlying values, so assigning the current value sends
                // nothing to the server.
                if (_fieldBaseTypeID.Equals(value))
                {
                return;
                }
                
                using (TransactionScope transaction = new TransactionScope(SessionInstance))
                {
                    int commIteration = 0;
                    while (commIteration < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref commIteration);
                                continue;
                            }

                            // The order is server, then rollback record, then field. The record is
                            // taken while the field still holds the old value, which is the value
                            // IUndo.Undo later restores. If the server call throws, neither the
                            // record nor the field changes.
                            GetChannel().set_BaseTypeID_Int(OID, (int)value);
                            RollbackManager.Set(_fieldBaseTypeID, PropertyId.SupportPinType_BaseTypeID, this);
                            _fieldBaseTypeID = value;
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (CommunicationException e)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref commIteration, e, SessionInstance);
                        }
                        catch (SocketException e)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref commIteration, e, SessionInstance);
                        }
                        catch (Exception e)
                        {
                            Logger.DoLog("SupportPinType:ProxyBizTypes.ResourceIDs BaseTypeID: Got exception!", Logger.LogLevel.Error, e);
                            throw;
                        }
                    }
                    transaction.Commit();
                }
            }
        }

        /// <summary>
        /// Color which will be used to draw the support pin type.
        /// </summary>
        [Documentation("Color which will be used to draw the support pin type.")]
        [DefaultValue((string)null)]
        [Model(writable: true)]
        [PropertyStereoType(ProxyArchTypes.PropertyType.Primitive)]
        public Color Color
        {
            get
            {
                return _fieldColor;
            }
            set
            {
                if (IsResourceObject)
                {
                    Logger.DoLog("SupportPinType.Color: Calling setter on a Resource object will just return. Please adjust the client code to check if IsResourceObject before making calls.", Logger.LogLevel.Warn);
                    return;
                }
                
                // Color.Equals compares the ARGB value and also whether and how the color is
                // named. A known color and the same ARGB built with Color.FromArgb are therefore
                // unequal, and the second assignment still goes to the server.
                if (_fieldColor.Equals(value))
                {
                    return;
                }
                
                using (TransactionScope transaction = new TransactionScope(SessionInstance))
                {
                    int commIteration = 0;
                    while (commIteration < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref commIteration);
                                continue;
                            }

                            GetChannel().set_Color(OID, value);
                            // Recording the old color before overwriting the field is what lets
                            // Undo swap it back without a server round trip.
                            RollbackManager.Set(_fieldColor, PropertyId.SupportPinType_Color, this);
                            _fieldColor = value;
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (CommunicationException e)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref commIteration, e, SessionInstance);
                        }
                        catch (SocketException e)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref commIteration, e, SessionInstance);
                        }
                        catch (Exception e)
                        {
                            Logger.DoLog("SupportPinType:System.Drawing.Color Color: Got exception!", Logger.LogLevel.Error, e);
                            throw;
                        }
                    }
                    transaction.Commit();
                }
            }
        }

        /// <summary>
        /// Comments
        /// </summary>
        [Documentation("Comments")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [Model(writable: true)]
        [CollectionType("int", CollectionTypeAttribute.PartType.Key, 1, ProxyTypes.ObjectStereotype.Int)]
        [CollectionType("string", CollectionTypeAttribute.PartType.Value, 1, ProxyTypes.ObjectStereotype.String)]
        [PropertyStereoType(ProxyArchTypes.PropertyType.Collection)]
        public ProxyArch.Collections.DictionaryProxy<int, string> Comments
        {
            // Returns the live dictionary proxy, which is null until the first LoadData. For
            // non-resource objects, edits made through it reach the server via the handlers wired
            // in LoadData.
            get
            {
                return _fieldComments;
            }
        }

        /// <summary>
        /// Describes the default value of the tolerance radius of a pin position.
        /// </summary>
        [Documentation("Describes the default value of the tolerance radius of a pin position.")]
        [DefaultValue(2)]
        [Model(writable: true)]
        [RangeValue(0, 1000)]
        [PropertyStereoType(ProxyArchTypes.PropertyType.Primitive)]
        public double DefaultRadiusTolerance
        {
            get
            {
                return _fieldDefaultRadiusTolerance;
            }
            // The 0 to 1000 range is carried only by the attribute. This setter passes any double
            // on to the server.
            set
            {
                if (IsResourceObject)
                {
                    Logger.DoLog("SupportPinType.DefaultRadiusTolerance: Calling setter on a Resource object will just return. Please adjust the client code to check if IsResourceObject before making calls.", Logger.LogLevel.Warn);
                    return;
                }
                
                // double.Equals treats NaN as equal to NaN and 0.0 as equal to -0.0, so assigning
                // either again counts as unchanged and returns here.
                if (_fieldDefaultRadiusTolerance.Equals(value))
                {
                    return;
                }
                
                using (TransactionScope transaction = new TransactionScope(SessionInstance))
                {
                    int commIteration = 0;
                    while (commIteration < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref commIteration);
                                continue;
                            }

                            GetChannel().set_DefaultRadiusTolerance(OID, (double)value);
                            RollbackManager.Set(_fieldDefaultRadiusTolerance, PropertyId.SupportPinType_DefaultRadiusTolerance, this);
                            _fieldDefaultRadiusTolerance = value;
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (CommunicationException e)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref commIteration, e, SessionInstance);
                        }
                        catch (SocketException e)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref commIteration, e, SessionInstance);
                        }
                        catch (Exception e)
                        {
                            Logger.DoLog("SupportPinType:double DefaultRadiusTolerance: Got exception!", Logger.LogLevel.Error, e);
                            throw;
                        }
                    }
                    transaction.Commit();
                }
            }
        }

        /// <summary>
        /// Describes minimum positioning accuracy of a pin.
        /// </summary>
        [Documentation("Describes minimum positioning accuracy of a pin.")]
        [DefaultValue(1)]
        [Model(writable: true)]
        [RangeValue(0, 1000)]
        [PropertyStereoType(ProxyArchTypes.PropertyType.Primitive)]
        public double MinimumRadiusAccuracy
        {
            get
            {
                return _fieldMinimumRadiusAccuracy;
            }
            // Same flow as DefaultRadiusTolerance, with its own property id for the rollback
            // record and for matching update notifications.
            set
            {
                if (IsResourceObject)
                {
                    Logger.DoLog("SupportPinType.MinimumRadiusAccuracy: Calling setter on a Resource object will just return. Please adjust the client code to check if IsResourceObject before making calls.", Logger.LogLevel.Warn);
                    return;
                }
                
                // The same double.Equals rules apply: a repeated NaN or a sign change of zero does
                // not reach the server.
                if (_fieldMinimumRadiusAccuracy.Equals(value))
                {
                    return;
                }
                
                using (TransactionScope transaction = new TransactionScope(SessionInstance))
                {
                    int commIteration = 0;
                    while (commIteration < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref commIteration);
                                continue;
                            }

                            GetChannel().set_MinimumRadiusAccuracy(OID, (double)value);
                            RollbackManager.Set(_fieldMinimumRadiusAccuracy, PropertyId.SupportPinType_MinimumRadiusAccuracy, this);
                            _fieldMinimumRadiusAccuracy = value;
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (CommunicationException e)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref commIteration, e, SessionInstance);
                        }
                        catch (SocketException e)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref commIteration, e, SessionInstance);
                        }
                        catch (Exception e)
                        {
                            Logger.DoLog("SupportPinType:double MinimumRadiusAccuracy: Got exception!", Logger.LogLevel.Error, e);
                            throw;
                        }
                    }
                    transaction.Commit();
                }
            }
        }

        /// <summary>
        /// The interfering rotation symmetric outline of the support pin type. Important for the calculation of collisions between support pins and components on the board.
        /// </summary>
        [Documentation("The interfering rotation symmetric outline of the support pin type. Important for the calculation of collisions between support pins and components on the board.")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [Model(writable: true)]
        [PropertyStereoType(ProxyArchTypes.PropertyType.Composite)]
        public RotationSymetricOutline RotationSymetricalOutline
        {
            // There is no setter. The outline changes only through LoadData, create and delete
            // notifications, update packets, or edits on the returned object itself.
            get
            {
                return _fieldRotationSymetricalOutline;
            }
        }

        /// <summary>
        /// The device Id of the support pin, that is used on the station software
        /// </summary>
        [Documentation("The device Id of the support pin, that is used on the station software")]
        [DefaultValue(0)]
        [Model(writable: true)]
        [PropertyStereoType(ProxyArchTypes.PropertyType.Primitive)]
        public int StationDeviceId
        {
            get
            {
                return _fieldStationDeviceId;
            }
            // Follows the shared setter shape. Until LoadData stores a server value, the field
            // holds the initializer 0, so assigning 0 then returns without a server call.
            set
            {
                if (IsResourceObject)
                {
                    Logger.DoLog("SupportPinType.StationDeviceId: Calling setter on a Resource object will just return. Please adjust the client code to check if IsResourceObject before making calls.", Logger.LogLevel.Warn);
                    return;
                }
                
                if (_fieldStationDeviceId.Equals(value))
                {
                    return;
                }
                
                using (TransactionScope transaction = new TransactionScope(SessionInstance))
                {
                    int commIteration = 0;
                    while (commIteration < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref commIteration);
                                continue;
                            }

                            // The rollback record right after this call keeps the previous device
                            // id for Undo.
                            GetChannel().set_StationDeviceId(OID, value);
                            RollbackManager.Set(_fieldStationDeviceId, PropertyId.SupportPinType_StationDeviceId, this);
                            _fieldStationDeviceId = value;
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (CommunicationException e)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref commIteration, e, SessionInstance);
                        }
                        catch (SocketException e)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref commIteration, e, SessionInstance);
                        }
                        catch (Exception e)
                        {
                            Logger.DoLog("SupportPinType:int StationDeviceId: Got exception!", Logger.LogLevel.Error, e);
                            throw;
                        }
                    }
                    transaction.Commit();
                }
            }
        }

        /// <summary>
        /// Collection which contains references to external documents.
        /// </summary>
        [Documentation("Collection which contains references to external documents.")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [Model(writable: true)]
        [CollectionType("ExternalLink", CollectionTypeAttribute.PartType.Value, 1, ProxyTypes.ObjectStereotype.Object)]
        [PropertyStereoType(ProxyArchTypes.PropertyType.Collection)]
        public ProxyArch.Collections.ListProxy<ExternalLink> ExternalLinks
        {
            // Returns the live list proxy, which is null before the first load. Index-based edits
            // such as swap and move reach the server through the handlers wired in LoadData.
            get
            {
                return _fieldExternalLinks;
            }
        }

        [Model(writable: false)]
        public bool IsCustomObject
        {
            // The value is not cached. Every read asks the server through the retry loop. If no
            // attempt succeeds, the initial false is returned.
            get
            {
                bool result = false;
                int commIteration = 0;
                while (commIteration < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref commIteration);
                            continue;
                        }

                        result = GetChannel().get_IsCustomObject(OID);
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (CommunicationException e)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref commIteration, e, SessionInstance);
                    }
                    catch (SocketException e)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref commIteration, e, SessionInstance);
                    }
                    catch (Exception e)
                    {
                        Logger.DoLog("SupportPinType:bool IsCustomObject: Got exception!", Logger.LogLevel.Error, e);
                        throw;
                    }
                }
                return result;
            }
        }

        [Model(writable: false)]
        public ProxyBizTypes.ResourceIDs BaseResourceObjectId
        {
            // Read from the server as an int on every access and cast to the enum. Undefined is
            // returned if no attempt succeeds.
            get
            {
                ProxyBizTypes.ResourceIDs result = ProxyBizTypes.ResourceIDs.Undefined;
                int commIteration = 0;
                while (commIteration < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref commIteration);
                            continue;
                        }

                        result = (ResourceIDs)GetChannel().get_BaseResourceObjectId_Int(OID);
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (CommunicationException e)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref commIteration, e, SessionInstance);
                    }
                    catch (SocketException e)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref commIteration, e, SessionInstance);
                    }
                    catch (Exception e)
                    {
                        Logger.DoLog("SupportPinType:ProxyBizTypes.ResourceIDs BaseResourceObjectId: Got exception!", Logger.LogLevel.Error, e);
                        throw;
                    }
                }
                return result;
            }
        }

        [Model(writable: false)]
        public double PinTipRadius
        {
            // Fetched from the server on each read instead of being kept in a field. 0 is returned
            // if the attempts run out.
            get
            {
                double result = 0;
                int commIteration = 0;
                while (commIteration < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref commIteration);
                            continue;
                        }

                        result = (double)GetChannel().get_PinTipRadius(OID);
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (CommunicationException e)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref commIteration, e, SessionInstance);
                    }
                    catch (SocketException e)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref commIteration, e, SessionInstance);
                    }
                    catch (Exception e)
                    {
                        Logger.DoLog("SupportPinType:double PinTipRadius: Got exception!", Logger.LogLevel.Error, e);
                        throw;
                    }
                }
                return result;
            }
        }

        [Model(writable: false)]
        public double MaximumInterferingRadius
        {
            // Same uncached read as PinTipRadius. 0 is returned when no attempt succeeds.
            get
            {
                double result = 0;
                int commIteration = 0;
                while (commIteration < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref commIteration);
                            continue;
                        }

                        result = (double)GetChannel().get_MaximumInterferingRadius(OID);
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (CommunicationException e)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref commIteration, e, SessionInstance);
                    }
                    catch (SocketException e)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref commIteration, e, SessionInstance);
                    }
                    catch (Exception e)
                    {
                        Logger.DoLog("SupportPinType:double MaximumInterferingRadius: Got exception!", Logger.LogLevel.Error, e);
                        throw;
                    }
                }
                return result;
            }
        }

        /// <summary>
        /// Looks up the channel for this contract name and session on every call instead of storing
        /// it, so each server call uses whatever channel the session manager returns at that
        /// moment.
        /// </summary>
        private Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.ISupportPinType GetChannel()
        {
            return SessionManager.GetChannel<Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.ISupportPinType>("ISupportPinType", SessionInstance);
        }
        
        /// <summary>
        /// Returns the service channel, not this object, as the proxy.
        /// </summary>
        object IProxy.GetProxy()
        {
            return this.GetChannel();
        }
        
        /// <summary>
        /// Dispatches on the association id in the notification. Comments and links hand it to
        /// their collection proxies. The outline is created from the notification only when none is
        /// held or the held one has OID 0, so a notification for an outline already loaded is
        /// ignored. Unknown ids go to the custom hook.
        /// </summary>
        internal override void ProcessCreateNotification(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate)
        {
            switch ((AssociationId)notificationCreate.AID_Int)
            {
                case AssociationId.SupportPinType_m_spComments:
                    _fieldComments.ProcessCreateNotification(notificationCreate);
                    break;
                case AssociationId.SupportPinType_m_spRotationSymetricalOutline:
                    if(_fieldRotationSymetricalOutline == null || _fieldRotationSymetricalOutline.OID == 0)
                    {
                        _fieldRotationSymetricalOutline = ProxyArch.Objects.ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<RotationSymetricOutline>(SessionInstance, notificationCreate, this);
                    }
                    break;
                case AssociationId.SupportPinType_m_spExternalLinks:
                    _fieldExternalLinks.ProcessCreateNotification(notificationCreate);
                    break;
                default:
                    OnCustomProcessCreateNotification(notificationCreate);
                    break;
            }
        }
        
        /// <summary>
        /// Asks each child in turn and stops at the first one that claims the OID: comments, then
        /// outline, then links, then the custom hook. Both collection fields are used without null
        /// checks, so this expects LoadData to have built them.
        /// </summary>
        internal override bool ProcessDeleteSubObjectNotification(int nDeleteSubObjectOid)
        {
            if (_fieldComments.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
            {
                return true;
            }
            
            if (_fieldRotationSymetricalOutline != null)
            {
                if (_fieldRotationSymetricalOutline.OID == nDeleteSubObjectOid)
                {
                    // A deleted outline is also removed from the named parent's sub-object
                    // records, when this object has such a parent, before the field is cleared.
                    if (ServerParentNamed != null)
                    {
                        ServerParentNamed.RemoveSubObject(_fieldRotationSymetricalOutline);
                    }
                    _fieldRotationSymetricalOutline = null;
                    return true;
                }
            }
            if (_fieldExternalLinks.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
            {
                return true;
            }
            
            return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        }
        
        /// <summary>
        /// Applies the packets in order, so a later packet for the same property overwrites an
        /// earlier one. Most properties pass through SetVersionAndUpdate with the packet version.
        /// Color is assigned straight from ColorValue with no version step. NewValue is unboxed by
        /// cast, so a double property whose value arrives boxed as another numeric type throws
        /// InvalidCastException.
        /// </summary>
        internal override void ProcessUpdateNotification(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdate notificationUpdate)
        {
            foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdatePacket npPacket in notificationUpdate.Packets)
            {
                int nNewVersion = npPacket.Version;
                switch ((PropertyId)npPacket.PropertyId_Int)
                {
                    case PropertyId.SupportPinType_BaseTypeID:
                        SetVersionAndUpdate(PropertyId.SupportPinType_BaseTypeID, nNewVersion, ref _fieldBaseTypeID, (ResourceIDs)npPacket.NewValue);
                        break;
                    case PropertyId.SupportPinType_Color:
                        _fieldColor = npPacket.ColorValue;
                        break;
                    case PropertyId.SupportPinType_DefaultRadiusTolerance:
                        SetVersionAndUpdate(PropertyId.SupportPinType_DefaultRadiusTolerance, nNewVersion, ref _fieldDefaultRadiusTolerance, (double)npPacket.NewValue);
                        break;
                    case PropertyId.SupportPinType_MinimumRadiusAccuracy:
                        SetVersionAndUpdate(PropertyId.SupportPinType_MinimumRadiusAccuracy, nNewVersion, ref _fieldMinimumRadiusAccuracy, (double)npPacket.NewValue);
                        break;
                    case PropertyId.SupportPinType_RotationSymetricalOutline:
                        SetVersionAndUpdate(PropertyId.SupportPinType_RotationSymetricalOutline, nNewVersion, ref _fieldRotationSymetricalOutline, (RotationSymetricOutline)npPacket.NewValue);
                        break;
                    case PropertyId.SupportPinType_StationDeviceId:
                        SetVersionAndUpdate(PropertyId.SupportPinType_StationDeviceId, nNewVersion, ref _fieldStationDeviceId, (int)npPacket.NewValue);
                        break;
                // Ids not listed here, including those of the comments and links collections, go
                // to the custom hook packet by packet.
                default:
                        OnCustomProcessUpdateNotification(npPacket);
                        break;
                }
            }
        }
        
        #region object support methods

        /// <summary>
        /// The public find wrappers share a shape: a start log gated on debug level, the Internal
        /// variant doing the work, and errors logged and rethrown. The finally log runs on failure
        /// too, and it then reports not found because foundObject is still null.
        /// </summary>
        public override IObject FindObject(int nOid)
        {
            IObject foundObject = null;
            if (Logger.IsDebugEnabled)
                Logger.DoLog("Starting {1}:FindObject({0})", nOid, this.ToString());
            try
            {
                foundObject = InternalFindObject(nOid);
            }
            catch (Exception e)
            {
                Logger.DoLog("SupportPinType.FindObject(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
            finally
            {
                if (foundObject != null)
                    Logger.DoLog("{2}.FindObject({0}) found object type: {1}", nOid, foundObject.GetType().Name, this.ToString());
                else
                    Logger.DoLog("{1}.FindObject({0}) did not find Object", nOid, this.ToString());
            }

            return foundObject;
        }

        /// <summary>
        /// Same wrapper around the deep search, which also compares the OIDs of the collection
        /// proxies themselves.
        /// </summary>
        public override IObject FindObjectDeep(int nOid)
        {
            IObject foundObject = null;
            if (Logger.IsDebugEnabled)
                Logger.DoLog("Starting {1}:FindObjectDeep({0})", nOid, this.ToString());
            try
            {
                foundObject = InternalFindObjectDeep(nOid);
            }
            catch (Exception e)
            {
                Logger.DoLog("SupportPinType.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
            finally
            {
                if (foundObject != null)
                    Logger.DoLog("{2}.FindObjectDeep({0}) found object type: {1}", nOid, foundObject.GetType().Name, this.ToString());
                else
                    Logger.DoLog("{1}.FindObjectDeep({0}) did not find Object", nOid, this.ToString());
            }

            return foundObject;
        }

        /// <summary>
        /// A null dictionary is rejected before any logging. The count logged in finally includes
        /// entries that were already in the dictionary when the method was called, not only those
        /// added here.
        /// </summary>
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            if (dictServerObjects == null)
                throw new ArgumentNullException("dictServerObjects");
            
            if (Logger.IsDebugEnabled)
                Logger.DoLog("Starting {2}:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, this.ToString());
            try
            {
                InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception e)
            {
                Logger.DoLog("SupportPinType.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
            finally
            {
                Logger.DoLog("{2}:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, this.ToString(), dictServerObjects.Count);
            }
        }

        /// <summary>
        /// Same null guard and error wrapping as above, without the debug logs.
        /// </summary>
        public override void GetChildSubObjects(List<IObject> childObjects)
        {
            if (childObjects == null)
                throw new ArgumentNullException("childObjects");

            try
            {
                InternalGetChildSubObjects(childObjects);
            }
            catch (Exception e)
            {
                Logger.DoLog("SupportPinType.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }

        /// <summary>
        /// Wrapper around the server-object search, which matches on server object ids the children
        /// report.
        /// </summary>
        public override IObject FindServerObject(int nServerObjectId)
        {
            IObject foundObject = null;
            if (Logger.IsDebugEnabled)
                Logger.DoLog("Starting {1}:FindServerObject({0})", nServerObjectId, this.ToString());
            try
            {
                foundObject = InternalFindServerObject(nServerObjectId);
            }
            catch (Exception e)
            {
                Logger.DoLog("SupportPinType.FindServerObject(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
            finally
            {
                if (foundObject != null)
                    Logger.DoLog("{2}.FindServerObject({0}) found object type: {1}", nServerObjectId, foundObject.GetType().Name, this.ToString());
                else
                    Logger.DoLog("{1}.FindServerObject({0}) did not find Object", nServerObjectId, this.ToString());
            }

            return foundObject;
        }

        /// <summary>
        /// Wraps the reference check. The result is logged in finally even when an exception is
        /// being rethrown, in which case it shows false.
        /// </summary>
        public override bool IsReferencedInHierarchy(int nOid)
        {
            bool bResult = false;
            if (Logger.IsDebugEnabled)
                Logger.DoLog("Starting {1}:IsReferencedInHierarchy({0})", nOid, this.ToString());
            try
            {
                bResult = InternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception e)
            {
                Logger.DoLog("SupportPinType.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
            finally
            {
                Logger.DoLog("{2}.IsReferencedInHierarchy({0}) returning: {1}", nOid, bResult, this.ToString());
            }

            return bResult;
        }

        /// <summary>
        /// Reads only the first property of the operation. The recorded value is written into the
        /// field, and the value it replaces is stored back into the operation, so running the same
        /// operation again redoes the change. For example, if DefaultRadiusTolerance is 5 and the
        /// record holds 2, after Undo the field is 2 and the record holds 5. No server call is made
        /// here.
        /// </summary>
        void IUndo.Undo(ProxyArch.Rollback.UndoOperation operation)
        {
            ProxyArch.Rollback.UndoProperty uProperty = operation[0];
            PropertyId pIdLocal = uProperty.Id;
            object objValue = uProperty.Value;
            switch (pIdLocal)
            {
                case PropertyId.SupportPinType_BaseTypeID:
                    Logger.DoLog("Object ["+this.ObjectTypeName+"] OID ["+this.OID+"] PropertyId ["+pIdLocal+"] Value ] [" + _fieldBaseTypeID + "] Orig Value = [" + objValue + "].", "Undo");
                    object oldBaseTypeID = _fieldBaseTypeID;
                    _fieldBaseTypeID = (ResourceIDs)objValue;
                    objValue = oldBaseTypeID;
                    break;
                case PropertyId.SupportPinType_Color:
                    Logger.DoLog("Object ["+this.ObjectTypeName+"] OID ["+this.OID+"] PropertyId ["+pIdLocal+"] Value ] [" + _fieldColor + "] Orig Value = [" + objValue + "].", "Undo");
                    object oldColor = _fieldColor;
                    _fieldColor = (Color)objValue;
                    objValue = oldColor;
                    break;
                case PropertyId.SupportPinType_DefaultRadiusTolerance:
                    Logger.DoLog("Object ["+this.ObjectTypeName+"] OID ["+this.OID+"] PropertyId ["+pIdLocal+"] Value ] [" + _fieldDefaultRadiusTolerance + "] Orig Value = [" + objValue + "].", "Undo");
                    object oldDefaultRadiusTolerance = _fieldDefaultRadiusTolerance;
                    _fieldDefaultRadiusTolerance = (double)objValue;
                    objValue = oldDefaultRadiusTolerance;
                    break;
                case PropertyId.SupportPinType_MinimumRadiusAccuracy:
                    Logger.DoLog("Object ["+this.ObjectTypeName+"] OID ["+this.OID+"] PropertyId ["+pIdLocal+"] Value ] [" + _fieldMinimumRadiusAccuracy + "] Orig Value = [" + objValue + "].", "Undo");
                    object oldMinimumRadiusAccuracy = _fieldMinimumRadiusAccuracy;
                    _fieldMinimumRadiusAccuracy = (double)objValue;
                    objValue = oldMinimumRadiusAccuracy;
                    break;
                case PropertyId.SupportPinType_StationDeviceId:
                    Logger.DoLog("Object ["+this.ObjectTypeName+"] OID ["+this.OID+"] PropertyId ["+pIdLocal+"] Value ] [" + _fieldStationDeviceId + "] Orig Value = [" + objValue + "].", "Undo");
                    object oldStationDeviceId = _fieldStationDeviceId;
                    _fieldStationDeviceId = (int)objValue;
                    objValue = oldStationDeviceId;
                    break;
                // Property ids not handled here go to OnCustomUndo, and its return value becomes
                // the value stored back into the operation.
                default:
                    objValue = OnCustomUndo(pIdLocal, objValue);
                    break;
            }
            uProperty.Value = objValue;
        }

        /// <summary>
        /// Identifies a single object by its OID or returns null when the object does not exist.
        /// The object does not have to be loaded.
        /// </summary>
        public override IObject InternalFindObject(int nOid)
        {
            // Matches this object's own OID first. Any other id goes to the base sub-object
            // search, and a thrown error is logged before it is rethrown.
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
                Logger.DoLog("SupportPinType.InternalFindObject(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }

        /// <summary>
        /// The search order decides the result when OIDs collide: self, then comments, outline,
        /// links, and finally the hook. For each child, the search inside it runs before the
        /// child's own OID is compared, so a match deeper in a child wins over the child itself.
        /// </summary>
        public override IObject InternalFindObjectDeep(int nOid)
        {
            try
            {
                IObject foundObject = null;
                if (this.OID == nOid)
                {
                    return this;
                }
                if (_fieldComments != null)
                {
                    foundObject = _fieldComments.InternalFindObjectDeep(nOid);
                    if (foundObject != null)
                    {
                        return foundObject;
                    }
                    if (_fieldComments.OID == nOid)
                    {
                        return _fieldComments;
                    }
                }

                if (_fieldRotationSymetricalOutline != null)
                {
                    foundObject = _fieldRotationSymetricalOutline.InternalFindObjectDeep(nOid);
                    if (foundObject != null)
                    {
                        return foundObject;
                    }
                    if (_fieldRotationSymetricalOutline.OID == nOid)
                    {
                        return _fieldRotationSymetricalOutline;
                    }
                }
                if (_fieldExternalLinks != null)
                {
                    foundObject = _fieldExternalLinks.InternalFindObjectDeep(nOid);
                    if (foundObject != null)
                    {
                        return foundObject;
                    }
                    if (_fieldExternalLinks.OID == nOid)
                    {
                        return _fieldExternalLinks;
                    }
                }
                foundObject = OnInternalFindObjectDeep(nOid);
                return foundObject;
            }
            catch (Exception e)
            {
                Logger.DoLog("SupportPinType.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }

        /// <summary>
        /// Unlike the deep search, the collection proxies' own OIDs are not compared here. Only
        /// what each child's own InternalFindServerObject reports counts as a match.
        /// </summary>
        public override IObject InternalFindServerObject(int nServerObjectId)
        {
            try
            {
                IObject foundObject = null;
                if (this.OID == nServerObjectId)
                {
                    return this;
                }

                if (_fieldComments != null)
                {
                    foundObject = _fieldComments.InternalFindServerObject(nServerObjectId);
                    if (foundObject != null)
                    {
                        return foundObject;
                    }
                }
                if (_fieldRotationSymetricalOutline != null)
                {
                    foundObject = _fieldRotationSymetricalOutline.InternalFindServerObject(nServerObjectId);
                    if (foundObject != null)
                    {
                        return foundObject;
                    }
                }
                if (_fieldExternalLinks != null)
                {
                    foundObject = _fieldExternalLinks.InternalFindServerObject(nServerObjectId);
                    if (foundObject != null)
                    {
                        return foundObject;
                    }
                }
                foundObject = OnInternalFindServerObject(nServerObjectId);
                return foundObject;
            }
            catch (Exception e)
            {
                Logger.DoLog("SupportPinType.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }

        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            try
            {
                // nHierarchyLevel is a value parameter, so incrementing it gives every child the
                // level below this one without changing the caller's count. For example, when
                // called with 0, every child here and the hook receive 1. Resource children are
                // skipped.
                nHierarchyLevel++;
                if (_fieldComments != null && !_fieldComments.IsResourceObject)
                {
                    _fieldComments.InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                if (_fieldRotationSymetricalOutline != null && !_fieldRotationSymetricalOutline.IsResourceObject)
                {
                    _fieldRotationSymetricalOutline.InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                if (_fieldExternalLinks != null && !_fieldExternalLinks.IsResourceObject)
                {
                    _fieldExternalLinks.InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception e)
            {
                Logger.DoLog("SupportPinType.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }

        public override void InternalGetChildSubObjects(List<IObject> childObjects)
        {
            try
            {
                // Only sub-objects are gathered. Children that are resource objects or named
                // objects are left out of the list, and the hook may add more afterwards.
                if (_fieldComments != null && !_fieldComments.IsResourceObject && !_fieldComments.IsNamedObject)
                {
                    _fieldComments.InternalGetChildSubObjects(childObjects);
                }
                if (_fieldRotationSymetricalOutline != null && !_fieldRotationSymetricalOutline.IsResourceObject && !_fieldRotationSymetricalOutline.IsNamedObject)
                {
                    _fieldRotationSymetricalOutline.InternalGetChildSubObjects(childObjects);
                }
                if (_fieldExternalLinks != null && !_fieldExternalLinks.IsResourceObject && !_fieldExternalLinks.IsNamedObject)
                {
                    _fieldExternalLinks.InternalGetChildSubObjects(childObjects);
                }
                OnInternalGetChildSubObjects(childObjects);
            }
            catch (Exception e)
            {
                Logger.DoLog("SupportPinType.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }

        /// <summary>
        /// Same order and the same inside-first rule as InternalFindObjectDeep, returning true
        /// instead of the object. The hook decides when nothing held here matches.
        /// </summary>
        public override bool InternalIsReferencedInHierarchy(int nOid)
        {
            try
            {
                if (this.OID == nOid)
                {
                    return true;
                }
                if (_fieldComments != null)
                {
                    if (_fieldComments.InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                    if (_fieldComments.OID == nOid)
                    {
                        return true;
                    }
                }
                if (_fieldRotationSymetricalOutline != null)
                {
                    if (_fieldRotationSymetricalOutline.InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                    if (_fieldRotationSymetricalOutline.OID == nOid)
                    {
                        return true;
                    }
                }
                if (_fieldExternalLinks != null)
                {
                    if (_fieldExternalLinks.InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                    if (_fieldExternalLinks.OID == nOid)
                    {
                        return true;
                    }
                }
                return OnInternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception e)
            {
                Logger.DoLog("SupportPinType.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }

        #endregion
    }
}
