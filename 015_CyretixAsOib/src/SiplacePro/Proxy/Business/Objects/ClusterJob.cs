/*
 * Client-side proxy for a cluster job server object. It keeps local copies of the job's
 * references, folders and settings and reaches the server through a service channel. The public
 * constructors ask the server to create a new object, either in the session's temporary folder for
 * the ClusterJob type or in a folder the caller gives, optionally with a name and user text, and
 * then fill the proxy from the returned data. Each public constructor runs under a transaction
 * scope and the object's lock, and retries on communication and socket failures. The internal
 * constructors wrap server objects that already exist, found by id, path or fetched data.
 * LoadObjects resolves a batch of ids from the session cache first and fetches only the rest in
 * one call. After binary deserialization, a callback reattaches the object to the deserializing
 * session and registers resource objects in that session's cache.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Import;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.GeneralServices.ProductionConnector;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Interfaces;

using Interface = System.ServiceModel;
using Logging = Cyretix.As.Oib.Common.Proxy.Logging;
using Utilities = Cyretix.As.Oib.Common.Utilities;

using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.GeneralServices;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Delegates;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
///<summary>
/// Class for ClusterJob proxy / Business Object.
///</summary>
[Serializable]
[SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework")]
public sealed partial class ClusterJob : ServerObjectBase,Interfaces.IReferableNamedObject,IDeserializationCallback
 {
   #region References
    /// <summary>
    /// None of these reference fields has an initializer, so each holds null until something
    /// assigns it. The constructors here only pass server data to Load or LoadData and never set
    /// these fields directly.
    /// </summary>
    private Setup _fieldSetupRef;

    private ListProxy<Job> _fieldJobs;

    private DictionaryProxy<Component, ComponentMaxSetupCount> _fieldCompMaxSetupCounts;

    private DictionaryProxy<string, StreamWrapper> _fieldXMLClusterParams;

    private StreamWrapper _fieldXMLClusterKeyData;

    private DictionaryProxy<string, ClusterRecipe> _fieldClusterRecipes;

    private ListProxy<ClusterRecipe> _fieldRecipesInAllClusters;

    private DictionaryProxy<string, ClusterRecipeList> _fieldRecipesInclusive;

    private DictionaryProxy<string, ClusterRecipeList> _fieldRecipesExclusive;

    private Folder _fieldJobFolder;

    private Folder _fieldRecipeFolder;

    private Folder _fieldSetupFolder;

    private Folder _fieldTableFolder;

    private Inventory _fieldInventory;

    private OptRestrictions _fieldRestriction;

    private DictionaryProxy<int, string> _fieldComments;

    private ListProxy<ExternalLink> _fieldExternalLinks;

   #endregion References

   #region Coupling
    /// <summary>
    /// These couplers are readonly, so each proxy gets its own Coupler instances once, and only
    /// their contents can change later. For an instance rebuilt by serialization-based
    /// deserialization, field initializers do not run, so these values are not created fresh on
    /// that path.
    /// </summary>
    private readonly Architecture.Objects.Coupler _fieldSetupRefId = new Architecture.Objects.Coupler();
    
    private string _fieldOptimizerId = "";
     
    private readonly Architecture.Objects.Coupler _fieldJobFolderId = new Architecture.Objects.Coupler();

    private readonly Architecture.Objects.Coupler _fieldRecipeFolderId = new Architecture.Objects.Coupler();

    private readonly Architecture.Objects.Coupler _fieldSetupFolderId = new Architecture.Objects.Coupler();

    private readonly Architecture.Objects.Coupler _fieldTableFolderId = new Architecture.Objects.Coupler();

    private readonly Architecture.Objects.Coupler _fieldInventoryId = new Architecture.Objects.Coupler();

    private readonly Architecture.Objects.Coupler _fieldRestrictionId = new Architecture.Objects.Coupler();

    #endregion Coupling
    
   #region Properties

    /// <summary>
    /// A newly constructed proxy starts with IgnoreSplitLevel. As with the couplers, this
    /// initializer does not run when the object is rebuilt by deserialization.
    /// </summary>
    private SplitTableMode _fieldSplitTableModeSetting = SplitTableMode.IgnoreSplitLevel;
    
   #endregion Properties
   #region Constructors
    /// <summary>
    ///  This constructor only works when connecting to one SPI adapter. 
    ///  Please use ClusterJob(ProxyArch.Session session) if you are connecting to more than one adapter.
    /// </summary>
    [Obsolete("This constructor only works when connecting to one SPI adapter. Please use ClusterJob(ProxyArch.Session session) if you are connecting to more than one adapter.")]
         public ClusterJob()
        {
            // The using block disposes this context scope when the constructor leaves, whether by
            // normal return or by exception. It is opened first, so the transaction, the lock and
            // all retries run inside it.
            using (new Utilities.Log4NetRuntimeContextScope("ClusterJob()"))
            {
                // No session is passed to the base here, so SessionInstance is whatever the base
                // class's parameterless constructor provides. Commit on this scope is reached only
                // if no exception escapes the retry loop; an exception skips it, and the scope is
                // still disposed.
                using (var scope = new TransactionScope(SessionInstance))
                {
                    // The counter is passed by ref to ForceCheckAlive and
                    // HandleCommunicationError, and they decide how it advances. The loop's only
                    // exits are a successful break, a rethrown exception, or the counter reaching
                    // the session maximum.
                    int retryAttempts = 0;

                    // The lock is held across every attempt, including waits in the helpers. Any
                    // other code that locks the same LockObject therefore waits until creation
                    // succeeds or the attempts run out.
                    lock (LockObject)
                    {
                        // The test reads MaxNumberOfRetryAttempts on every pass. If that maximum
                        // is 0 or less, the body never runs and nothing is created.
                        while (retryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                // A session flagged as not alive gets no create attempt in this
                                // pass unless it is still initializing. ForceCheckAlive receives
                                // the counter by reference, and the loop then re-tests the alive
                                // flag before trying again.
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
                                }
                                else
                                {
                                    // The parameterless form has no folder argument, so the new
                                    // server object is parented under the session's temporary
                                    // folder for the ClusterJob type.
                                    long tmpFolder = SessionInstance.GetTempFolder(ObjectServerType.ClusterJob).OID_Long;
                                    // A single round trip does both steps: the server creates the
                                    // object in the folder with that OID_Long, and the data
                                    // contract it returns is handed straight to LoadData to fill
                                    // this proxy.
                                    LoadData(GetChannel().CreateFromFolder_Long(tmpFolder));
                                    // The call just succeeded, so the session is marked alive
                                    // again before break leaves the loop. This lets later calls
                                    // skip the alive check.
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (Interface.CommunicationException ce)
                            {
                                // A CommunicationException is not rethrown here. The helper
                                // updates the counter, and the loop tries again while the counter
                                // stays below the maximum.
                                ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, ce, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException se)
                            {
                                // Socket failures take the same retry path as communication
                                // failures.
                                ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, se, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                // Any other exception is logged at Error level with the
                                // constructor signature, then rethrown with its original stack
                                // trace. No retry happens for it, and Commit is skipped.
                                Logging.Logger.DoLog("ClusterJob(): Got exception!", Logging.Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }

                    // This line is reached after a successful break, and also when the loop ends
                    // because the counter reached the maximum. In that second case Commit runs
                    // although LoadData was never called.
                    scope.Commit();
                }
            }
        }
    /// <summary>
    /// This constructor only works when connecting to one SPI adapter. 
    /// Please use ClusterJob(ProxyBiz.Folder folder, ProxyArch.Session session) if you are connecting to more than one adapter.
    /// </summary>
    /// <param name="folder">SPI proxy folder where the node has to be created.</param>
    [Obsolete("This constructor only works when connecting to one SPI adapter. Please use ClusterJobProxyBiz.Folder folder, ProxyArch.Session session) if you are connecting to more than one adapter.")]
     public ClusterJob(Folder folder)
        {
            // This is the same retry and transaction pattern as the parameterless form, except
            // that the caller's folder replaces the temporary folder.
            using (new Utilities.Log4NetRuntimeContextScope("ClusterJob(ProxyBiz.Folder folder)"))
            {
                using (var scope = new TransactionScope(SessionInstance))
                {
                    int retryAttempts = 0;

                    lock (LockObject)
                    {
                        while (retryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
                                }
                                else
                                {
                                    // The folder's OID_Long is read inside the try block. For a
                                    // null folder, the NullReferenceException is not a
                                    // communication or socket error, so it reaches the general
                                    // catch, is logged and rethrown on the first attempt, and
                                    // nothing is retried.
                                    LoadData(GetChannel().CreateFromFolder_Long(folder.OID_Long));
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (Interface.CommunicationException ce)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, ce, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException se)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, se, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                Logging.Logger.DoLog("ClusterJob(ProxyBiz.Folder folder): Got exception!", Logging.Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }

                    scope.Commit();
                }
            }
        }
    /// <summary>
    /// This constructor only works when connecting to one SPI adapter. 
    /// Please use ClusterJob(string strName,string strUserText, ProxyArch.Session session) if you are connecting to more than one adapter.
    /// </summary>
    /// <param name="strName">New common name.</param> <param name="strUserText">New UserText</param>
    [Obsolete("This constructor only works when connecting to one SPI adapter. Please use ClusterJob(string strName,string strUserText, ProxyArch.Session session) if you are connecting to more than one adapter.")]
     public ClusterJob(string strName,string strUserText)
        {
            // Name and user text are forwarded unchanged to the server; this constructor does not
            // check either one for null or empty values.
            using (new Utilities.Log4NetRuntimeContextScope("ClusterJob(string strName,string strUserText)"))
            {
                using (var scope = new TransactionScope(SessionInstance))
                {
                    int retryAttempts = 0;

                    lock (LockObject)
                    {
                        while (retryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
                                }
                                else
                                {
                                    // With no folder argument, the session's temporary folder for
                                    // the ClusterJob type is used again as the parent.
                                    long tmpFolder = SessionInstance.GetTempFolder(ObjectServerType.ClusterJob).OID_Long;
                                    // The server call that takes both the name and the user text
                                    // creates and returns the object in one step, and LoadData
                                    // fills this proxy from the result.
                                    LoadData(GetChannel().CreateFromFolderWithNameUserText_Long(tmpFolder,strName,strUserText));
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (Interface.CommunicationException ce)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, ce, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException se)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, se, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                Logging.Logger.DoLog("ClusterJob(string strName,string strUserText): Got exception!", Logging.Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }

                    scope.Commit();
                }
            }
        }
    /// <summary>
    /// This constructor only works when connecting to one SPI adapter. 
    /// Please use ClusterJob(ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session) if you are connecting to more than one adapter.
    /// </summary>
    /// <param name="folder">SPI proxy folder where the node has to be created.</param><param name="strName">New common name.</param> <param name="strUserText">New UserText</param>
    [Obsolete("This constructor only works when connecting to one SPI adapter. Please use ClusterJob(ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session) if you are connecting to more than one adapter.")]
     public ClusterJob(Folder folder,string strName,string strUserText)
        {
            // This is the folder-plus-name-plus-user-text variant. It differs from the previous
            // constructor only in taking the parent OID from the caller's folder.
            using (new Utilities.Log4NetRuntimeContextScope("ClusterJob(ProxyBiz.Folder folder,string strName,string strUserText)"))
            {
                using (var scope = new TransactionScope(SessionInstance))
                {
                    int retryAttempts = 0;

                    lock (LockObject)
                    {
                        while (retryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
                                }
                                else
                                {
                                    // The caller's folder supplies the parent, and the name and
                                    // user text go to the same server call as in the
                                    // temporary-folder variant.
                                    LoadData(GetChannel().CreateFromFolderWithNameUserText_Long(folder.OID_Long,strName,strUserText));
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (Interface.CommunicationException ce)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, ce, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException se)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, se, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                Logging.Logger.DoLog("ClusterJob(ProxyBiz.Folder folder,string strName,string strUserText): Got exception!", Logging.Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }

                    scope.Commit();
                }
            }
        }
    /// <summary>
    /// This constructor only works when connecting to one SPI adapter. 
    /// Please use ClusterJob(ProxyBiz.Folder folder,string strName, ProxyArch.Session session) if you are connecting to more than one adapter.
    /// </summary>
    /// <param name="folder">SPI proxy folder where the node has to be created.</param><param name="strName">New common name.</param>
    [Obsolete("This constructor only works when connecting to one SPI adapter. Please use ClusterJob(ProxyBiz.Folder folder,string strName, ProxyArch.Session session) if you are connecting to more than one adapter.")]
     public ClusterJob(Folder folder,string strName)
        {
            // There is no user-text argument here, so a different server operation is used that
            // takes only the folder and the name.
            using (new Utilities.Log4NetRuntimeContextScope("ClusterJob(ProxyBiz.Folder folder,string strName)"))
            {
                using (var scope = new TransactionScope(SessionInstance))
                {
                    int retryAttempts = 0;

                    lock (LockObject)
                    {
                        while (retryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
                                }
                                else
                                {
                                    // The name-only creation call is used, so the new object's
                                    // user text is whatever the server assigns by default.
                                    LoadData(GetChannel().CreateFromFolderWithName_Long(folder.OID_Long,strName));
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (Interface.CommunicationException ce)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, ce, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException se)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, se, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                Logging.Logger.DoLog("ClusterJob(ProxyBiz.Folder folder,string strName): Got exception!", Logging.Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }

                    scope.Commit();
                }
            }
        }
    /// <param name="session"> Session.</param>
    public ClusterJob(Session session):base(session)
        {
            // Passing the session to the base constructor makes SessionInstance this explicit
            // session. For that reason this form, and the other session constructors, do not carry
            // the Obsolete attribute's single-adapter warning.
            using (new Utilities.Log4NetRuntimeContextScope("ClusterJob(ProxyArch.Session session)"))
            {
                using (var scope = new TransactionScope(SessionInstance))
                {
                    int retryAttempts = 0;

                    lock (LockObject)
                    {
                        while (retryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
                                }
                                else
                                {
                                    // The temporary folder is looked up on the given session, so
                                    // each session can parent new cluster jobs in its own
                                    // temporary folder.
                                    long tmpFolder = SessionInstance.GetTempFolder(ObjectServerType.ClusterJob).OID_Long;
                                    // Creation and loading run over the channel that GetChannel
                                    // returns for this proxy, which is tied to the session passed
                                    // in.
                                    LoadData(GetChannel().CreateFromFolder_Long(tmpFolder));
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (Interface.CommunicationException ce)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, ce, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException se)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, se, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                Logging.Logger.DoLog("ClusterJob(ProxyArch.Session session): Got exception!", Logging.Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }

                    scope.Commit();
                }
            }
        }
    /// <param name="folder">SPI proxy folder where the node has to be created.</param><param name="session"> Session.</param>
    public ClusterJob(Folder folder,Session session):base(session)
        {
            // This is the caller's-folder variant on an explicit session. A null folder fails on
            // the first attempt through the general catch, exactly as in the obsolete folder
            // constructor.
            using (new Utilities.Log4NetRuntimeContextScope("ClusterJob(ProxyBiz.Folder folder, ProxyArch.Session session)"))
            {
                using (var scope = new TransactionScope(SessionInstance))
                {
                    int retryAttempts = 0;

                    lock (LockObject)
                    {
                        while (retryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
                                }
                                else
                                {
                                    // The folder's OID_Long must identify a folder known to the
                                    // server reached through this session's channel.
                                    LoadData(GetChannel().CreateFromFolder_Long(folder.OID_Long));
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (Interface.CommunicationException ce)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, ce, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException se)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, se, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                Logging.Logger.DoLog("ClusterJob(ProxyBiz.Folder folder, ProxyArch.Session session): Got exception!", Logging.Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }

                    scope.Commit();
                }
            }
        }
    /// <param name="strName">New common name.</param> <param name="strUserText">New UserText</param><param name="session"> Session.</param>
    public ClusterJob(string strName,string strUserText,Session session):base(session)
        {
            // This is the name-and-user-text variant on an explicit session, with the new object
            // parented in that session's temporary folder.
            using (new Utilities.Log4NetRuntimeContextScope("ClusterJob(string strName,string strUserText, ProxyArch.Session session)"))
            {
                using (var scope = new TransactionScope(SessionInstance))
                {
                    int retryAttempts = 0;

                    lock (LockObject)
                    {
                        while (retryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
                                }
                                else
                                {
                                    long tmpFolder = SessionInstance.GetTempFolder(ObjectServerType.ClusterJob).OID_Long;
                                    // The name and user text pass through unchanged, and the
                                    // server's reply replaces this proxy's state through LoadData.
                                    LoadData(GetChannel().CreateFromFolderWithNameUserText_Long(tmpFolder,strName,strUserText));
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (Interface.CommunicationException ce)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, ce, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException se)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, se, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                Logging.Logger.DoLog("ClusterJob(string strName,string strUserText, ProxyArch.Session session): Got exception!", Logging.Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }

                    scope.Commit();
                }
            }
        }
    /// <param name="folder">SPI proxy folder where the node has to be created.</param><param name="strName">New common name.</param> <param name="strUserText">New UserText</param><param name="session"> Session.</param>
    public ClusterJob(Folder folder,string strName,string strUserText,Session session):base(session)
        {
            // This is the fullest public form: explicit session, caller's folder, name and user
            // text.
            using (new Utilities.Log4NetRuntimeContextScope("ClusterJob(ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session)"))
            {
                using (var scope = new TransactionScope(SessionInstance))
                {
                    int retryAttempts = 0;

                    lock (LockObject)
                    {
                        while (retryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
                                }
                                else
                                {
                                    // Only a successful return from this call leads to the alive
                                    // flag, the break and then Commit.
                                    LoadData(GetChannel().CreateFromFolderWithNameUserText_Long(folder.OID_Long,strName,strUserText));
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (Interface.CommunicationException ce)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, ce, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException se)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, se, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                Logging.Logger.DoLog("ClusterJob(ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session): Got exception!", Logging.Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }

                    scope.Commit();
                }
            }
        }
    /// <param name="folder">SPI proxy folder where the node has to be created.</param><param name="strName">New common name.</param> <param name="session"> Session.</param>
    public ClusterJob(Folder folder,string strName,Session session):base(session)
        {
            // This is the name-only variant with an explicit folder and session. It uses the same
            // server operation as the obsolete folder-and-name constructor.
            using (new Utilities.Log4NetRuntimeContextScope("ClusterJob(ProxyBiz.Folder folder,string strName, ProxyArch.Session session)"))
            {
                using (var scope = new TransactionScope(SessionInstance))
                {
                    int retryAttempts = 0;

                    lock (LockObject)
                    {
                        while (retryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
                                }
                                else
                                {
                                    // No user text is sent here, so the server's default applies
                                    // to the created object.
                                    LoadData(GetChannel().CreateFromFolderWithName_Long(folder.OID_Long,strName));
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (Interface.CommunicationException ce)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, ce, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException se)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, se, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                Logging.Logger.DoLog("ClusterJob(ProxyBiz.Folder folder,string strName, ProxyArch.Session session): Got exception!", Logging.Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }

                    scope.Commit();
                }
            }
        }
    /// <summary>
    /// Used for objects that already exist on the server. No transaction scope, lock or retry loop
    /// wraps the call here; any such handling belongs to Load.
    /// </summary>
    internal ClusterJob(long nOid, Session session):base(session)
    {
      Load(nOid);
    }
    /// <summary>
    /// This form is the same as the id form, except that the server object is located by its path
    /// string instead of its id.
    /// </summary>
    internal ClusterJob(String strPath, Session session):base(session)
        {
            Load(strPath);
        }
    /// <summary>
    /// This builds a proxy from a data contract that has already been fetched; LoadObjects uses it
    /// for each object returned by its batch call.
    /// </summary>
    internal ClusterJob(Contracts.Data.Business.Objects.ClusterJob data, Session session):base(session)
    {
        LoadData(data);
    }

    /// <summary>
    /// Casting through object lets the compiler accept the conversion from NamedObjectBase to the
    /// contract type. If data is another type, this throws InvalidCastException, while a null data
    /// value passes through as null.
    /// </summary>
    internal ClusterJob(NamedObjectBase data, Session session) : base(session)
        {
            LoadData((Contracts.Data.Business.Objects.ClusterJob)(object)data);
        }

    /// <summary>
    /// The session cache is tried first, and only the ids it cannot resolve are fetched from the
    /// server in one call. The caller's idsOfObjects list is modified in place: cached ids are
    /// removed from it.
    /// </summary>
    internal static Dictionary<long, Architecture.BaseClasses.NamedObjectBase> LoadObjects(List<long> idsOfObjects, Session session)
        {
            // The capacity is sized from the request count before any removal, so it fits the case
            // where every id resolves.
            Dictionary<long, Architecture.BaseClasses.NamedObjectBase> ProxyObjects = new Dictionary<long, Architecture.BaseClasses.NamedObjectBase>(idsOfObjects.Count);
            Dictionary<long, Contracts.Data.Business.Objects.ClusterJob> dataObjects = null;
            int retryAttempts = 0;


            foreach (long oid in idsOfObjects)
            {
                // The as cast returns null both when the cache holds no entry for the id and when
                // the entry is not a ClusterJob. In either case that id is left for the server
                // fetch.
                ClusterJob proxyObj = session.ObjectCache.GetServerObject(oid) as ClusterJob;
                if (proxyObj != null)
                {
                    // An id listed twice and found in the cache makes this Add throw
                    // ArgumentException, because the dictionary already holds that key.
                    ProxyObjects.Add(oid, proxyObj);
                }
            }
            // The removal runs in a separate loop because removing from idsOfObjects while the
            // first loop was enumerating it would throw InvalidOperationException. List.Remove
            // drops only the first occurrence of each cached id.
            foreach (KeyValuePair<long, Architecture.BaseClasses.NamedObjectBase> proxyObject in ProxyObjects)
            {
                idsOfObjects.Remove(proxyObject.Key);
            }

            // When every id came from the cache, the method returns at once and makes no service
            // call.
            if (idsOfObjects.Count == 0)
                return ProxyObjects;
            // Unlike the constructors, this loop runs without an object lock or transaction scope.
            // It uses the same alive check and helper-driven retry counting.
            while (retryAttempts < session.MaxNumberOfRetryAttempts)
            {
                try
                {
                    if (!session.IsServiceAlive && !session.IsInitializing)
                    {
                        Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(session, ref retryAttempts);
                    }
                    else
                    {
                        // The channel is obtained by its contract name, and one LoadMultiple round
                        // trip fetches all remaining ids. The returned dictionary is keyed by the
                        // requested id.
                        dataObjects = Proxy.Architecture.Objects.SessionManager.GetChannel<Contracts.Service.Business.Objects.IClusterJob>("IClusterJob", session).LoadMultiple(idsOfObjects);
                        session.IsServiceAlive = true;
                        break;
                    }
                }
                catch (Interface.CommunicationException ce)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, ce, session);
                }
                catch (System.Net.Sockets.SocketException se)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, se, session);
                }
                catch (Exception ex)
                {
                    Logging.Logger.DoLog("ClusterJob.LoadObjects(List<long> idsOfObjects, ProxyArch.Session session): Got exception!", Logging.Logger.LogLevel.Error, ex);
                    throw;
                }
            }

            // dataObjects is still null if the attempts ran out without success. In that case only
            // the cached proxies are returned, and no error is raised here.
            if (dataObjects != null)
            {
                foreach (KeyValuePair<long, Contracts.Data.Business.Objects.ClusterJob> dataObject in dataObjects)
                {
                    // Ids the server returned with a null value get no proxy, so they are simply
                    // missing from the result.
                    if (dataObject.Value != null)
                    {
                        // Each fetched contract becomes a proxy through the internal data
                        // constructor, which calls LoadData.
                        ClusterJob obj = new ClusterJob(dataObject.Value, session);
                        ProxyObjects.Add(dataObject.Key, obj);
                    }
                }                
            }
            // For example, a request for ids 1, 2 and 3 where only 2 is cached: 2 is taken from
            // the cache, the list becomes 1 and 3, and LoadMultiple is asked for those two. If 3
            // comes back null, the result holds 2 and 1.
            return ProxyObjects;
        }
  #endregion //Constructors

  #region Serialization


    /// <summary>
    /// This returns the same instance typed as NamedObjectBase, without copying or converting
    /// anything.
    /// </summary>
    [Model(false)]
    public Architecture.BaseClasses.NamedObjectBase AsNamedObjectBase => this;
    /// <summary>
    /// The runtime calls this once the whole object graph has been deserialized. Constructors do
    /// not run on that path, so it is the only place here where a deserialized proxy is tied back
    /// to a session.
    /// </summary>
    void IDeserializationCallback.OnDeserialization(object sender)
        {
#region Self Registration
// The session has to be set first, because the next check reads _session. The session used is the
// static one marked as initializing for deserialization, not one saved with the object.
SetSessionInstance(Architecture.Objects.Session.InitializingSessionForDeserialization);
// Only resource objects are registered, keyed by their OID_Long, in the cache's static-object
// store. If no session is set, registration is skipped silently.
if (_session != null && IsResourceObject) 
    { 
        _session.ObjectCache.AddStaticObject(OID_Long, this);
    };
#endregion //Self Registration
// Parent links are restored last, after the session and cache registration are in place.
SetParentsAfterDeserialization();
}
  #endregion // Serialization
 } // public class ClusterJob
} // namespace
