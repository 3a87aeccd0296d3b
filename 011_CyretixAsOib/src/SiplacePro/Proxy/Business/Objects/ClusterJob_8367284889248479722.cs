/*
 * Wraps a server-side cluster job object as a serializable client proxy. The proxy holds
 * references to its setup, folders, inventory, restrictions, jobs, recipes and other related data.
 * Every public constructor opens a TransactionScope on the session and runs a retry loop. That
 * loop first makes sure the service is reachable, then asks the channel to create the object on
 * the server (in a given folder or the session's temporary folder) and feeds the returned data
 * contract into LoadData. Internal constructors either load an existing object by OID or path
 * through the same retry pattern, without a transaction, or take an already fetched data contract
 * directly. After binary deserialization, OnDeserialization rebinds the instance to a session,
 * registers resource objects in the cache and restores parent links.
 */
using System;
using System.ComponentModel;
using System.Runtime.Serialization;
using System.Drawing.Design;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Events;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Factories;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Business;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Factories;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Collections;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
/// <summary>
/// Attributes:   public ClusterJob();
///               public ClusterJob(Folder folder);
///               public ClusterJob(string strName, string strUserText);
///               public ClusterJob(Folder folder, string strName, string strUserText);
///               public ClusterJob(Folder folder, string strName);
/// </summary>
[Serializable]
[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.SPIEditor(@"Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", @"Siemens.SiplacePro.Framework")]
public sealed partial class ClusterJob : Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces.IReferableNamedObject, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject, System.Runtime.Serialization.IDeserializationCallback, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IProxy, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IUndo
{
    /// <summary>
    /// Special return for easy access to AsNamedObjectBase
    /// </summary>
    [Model(false)]
    public  Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.NamedObjectBase AsNamedObjectBase
    {
        // Read-only view of the same instance typed as NamedObjectBase, so callers can reach base
        // members without casting themselves.
        get
        {
            // The as operator never throws; it yields null if this instance is not a
            // NamedObjectBase.
            return this as Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.NamedObjectBase;
		}
    }	

    /// <summary>
    /// Object references to related server objects; several of them have a Coupler field with the
    /// same name plus an Id suffix in the fields region below.
    /// </summary>
    private Setup _fieldSetupRef;
    /// <summary>
    /// Jobs belonging to this cluster job, held in the proxy list type used by this framework
    /// rather than a plain List.
    /// </summary>
    private Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListProxy<Job> _fieldJobs;
    /// <summary>
    /// Per-component maximum setup counts, keyed by the Component proxy object itself rather than
    /// by an id.
    /// </summary>
    private Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryProxy<Component, ComponentMaxSetupCount> _fieldCompMaxSetupCounts;
    /// <summary>
    /// XML cluster parameters keyed by string, each value wrapped in a StreamWrapper.
    /// </summary>
    private Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryProxy<string, StreamWrapper> _fieldXMLClusterParams;
    private StreamWrapper _fieldXMLClusterKeyData;
    /// <summary>
    /// Cluster recipes keyed by string; the two ClusterRecipeList dictionaries below share the same
    /// string key type.
    /// </summary>
    private Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryProxy<string, ClusterRecipe> _fieldClusterRecipes;
    private Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListProxy<ClusterRecipe> _fieldRecipesInAllClusters;
    private Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryProxy<string, ClusterRecipeList> _fieldRecipesInclusive;
    private Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryProxy<string, ClusterRecipeList> _fieldRecipesExclusive;
    private Folder _fieldJobFolder;
    private Folder _fieldRecipeFolder;
    private Folder _fieldSetupFolder;
    private Folder _fieldTableFolder;
    private Inventory _fieldInventory;
    private OptRestrictions _fieldRestriction;
    /// <summary>
    /// Comments keyed by an integer, each with its text.
    /// </summary>
    private Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryProxy<int, string> _fieldComments;
    private Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListProxy<ExternalLink> _fieldExternalLinks;

    /// <summary>
    /// Runs once the serializer has rebuilt the whole object graph, so other deserialized objects
    /// reachable from this one already exist when it executes.
    /// </summary>
    void System.Runtime.Serialization.IDeserializationCallback.OnDeserialization(object sender)
    {
		// Must come first: the _session check and the cache registration below both depend on the
		// session instance set here.
		SetSessionInstance(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session.InitializingSessionForDeserialization);
        // Skips cache registration when no session could be set or the object is not a resource
        // object; in those cases only the parent links are restored.
        if (_session != null && IsResourceObject)
        {
            _session.ObjectCache.AddStaticObject(OID, this); // Static objects must be added to cache after deserialization
        }

    	// Runs in every case, after any cache registration.
    	SetParentsAfterDeserialization();
    }

