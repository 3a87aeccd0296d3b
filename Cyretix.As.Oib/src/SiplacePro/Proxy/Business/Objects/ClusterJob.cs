using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Net.Sockets;
using System.Runtime.Serialization;
using System.ServiceModel;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    [Serializable]
    [SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework")]
    public sealed partial class ClusterJob : ServerObjectBase, IReferableNamedObject, IDeserializationCallback
    {
        #region Member
        #region Member_property
        /// <summary>
        /// This property is marked as not part of the model. It exposes the instance under its base
        /// type and returns this object, not a copy.
        /// </summary>
        [Model(false)]
        public NamedObjectBase AsNamedObjectBase => this;
        #endregion Member_property

        #region Member_variable

        /// <summary>
        /// The field, which holds the reference to the absolute setup
        /// </summary>
        private Setup _fieldSetupRef;

        /// <summary>
        /// The field, which holds the Id of the assigned SetupRef.
        /// </summary>
        readonly Coupler _fieldSetupRefId = new Coupler();

        /// <summary>
        /// The field, which holds the optimizer identification name
        /// </summary>
        private string _fieldOptimizerId = "";

        /// <summary>
        /// The field, which holds the list of jobs (jobs contain sequence programs, traces, links, ...)
        /// </summary>
        private ListProxy<Job> _fieldJobs;
        /// <summary>
        /// The field, which holds a <see cref="Dictionary{TKey,TValue}"/> which contains the maximum setup count of each <see cref="Component"/>.
        /// This information is needed to properly get the components out of the inventory.
        /// <remarks>
        /// This information is exclusively provided by CCE
        /// (or a 3d party tool which uses CCE sources for calculation).
        /// </remarks>
        /// </summary>
        private DictionaryProxy<Component, ComponentMaxSetupCount> _fieldCompMaxSetupCounts;

        /// <summary>
        /// The field, which holds the parameters
        /// </summary>
        private DictionaryProxy<string, StreamWrapper> _fieldXMLClusterParams;

        /// <summary>
        /// XML Stream
        /// </summary>
        private StreamWrapper _fieldXMLClusterKeyData;

        /// <summary>
        /// The field, which holds the recipes for analyze
        /// </summary>
        private DictionaryProxy<string, ClusterRecipe> _fieldClusterRecipes;

        /// <summary>
        /// The field, which holds the recipes in all clusters
        /// </summary>
        private ListProxy<ClusterRecipe> _fieldRecipesInAllClusters;

        /// <summary>
        /// The field, which holds the recipes[ without OIB ] in Inclusive cluster
        /// </summary>
        private DictionaryProxy<string, ClusterRecipeList> _fieldRecipesInclusive;

        /// <summary>
        /// The field, which holds the recipes[ without OIB ] in Exclusive cluster
        /// </summary>
        private DictionaryProxy<string, ClusterRecipeList> _fieldRecipesExclusive;

        /// <summary>
        /// The field, which holds the reference to the job folder
        /// </summary>
        private Folder _fieldJobFolder;
        /// <summary>
        /// The field, which holds the Id of the assigned JobFolder.
        /// </summary>
        readonly Coupler _fieldJobFolderId = new Coupler();

        /// <summary>
        /// The field, which holds the reference to the recipe folder
        /// </summary>
        private Folder _fieldRecipeFolder;
        /// <summary>
        /// The field, which holds the Id of the assigned RecipeFolder.
        /// </summary>
        readonly Coupler _fieldRecipeFolderId = new Coupler();

        /// <summary>
        /// The field, which holds the reference to the setup folder
        /// </summary>
        private Folder _fieldSetupFolder;
        /// <summary>
        /// The field, which holds the Id of the assigned SetupFolder.
        /// </summary>
        readonly Coupler _fieldSetupFolderId = new Coupler();

        /// <summary>
        /// The field, which holds the reference to the table folder
        /// </summary>
        private Folder _fieldTableFolder;
        /// <summary>
        /// The field, which holds the Id of the assigned TableFolder.
        /// </summary>
        readonly Coupler _fieldTableFolderId = new Coupler();

        /// <summary>
        /// The field, which holds the reference to the parts actually existing at the setup or line. The order of the placement list in a job is dependent on whether or not the parts exist in the inventory! If a part does not exist in the inventory, the program is only moved within each physical partition (placement package or feeding module).
        /// </summary>
        private Inventory _fieldInventory;
        /// <summary>
        /// The field, which holds the Id of the assigned Inventory.
        /// </summary>
        readonly Coupler _fieldInventoryId = new Coupler();

        /// <summary>
        /// The field, which holds the reference to the restrictions, e.g. the optimizer settings (these are the previously defined combinations of parameters to avoid duplicate parameter settings)
        /// </summary>
        private OptRestrictions _fieldRestriction;
        /// <summary>
        /// The field, which holds the Id of the assigned Restriction.
        /// </summary>
        readonly Coupler _fieldRestrictionId = new Coupler();

        /// <summary>
        /// The field, which holds the split table mode setting
        /// </summary>
        private SplitTableMode _fieldSplitTableModeSetting = SplitTableMode.IgnoreSplitLevel;

        /// <summary>
        /// The field, which holds a dictionary of comments for a specific component type.
        /// </summary>
        private DictionaryProxy<int, string> _fieldComments;

        /// <summary>
        /// Optional field, which holds a list of external links
        /// </summary>
        private ListProxy<ExternalLink> _fieldExternalLinks;
        #endregion Member_variable
        #endregion Member

        #region Constructor
        #region Constructor_ProxyArch
        /// <summary>
        /// Constructs a ClusterJob of the default <see cref="Session"/> instance .
        /// <remarks>This constructor only works when connecting to one SPI adapter. 
        /// Please use ClusterJob(ProxyArch.Session session) if you are connecting to more than one adapter</remarks>
        /// </summary>
        [Obsolete(
          "This constructor only works when connecting to one SPI adapter. " +
          "Please use ClusterJob(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public ClusterJob()
        {
            // The transaction scope spans the whole create-and-load attempt, so the server
            // creation and the local load belong to one unit.
            using (TransactionScope scope = new TransactionScope(SessionInstance))
            {
                int nRetryIndex = 0;
                // Holding LockObject for the whole retry loop keeps two threads from creating or
                // loading into the same proxy at once.
                lock (LockObject)
                {
                    // The loop never increments nRetryIndex itself. Every helper called below
                    // takes it by reference, so the helpers alone decide how many attempts are
                    // used. If MaxNumberOfRetryAttempts casts to zero, the body never runs and no
                    // server call is made.
                    while (nRetryIndex < (int)SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            // When the session is marked dead and is not in its initializing
                            // phase, the service is probed instead of called. Continue then
                            // re-tests the loop bound with whatever counter the probe left.
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryIndex);
                                continue;
                            }

                            // A constructor without a folder creates the object in the session's
                            // temporary folder for cluster jobs. Its OID is read fresh on each
                            // attempt.
                            long tmpfolderOid = SessionInstance.GetTempFolder(ObjectServerType.ClusterJob).OID_Long;
                            // LoadData copies the server's new object into this proxy. A
                            // ClusterJob is always created on the server first and then mirrored
                            // locally.
                            LoadData(GetChannel().CreateFromFolder_Long(tmpfolderOid));
                            // A successful round trip marks the session alive, so later calls on
                            // the session skip the probe until an error clears the flag again.
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (CommunicationException ex)
                        {
                            // Connection-level failures are retried. They pass to the shared
                            // handler, which advances the counter by reference.
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryIndex, ex, SessionInstance);
                            continue;
                        }
                        catch (SocketException ex)
                        {
                            // Raw socket failures are retried the same way as WCF communication
                            // failures.
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryIndex, ex, SessionInstance);
                            continue;
                        }
                        catch (Exception ex)
                        {
                            // Any other exception is logged and rethrown unchanged. The scope is
                            // then disposed by the using block without reaching Commit.
                            Logger.DoLog("ClusterJob(): Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }
                // Commit runs outside the lock. It is reached only when the loop ends without
                // rethrowing.
                scope.Commit();
            }
        }

        /// <summary>
        /// Constructs a new instance of the ClusterJob class, which is configured according to the passed <see cref="Folder"/>.
        /// The <see cref="Folder"/> specifies where the object will be physically stored.
        /// All other constructors of the ClusterJob class accept a default value for the Folder parameter for ease of use.
        /// <remarks>This constructor only works when connecting to one SPI adapter. 
        /// Please use ClusterJobProxyBiz.Folder folder, ProxyArch.Session session) if you are connecting to more than one adapter</remarks>
        /// </summary>
        /// <param name="folder">This parameter specifies the <see cref="Folder" />, where the ClusterJob object will be physically stored.</param>
        [Obsolete(
          "This constructor only works when connecting to one SPI adapter. " +
          "Please use ClusterJobProxyBiz.Folder folder, ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public ClusterJob(Folder folder)
        {
            using (TransactionScope scope = new TransactionScope(SessionInstance))
            {
                int nRetryIndex = 0;
                lock (LockObject)
                {
                    while (nRetryIndex < (int)SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryIndex);
                                continue;
                            }

                            // The object is created directly in the given folder. The folder must
                            // not be null, because its OID is read on each attempt.
                            LoadData(GetChannel().CreateFromFolder_Long(folder.OID_Long));
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (CommunicationException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryIndex, ex, SessionInstance);
                            continue;
                        }
                        catch (SocketException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryIndex, ex, SessionInstance);
                            continue;
                        }
                        catch (Exception ex)
                        {
                            // The log text names the overload, so errors from the different
                            // constructors can be told apart.
                            Logger.DoLog("ClusterJob(ProxyBiz.Folder folder): Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }
                scope.Commit();
            }
        }

        /// <summary>
        /// Constructs a new instance of the ClusterJob class, which is configured according to the passed strName, strUserText parameters.
        /// <remarks>This constructor only works when connecting to one SPI adapter. 
        /// Please use ClusterJob(string strName,string strUserText, ProxyArch.Session session) if you are connecting to more than one adapter</remarks>
        /// </summary>
        /// <param name="strName">the strName of the component</param>
        /// <param name="strUserText">the user text of this component</param>
        [Obsolete(
          "This constructor only works when connecting to one SPI adapter. " +
          "Please use ClusterJob(string strName,string strUserText, ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public ClusterJob(string strName, string strUserText)
        {
            using (TransactionScope scope = new TransactionScope(SessionInstance))
            {
                int nRetryIndex = 0;
                lock (LockObject)
                {
                    while (nRetryIndex < (int)SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryIndex);
                                continue;
                            }

                            long tmpfolderOid = SessionInstance.GetTempFolder(ObjectServerType.ClusterJob).OID_Long;
                            // Name and user text are passed to the server at creation, and the
                            // object is placed in the temporary folder.
                            LoadData(GetChannel().CreateFromFolderWithNameUserText_Long(tmpfolderOid, strName, strUserText));
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (CommunicationException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryIndex, ex, SessionInstance);
                            continue;
                        }
                        catch (SocketException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryIndex, ex, SessionInstance);
                            continue;
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("ClusterJob(string strName,string strUserText): Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }
                scope.Commit();
            }
        }

        /// <summary>
        /// Constructs a new instance of the ClusterJob class, which is configured according to the passed <see cref="Folder"/> parameter.
        /// The <see cref="Folder"/> parameter specifies where the object will be physically stored.
        /// The parameters strName,strUserText are used during the creation of the ClusterJob instance.
        /// <remarks>This constructor only works when connecting to one SPI adapter. 
        /// Please use ClusterJob(ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session) if you are connecting to more than one adapter</remarks>
        /// </summary>
        /// <param name="folder">This parameter specifies the ProxyBiz.Folder, where the ClusterJob object will be physically stored.	This parameter specifies the ProxyBiz.ProxiesFolder, where the ClusterJob will physically be stored.</param>
        /// <param name="strName">the name of the component</param>
        /// <param name="strUserText">the user text of the component</param>
        [Obsolete(
          "This constructor only works when connecting to one SPI adapter. " +
          "Please use ClusterJob(ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public ClusterJob(Folder folder, string strName, string strUserText)
        {
            using (TransactionScope scope = new TransactionScope(SessionInstance))
            {
                int nRetryIndex = 0;
                lock (LockObject)
                {
                    while (nRetryIndex < (int)SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryIndex);
                                continue;
                            }

                            // Name and user text are passed at creation, and the object is placed
                            // in the given folder.
                            LoadData(GetChannel().CreateFromFolderWithNameUserText_Long(folder.OID_Long, strName, strUserText));
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (CommunicationException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryIndex, ex, SessionInstance);
                            continue;
                        }
                        catch (SocketException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryIndex, ex, SessionInstance);
                            continue;
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("ClusterJob(ProxyBiz.Folder folder,string strName,string strUserText): Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }
                scope.Commit();
            }
        }

        /// <summary>
        /// Constructs a new instance of the ClusterJob class, which is configured according to the passed strName parameter.
        /// This strName is used during the creation of the ClusterJob instance.
        /// <remarks>This constructor only works when connecting to one SPI adapter. 
        /// Please use ClusterJob(ProxyBiz.Folder folder,string strName, ProxyArch.Session session) if you are connecting to more than one adapter</remarks>
        /// </summary>
        /// <param name="folder">This parameter specifies the <see cref="Folder"/>, where the ClusterJob object will be physically stored.</param>
        /// <param name="strName">the name of the component</param>
        [Obsolete(
          "This constructor only works when connecting to one SPI adapter. " +
          "Please use ClusterJob(ProxyBiz.Folder folder,string strName, ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public ClusterJob(Folder folder, string strName)
        {
            using (TransactionScope scope = new TransactionScope(SessionInstance))
            {
                int nRetryIndex = 0;
                lock (LockObject)
                {
                    while (nRetryIndex < (int)SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryIndex);
                                continue;
                            }

                            // Only a name is given here. The server call without user text is
                            // used.
                            LoadData(GetChannel().CreateFromFolderWithName_Long(folder.OID_Long, strName));
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (CommunicationException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryIndex, ex, SessionInstance);
                            continue;
                        }
                        catch (SocketException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryIndex, ex, SessionInstance);
                            continue;
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("ClusterJob(ProxyBiz.Folder folder,string strName): Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }
                scope.Commit();
            }
        }

        /// <summary>
        /// Constructs a new instance of the ClusterJob class in the temporary folder of the passed session.
        /// </summary>
        /// <param name="session">Session instance on which the ClusterJob object should work.</param>
        public ClusterJob(Session session)
            : base(session)
        {
            using (TransactionScope scope = new TransactionScope(SessionInstance))
            {
                int nRetryIndex = 0;
                lock (LockObject)
                {
                    while (nRetryIndex < (int)SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryIndex);
                                continue;
                            }

                            // This is the same temporary-folder creation as the obsolete
                            // parameterless constructor, but it runs against the passed session.
                            long tmpfolderOid = SessionInstance.GetTempFolder(ObjectServerType.ClusterJob).OID_Long;
                            LoadData(GetChannel().CreateFromFolder_Long(tmpfolderOid));
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (CommunicationException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryIndex, ex, SessionInstance);
                            continue;
                        }
                        catch (SocketException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryIndex, ex, SessionInstance);
                            continue;
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("ClusterJob(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }
                scope.Commit();
            }
        }

        /// <summary>
        /// Constructs a new instance of the ClusterJob class, which is configured according to the passed <see cref="Folder"/>.
        /// The <see cref="Folder"/> specifies where the object will be physically stored.
        /// All other constructors of the ClusterJob class accept a default value for the Folder parameter for ease of use.
        /// </summary>
        /// <param name="folder">This parameter specifies the <see cref="Folder" />, where the ClusterJob object will be physically stored.</param>
        /// <param name="session">Session instance on which the ClusterJob object should work.</param>
        public ClusterJob(Folder folder, Session session)
            : base(session)
        {
            using (TransactionScope scope = new TransactionScope(SessionInstance))
            {
                int nRetryIndex = 0;
                lock (LockObject)
                {
                    while (nRetryIndex < (int)SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryIndex);
                                continue;
                            }

                            // This is the folder-based creation bound to the passed session. The
                            // folder's OID must belong to that session's server.
                            LoadData(GetChannel().CreateFromFolder_Long(folder.OID_Long));
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (CommunicationException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryIndex, ex, SessionInstance);
                            continue;
                        }
                        catch (SocketException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryIndex, ex, SessionInstance);
                            continue;
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("ClusterJob(ProxyBiz.Folder folder, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }
                scope.Commit();
            }
        }

        /// <summary>
        /// Constructs a new instance of the ClusterJob class, which is configured according to the passed strName, strUserText parameters.
        /// </summary>
        /// <param name="strName">the strName of the component</param>
        /// <param name="strUserText">the user text of this component</param>
        /// <param name="session">Session instance on which the ClusterJob object should work.</param>
        public ClusterJob(string strName, string strUserText, Session session)
            : base(session)
        {
            using (TransactionScope scope = new TransactionScope(SessionInstance))
            {
                int nRetryIndex = 0;
                lock (LockObject)
                {
                    while (nRetryIndex < (int)SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryIndex);
                                continue;
                            }

                            long tmpfolderOid = SessionInstance.GetTempFolder(ObjectServerType.ClusterJob).OID_Long;
                            // The name and user text overload, bound to the passed session and
                            // placed in its temporary folder.
                            LoadData(GetChannel().CreateFromFolderWithNameUserText_Long(tmpfolderOid, strName, strUserText));
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (CommunicationException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryIndex, ex, SessionInstance);
                            continue;
                        }
                        catch (SocketException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryIndex, ex, SessionInstance);
                            continue;
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("ClusterJob(string strName,string strUserText, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }
                scope.Commit();
            }
        }

        /// <summary>
        /// Constructs a new instance of the ClusterJob class, which is configured according to the passed <see cref="Folder"/> parameter.
        /// The <see cref="Folder"/> parameter specifies where the object will be physically stored.
        /// The parameters strName,strUserText are used during the creation of the ClusterJob instance.
        /// </summary>
        /// <param name="folder">This parameter specifies the ProxyBiz.Folder, where the ClusterJob object will be physically stored.	This parameter specifies the ProxyBiz.ProxiesFolder, where the ClusterJob will physically be stored.</param>
        /// <param name="strName">the name of the component</param>
        /// <param name="strUserText">the user text of the component</param>
        /// <param name="session">Session instance on which the ClusterJob object should work.</param>
        public ClusterJob(Folder folder, string strName, string strUserText, Session session)
            : base(session)
        {
            using (TransactionScope scope = new TransactionScope(SessionInstance))
            {
                int nRetryIndex = 0;
                lock (LockObject)
                {
                    while (nRetryIndex < (int)SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryIndex);
                                continue;
                            }

                            // The folder, name and user text overload, bound to the passed
                            // session.
                            LoadData(GetChannel().CreateFromFolderWithNameUserText_Long(folder.OID_Long, strName, strUserText));
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (CommunicationException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryIndex, ex, SessionInstance);
                            continue;
                        }
                        catch (SocketException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryIndex, ex, SessionInstance);
                            continue;
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("ClusterJob(ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }
                scope.Commit();
            }
        }

        /// <summary>
        /// Constructs a new instance of the ClusterJob class, which is configured according to the passed strName parameter.
        /// This strName is used during the creation of the ClusterJob instance.
        /// </summary>
        /// <param name="folder">This parameter specifies the <see cref="Folder"/>, where the ClusterJob object will be physically stored.</param>
        /// <param name="strName">the name of the component</param>
        /// <param name="session">Session instance on which the ClusterJob object should work.</param>
        public ClusterJob(Folder folder, string strName, Session session)
            : base(session)
        {
            using (TransactionScope scope = new TransactionScope(SessionInstance))
            {
                int nRetryIndex = 0;
                lock (LockObject)
                {
                    while (nRetryIndex < (int)SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryIndex);
                                continue;
                            }

                            // The folder and name overload, bound to the passed session, with no
                            // user text.
                            LoadData(GetChannel().CreateFromFolderWithName_Long(folder.OID_Long, strName));
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (CommunicationException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryIndex, ex, SessionInstance);
                            continue;
                        }
                        catch (SocketException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryIndex, ex, SessionInstance);
                            continue;
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("ClusterJob(ProxyBiz.Folder folder,string strName, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }
                scope.Commit();
            }
        }
        #endregion

        #region Constructor_Internal
        /// <summary>
        /// Constructs a new instance of the ProxyBizClusterJob class, which binds a specific instance of the ObjectServer-Counterpart ClusterJob.
        /// </summary>
        /// <param name="nOid">This parameter identifies the specific instance of the ObjectServer-Counterpart ClusterJob.</param>
        /// <param name="session"></param>
        internal ClusterJob(long nOid, Session session)
            : base(session)
        {
            // This constructor binds an existing server object by OID. It does not create one, and
            // it uses no transaction scope.
            Load(nOid);
        }

        /// <summary>
        /// Constructs a new instance of the ProxyBizClusterJob class, which binds a specific instance of the ObjectServer-Counterpart ClusterJob.
        /// </summary>
        /// <param name="strPath">This parameter identifies the specific instance of the ObjectServer-Counterpart ClusterJob.</param>
        /// <param name="session"></param>
        internal ClusterJob(string strPath, Session session)
            : base(session)
        {
            // This constructor binds an existing server object by path. It does not create one,
            // and it uses no transaction scope.
            Load(strPath);
        }

        /// <summary>
        /// Constructor dedicated to ProxyObjectBase classes
        /// </summary>
        /// <param name="data">contains data for a single object</param>
        /// <param name="session"></param>
        internal ClusterJob(Contracts.Data.Business.Objects.ClusterJob data, Session session)
            : base(session)
        {
            // The data is already fetched, so no server call or retry happens here.
            LoadData(data);
        }
        /// <summary>
        /// Constructor dedicated to NamedObjectBase classes
        /// </summary>
        /// <param name="data">contains data for a single object</param>
        /// <param name="session"></param>
        internal ClusterJob(Contracts.Data.Architecture.BaseClasses.NamedObjectBase data, Session session)
            : base(session)
        {
            // The cast throws InvalidCastException if the data is not a cluster job contract
            // object.
            LoadData((Contracts.Data.Business.Objects.ClusterJob)data);
        }

        /// <summary>
        /// Loads instances of this class from server and creates Proxy objects.
        /// </summary>
        /// <param name="idsOfObjects">ids of objects that are to be loaded from server</param>
        /// <param name="session"></param>
        /// <returns></returns>
        internal static Dictionary<long, NamedObjectBase> LoadObjects(List<long> idsOfObjects, Session session)
        {
            // Capacity is taken from the full request before cached ids are removed. For example,
            // 5 ids with 2 cached still reserve 5 slots, and 5 is also the most the result can
            // hold.
            Dictionary<long, NamedObjectBase> gedProxies = new Dictionary<long, NamedObjectBase>(idsOfObjects.Count);

            Dictionary<long, Contracts.Data.Business.Objects.ClusterJob> assGetReceivers = null;

            // first search in cache if the requested objects are already loaded, it avoids unnecessary server communication
            // for all already loaded objects, create the corresponding proxy object which we get from cache, so no creation
            foreach (long oid in idsOfObjects)
            {
                // The cache may hold another type under the same OID. The as-cast turns that into
                // null, so such an id is fetched from the server.
                ClusterJob proxy = session.ObjectCache.GetServerObject(oid) as ClusterJob;
                // Ids in the request must be distinct. A repeated cached id would make Add throw
                // ArgumentException on the duplicate key.
                if (proxy != null)
                    gedProxies.Add(oid, proxy);
            }
            //remove ids of objects that are already in cache
            foreach (KeyValuePair<long, NamedObjectBase> tmp in gedProxies)
                idsOfObjects.Remove(tmp.Key);

            // When every id was cached, the server is never contacted.
            if (idsOfObjects.Count <= 0)
                return gedProxies;

            int nRetryIndex = 0;
            // No lock is taken here, because this is a static method. Only the session's retry
            // state guards the calls.
            while (nRetryIndex < (int)session.MaxNumberOfRetryAttempts)
            {
                try
                {
                    if (!session.IsServiceAlive && !session.IsInitializing)
                    {
                        ReliableChannelHelper.ForceCheckAlive(session, ref nRetryIndex);
                        continue;
                    }

                    // The channel is fetched on every attempt, so a channel rebuilt after a
                    // communication error is picked up.
                    assGetReceivers = SessionManager.GetChannel<Contracts.Service.Business.Objects.IClusterJob>
                                ("IClusterJob", session).LoadMultiple(idsOfObjects);
                    session.IsServiceAlive = true;
                    break;
                }
                catch (CommunicationException ex)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref nRetryIndex, ex, session);
                    continue;
                }
                catch (SocketException ex)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref nRetryIndex, ex, session);
                    continue;
                }
                catch (Exception ex)
                {
                    Logger.DoLog("ClusterJob.LoadObjects(List<long> idsOfObjects, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
            }

            // assGetReceivers stays null if every attempt failed with a communication error. In
            // that case only the cached proxies are returned.
            if (assGetReceivers != null)
            {
                foreach (KeyValuePair<long, Contracts.Data.Business.Objects.ClusterJob> tmp in assGetReceivers)
                {
                    // The server may return null for an id. That id is left out of the result
                    // rather than mapped to null.
                    if (tmp.Value != null)
                    {
                        // New proxies are built from the returned data without another round trip.
                        ClusterJob proxyObject = new ClusterJob(tmp.Value, session);
                        // Add throws if the server returns a key already taken by a cached proxy.
                        gedProxies.Add(tmp.Key, proxyObject);
                    }
                }
            }
            return gedProxies;
        }
        #endregion
        #endregion Constructor

        #region Method
        #region Method_Event

        /// <summary>
        /// Helper method which will be called implicitly be .net when deserialization is completed.
        /// </summary>
        /// <param name="sender"></param>
        void IDeserializationCallback.OnDeserialization(object sender)
        {
            // The session must be set first. The cache registration and parent wiring below need
            // it, and the session is not part of the serialized state.
            SetSessionInstance(Session.InitializingSessionForDeserialization);

            // Only resource objects are registered as static cache entries. The null check covers
            // the case where no initializing session is available.
            if (_session != null && IsResourceObject)
            {
                // After registration, later lookups for this OID return this deserialized
                // instance.
                _session.ObjectCache.AddStaticObject(OID_Long, this);
            }

            // Parents are restored last, once the object has its session and cache entry.
            SetParentsAfterDeserialization();
        }

        #endregion Method_Event

        #region Method_Load
        /// <summary>
        /// Loads the data of the ClusterJob with the given object id from the server.
        /// </summary>
        /// <param name="nOid">object id of the ClusterJob on the server</param>
        private void Load(long nOid)
        {
            // This method returns instead of breaking on success. After a success there is nothing
            // further to run.
            int nRetryIndex = 0;
            lock (LockObject)
            {
                while (nRetryIndex < (int)SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryIndex);
                            continue;
                        }

                        // The object is loaded by its long OID. It is only read from the server,
                        // never created.
                        LoadData(GetChannel().LoadNi_Long(nOid));
                        SessionInstance.IsServiceAlive = true;
                        return;
                    }
                    catch (CommunicationException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nRetryIndex, ex, SessionInstance);
                        continue;
                    }
                    catch (SocketException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nRetryIndex, ex, SessionInstance);
                        continue;
                    }
                    catch (Exception ex)
                    {
                        // The log text names an int parameter, but the parameter is a long OID.
                        Logger.DoLog("ClusterJob.Load(int nOid): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }
        }

        /// <summary>
        /// Loads the data of the ClusterJob with the given path from the server.
        /// </summary>
        /// <param name="strPath">path of the ClusterJob on the server</param>
        private void Load(string strPath)
        {
            int nRetryIndex = 0;
            lock (LockObject)
            {
                while (nRetryIndex < (int)SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryIndex);
                            continue;
                        }

                        // The object is loaded by its server path. It is only read from the
                        // server, never created.
                        LoadData(GetChannel().LoadNi(strPath));
                        SessionInstance.IsServiceAlive = true;
                        return;
                    }
                    catch (CommunicationException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nRetryIndex, ex, SessionInstance);
                        continue;
                    }
                    catch (SocketException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nRetryIndex, ex, SessionInstance);
                        continue;
                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog("ClusterJob.Load(string strPath): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }
        }
        #endregion Method_Load
        #endregion Method
    }
}