    #region ---  fields from class ClusterJob ---

    /// <summary>
    /// Readonly, so this field keeps the same Coupler instance for the whole life of the object;
    /// the same holds for every Coupler field in this region.
    /// </summary>
    private readonly Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Coupler _fieldSetupRefId = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Coupler();
    
    /// <summary>
    /// Starts as an empty string rather than null, so reads before any load do not yield null.
    /// </summary>
    string _fieldOptimizerId = "";
    
    private readonly Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Coupler _fieldJobFolderId = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Coupler();
    private readonly Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Coupler _fieldRecipeFolderId = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Coupler();
    private readonly Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Coupler _fieldSetupFolderId = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Coupler();
    private readonly Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Coupler _fieldTableFolderId = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Coupler();
    private readonly Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Coupler _fieldInventoryId = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Coupler();
    private readonly Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Coupler _fieldRestrictionId = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Coupler();
    /// <summary>
    /// Initial split-table mode for a new instance, set before any constructor body runs.
    /// </summary>
    private Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.SplitTableMode _fieldSplitTableModeSetting = Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.SplitTableMode.IgnoreSplitLevel; // default value
    #endregion
    
    #region --- constructors ---
    /// <summary>
    /// Parameterless public constructor: it does not pass a session to the base constructor, so
    /// SessionInstance comes from whatever the base default constructor provides. It creates a new
    /// object in the session's temporary folder for ClusterJob.
    /// </summary>
    [Obsolete("This constructor only works when connecting to one SPI adapter. Please use ClusterJob(ProxyArch.Session session) if you are connecting to more than one adapter.")]
    public ClusterJob()
    {
        // The scope is committed only when control reaches Commit after the loop; an exception
        // that escapes the loop leaves the using block through Dispose without Commit.
        using (TransactionScope ts = new TransactionScope(SessionInstance))
        {
			// Shared by reference with ReliableChannelHelper, which is what moves the count toward
			// MaxNumberOfRetryAttempts and ends the loop.
			int retryCount = 0;

            // The loop has no braces: its body is the single try statement below, and each pass
            // either breaks after a load or returns to this test after an error has been handled.
            while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
            try
            {
                // Skips the server call when the session is marked as not alive, unless it is
                // still initializing; in that case the pass only checks the service.
                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                {
                    // Probes the service and may change retryCount; no object is created on this
                    // pass, so the next pass repeats the test above.
                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
				}
				else
				{
					// With no folder argument, the new object is created in the session's
					// temporary folder for ClusterJob, looked up by its OID.
					int nTempOID = SessionInstance.GetTempFolder(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectServerType.ClusterJob).OID;
					// The server creates the object and returns its data contract, which LoadData
					// copies into this proxy.
					LoadData(GetChannel().CreateFromFolder(nTempOID)); // load data from proxy!
					// A successful round trip marks the service as alive again, so later calls
					// skip the alive check.
					SessionInstance.IsServiceAlive = true;

					// Leaves the retry loop so Commit runs right after.
					break;
				}
			}
			catch (System.ServiceModel.CommunicationException commEx)
            {
                // Communication failures are not rethrown here; the helper updates retryCount, and
                // the loop either tries again or ends once the limit is reached.
                ReliableChannelHelper.HandleCommunicationError(ref retryCount, commEx, SessionInstance);
            }
            catch (System.Net.Sockets.SocketException sockEx)
            {
                // Socket failures take the same retry path as communication failures.
                ReliableChannelHelper.HandleCommunicationError(ref retryCount, sockEx, SessionInstance);
            }
            catch (Exception e)
            {
                // Any other exception is logged with this constructor's signature and rethrown
                // unchanged, so it is not retried and Commit is skipped.
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(@"ClusterJob(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
                throw;
			}
			// Runs after the loop ends, whether it ended by the break above or by retryCount
			// reaching the limit.
			ts.Commit();
		}
	}
    /// <summary>
    /// Same flow as the parameterless constructor, but the object is created in the given folder; a
    /// null folder throws when folder.OID is read inside the try, and that exception is logged and
    /// rethrown by the general catch.
    /// </summary>
    [Obsolete("This constructor only works when connecting to one SPI adapter. Please use ClusterJobProxyBiz.Folder folder, ProxyArch.Session session) if you are connecting to more than one adapter.")]
    public ClusterJob(Folder folder)
    {
        using (TransactionScope ts = new TransactionScope(SessionInstance))
        {
			int retryCount = 0;

            while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
            try
            {
                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                {
                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
				}
				else
				{
					// The caller's folder OID replaces the temporary folder OID used by the
					// parameterless overloads.
					LoadData(GetChannel().CreateFromFolder(folder.OID)); // load data from proxy!
					SessionInstance.IsServiceAlive = true;

					break;
				}
			}
			catch (System.ServiceModel.CommunicationException commEx)
            {
                ReliableChannelHelper.HandleCommunicationError(ref retryCount, commEx, SessionInstance);
            }
            catch (System.Net.Sockets.SocketException sockEx)
            {
                ReliableChannelHelper.HandleCommunicationError(ref retryCount, sockEx, SessionInstance);
            }
            catch (Exception e)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(@"ClusterJob(ProxyBiz.Folder folder): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
                throw;
			}
			ts.Commit();
		}
	}
    /// <summary>
    /// Creates the object in the temporary ClusterJob folder with the given name and user text.
    /// </summary>
    [Obsolete("This constructor only works when connecting to one SPI adapter. Please use ClusterJob(string strName,string strUserText, ProxyArch.Session session) if you are connecting to more than one adapter.")]
    public ClusterJob(string strName, string strUserText)
    {
        using (TransactionScope ts = new TransactionScope(SessionInstance))
        {
			int retryCount = 0;

            while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
            try
            {
                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                {
                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
				}
				else
				{
					int nTempOID = SessionInstance.GetTempFolder(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectServerType.ClusterJob).OID;
					// Name and user text go to the server together with the folder OID, so the
					// returned data already carries them.
					LoadData(GetChannel().CreateFromFolderWithNameUserText(nTempOID, strName, strUserText)); // load data from proxy!
					SessionInstance.IsServiceAlive = true;

					break;
				}
			}
			catch (System.ServiceModel.CommunicationException commEx)
            {
                ReliableChannelHelper.HandleCommunicationError(ref retryCount, commEx, SessionInstance);
            }
            catch (System.Net.Sockets.SocketException sockEx)
            {
                ReliableChannelHelper.HandleCommunicationError(ref retryCount, sockEx, SessionInstance);
            }
            catch (Exception e)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(@"ClusterJob(string strName,string strUserText): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
                throw;
			}
			ts.Commit();
		}
	}
    /// <summary>
    /// Combines an explicit target folder with a name and user text; otherwise it follows the same
    /// retry and transaction flow.
    /// </summary>
    [Obsolete("This constructor only works when connecting to one SPI adapter. Please use ClusterJob(ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session) if you are connecting to more than one adapter.")]
    public ClusterJob(Folder folder,string strName,string strUserText)
    {
        using (TransactionScope ts = new TransactionScope(SessionInstance))
        {
			int retryCount = 0;

            while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
            try
            {
                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                {
                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
				}
				else
				{
					LoadData(GetChannel().CreateFromFolderWithNameUserText(folder.OID, strName, strUserText)); // load data from proxy!
					SessionInstance.IsServiceAlive = true;

					break;
				}
			}
			catch (System.ServiceModel.CommunicationException commEx)
            {
                ReliableChannelHelper.HandleCommunicationError(ref retryCount, commEx, SessionInstance);
            }
            catch (System.Net.Sockets.SocketException sockEx)
            {
                ReliableChannelHelper.HandleCommunicationError(ref retryCount, sockEx, SessionInstance);
            }
            catch (Exception e)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(@"ClusterJob(ProxyBiz.Folder folder,string strName,string strUserText): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
                throw;
			}
			ts.Commit();
		}
	}
    /// <summary>
    /// Explicit folder and name only; it calls CreateFromFolderWithName, so no user text is sent.
    /// </summary>
    [Obsolete("This constructor only works when connecting to one SPI adapter. Please use ClusterJob(ProxyBiz.Folder folder,string strName, ProxyArch.Session session) if you are connecting to more than one adapter.")]
    public ClusterJob(Folder folder,string strName)
    {
        using (TransactionScope ts = new TransactionScope(SessionInstance))
        {
			int retryCount = 0;

            while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
            try
            {
                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                {
                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
				}
				else
				{
					LoadData(GetChannel().CreateFromFolderWithName(folder.OID, strName)); // load data from proxy!
					SessionInstance.IsServiceAlive = true;

					break;
				}
			}
			catch (System.ServiceModel.CommunicationException commEx)
            {
                ReliableChannelHelper.HandleCommunicationError(ref retryCount, commEx, SessionInstance);
            }
            catch (System.Net.Sockets.SocketException sockEx)
            {
                ReliableChannelHelper.HandleCommunicationError(ref retryCount, sockEx, SessionInstance);
            }
            catch (Exception e)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(@"ClusterJob(ProxyBiz.Folder folder,string strName): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
                throw;
			}
			ts.Commit();
		}
	}
    /// <summary>
    /// Session-aware counterpart of the parameterless constructor: the session is passed to the
    /// base constructor, so SessionInstance in the loop is that session, and the object goes into
    /// its temporary ClusterJob folder.
    /// </summary>
    public ClusterJob(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : base(session)
    {
        using (TransactionScope ts = new TransactionScope(SessionInstance))
        {
			int retryCount = 0;

            while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
            try
            {
                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                {
                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
				}
				else
				{
					int nTempOID = SessionInstance.GetTempFolder(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectServerType.ClusterJob).OID;
					LoadData(GetChannel().CreateFromFolder(nTempOID)); // load data from proxy!
					SessionInstance.IsServiceAlive = true;

					break;
				}
			}
			catch (System.ServiceModel.CommunicationException commEx)
            {
                ReliableChannelHelper.HandleCommunicationError(ref retryCount, commEx, SessionInstance);
            }
            catch (System.Net.Sockets.SocketException sockEx)
            {
                ReliableChannelHelper.HandleCommunicationError(ref retryCount, sockEx, SessionInstance);
            }
            catch (Exception e)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(@"ClusterJob(ProxyArch.Session session): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
                throw;
			}
			ts.Commit();
		}
	}
    /// <summary>
    /// Session-aware counterpart of the folder constructor; the object is created in the given
    /// folder.
    /// </summary>
    public ClusterJob(Folder folder,Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : base(session)
    {
        using (TransactionScope ts = new TransactionScope(SessionInstance))
        {
			int retryCount = 0;

            while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
            try
            {
                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                {
                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
				}
				else
				{
					LoadData(GetChannel().CreateFromFolder(folder.OID)); // load data from proxy!
					SessionInstance.IsServiceAlive = true;

					break;
				}
			}
			catch (System.ServiceModel.CommunicationException commEx)
            {
                ReliableChannelHelper.HandleCommunicationError(ref retryCount, commEx, SessionInstance);
            }
            catch (System.Net.Sockets.SocketException sockEx)
            {
                ReliableChannelHelper.HandleCommunicationError(ref retryCount, sockEx, SessionInstance);
            }
            catch (Exception e)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(@"ClusterJob(ProxyBiz.Folder folder, ProxyArch.Session session): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
                throw;
			}
			ts.Commit();
		}
	}
    /// <summary>
    /// Session-aware counterpart of the name and user text constructor, using the session's
    /// temporary ClusterJob folder.
    /// </summary>
    public ClusterJob(string strName,string strUserText,Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : base(session)
    {
        using (TransactionScope ts = new TransactionScope(SessionInstance))
        {
			int retryCount = 0;

            while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
            try
            {
                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                {
                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
				}
				else
				{
					int nTempOID = SessionInstance.GetTempFolder(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectServerType.ClusterJob).OID;
					LoadData(GetChannel().CreateFromFolderWithNameUserText(nTempOID, strName, strUserText)); // load data from proxy!
					SessionInstance.IsServiceAlive = true;

					break;
				}
			}
			catch (System.ServiceModel.CommunicationException commEx)
            {
                ReliableChannelHelper.HandleCommunicationError(ref retryCount, commEx, SessionInstance);
            }
            catch (System.Net.Sockets.SocketException sockEx)
            {
                ReliableChannelHelper.HandleCommunicationError(ref retryCount, sockEx, SessionInstance);
            }
            catch (Exception e)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(@"ClusterJob(string strName,string strUserText, ProxyArch.Session session): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
                throw;
			}
			ts.Commit();
		}
	}
    /// <summary>
    /// Session-aware counterpart taking folder, name and user text.
    /// </summary>
    public ClusterJob(Folder folder,string strName,string strUserText,Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : base(session)
    {
        using (TransactionScope ts = new TransactionScope(SessionInstance))
        {
			int retryCount = 0;

            while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
            try
            {
                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                {
                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
				}
				else
				{
					LoadData(GetChannel().CreateFromFolderWithNameUserText(folder.OID, strName, strUserText)); // load data from proxy!
					SessionInstance.IsServiceAlive = true;

					break;
				}
			}
			catch (System.ServiceModel.CommunicationException commEx)
            {
                ReliableChannelHelper.HandleCommunicationError(ref retryCount, commEx, SessionInstance);
            }
            catch (System.Net.Sockets.SocketException sockEx)
            {
                ReliableChannelHelper.HandleCommunicationError(ref retryCount, sockEx, SessionInstance);
            }
            catch (Exception e)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(@"ClusterJob(ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
                throw;
			}
			ts.Commit();
		}
	}
    /// <summary>
    /// Session-aware counterpart taking folder and name, without user text.
    /// </summary>
    public ClusterJob(Folder folder,string strName,Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : base(session)
    {
        using (TransactionScope ts = new TransactionScope(SessionInstance))
        {
			int retryCount = 0;

            while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
            try
            {
                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                {
                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
				}
				else
				{
					LoadData(GetChannel().CreateFromFolderWithName(folder.OID, strName)); // load data from proxy!
					SessionInstance.IsServiceAlive = true;

					break;
				}
			}
			catch (System.ServiceModel.CommunicationException commEx)
            {
                ReliableChannelHelper.HandleCommunicationError(ref retryCount, commEx, SessionInstance);
            }
            catch (System.Net.Sockets.SocketException sockEx)
            {
                ReliableChannelHelper.HandleCommunicationError(ref retryCount, sockEx, SessionInstance);
            }
            catch (Exception e)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(@"ClusterJob(ProxyBiz.Folder folder,string strName, ProxyArch.Session session): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
                throw;
			}
			ts.Commit();
		}
	}
    /// <summary>
    /// Loads an existing object by OID instead of creating one; unlike the public constructors, no
    /// TransactionScope is opened.
    /// </summary>
    internal ClusterJob(int nOid, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : base(session)
    {
        Load(nOid);
    }

    /// <summary>
    /// Loads an existing object by path, with the same retry behaviour as the OID overload and no
    /// transaction.
    /// </summary>
    internal ClusterJob(string strPath, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : base(session)
    {
        Load(strPath);
    }

    /// <summary>
    /// Builds the proxy from a data contract the caller already holds, so no server call or retry
    /// happens here.
    /// </summary>
    internal ClusterJob(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ClusterJob data, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : base(session)
    {
        LoadData(data); // load data from Data
    }

	/// <summary>
	/// The explicit cast throws InvalidCastException when data is a NamedObjectBase of another
	/// type.
	/// </summary>
	internal ClusterJob(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.NamedObjectBase data, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : base(session)
    {
        LoadData((Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ClusterJob)data); // load data from Data
    }
    /// <summary>
    /// Same retry pattern as the constructors, but it returns on success instead of breaking. If
    /// retryCount reaches the limit first, the method returns normally with no data loaded.
    /// </summary>
    private void Load(int nOid)
    {
		int retryCount = 0;

        while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
        try
        {
            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
            {
                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
			}
			else
			{
				// Fetches the object by OID from the channel and copies its data contract into
				// this proxy.
				LoadData(GetChannel().LoadNi(nOid));
				SessionInstance.IsServiceAlive = true;
				return;
			}
		}
		catch (System.ServiceModel.CommunicationException commEx)
        {
            ReliableChannelHelper.HandleCommunicationError(ref retryCount, commEx, SessionInstance);
        }
        catch (System.Net.Sockets.SocketException sockEx)
        {
            ReliableChannelHelper.HandleCommunicationError(ref retryCount, sockEx, SessionInstance);
        }
        catch (Exception e)
        {
            Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(@"ClusterJob.Load(int nOid): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
            throw;
		}
	}
    /// <summary>
    /// Path-based twin of Load(int): same retry loop and logging, with LoadNi called on the path.
    /// </summary>
    private void Load(string strPath)
    {
		int retryCount = 0;

        while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
        try
        {
            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
            {
                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
			}
			else
			{
				// The path string is passed to the channel unchanged.
				LoadData(GetChannel().LoadNi(strPath));
				SessionInstance.IsServiceAlive = true;
				return;
			}
		}
		catch (System.ServiceModel.CommunicationException commEx)
        {
            ReliableChannelHelper.HandleCommunicationError(ref retryCount, commEx, SessionInstance);
        }
        catch (System.Net.Sockets.SocketException sockEx)
        {
            ReliableChannelHelper.HandleCommunicationError(ref retryCount, sockEx, SessionInstance);
        }
        catch (Exception e)
        {
            Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(@"ClusterJob.Load(string strPath): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
            throw;
		}
	}
	#endregion
	
    #region --- LoadData Method ---------------------------------
    /// <summary>
    /// Entry point used through the ObjectBase type; it forwards to the typed LoadData only when
    /// the data really is a ClusterJob contract.
    /// </summary>
    internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data)
    {
        // A null argument or a contract of another type fails this test and is ignored without
        // error, leaving the current state untouched.
        if (data is Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ClusterJob )
        {
			LoadData((Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ClusterJob)data);
        }
    }
	#endregion
}
}
