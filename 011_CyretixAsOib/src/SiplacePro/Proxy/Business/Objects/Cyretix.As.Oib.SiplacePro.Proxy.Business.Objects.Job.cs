/*
 * Keeps a client-side copy of one job object that lives on a server, and sends changes made on the
 * client back to that server. The constructors and loaders fetch a contract data package over a
 * channel from SessionManager. LoadData then copies that package into plain fields, into Coupler
 * OIDs for the Setup, Inventory and Restriction links, and into four proxy collections. Writes go
 * the other way: property setters and collection event handlers send each change to the server
 * inside a TransactionScope, and only then update local state, giving the old value to
 * RollbackManager.Set so that IUndo.Undo can swap it back. Server notifications reach the same
 * fields through the Process…Notification methods. Most server calls share one retry loop; the
 * lookup methods at the end walk the same fields to find objects by OID or to collect children.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	#region Using Directives

	// Generic/Base Types
	using System;
	using System.Collections;
	using System.Collections.Generic;
	using System.Collections.ObjectModel;
	using System.Runtime.Serialization;

	using Cyretix.As.Oib.Common.Proxy.Logging;

	using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;

	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;

	using Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces;

	using Cyretix.As.Oib.SiplacePro.Proxy.Types;

	using System.ComponentModel;
	using System.ServiceModel;
	using System.Net.Sockets;

	#endregion Using Directives


	/// <summary>
	/// A Job object encapsulates information about the workload that needs to be accomplished in a line.
	/// </summary>


    [Serializable]
    [SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework")]
    public sealed class Job : ServerObjectBase, IReferableNamedObject, IObject, IDeserializationCallback, IProxy, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IUndo {

		#region Fields

		/// <summary>
		/// Null until the first LoadData builds it. Later loads merge packages into this same
		/// ListProxy instead of replacing it, so the event subscriptions made on that first load
		/// stay in place.
		/// </summary>
		private ListProxy<RecipeElement> _fieldRecipes;
		/// <summary>
		/// Cache of the object whose OID _fieldSetupId holds. LoadData resets it to null, the Setup
		/// getter and the lookup methods fill it on demand, and the setter, Undo and update
		/// notifications write it directly.
		/// </summary>
		private Setup _fieldSetup;
		private DateTime _fieldOptDate;
		/// <summary>
		/// Keys are Component server objects and values are ComponentMaxSetupCount sub-objects.
		/// Both are built from contract packages in LoadData.
		/// </summary>
		private DictionaryProxy<Component, ComponentMaxSetupCount> _fieldCompMaxSetupCounts;
		private Inventory _fieldInventory;
		private OptRestrictions _fieldRestriction;
		/// <summary>
		/// Maps an int key to comment text. Each entry also carries a record OID, passed as the
		/// third AddInternal argument, which the reload merge compares to detect changed entries.
		/// </summary>
		private DictionaryProxy<int, string> _fieldComments;
		private ListProxy<ExternalLink> _fieldExternalLinks;
		/// <summary>
		/// Created once with the object and never reassigned. LoadData, the setter, Undo and
		/// notifications only change the OID it holds, and 0 is written when no Setup is linked.
		/// </summary>
		private readonly Coupler _fieldSetupId = new Coupler();
		/// <summary>
		/// Starts as an empty string, so the OptimizerID setter can call Equals on it before any
		/// data has been loaded.
		/// </summary>
		private string _fieldOptimizerID = "";
		private readonly Coupler _fieldInventoryId = new Coupler();
		private readonly Coupler _fieldRestrictionId = new Coupler();
		/// <summary>
		/// Copied from the package on load; changed through LineControlDownloadSettings, update
		/// notifications and Undo.
		/// </summary>
		private int _fieldLineControlDownloadSettings = 0;

		#endregion Fields

		#region Constructors

		/// <summary>
		/// Constructor for Job with default settings
		/// </summary>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use Job(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public Job() {

            // hold the list for any events until the object is actually in its final read state and the user can get it
            using (var trans = new TransactionScope(SessionInstance)) {
                // Make the call to the SPI Object Server 
                for (int RetryCount = 0; RetryCount < SessionInstance.MaxNumberOfRetryAttempts;) {
                    // The loop header has no increment. RetryCount only moves through the ref
                    // arguments of ForceCheckAlive and HandleCommunicationError. The loop ends by
                    // break on success, by a rethrow, or once those calls bring the count to
                    // MaxNumberOfRetryAttempts.
                    try {
                        // While the session is marked not alive and is not initializing, no create
                        // call is made in this round. ForceCheckAlive is called instead, with the
                        // counter passed by ref, and the loop comes back around.
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref RetryCount);
                        }
                        else {
                            // With no folder argument, the job goes into the session's temporary
                            // folder for jobs. That folder is looked up on every attempt through
                            // GetTempFolder(ObjectServerType.Job).
                            int nFolderID = SessionInstance.GetTempFolder(ObjectServerType.Job).OID;
                            // CreateFromFolder returns the new job's data package and LoadData
                            // builds this proxy's state from it. If either call throws,
                            // IsServiceAlive is not set and the catch clauses below decide what
                            // happens next.
                            LoadData(GetChannel().CreateFromFolder(nFolderID));

                            // Success
                            SessionInstance.IsServiceAlive = true;
                            // IsServiceAlive is set just before break, so later calls sharing this
                            // session skip the ForceCheckAlive branch after this round trip.
                            break;
                        }
                    }
                    catch (CommunicationException ex) {
                        // CommunicationException and SocketException are the only errors treated
                        // as retryable. Each is handed to HandleCommunicationError together with
                        // the counter by ref, and the loop tries again.
                        ReliableChannelHelper.HandleCommunicationError(ref RetryCount, ex, SessionInstance);
                    }
                    catch (SocketException ex) {
                        ReliableChannelHelper.HandleCommunicationError(ref RetryCount, ex, SessionInstance);
                    }
                    catch (Exception ex) {
                        // Any other exception type, including errors raised inside LoadData, is
                        // logged at error level and rethrown unchanged. Commit is then skipped.
                        Logger.DoLog("Job(): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }

                // Commit runs only when no exception has escaped the loop. A rethrow leaves the
                // using block, and the scope is disposed without Commit.
                trans.Commit();
            }
        }

		/// <summary>
		/// Constructor for Job in given Folder with default settings.
		/// </summary>
		/// <param name="folder">Folder in which object will be created.</param>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use JobProxyBiz.Folder folder, ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public Job(Folder folder) {
            // hold the list for any events until the object is actually in its final read state and the user can get it
            using (var trans = new TransactionScope(SessionInstance)) {
                // Make the call to the SPI Object Server 
                for (int RetryCount = 0; RetryCount < SessionInstance.MaxNumberOfRetryAttempts;) {
                    // Same retry shape as the parameterless constructor, but the job is created in
                    // the caller's folder. A null folder makes folder.OID throw
                    // NullReferenceException inside the try; that falls to the generic catch and
                    // is logged and rethrown, not retried.
                    try {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref RetryCount);
                        }
                        else {
                            // Only folder.OID goes to the server; the Folder proxy itself is not
                            // kept by this object.
                            LoadData(GetChannel().CreateFromFolder(folder.OID));

                            // Success
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (CommunicationException ex) {
                        ReliableChannelHelper.HandleCommunicationError(ref RetryCount, ex, SessionInstance);
                    }
                    catch (SocketException ex) {
                        ReliableChannelHelper.HandleCommunicationError(ref RetryCount, ex, SessionInstance);
                    }
                    catch (Exception ex) {
                        Logger.DoLog("Job(ProxyBiz.Folder folder): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }

                // Reached only when no exception escaped; same commit rule as the other
                // constructors.
                trans.Commit();
            }
        }

		/// <summary>
		/// Constructor for Job in temp Folder with given name and user text..
		/// </summary>
		/// <param name="strName">New object's name.</param>
		/// <param name="strUserText">New object's user text.</param>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use Job(string strName,string strUserText, ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public Job(string strName, string strUserText) {
            // hold the list for any events until the object is actually in its final read state and the user can get it
            using (var trans = new TransactionScope(SessionInstance)) {
                // Make the call to the SPI Object Server 
                for (int RetryCount = 0; RetryCount < SessionInstance.MaxNumberOfRetryAttempts;) {
                    // Name and user text are passed unchanged to CreateFromFolderWithNameUserText.
                    // This class does not check them, for null or otherwise, before the call.
                    try {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref RetryCount);
                        }
                        else {
                            // The temporary jobs folder is looked up again on each attempt, just
                            // as in the parameterless constructor.
                            int nFolderID = SessionInstance.GetTempFolder(ObjectServerType.Job).OID;
                            LoadData(GetChannel().CreateFromFolderWithNameUserText(nFolderID, strName, strUserText));

                            // Success
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (CommunicationException ex) {
                        ReliableChannelHelper.HandleCommunicationError(ref RetryCount, ex, SessionInstance);
                    }
                    catch (SocketException ex) {
                        ReliableChannelHelper.HandleCommunicationError(ref RetryCount, ex, SessionInstance);
                    }
                    catch (Exception ex) {
                        Logger.DoLog("Job(string strName,string strUserText): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }

                trans.Commit();
            }
        }

		/// <summary>
		/// Constructor for Job in given Folder with given name and user text.
		/// </summary>
		/// <param name="folder">Folder in which object will be created.</param>
		/// <param name="strName">New object's name.</param>
		/// <param name="strUserText">New object's user text.</param>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use Job(ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public Job(Folder folder, string strName, string strUserText) {
            // hold the list for any events until the object is actually in its final read state and the user can get it
            using (var trans = new TransactionScope(SessionInstance)) {
                // Make the call to the SPI Object Server 
                for (int RetryCount = 0; RetryCount < SessionInstance.MaxNumberOfRetryAttempts;) {
                    // Combines an explicit folder with name and user text. Folder null handling is
                    // the same as in Job(Folder): it is logged and rethrown, not retried.
                    try {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref RetryCount);
                        }
                        else {
                            // CreateFromFolderWithNameUserText is called with folder.OID here, not
                            // with the temporary folder used by the overloads without a folder.
                            LoadData(GetChannel().CreateFromFolderWithNameUserText(folder.OID, strName, strUserText));

                            // Success
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (CommunicationException ex) {
                        ReliableChannelHelper.HandleCommunicationError(ref RetryCount, ex, SessionInstance);
                    }
                    catch (SocketException ex) {
                        ReliableChannelHelper.HandleCommunicationError(ref RetryCount, ex, SessionInstance);
                    }
                    catch (Exception ex) {
                        Logger.DoLog("Job(ProxyBiz.Folder folder,string strName,string strUserText): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }

                trans.Commit();
            }
        }

		/// <summary>
		/// Constructor for Job in given Folder with given name.
		/// </summary>
		/// <param name="folder">Folder in which object will be created.</param>
		/// <param name="strName">New object's name.</param>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use Job(ProxyBiz.Folder folder,string strName, ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public Job(Folder folder, string strName) {
            // hold the list for any events until the object is actually in its final read state and the user can get it
            using (var trans = new TransactionScope(SessionInstance)) {
                // Make the call to the SPI Object Server 
                for (int RetryCount = 0; RetryCount < SessionInstance.MaxNumberOfRetryAttempts;) {
                    // Sets only a name. The server call is CreateFromFolderWithName, so no user
                    // text is sent.
                    try {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref RetryCount);
                        }
                        else {
                            LoadData(GetChannel().CreateFromFolderWithName(folder.OID, strName));

                            // Success
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (CommunicationException ex) {
                        ReliableChannelHelper.HandleCommunicationError(ref RetryCount, ex, SessionInstance);
                    }
                    catch (SocketException ex) {
                        ReliableChannelHelper.HandleCommunicationError(ref RetryCount, ex, SessionInstance);
                    }
                    catch (Exception ex) {
                        Logger.DoLog("Job(ProxyBiz.Folder folder,string strName): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }

                trans.Commit();
            }
        }

		/// <summary>
		/// Constructor for Job with default settings.
		/// </summary>
		/// <param name="session">The Session to work in.</param>
        public Job(Session session) : base(session) {

            // hold the list for any events until the object is actually in its final read state and the user can get it
            using (var trans = new TransactionScope(SessionInstance)) {
                // Make the call to the SPI Object Server 
                for (int RetryCount = 0; RetryCount < SessionInstance.MaxNumberOfRetryAttempts;) {
                    // Unlike the obsolete overloads, this one passes its session to the base
                    // constructor. The retry limit, liveness flags, temporary folder and channel
                    // used below therefore all come from the caller's session.
                    try {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref RetryCount);
                        }
                        else {
                            // Same temporary-folder creation as Job(), but resolved against the
                            // given session.
                            int nFolderID = SessionInstance.GetTempFolder(ObjectServerType.Job).OID;
                            LoadData(GetChannel().CreateFromFolder(nFolderID));

                            // Success
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (CommunicationException ex) {
                        ReliableChannelHelper.HandleCommunicationError(ref RetryCount, ex, SessionInstance);
                    }
                    catch (SocketException ex) {
                        ReliableChannelHelper.HandleCommunicationError(ref RetryCount, ex, SessionInstance);
                    }
                    catch (Exception ex) {
                        Logger.DoLog("Job(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }

                // Commit happens after LoadData has filled the proxy.
                trans.Commit();
            }
        }

		/// <summary>
		/// Constructor for Job in given Folder with default settings.
		/// </summary>
		/// <param name="folder">Folder in which object will be created.</param>
		/// <param name="session">The Session to work in.</param>
        public Job(Folder folder, Session session) : base(session) {
            // hold the list for any events until the object is actually in its final read state and the user can get it
            using (var trans = new TransactionScope(SessionInstance)) {
                // Make the call to the SPI Object Server 
                for (int RetryCount = 0; RetryCount < SessionInstance.MaxNumberOfRetryAttempts;) {
                    // Creates in the given folder under the given session. Apart from the session,
                    // the steps match Job(Folder).
                    try {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref RetryCount);
                        }
                        else {
                            LoadData(GetChannel().CreateFromFolder(folder.OID));

                            // Success
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (CommunicationException ex) {
                        ReliableChannelHelper.HandleCommunicationError(ref RetryCount, ex, SessionInstance);
                    }
                    catch (SocketException ex) {
                        ReliableChannelHelper.HandleCommunicationError(ref RetryCount, ex, SessionInstance);
                    }
                    catch (Exception ex) {
                        Logger.DoLog("Job(ProxyBiz.Folder folder, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }

                trans.Commit();
            }
        }

		/// <summary>
		/// Constructor for Job in temp Folder with given name and user text.
		/// </summary>
		/// <param name="strName">New object's name.</param>
		/// <param name="strUserText">New object's user text.</param>
		/// <param name="session">The Session to work in.</param>
        public Job(string strName, string strUserText, Session session) : base(session) {
            // hold the list for any events until the object is actually in its final read state and the user can get it
            using (var trans = new TransactionScope(SessionInstance)) {
                // Make the call to the SPI Object Server 
                for (int RetryCount = 0; RetryCount < SessionInstance.MaxNumberOfRetryAttempts;) {
                    // Temporary folder plus name and user text, under the caller's session.
                    // CreateFromFolderWithNameUserText receives the folder OID found on this
                    // attempt.
                    try {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref RetryCount);
                        }
                        else {
                            int nFolderID = SessionInstance.GetTempFolder(ObjectServerType.Job).OID;
                            LoadData(GetChannel().CreateFromFolderWithNameUserText(nFolderID, strName, strUserText));

                            // Success
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (CommunicationException ex) {
                        ReliableChannelHelper.HandleCommunicationError(ref RetryCount, ex, SessionInstance);
                    }
                    catch (SocketException ex) {
                        ReliableChannelHelper.HandleCommunicationError(ref RetryCount, ex, SessionInstance);
                    }
                    catch (Exception ex) {
                        Logger.DoLog("Job(string strName,string strUserText, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }

                trans.Commit();
            }
        }

		/// <summary>
		/// Constructor for Job in given Folder with given name and user text.
		/// </summary>
		/// <param name="folder">Folder in which object will be created.</param>
		/// <param name="strName">New object's name.</param>
		/// <param name="strUserText">New object's user text.</param>
		/// <param name="session">The Session to work in.</param>
        public Job(Folder folder, string strName, string strUserText, Session session) : base(session) {
            // hold the list for any events until the object is actually in its final read state and the user can get it
            using (var trans = new TransactionScope(SessionInstance)) {
                // Make the call to the SPI Object Server 
                for (int RetryCount = 0; RetryCount < SessionInstance.MaxNumberOfRetryAttempts;) {
                    // Explicit folder, name and user text under the given session. An exception
                    // other than the two communication types ends construction immediately.
                    try {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref RetryCount);
                        }
                        else {
                            LoadData(GetChannel().CreateFromFolderWithNameUserText(folder.OID, strName, strUserText));

                            // Success
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (CommunicationException ex) {
                        ReliableChannelHelper.HandleCommunicationError(ref RetryCount, ex, SessionInstance);
                    }
                    catch (SocketException ex) {
                        ReliableChannelHelper.HandleCommunicationError(ref RetryCount, ex, SessionInstance);
                    }
                    catch (Exception ex) {
                        Logger.DoLog("Job(ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }

                trans.Commit();
            }
        }

		/// <summary>
		/// Constructor for Job in given Folder with given name.
		/// </summary>
		/// <param name="folder">Folder in which object will be created.</param>
		/// <param name="strName">New object's name.</param>
		/// <param name="session">The Session to work in.</param>
        public Job(Folder folder, string strName, Session session) : base(session) {
            // hold the list for any events until the object is actually in its final read state and the user can get it
            using (var trans = new TransactionScope(SessionInstance)) {
                // Make the call to the SPI Object Server 
                for (int RetryCount = 0; RetryCount < SessionInstance.MaxNumberOfRetryAttempts;) {
                    // Explicit folder and name under the given session. The server call is
                    // CreateFromFolderWithName.
                    try {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref RetryCount);
                        }
                        else {
                            LoadData(GetChannel().CreateFromFolderWithName(folder.OID, strName));

                            // Success
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (CommunicationException ex) {
                        ReliableChannelHelper.HandleCommunicationError(ref RetryCount, ex, SessionInstance);
                    }
                    catch (SocketException ex) {
                        ReliableChannelHelper.HandleCommunicationError(ref RetryCount, ex, SessionInstance);
                    }
                    catch (Exception ex) {
                        Logger.DoLog("Job(ProxyBiz.Folder folder,string strName, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }

                trans.Commit();
            }
        }

		#endregion Constructors

		/// <summary>
		/// Constructor for internal use only.
		/// </summary>
		/// <param name="nOid">The OID of this object.</param>
		/// <param name="session">The Session to work in.</param>
		internal Job(int nOid, Session session) : base(session) {
			// Opens an existing job by OID through Load(int). Unlike the public constructors, no
			// TransactionScope wraps this load.
			Load(nOid);
		}
		/// <summary>
		/// Constructor for internal use only.
		/// </summary>
		/// <param name="strPath">The virtual file path of this object.</param>
		/// <param name="session">The Session to work in.</param>
		internal Job(string strPath, Session session) : base(session) {
			// Opens an existing job by virtual path through Load(string), again with no
			// TransactionScope.
			Load(strPath);
		}
		/// <summary>
		/// Constructor for internal use only.
		/// </summary>
		/// <param name="data">The data to construct object from.</param>
		/// <param name="session">The Session to work in.</param>
		internal Job(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Job data, Session session) : base(session) {
			// Builds the proxy from a package the caller already has, so no server call, retry
			// loop or liveness check is involved.
			LoadData(data);
		}
		/// <summary>
		/// Constructor for internal use only.
		/// </summary>
		/// <param name="data">The data to construct object from.</param>
		/// <param name="session">The Session to work in.</param>
		internal Job(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.NamedObjectBase data, Session session) : base(session) {
			// The explicit cast throws InvalidCastException when the base package is not a Job
			// package, before LoadData starts.
			LoadData((Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Job)data);
		}

		/// <summary>
		/// Used by the OID constructor. It follows the same liveness check, retry and rethrow rules
		/// as the constructors, and gets the package from LoadNi(nOid).
		/// </summary>
		private void Load(int nOid) {
			// Make the call to the SPI Object Server
			for (int RetryCount = 0; RetryCount < SessionInstance.MaxNumberOfRetryAttempts;) {
				try {
					if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref RetryCount);
					}
					else {
						// LoadNi's result goes straight into LoadData. On a first load, LoadData
						// builds all four collections.
						LoadData(GetChannel().LoadNi(nOid));

						// Success
						SessionInstance.IsServiceAlive = true;
                        break;
					}
				}
				catch (CommunicationException ex) {
					ReliableChannelHelper.HandleCommunicationError(ref RetryCount, ex, SessionInstance);
				}
				catch (SocketException ex) {
					ReliableChannelHelper.HandleCommunicationError(ref RetryCount, ex, SessionInstance);
				}
				catch (Exception ex) {
					Logger.DoLog("Job.Load(int nOid): Got exception!", Logger.LogLevel.Error, ex);
					throw;
				}
			}
		}

		/// <summary>
		/// Path variant of Load, used by the path constructor; LoadNi(strPath) supplies the
		/// package.
		/// </summary>
		private void Load(string strPath) {
			// Make the call to the SPI Object Server
			for (int RetryCount = 0; RetryCount < SessionInstance.MaxNumberOfRetryAttempts;) {
				try {
					if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref RetryCount);
					}
					else {
						LoadData(GetChannel().LoadNi(strPath));

						// Success
						SessionInstance.IsServiceAlive = true;
                        break;
					}
				}
				catch (CommunicationException ex) {
					ReliableChannelHelper.HandleCommunicationError(ref RetryCount, ex, SessionInstance);
				}
				catch (SocketException ex) {
					ReliableChannelHelper.HandleCommunicationError(ref RetryCount, ex, SessionInstance);
				}
				catch (Exception ex) {
					Logger.DoLog("Job.Load(string strPath): Got exception!", Logger.LogLevel.Error, ex);
					throw;
				}
			}
		}

		/// <summary>
		/// Entry point for a base-typed package. The as-cast gives null for anything that is not a
		/// Job package, and such data is ignored without an error; LoadData(Job data) is reached
		/// only for a Job package.
		/// </summary>
		internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data) {
			var specificData = data as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Job;
			if (specificData != null) {
				LoadData(specificData);
			}
		}
 
		/// <summary>
		/// Copies one package into this proxy while holding LockObject, so other code taking the
		/// same lock never sees a half-filled object. The steps run in this order: identity (OID
		/// remap, SetOid, base data, cache), plain attributes, reference couplers, then the four
		/// collections, each built on first load or merged on later loads, and finally the type and
		/// completion hooks.
		/// </summary>
		internal void LoadData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Job data) {
			// hold object lock while doing data package design pattern
			lock (LockObject) {
				// data.OID is read here, so a null package throws NullReferenceException before
				// any state has changed.
				Logger.DoLog("Loading Job with OID: {0}", data.OID);

				// A resource object that has loaded once ignores every later package. IsLoaded is
				// tested before the next line clears it, so this check sees the result of the
				// previous load.
				if (IsLoaded && IsResourceObject)
					return;

				// IsLoaded stays false until the final line. An exception anywhere in between
				// therefore leaves the object marked as not loaded.
				IsLoaded = false;

				// Negative OIDs are looked up in the session's MapOids, and a match overwrites the
				// OID in the package itself. Example: data.OID -5 with MapOids[-5] = 1200 makes
				// this job 1200; -5 with no entry stays -5. Positive OIDs are never looked up.
				if (data.OID < 0) {
					if (SessionInstance.MapOids.ContainsKey(data.OID)) {
						data.OID = SessionInstance.MapOids[data.OID];
					}
				}
				// SetOid runs before base.LoadData and before cache registration, so both see the
				// remapped OID.
				SetOid(data.OID);

				base.LoadData(data);

				// Registers this instance in the session's ObjectCache under its final OID.
				SessionInstance.ObjectCache.AddNamedObject(OID, this);

				#region attributes
				// Plain attributes are assigned directly to the fields, bypassing the setters.
				// Loading therefore makes no set_ calls and adds no rollback entries.
				_fieldOptimizerID = data.OptimizerID;
				_fieldOptDate = data.OptDate;
				_fieldLineControlDownloadSettings = data.LineControlDownloadSettings;

				#endregion attributes

				// if the collection not loaded
				if (_fieldRecipes == null) {
                    // First load of Recipes. A resource object gets a ListProxy with no
                    // association id and no handlers, so this class forwards none of its edits.
                    // Every other object subscribes its list events to the OnRecipes handlers,
                    // which send each change to the server.
                    if (IsResourceObject) {
                        _fieldRecipes = new ListProxy<RecipeElement>(
                            SessionInstance, 
                            this,
                            false, false);
                    }
                    else {
                        _fieldRecipes = new ListProxy<RecipeElement>(
                            SessionInstance, 
                            this,
                            AssociationId.Job_m_spRecipes,
                            false, false);

                        _fieldRecipes.ListAdding += OnRecipesAdding;
                        _fieldRecipes.ListRemoving += OnRecipesRemoving;
                        _fieldRecipes.ListClearing += OnRecipesClearing;
                        _fieldRecipes.ListSwapping += OnRecipesSwapping;
                        _fieldRecipes.ListMoving += OnRecipesMoving;
                    }

                    // A null Recipes list in the package leaves the newly built proxy empty, not
                    // null.
                    if (data.Recipes != null) {
					    foreach (var item in data.Recipes) {
						    var recipes_ContractData = item;
						    // GetOrCreateNonserver turns each element package into a
						    // RecipeElement. It is given _fieldRecipes and Job_m_spRecipes along
						    // with the package, and the element is then appended with AddInternal.
						    var recipes_Object = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.RecipeElement, RecipeElement>(
                                SessionInstance, 
                                recipes_ContractData, 
                                _fieldRecipes,
                                AssociationId.Job_m_spRecipes, 
                                false);
						    _fieldRecipes.AddInternal(recipes_Object);
					    }
				    }

                }
                else {
                    // During Load, TryLoad Or Reload, element cannot be removed from list, removing will be only done by explicit user action 
                    if (data.Recipes != null) {
                        // Reload path. GetNewIndexesAndObjects returns a map from a position in
                        // data.Recipes to an existing RecipeElement. Mapped positions reuse that
                        // element and refresh it with LoadData; unmapped positions get one from
                        // GetOrCreateNonserver.
                        Dictionary<int, RecipeElement> _newIndexesAndObjects;
                        _newIndexesAndObjects = CollectionHelper.GetNewIndexesAndObjects<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.RecipeElement,RecipeElement>(_fieldRecipes, data.Recipes);
					    // The list is sized to the incoming count and becomes the complete new
					    // content of the collection.
					    var		list = new List<RecipeElement>(data.Recipes.Count);

					    // Just setting tempIndex directly as the index changes aren't being updated in foreach loop and we are using elements index to access collection elements
					    int tempIndex = 0;

					    // Example: three packages with the map holding positions 0 and 2 give
					    // [existing element 0 reloaded, element from GetOrCreateNonserver,
					    // existing element 2 reloaded]. SyncInternal then makes _fieldRecipes
					    // match that order.
					    foreach (var item in data.Recipes) {
						    var recipes_ContractData = item;

						    RecipeElement recipes_Object = null;
						    if (_newIndexesAndObjects.ContainsKey(tempIndex)) {
								recipes_Object = _newIndexesAndObjects[tempIndex];
								recipes_Object.LoadData(recipes_ContractData);
							}
							else {
						    	recipes_Object = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.RecipeElement,RecipeElement>(
                                    SessionInstance, 
                                    recipes_ContractData, 
                                    _fieldRecipes, AssociationId.Job_m_spRecipes,
								    false);
						    }

						    list.Add(recipes_Object);
						    tempIndex++;
					    }
					    // SyncInternal receives the whole new sequence in one call instead of
					    // individual adds and removes. A null data.Recipes clears the list
					    // instead.
					    _fieldRecipes.SyncInternal(list);
                    }
                    else {
                        //element cannot be removed from list during Load, TryLoad Or Reload, removing will be only done by explicit user action
                        _fieldRecipes.ClearInternal();
 					}
				}

				// Only the OID is taken from the package. The cached Setup is dropped, so the next
				// read of Setup resolves it from the coupler again.
				_fieldSetupId.SetOID(data.Setup, SessionInstance);
				_fieldSetup = null;

				// if the collection not loaded
				if (_fieldCompMaxSetupCounts == null) {
					// sort_CompMaxSetupCounts holds one false value and goes unchanged to the
					// DictionaryProxy constructor, for both resource and non-resource objects.
					var sort_CompMaxSetupCounts = new List<bool>();
					sort_CompMaxSetupCounts.Add(false);
                    if (IsResourceObject) {
                        _fieldCompMaxSetupCounts = new DictionaryProxy<Component, ComponentMaxSetupCount>(
                            SessionInstance, 
                            this, false, sort_CompMaxSetupCounts);
                    }
                    else {
                        // Non-resource dictionaries get three handlers: add, remove and clear.
                        // Unlike the lists, there are no swap or move events.
                        _fieldCompMaxSetupCounts = new DictionaryProxy<Component, ComponentMaxSetupCount>(
                            SessionInstance,
                            this,
                            AssociationId.Job_m_spCompMaxSetupCounts,
                            false, sort_CompMaxSetupCounts);

                        _fieldCompMaxSetupCounts.DictionaryAdding += OnCompMaxSetupCountsAdding;
                        _fieldCompMaxSetupCounts.DictionaryRemoving += OnCompMaxSetupCountsRemoving;
                        _fieldCompMaxSetupCounts.DictionaryClearing += OnCompMaxSetupCountsClearing;
                    }

                    if (data.CompMaxSetupCounts != null) {
                        foreach (var item in data.CompMaxSetupCounts) {
						    var key_ContractData = item.Key;
						    // Keys are server objects from GetOrCreateServer, built from the key
						    // package alone. Values are sub-objects created with this dictionary
						    // and its association id as context.
						    var key_Object = ObjectInstanceHelper.GetOrCreateServer<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Component, Component>(SessionInstance, key_ContractData);

						    var value_ContractData = item.Value;
						    var value_Object = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ComponentMaxSetupCount, ComponentMaxSetupCount>(
                                SessionInstance, 
                                value_ContractData, 
                                _fieldCompMaxSetupCounts,
                                AssociationId.Job_m_spCompMaxSetupCounts, 
                                false);
						    _fieldCompMaxSetupCounts.AddInternal(key_Object, value_Object);
					    }
				    }

                }
                else {
                    if (data.CompMaxSetupCounts != null) {
                        // removedItems is computed from the current dictionary and the incoming
                        // one before anything changes. The field is passed by ref. The incoming
                        // collection is cast to an IDictionary of contract types.
                        var removedItems = CollectionHelper.GetItemsToBeRemoved<
                            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Component,
                            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ComponentMaxSetupCount,
                            Component, ComponentMaxSetupCount>(ref _fieldCompMaxSetupCounts, (IDictionary<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Component, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ComponentMaxSetupCount>)data.CompMaxSetupCounts);

                        foreach (var item in data.CompMaxSetupCounts) {
						    var key_ContractData = item.Key;
						    var key_Object = ObjectInstanceHelper.GetOrCreateServer<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Component, Component>(SessionInstance, key_ContractData);

						    var value_ContractData = item.Value;
						    var value_Object = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ComponentMaxSetupCount, ComponentMaxSetupCount>(
							    SessionInstance, 
							    value_ContractData, 
							    _fieldCompMaxSetupCounts,
							    AssociationId.Job_m_spCompMaxSetupCounts, 
							    false);
						    // Only keys not yet present are added. For a key that already exists,
						    // the value object obtained above is not put into the dictionary, and
						    // the entry keeps its current value object.
						    if (!_fieldCompMaxSetupCounts.ContainsKey(key_Object)) {
							    _fieldCompMaxSetupCounts.AddInternal(key_Object, value_Object);
						    }
					    }

						// Removals run after additions. Example: current keys {A, B}, incoming {B,
						// C}, and the helper returns {A}: C is added, B is left as is, then A is
						// removed, giving {B, C}.
						foreach (var key in removedItems) {
							_fieldCompMaxSetupCounts.RemoveInternal(key);
						}
				    }
                    else {
					    //element cannot be removed from list during Load, TryLoad Or Reload, removing will be only done by explicit user action
					    _fieldCompMaxSetupCounts.ClearInternal();
				    }
				}

				// The Inventory link follows the Setup pattern: the coupler takes the package's
				// OID and the cache is cleared for lazy resolution.
				_fieldInventoryId.SetOID(data.Inventory, SessionInstance);
				_fieldInventory = null;

				// The Restriction link is handled the same way, resolved on the next read of
				// Restriction.
				_fieldRestrictionId.SetOID(data.Restriction, SessionInstance);
				_fieldRestriction = null;

				// if the collection not loaded
				if (_fieldComments == null) {
					// sort_Comments holds one false value and is passed unchanged to the
					// DictionaryProxy constructor, just like the dictionary above.
					var sort_Comments = new List<bool>();
					sort_Comments.Add(false);
                    if (IsResourceObject) {
                        _fieldComments = new DictionaryProxy<int, string>(
                            SessionInstance, 
                            this,
                            false, sort_Comments);
                    }
                    else {
                        _fieldComments = new DictionaryProxy<int, string>(
                            SessionInstance, 
                            this,
                            AssociationId.Job_m_spComments,
                            false, sort_Comments);

                        _fieldComments.DictionaryAdding += OnCommentsAdding;
                        _fieldComments.DictionaryRemoving += OnCommentsRemoving;
                        _fieldComments.DictionaryClearing += OnCommentsClearing;
                    }

                    // Each Comments_CR entry maps the int key to a pair: the pair's Key is the
                    // record OID and its Value is the text. Both are stored, with the record OID
                    // passed as AddInternal's third argument.
                    if (data.Comments_CR != null) {
                        foreach (var item in data.Comments_CR) {
						    int key_ContractData = item.Key;
						    var key_Object = key_ContractData;
						    string value_ContractData = item.Value.Value;
						    int value_OID_ContractData = item.Value.Key;
						    var value_Object = value_ContractData;
						    _fieldComments.AddInternal(key_Object, value_Object, value_OID_ContractData);
					    }
				    }

                }
                else {
                    if (data.Comments_CR != null) {
                        // The keys to delete are computed before the merge, from the current
                        // dictionary and Comments_CR. _fieldComments is passed by ref.
                        var removedItems = CollectionHelper.GetItemsToBeRemovedSimple(ref _fieldComments, data.Comments_CR);

					    foreach (var item in data.Comments_CR) {
						    int key_ContractData = item.Key;
						    var key_Object = key_ContractData;
						    string value_ContractData = item.Value.Value;
						    int value_OID_ContractData = item.Value.Key;
						    var value_Object = value_ContractData;
						    // An entry is touched only when the exact key and record OID pair is
						    // missing locally. A key present under another record is removed and
						    // re-added; taking it out of removedItems keeps the final loop from
						    // deleting the fresh entry. Example: local {3: OID 40, "x"} and
						    // incoming {3: OID 41, "y"} end as {3: OID 41, "y"}.
						    if (!_fieldComments.ContainsCollectionRecord(key_Object, value_OID_ContractData)) {
							    if (_fieldComments.ContainsKey(key_Object)) {
								    _fieldComments.RemoveInternal(key_Object);
								    removedItems.Remove(key_Object);
							    }
							    _fieldComments.AddInternal(key_Object, value_Object, value_OID_ContractData);
						    }
					    }

						// Last step: keys the helper listed, minus any replaced above, are removed
						// from the dictionary.
						foreach (var key in removedItems) {
							_fieldComments.RemoveInternal(key);
						}
				    }
                    else {
					    //element cannot be removed from list during Load, TryLoad Or Reload, removing will be only done by explicit user action
					    _fieldComments.ClearInternal();
				    }
				}

                // ExternalLinks is built and merged exactly like Recipes: five list handlers for
                // non-resource objects, and reuse by position on reload.
                if (_fieldExternalLinks == null) { 
                    if (IsResourceObject) {
                        _fieldExternalLinks = new ListProxy<ExternalLink>(
                            SessionInstance, 
                            this,
                            false, false);
                    }
                    else {
                        _fieldExternalLinks = new ListProxy<ExternalLink>(
                            SessionInstance, 
                            this,
                            AssociationId.Job_m_spExternalLinks,
                            false, false);

                        _fieldExternalLinks.ListAdding += OnExternalLinksAdding;
                        _fieldExternalLinks.ListRemoving += OnExternalLinksRemoving;
                        _fieldExternalLinks.ListClearing += OnExternalLinksClearing;
                        _fieldExternalLinks.ListSwapping += OnExternalLinksSwapping;
                        _fieldExternalLinks.ListMoving += OnExternalLinksMoving;
                    }

                    if (data.ExternalLinks != null) {
					    foreach (var item in data.ExternalLinks) {
						    var externalLinks_ContractData = item;
						    var externalLinks_Object = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ExternalLink, ExternalLink>(SessionInstance, externalLinks_ContractData, _fieldExternalLinks,
										            AssociationId.Job_m_spExternalLinks, false);
						    _fieldExternalLinks.AddInternal(externalLinks_Object);
					    }
				    }

                }
                else {
                    // During Load, TryLoad Or Reload, element cannot be removed from list, removing will be only done by explicit user action 
                    if (data.ExternalLinks != null) {
                        Dictionary<int, ExternalLink> _newIndexesAndObjects;
                        // Same position-to-element map as for Recipes. Reused ExternalLink objects
                        // are refreshed with LoadData instead of being recreated.
                        _newIndexesAndObjects = CollectionHelper.GetNewIndexesAndObjects<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ExternalLink,ExternalLink>(_fieldExternalLinks, data.ExternalLinks);
					    var		list = new List<ExternalLink>(data.ExternalLinks.Count);

					    // Just setting tempIndex directly as the index changes aren't being updated in foreach loop and we are using elements index to access collection elements
					    int tempIndex = 0;

					    foreach (var item in data.ExternalLinks) {
						    var externalLinks_ContractData = item;

						    ExternalLink externalLinks_Object = null;
						    if (_newIndexesAndObjects.ContainsKey(tempIndex)) {
								externalLinks_Object = _newIndexesAndObjects[tempIndex];
								externalLinks_Object.LoadData(externalLinks_ContractData);
							}
							else {
						    	externalLinks_Object = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ExternalLink,ExternalLink>(SessionInstance, externalLinks_ContractData, _fieldExternalLinks, AssociationId.Job_m_spExternalLinks,
								    false);
						    }

						    list.Add(externalLinks_Object);
						    tempIndex++;
					    }
					    // The rebuilt list replaces the collection's order in a single
					    // SyncInternal call.
					    _fieldExternalLinks.SyncInternal(list);
                    }
                    else {
                        //element cannot be removed from list during Load, TryLoad Or Reload, removing will be only done by explicit user action
                        _fieldExternalLinks.ClearInternal();
 					}
				}


				// The object type is set after all fields are filled. OnLoadDataComplete then
				// receives the same package before IsLoaded turns true.
				UpdateObjectType(ObjectType.Job);

				OnLoadDataComplete(data);

				// Set only at the end of a load that did not throw.
				IsLoaded = true;
			}
		}

		/// <summary>
		/// Reloads without the retry loop or the liveness check: one LoadNi call. Any exception,
		/// communication errors included, is logged and rethrown to the caller.
		/// </summary>
		internal override void ReloadInitialize() {
			try {
				var data = GetChannel().LoadNi(this.OID);
				LoadData(data);
				SessionInstance.IsServiceAlive = true;
			}
			catch (Exception ex) {
				Logger.DoLog("Job.ReloadInitialize(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		/// <summary>
		/// This method reloads the object from the server.
		/// </summary>
		public override void Reload() {
			// Reload uses the standard retry loop around LoadNi(OID). Because the collection
			// fields are already set, LoadData takes its merge branches; Recipes and ExternalLinks
			// keep the same ListProxy instances. For a resource object that has already loaded,
			// LoadData returns without changes.
			for (int RetryCount = 0; RetryCount < SessionInstance.MaxNumberOfRetryAttempts;) {
				try {
					if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref RetryCount);
					}
					else {
						var data = GetChannel().LoadNi(OID);
						LoadData(data);
						SessionInstance.IsServiceAlive = true;
                        break;
                    }
				}
				catch (CommunicationException ex) {
					ReliableChannelHelper.HandleCommunicationError(ref RetryCount, ex, SessionInstance);
				}
				catch (SocketException ex) {
					ReliableChannelHelper.HandleCommunicationError(ref RetryCount, ex, SessionInstance);
				}
				catch (Exception ex) {
					Logger.DoLog("Job.Reload(): Got exception!", Logger.LogLevel.Error, ex);
					throw;
				}
			}
		}

        /// <summary>
        /// Forwards an addition to the server in its own TransactionScope. The item's session is
        /// validated first, then only the RecipeElement's OID is sent. tempOid is never changed, so
        /// -1 is returned.
        /// </summary>
        private int OnRecipesAdding(object sender, ListChangeArgs args) {
			int tempOid = -1;
            using (var trans = new TransactionScope(SessionInstance)) {
                    ValidateObjectSessionInstances(args.Item);
				GetChannel().RecipesAdd(OID, ((RecipeElement)args.Item).OID);

                    trans.Commit();
				}
					return tempOid;
		}

        /// <summary>
        /// The server removes by position, not by OID. The position is looked up with
        /// Recipes.IndexOf at the moment the handler runs.
        /// </summary>
        private int OnRecipesRemoving(object sender, ListChangeArgs args) {
			int tempOid = -1;
            using (var trans = new TransactionScope(SessionInstance)) {
					GetChannel().RecipesRemove(OID, Recipes.IndexOf((RecipeElement)args.Item));
                    trans.Commit();
                }
			return tempOid;
        }

        /// <summary>
        /// One server call clears every recipe of this job, identified by OID.
        /// </summary>
        private int OnRecipesClearing(object sender, ListChangeArgs args) {
            int tempOid = -1;
            using (var trans = new TransactionScope(SessionInstance)) {
					GetChannel().RecipesClear(OID);

                    trans.Commit();
                }
			return tempOid;
        }

        /// <summary>
        /// args.Value1 and args.Value2 are passed through as the two positions to swap.
        /// </summary>
        private int OnRecipesSwapping(object sender, ListChangeArgs args) {
            int tempOid = -1;
            using (var trans = new TransactionScope(SessionInstance)) {
					GetChannel().RecipesSwap(OID, args.Value1, args.Value2);

                    trans.Commit();
                }
			return tempOid;
        }

        /// <summary>
        /// args.Value1 and args.Value2 are passed through to RecipesMove unchanged.
        /// </summary>
        private int OnRecipesMoving(object sender, ListChangeArgs args) {
            int tempOid = -1;
            using (var trans = new TransactionScope(SessionInstance)) {
					GetChannel().RecipesMove(OID, args.Value1, args.Value2);

                    trans.Commit();
                }
			return tempOid;
        }

		/// <summary>
		/// Both the Component key and the ComponentMaxSetupCount value are validated. The server
		/// receives the job OID plus both object OIDs.
		/// </summary>
		private int OnCompMaxSetupCountsAdding(object sender, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryChangeArgs args) {
			int tempOid = -1;
			using (var trans = new TransactionScope(SessionInstance)) {
				ValidateObjectSessionInstances(args.Key);
				ValidateObjectSessionInstances(args.Value);
				GetChannel().CompMaxSetupCountsAdd(OID, ((Component)args.Key).OID, ((ComponentMaxSetupCount)args.Value).OID);

				trans.Commit();
			}
			return tempOid;
		}

		/// <summary>
		/// Removal sends only the key's Component OID; the value object is not sent.
		/// </summary>
		private int OnCompMaxSetupCountsRemoving(object sender, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryChangeArgs args) {
			int tempOid = -1;
			using (var trans = new TransactionScope(SessionInstance)) {
				GetChannel().CompMaxSetupCountsRemove(OID, ((Component)args.Key).OID);
				trans.Commit();
			}
			return tempOid;
		}

		/// <summary>
		/// Clears the job's whole CompMaxSetupCounts collection on the server.
		/// </summary>
		private int OnCompMaxSetupCountsClearing(object sender, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryChangeArgs args) {
			int tempOid = -1;
			using (var trans = new TransactionScope(SessionInstance)) {
				GetChannel().CompMaxSetupCountsClear(OID);

				trans.Commit();
			}
			return tempOid;
		}

		/// <summary>
		/// The only handler that returns a server value: CommentsAdd2 returns an int, and that int
		/// goes back to the event's raiser in place of -1. Unlike the other add handlers, it does
		/// not call ValidateObjectSessionInstances.
		/// </summary>
		private int OnCommentsAdding(object sender, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryChangeArgs args) {
			int tempOid = -1;
			using (var trans = new TransactionScope(SessionInstance)) {
				tempOid = GetChannel().CommentsAdd2(OID, (int)args.Key, (string)args.Value);
				trans.Commit();
			}
			return tempOid;
		}

		/// <summary>
		/// The int key alone identifies the comment to remove.
		/// </summary>
		private int OnCommentsRemoving(object sender, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryChangeArgs args) {
			int tempOid = -1;
			using (var trans = new TransactionScope(SessionInstance)) {
				GetChannel().CommentsRemove(OID, (int)args.Key);
				trans.Commit();
			}
			return tempOid;
		}

		/// <summary>
		/// Clears all comments of this job on the server.
		/// </summary>
		private int OnCommentsClearing(object sender, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryChangeArgs args) {
			int tempOid = -1;
			using (var trans = new TransactionScope(SessionInstance)) {
				GetChannel().CommentsClear(OID);

				trans.Commit();
			}
			return tempOid;
		}

        /// <summary>
        /// Same pattern as OnRecipesAdding: session validation, then the link's OID is sent to
        /// ExternalLinksAdd.
        /// </summary>
        private int OnExternalLinksAdding(object sender, ListChangeArgs args) {
            int tempOid = -1;
            using (var trans = new TransactionScope(SessionInstance)) {
                    ValidateObjectSessionInstances(args.Item);
				GetChannel().ExternalLinksAdd(OID, ((ExternalLink)args.Item).OID);

                    trans.Commit();
				}
					return tempOid;
		}

        /// <summary>
        /// Removal by position, found with ExternalLinks.IndexOf.
        /// </summary>
        private int OnExternalLinksRemoving(object sender, ListChangeArgs args) {
			int tempOid = -1;
            using (var trans = new TransactionScope(SessionInstance)) {
					GetChannel().ExternalLinksRemove(OID, ExternalLinks.IndexOf((ExternalLink)args.Item));
                    trans.Commit();
                }
			return tempOid;
        }

        /// <summary>
        /// Clears every external link of this job on the server.
        /// </summary>
        private int OnExternalLinksClearing(object sender, ListChangeArgs args) {
            int tempOid = -1;
            using (var trans = new TransactionScope(SessionInstance)) {
					GetChannel().ExternalLinksClear(OID);

                    trans.Commit();
                }
			return tempOid;
        }

        /// <summary>
        /// The two positions in args are passed through to ExternalLinksSwap.
        /// </summary>
        private int OnExternalLinksSwapping(object sender, ListChangeArgs args) {
            int tempOid = -1;
            using (var trans = new TransactionScope(SessionInstance)) {
					GetChannel().ExternalLinksSwap(OID, args.Value1, args.Value2);

                    trans.Commit();
                }
			return tempOid;
        }

        /// <summary>
        /// The two values in args are passed through to ExternalLinksMove unchanged.
        /// </summary>
        private int OnExternalLinksMoving(object sender, ListChangeArgs args) {
            int tempOid = -1;
            using (var trans = new TransactionScope(SessionInstance)) {
					GetChannel().ExternalLinksMove(OID, args.Value1, args.Value2);

                    trans.Commit();
                }
			return tempOid;
        }
	
		#region Properties

		/// <summary>
		/// This property returns this object as a NamedObjectBase.
		/// </summary>
		[Model(false)]
		public Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.NamedObjectBase AsNamedObjectBase
		{
			// Returns this same instance, typed as NamedObjectBase.
			get { return this; }
		}

		/// <summary>
		/// Contains a list of recipes in a Job. A recipe is an object which describes different process settings to be applied to each circuit board, individually or as a lot, to produce a Job's complete panel set. Each Recipe is usually the optimized solution by comparing the Line and Inventory, of its parent Job, using a particular, chosen optimization algorithm.
		/// </summary>


		[Documentation("Contains a list of recipes in a Job.")]
		[TypeConverter(typeof(ExpandableObjectConverter))]

		[CollectionType("RecipeElement", CollectionTypeAttribute.PartType.Value, 1, ObjectStereotype.Object)]
        [PropertyStereoType(PropertyType.Collection)]
		[Model(true)]
        public ListProxy<RecipeElement> Recipes
		{
			// Returns the live proxy built by LoadData, or null before the first load.
			get { return _fieldRecipes; }
		}
		/// <summary>
		/// Links to relevant Setup object, which describes the equipment needed to produce boards in a job. 
		/// Use this type of link to maintain a live connection to a Setup.Note:
		/// The 'Start' Setup object, associated with a Job, is an object from which an optimizer reads the configuration information about equipment available to produce a board or boards based on the stations in the line. The Result Setup, associated with a
		/// Recipe, is the object to which an optimizer writes optimized equipment configuration information.
		/// </summary>


		[Documentation("Links to relevant Setup object, which describes the equipment needed to produce boards in a job.  Use this type of link to maintain a live connection to a Setup.Note: The 'Start' Setup object, associated with a Job, is an object from which an optimizer reads the configuration information about equipment available to produce a board or boards based on the stations in the line.  The Result Setup, associated with a Recipe, is the object to which an optimizer writes optimized equipment configuration information.")]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework")]

		[DefaultValue(null)]
		[Model(true)]
        [PropertyStereoType(PropertyType.Coupler)]
        public Setup Setup
		{
			// Any exception raised while resolving the link is logged at error level and rethrown.
			get
			{
				try {
	                // Resolution is lazy: the coupler is used only when nothing is cached and it
	                // holds a loaded OID. An unloaded coupler makes the getter return null without
	                // any server call.
	                if (_fieldSetup == null) {
	                    if (_fieldSetupId.IsLoaded) {
	                        _fieldSetup = ObjectInstanceHelper.GetOrCreateServerFromCoupler<Setup>(SessionInstance, _fieldSetupId);
	                    }
	                }
					return _fieldSetup;
				}
				catch (Exception ex) {
					Logger.DoLog("Job:ProxyBiz.Setup Setup: Got exception!", Logger.LogLevel.Error, ex);
					throw;
				}
			}
			set
			{
				// Returns early when the same Setup is already cached, or when clearing a link
				// that is already empty. If the link is set but not yet resolved, the first test
				// does not match and the value goes to the server.
				if ((_fieldSetup != null && _fieldSetup.Equals(value)) || (_fieldSetupId.IsLoaded == false && value == null))
					return;

				// Session validation runs before the transaction opens, so a rejected value never
				// starts a server call.
				ValidateObjectSessionInstances(value);

				using (var trans = new TransactionScope(SessionInstance)) {
					// Make the call to the SPI Object Server 
					for (int RetryCount = 0; RetryCount < SessionInstance.MaxNumberOfRetryAttempts;) {
						try {
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref RetryCount);
							}
							else  {
								// The server call comes first. Only after it returns are the
								// coupler, the rollback entry and the cache updated, so a failed
								// call leaves local state as it was. RollbackManager.Set receives
								// the previously cached Setup, which is null if it was never
								// resolved.
								if (value != null) {
									GetChannel().set_SetupRef(OID, value.OID);
									_fieldSetupId.SetOID(value.OID, SessionInstance);
								RollbackManager.Set(_fieldSetup, PropertyId.Job_SetupRef, this);
                                    _fieldSetup = value;
								}
								else {
									// Clearing goes through set_Setup with null, not set_SetupRef,
									// and the coupler is set to OID 0.
									GetChannel().set_Setup(OID, null);
									_fieldSetupId.SetOID(0, SessionInstance);
								RollbackManager.Set(_fieldSetup, PropertyId.Job_SetupRef, this);
                                    _fieldSetup = null;
								}

								// Success
								SessionInstance.IsServiceAlive = true;
                                break;
							}
						}
						catch (CommunicationException ex) {
							ReliableChannelHelper.HandleCommunicationError(ref RetryCount, ex, SessionInstance);
						}
						catch (SocketException ex) {
							ReliableChannelHelper.HandleCommunicationError(ref RetryCount, ex, SessionInstance);
						}
						catch (Exception ex) {
							Logger.DoLog("Job:ProxyBiz.Setup Setup: Got exception!", Logger.LogLevel.Error, ex);
							throw;
						}
					}

					// Committed once the loop ends without an exception.
					trans.Commit();
				}
			}
		}
		/// <summary>
		/// Optimizer name retrieved from the OptParamCollection.
		/// </summary>


		[Documentation("Optimizer name (e.g., Siemens, Fabmaster) retrieved from the OptParamCollection.")]
		[DefaultValue("")]
		[RangeValue(50)]
		[Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public string OptimizerID
		{
			get { return _fieldOptimizerID; }
			set
			{
				// An unchanged value skips the server entirely. Assigning null is compared with
				// Equals(null), which is false for the non-null field, so it counts as a change
				// and is sent.
				if (_fieldOptimizerID.Equals(value))
					return;

				using (var trans = new TransactionScope(SessionInstance)) {
					// Make the call to the SPI Object Server 
					for (int RetryCount = 0; RetryCount < SessionInstance.MaxNumberOfRetryAttempts;) {
						try {
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref RetryCount);
							}
							else  {
								GetChannel().set_OptimizerID(OID, value);
								// The old string goes to RollbackManager.Set after the server has
								// accepted the new one and before the field is overwritten.
								RollbackManager.Set(_fieldOptimizerID, PropertyId.Job_OptimizerID, this);
								_fieldOptimizerID = value;
								// Success
								SessionInstance.IsServiceAlive = true;
                                break;
							}
						}
						catch (CommunicationException ex) {
							ReliableChannelHelper.HandleCommunicationError(ref RetryCount, ex, SessionInstance);
						}
						catch (SocketException ex) {
							ReliableChannelHelper.HandleCommunicationError(ref RetryCount, ex, SessionInstance);
						}
						catch (Exception ex) {
							Logger.DoLog("Job:string OptimizerID: Got exception!", Logger.LogLevel.Error, ex);
							throw;
						}
					}

					trans.Commit();
				}
			}
		}
		/// <summary>
		/// Timestamp indicating when optimization was performed. Default: 0.
		/// </summary>


		[Documentation("Timestamp indicating when optimization was performed. Default: 0.")]
		[DefaultValue(null)]
		[Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public DateTime OptDate
		{
			get { return _fieldOptDate; }
			set
			{
				// DateTime.Equals compares ticks only, so a value with equal ticks but a different
				// Kind counts as unchanged and is not sent.
				if (_fieldOptDate.Equals(value))
					return;

				using (var trans = new TransactionScope(SessionInstance)) {
					// Make the call to the SPI Object Server 
					for (int RetryCount = 0; RetryCount < SessionInstance.MaxNumberOfRetryAttempts;) {
						try {
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref RetryCount);
							}
							else  {
								GetChannel().set_OptDate(OID, value);
								// Same order as the other setters: server, rollback entry with the
								// old date, then the field.
								RollbackManager.Set(_fieldOptDate, PropertyId.Job_OptDate, this);
								_fieldOptDate = value;

								// Success
								SessionInstance.IsServiceAlive = true;
                                break;
							}
						}
						catch (CommunicationException ex) {
							ReliableChannelHelper.HandleCommunicationError(ref RetryCount, ex, SessionInstance);
						}
						catch (SocketException ex) {
							ReliableChannelHelper.HandleCommunicationError(ref RetryCount, ex, SessionInstance);
						}
						catch (Exception ex) {
							Logger.DoLog("Job:System.DateTime OptDate: Got exception!", Logger.LogLevel.Error, ex);
							throw;
						}
					}

					trans.Commit();
				}
			}
		}
		/// <summary>
		/// Link to associated Component Max Setup Counts
		/// </summary>
		[Documentation("Link to associated Component Max Setup Counts")]
		[TypeConverter(typeof(ExpandableObjectConverter))]

		[CollectionType("Component", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.ServerObject)]
		[CollectionType("ComponentMaxSetupCount", CollectionTypeAttribute.PartType.Value, 1, ObjectStereotype.Object)]
        [PropertyStereoType(PropertyType.Collection)]
		[Model(true)]
        public DictionaryProxy<Component, ComponentMaxSetupCount> CompMaxSetupCounts
		{
			// Returns the live dictionary proxy. Its add, remove and clear calls are forwarded by
			// the CompMaxSetupCounts handlers unless this is a resource object.
			get { return _fieldCompMaxSetupCounts; }
		}

		/// <summary>
		/// Inventory
		/// </summary>
		[Documentation("Inventory")]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework")]

		[DefaultValue(null)]
		[Model(true)]
        [PropertyStereoType(PropertyType.Coupler)]
        public Inventory Inventory
		{
			get
			{
				try {
	                if (_fieldInventory == null) {
	                    if (_fieldInventoryId.IsLoaded) {
	                        // Resolved from _fieldInventoryId on first read, as Setup is.
	                        _fieldInventory = ObjectInstanceHelper.GetOrCreateServerFromCoupler<Inventory>(SessionInstance, _fieldInventoryId);
	                    }
	                }
					return _fieldInventory;
				}
				catch (Exception ex) {
					Logger.DoLog("Job:ProxyBiz.Inventory Inventory: Got exception!", Logger.LogLevel.Error, ex);
					throw;
				}
			}
			set
			{
				// Same early-return rules as the Setup setter, applied to the Inventory cache and
				// coupler.
				if ((_fieldInventory != null && _fieldInventory.Equals(value)) || (_fieldInventoryId.IsLoaded == false && value == null))
					return;

				ValidateObjectSessionInstances(value);

				using (var trans = new TransactionScope(SessionInstance)) {
					// Make the call to the SPI Object Server 
					for (int RetryCount = 0; RetryCount < SessionInstance.MaxNumberOfRetryAttempts;) {
						try {
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref RetryCount);
							}
							else  {
								// A non-null value goes through set_InventoryRef with its OID;
								// null goes through set_Inventory and sets the coupler to 0.
								if (value != null) {
									GetChannel().set_InventoryRef(OID, value.OID);
									_fieldInventoryId.SetOID(value.OID, SessionInstance);
								RollbackManager.Set(_fieldInventory, PropertyId.Job_InventoryRef, this);
                                    _fieldInventory = value;
								}
								else {
									GetChannel().set_Inventory(OID, null);
									_fieldInventoryId.SetOID(0, SessionInstance);
								RollbackManager.Set(_fieldInventory, PropertyId.Job_InventoryRef, this);
                                    _fieldInventory = null;
								}

								// Success
								SessionInstance.IsServiceAlive = true;
                                break;
							}
						}
						catch (CommunicationException ex) {
							ReliableChannelHelper.HandleCommunicationError(ref RetryCount, ex, SessionInstance);
						}
						catch (SocketException ex) {
							ReliableChannelHelper.HandleCommunicationError(ref RetryCount, ex, SessionInstance);
						}
						catch (Exception ex) {
							Logger.DoLog("Job:ProxyBiz.Inventory Inventory: Got exception!", Logger.LogLevel.Error, ex);
							throw;
						}
					}

					trans.Commit();
				}
			}
		}
		/// <summary>
		/// Restriction object containing all the Restricition rules.
		/// </summary>
		[Documentation("Restriction object containing all the Restricition rules.")]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework")]

		[DefaultValue(null)]
		[Model(true)]
        [PropertyStereoType(PropertyType.Coupler)]
        public OptRestrictions Restriction
		{
 			get
			{
				try {
	                if (_fieldRestriction == null) {
	                    if (_fieldRestrictionId.IsLoaded) {
	                        // Resolved on first read from _fieldRestrictionId when that coupler is
	                        // loaded; otherwise null is returned.
	                        _fieldRestriction = ObjectInstanceHelper.GetOrCreateServerFromCoupler<OptRestrictions>(SessionInstance, _fieldRestrictionId);
	                    }
	                }
					return _fieldRestriction;
				}
				catch (Exception ex) {
					Logger.DoLog("Job:ProxyBiz.OptRestrictions Restriction: Got exception!", Logger.LogLevel.Error, ex);
					throw;
				}
			}
			set
			{
				// Same early-return rules as the other reference setters, using _fieldRestriction
				// and _fieldRestrictionId.
				if ((_fieldRestriction != null && _fieldRestriction.Equals(value)) || (_fieldRestrictionId.IsLoaded == false && value == null))
					return;

				ValidateObjectSessionInstances(value);

				using (var trans = new TransactionScope(SessionInstance)) {
					// Make the call to the SPI Object Server 
					for (int RetryCount = 0; RetryCount < SessionInstance.MaxNumberOfRetryAttempts;) {
						try {
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref RetryCount);
							}
							else  {
								// set_RestrictionRef takes the new object's OID; clearing uses
								// set_Restriction with null, and the coupler is set to 0.
								if (value != null) {
									GetChannel().set_RestrictionRef(OID, value.OID);
									_fieldRestrictionId.SetOID(value.OID, SessionInstance);
								RollbackManager.Set(_fieldRestriction, PropertyId.Job_RestrictionRef, this);
                                    _fieldRestriction = value;
								}
								else {
									GetChannel().set_Restriction(OID, null);
									_fieldRestrictionId.SetOID(0, SessionInstance);
								RollbackManager.Set(_fieldRestriction, PropertyId.Job_RestrictionRef, this);
                                    _fieldRestriction = null;
								}

								// Success
								SessionInstance.IsServiceAlive = true;
                                break;
							}
						}
						catch (CommunicationException ex) {
							ReliableChannelHelper.HandleCommunicationError(ref RetryCount, ex, SessionInstance);
						}
						catch (SocketException ex) {
							ReliableChannelHelper.HandleCommunicationError(ref RetryCount, ex, SessionInstance);
						}
						catch (Exception ex) {
							Logger.DoLog("Job:ProxyBiz.OptRestrictions Restriction: Got exception!", Logger.LogLevel.Error, ex);
							throw;
						}
					}

					trans.Commit();
				}
			}
		}
		/// <summary>
		/// Comments
		/// </summary>
		[Documentation("Comments")]
		[TypeConverter(typeof(ExpandableObjectConverter))]

		[CollectionType("int", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Int)]
		[CollectionType("string", CollectionTypeAttribute.PartType.Value, 1, ObjectStereotype.String)]
        [PropertyStereoType(PropertyType.Collection)]
		[Model(true)]
        public DictionaryProxy<int, string > Comments
		{
			// Returns the live comments dictionary; its entries also hold record OIDs from the
			// server.
			get { return _fieldComments; }
		}
		/// <summary>
		/// Bit wise coded download settings (DownloadSetting) which is used in line control.
		/// </summary>


		[Documentation("Bit wise coded download settings (DownloadSetting) which is used in line control.")]
		[DefaultValue(0)]
		[Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public int LineControlDownloadSettings
		{
			get { return _fieldLineControlDownloadSettings; }
			set
			{
				// An equal int skips the server call and the rollback entry.
				if (_fieldLineControlDownloadSettings.Equals(value))
					return;

				using (var trans = new TransactionScope(SessionInstance)) {
					// Make the call to the SPI Object Server 
					for (int RetryCount = 0; RetryCount < SessionInstance.MaxNumberOfRetryAttempts;) {
						try {
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref RetryCount);
							}
							else  {
								// The new value is sent to the server, then the old one goes to
								// RollbackManager.Set, then the field is updated.
								GetChannel().set_LineControlDownloadSettings(OID, value);
								RollbackManager.Set(_fieldLineControlDownloadSettings, PropertyId.Job_LineControlDownloadSettings, this);
								_fieldLineControlDownloadSettings = value;

								// Success
								SessionInstance.IsServiceAlive = true;
                                break;
							}
						}
						catch (CommunicationException ex) {
							ReliableChannelHelper.HandleCommunicationError(ref RetryCount, ex, SessionInstance);
						}
						catch (SocketException ex) {
							ReliableChannelHelper.HandleCommunicationError(ref RetryCount, ex, SessionInstance);
						}
						catch (Exception ex) {
							Logger.DoLog("Job:int LineControlDownloadSettings: Got exception!", Logger.LogLevel.Error, ex);
							throw;
						}
					}

					trans.Commit();
				}
			}
		}
		/// <summary>
		/// Collection which contains references to external documents.
		/// </summary>


		[Documentation("Collection which contains references to external documents.")]
		[TypeConverter(typeof(ExpandableObjectConverter))]

		[CollectionType("ExternalLink", CollectionTypeAttribute.PartType.Value, 1, ObjectStereotype.Object)]
        [PropertyStereoType(PropertyType.Collection)]
		[Model(true)]
        public ListProxy<ExternalLink> ExternalLinks
		{
			get { return _fieldExternalLinks; }
		}
		/// <summary>
		/// The Initial Setup's Line
		/// </summary>


		[Documentation("The Initial Setup's Line")]
		[Model(false)]
        public Line InitialLine
		{
			// Not cached: each read asks the server with get_InitialLineNi and wraps a non-null
			// package with GetOrCreateServer. A null package, or a loop that ends with no
			// successful attempt, yields null.
			get
			{
				Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Line tempProxyObj = null;
				Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Line tempObj = null;

				// Make the call to the SPI Object Server 
				for (int RetryCount = 0; RetryCount < SessionInstance.MaxNumberOfRetryAttempts;) {
					try {
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref RetryCount);
						}
						else  {
							tempObj = GetChannel().get_InitialLineNi(OID);

							// Success
							SessionInstance.IsServiceAlive = true;
                            break;
						}
					}
					catch (CommunicationException ex) {
						ReliableChannelHelper.HandleCommunicationError(ref RetryCount, ex, SessionInstance);
					}
					catch (SocketException ex) {
						ReliableChannelHelper.HandleCommunicationError(ref RetryCount, ex, SessionInstance);
					}
					catch (Exception ex) {
						Logger.DoLog("Job:ProxyBiz.Line InitialLine: Got exception!", Logger.LogLevel.Error, ex);
						throw;
					}
				}
				if (tempObj != null) {
					tempProxyObj = ObjectInstanceHelper.GetOrCreateServer<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Line, Line>(SessionInstance, tempObj);
				}

				return tempProxyObj;
			}
		}
		/// <summary>
		/// The Optimized Setup of the Job.
		/// </summary>


		[Documentation("The Optimized Setup of the Job.")]
		[Model(false)]
        public Setup OptimizedSetup
		{
			// Each read makes a fresh get_OptimizedSetupNi call. This value has no connection to
			// the Setup property's coupler or cache.
			get
			{
				Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Setup tempProxyObj = null;
				Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Setup tempObj = null;

				// Make the call to the SPI Object Server 
				for (int RetryCount = 0; RetryCount < SessionInstance.MaxNumberOfRetryAttempts;) {
					try {
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref RetryCount);
						}
						else  {
							tempObj = GetChannel().get_OptimizedSetupNi(OID);

							// Success
							SessionInstance.IsServiceAlive = true;
                            break;
						}
					}
					catch (CommunicationException ex) {
						ReliableChannelHelper.HandleCommunicationError(ref RetryCount, ex, SessionInstance);
					}
					catch (SocketException ex) {
						ReliableChannelHelper.HandleCommunicationError(ref RetryCount, ex, SessionInstance);
					}
					catch (Exception ex) {
						Logger.DoLog("Job:ProxyBiz.Setup OptimizedSetup: Got exception!", Logger.LogLevel.Error, ex);
						throw;
					}
				}
				if (tempObj != null) {
					tempProxyObj = ObjectInstanceHelper.GetOrCreateServer<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Setup, Setup>(SessionInstance, tempObj);
				}

				return tempProxyObj;
			}
		}
		/// <summary>
		/// Returns a static string Array of the available Optimizers
		/// </summary>


		[Documentation("Returns a static string Array of the available Optimizers")]
		[Model(false)]
        public System.Collections.ArrayList OptimizerNameList
		{
			// Each read returns the ArrayList from get_OptimizerNameList directly, with no local
			// copy kept. It stays null if no attempt succeeds.
			get
			{
				System.Collections.ArrayList tempObj = null;

				// Make the call to the SPI Object Server 
				for (int RetryCount = 0; RetryCount < SessionInstance.MaxNumberOfRetryAttempts;) {
					try {
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref RetryCount);
						}
						else  {
							tempObj = GetChannel().get_OptimizerNameList(OID);

							// Success
							SessionInstance.IsServiceAlive = true;
                            break;
						}
					}
					catch (CommunicationException ex) {
						ReliableChannelHelper.HandleCommunicationError(ref RetryCount, ex, SessionInstance);
					}
					catch (SocketException ex) {
						ReliableChannelHelper.HandleCommunicationError(ref RetryCount, ex, SessionInstance);
					}
					catch (Exception ex) {
						Logger.DoLog("Job:System.Collections.ArrayList OptimizerNameList: Got exception!", Logger.LogLevel.Error, ex);
						throw;
					}
				}

				return tempObj;
			}
		}
		/// <summary>
		/// Controls the Split Table Mode of the optimizer.
		/// </summary>

		[Documentation("Controls the Split Table Mode of the optimizer.")]
		[SPIEditor("Siemens.SiplacePro.Windows.UI.Editors.LookupEditor", "Siemens.SiplacePro.Framework")]
		[Lookup("SplitTableModeSettingList")]
		[Model(false)]
        public SplitTableMode SplitTableModeSetting
		{
			// There is no local field behind this property. The getter reads an int from the
			// server and casts it to SplitTableMode, returning Undefined if no attempt succeeds; a
			// server int outside the named values is still cast without error.
			get
			{
				SplitTableMode tempObj = SplitTableMode.Undefined;

				// Make the call to the SPI Object Server 
				for (int RetryCount = 0; RetryCount < SessionInstance.MaxNumberOfRetryAttempts;) {
					try {
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref RetryCount);
						}
						else  {
							tempObj = (SplitTableMode)GetChannel().get_SplitTableModeSetting_Int(OID);

							// Success
							SessionInstance.IsServiceAlive = true;
                            break;
						}
					}
					catch (CommunicationException ex) {
						ReliableChannelHelper.HandleCommunicationError(ref RetryCount, ex, SessionInstance);
					}
					catch (SocketException ex) {
						ReliableChannelHelper.HandleCommunicationError(ref RetryCount, ex, SessionInstance);
					}
					catch (Exception ex) {
						Logger.DoLog("Job:ProxyBizTypes.SplitTableMode SplitTableModeSetting: Got exception!", Logger.LogLevel.Error, ex);
						throw;
					}
				}

				return tempObj;
			}
			set
			{
				// No equality check and no RollbackManager entry, so every assignment reaches the
				// server and IUndo.Undo has no case for this setting.
				using (var trans = new TransactionScope(SessionInstance)) {
					// Make the call to the SPI Object Server 
					for (int RetryCount = 0; RetryCount < SessionInstance.MaxNumberOfRetryAttempts;) {
						try {
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref RetryCount);
							}
							else  {
								// The enum is sent as its int value through
								// set_SplitTableModeSetting_Int.
								GetChannel().set_SplitTableModeSetting_Int(OID, (int)value);

								// Success
								SessionInstance.IsServiceAlive = true;
                                break;
							}
						}
						catch (CommunicationException ex) {
							ReliableChannelHelper.HandleCommunicationError(ref RetryCount, ex, SessionInstance);
						}
						catch (SocketException ex) {
							ReliableChannelHelper.HandleCommunicationError(ref RetryCount, ex, SessionInstance);
						}
						catch (Exception ex) {
							Logger.DoLog("Job:ProxyBizTypes.SplitTableMode SplitTableModeSetting: Got exception!", Logger.LogLevel.Error, ex);
							throw;
						}
					}

					trans.Commit();
				}
			}
		}

		#endregion Properties

		#region IDeserializationCallback

		/// <summary>
		/// Runs after binary deserialization. The object is attached to
		/// Session.InitializingSessionForDeserialization, because deserialization does not run the
		/// constructors that normally set the session.
		/// </summary>
		void IDeserializationCallback.OnDeserialization(object sender) {
			SetSessionInstance(Session.InitializingSessionForDeserialization);
			// Only resource objects are registered, as static objects under their OID. The null
			// check covers the case where no deserialization session has been set.
			if (_session != null && IsResourceObject) {
				_session.ObjectCache.AddStaticObject(OID, this);
			}
			// Parent links are restored last, once the session is in place.
			SetParentsAfterDeserialization();
		}

		#endregion IDeserializationCallback

		#region IProxy

		/// <summary>
		/// Retrieves the WCF channnel to the server.
		/// </summary>
		/// <returns>WCF channel.</returns>
		private Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IJob GetChannel() {
            // A channel is requested from SessionManager on every call, keyed by "IJob" and this
            // object's session. Each server call in this class goes through here.
            return SessionManager.GetChannel<Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IJob>("IJob", SessionInstance);
		}

		/// <summary>
		/// Retrieves the WCF channnel to the server.
		/// </summary>
		/// <returns>WCF channel.</returns>
		object IProxy.GetProxy() {
			// Exposes the same channel through the IProxy interface.
			return GetChannel();
		}

		#endregion IProxy

		#region Process Incremental Notification

		internal override void ProcessCreateNotification(
			Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate) {

			// A creation notice is routed by its association id to the collection that owns that
			// association. Ids that none of the four collections use go to
			// OnCustomProcessCreateNotification.
			switch ((AssociationId)notificationCreate.AID_Int) {

                case AssociationId.Job_m_spRecipes:
					_fieldRecipes.ProcessCreateNotification(notificationCreate);
					break;
    
                case AssociationId.Job_m_spCompMaxSetupCounts:
					_fieldCompMaxSetupCounts.ProcessCreateNotification(notificationCreate);
					break;
    
                case AssociationId.Job_m_spComments:
					_fieldComments.ProcessCreateNotification(notificationCreate);
					break;
    
                case AssociationId.Job_m_spExternalLinks:
					_fieldExternalLinks.ProcessCreateNotification(notificationCreate);
					break;
    
				default: OnCustomProcessCreateNotification(notificationCreate);
					break;
			}
		}

		internal override bool ProcessDeleteSubObjectNotification(int nDeleteSubObjectOid) {

			// The collections are asked in order: Recipes, CompMaxSetupCounts, Comments,
			// ExternalLinks. The first one that returns true ends the search. If none claims the
			// OID, the custom hook decides the result.
			if (_fieldRecipes.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid)) {
				return true;
			}
			else if (_fieldCompMaxSetupCounts.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid)) {
				return true;
			}
			else if (_fieldComments.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid)) {
				return true;
			}
			else if (_fieldExternalLinks.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid)) {
				return true;
			}
			return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
		}

		internal override void ProcessUpdateNotification(
			Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdate notificationUpdate) {

			// Each packet updates one property, and the packet's version travels with it to the
			// helper.
			foreach (var packet in notificationUpdate.Packets) {
				int version = packet.Version;

				switch ((PropertyId)packet.PropertyId_Int) {

	
                    case PropertyId.Job_SetupRef:
                        // SetVersionAndUpdateReference gets the cache field by ref, the coupler,
                        // and the new OID from the packet.
                        this.SetVersionAndUpdateReference(PropertyId.Job_SetupRef, version, ref _fieldSetup, _fieldSetupId, (int)packet.NewValue);
						break;
	
                    case PropertyId.Job_OptimizerID:
                        // Strings and ints go through SetVersionAndUpdate with the packet's
                        // version and the field passed by ref.
                        this.SetVersionAndUpdate<string>(PropertyId.Job_OptimizerID, version, ref _fieldOptimizerID, (string)packet.NewValue);
						break;
	
                    case PropertyId.Job_OptDate:
						// OptDate is assigned straight from DateTimeValue, without the version
						// helper and without using NewValue.
						_fieldOptDate = packet.DateTimeValue;
						break;
	
                    case PropertyId.Job_InventoryRef:
                        this.SetVersionAndUpdateReference(PropertyId.Job_InventoryRef, version, ref _fieldInventory, _fieldInventoryId, (int)packet.NewValue);
						break;
	
                    case PropertyId.Job_RestrictionRef:
                        this.SetVersionAndUpdateReference(PropertyId.Job_RestrictionRef, version, ref _fieldRestriction, _fieldRestrictionId, (int)packet.NewValue);
						break;
	
                    case PropertyId.Job_LineControlDownloadSettings:
                        this.SetVersionAndUpdate<int>(PropertyId.Job_LineControlDownloadSettings, version, ref _fieldLineControlDownloadSettings, (int)packet.NewValue);
						break;
	
				// Property ids not handled here are passed, as whole packets, to
				// OnCustomProcessUpdateNotification.
				default: OnCustomProcessUpdateNotification(packet);
					break;
				}
			}
		}
		#endregion Process Incremental Notification

		#region FindObject

		/// <summary>
		/// This method finds specified object.
		/// </summary>
		/// <param name="nOid">OID of object to find.</param>
		/// <returns>The requested object.</returns>
		/// <remarks>
		/// Returns null if not found.
		/// </remarks>
		public override IObject FindObject(int nOid) {
			// The search itself is InternalFindObject; this wrapper only logs, logs and rethrows
			// errors, and returns the result.
			IObject result = null;
			if (Logger.IsDebugEnabled) {
				Logger.DoLog("Starting {1}:FindObject({0})", nOid, ToString());
			}
			try {
				result = InternalFindObject(nOid);
			}
			catch (Exception ex) {
				Logger.DoLog("Job.FindObject(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
			finally {
				// The start message is logged only when debug is enabled, but the finally block
				// logs on every call. It reports "did not find" even when an exception is on its
				// way out.
				if (result != null) {
					Logger.DoLog("{2}.FindObject({0}) found object type: {1}", nOid, result.GetType().Name, ToString());
				}
				else {
					Logger.DoLog("{1}.FindObject({0}) did not find Object", nOid, ToString());
				}
			}
			return result;
		}

		/// <summary>
		/// This method finds specified object in this object hierarchy. This method will not cause lazy loading.
		/// </summary>
		/// <param name="nOid">OID of object to find.</param>
		/// <returns>The requested object.</returns>
		/// <remarks>
		/// Returns null if not found.
		/// </remarks>
		public override IObject FindObjectDeep(int nOid) {
			// Wraps InternalFindObjectDeep with the same logging and rethrow pattern as
			// FindObject.
			IObject result = null;
			if (Logger.IsDebugEnabled) {
				Logger.DoLog("Starting {1}:FindObjectDeep({0})", nOid, ToString());
			}
			try {
				result = InternalFindObjectDeep(nOid);
			}
			catch (Exception ex) {
				Logger.DoLog("Job.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
			finally {
				if (result != null) {
					Logger.DoLog("{2}.FindObjectDeep({0}) found object type: {1}", nOid, result.GetType().Name, ToString());
				}
				else {
					Logger.DoLog("{1}.FindObjectDeep({0}) did not find Object", nOid, ToString());
				}
			}
			return result;
		}

		/// <summary>
		/// This method retrieves all loaded children of this object in specified list.
		/// </summary>
		/// <param name="bOnlyIncludeLoaded">Boolean indicating whether to include not yet loaded Children.</param>
		/// <param name="nHierarchyLevel">The level in the hierarchy at which found object is found.</param>
		/// <param name="dictServerObjects">The list object is filled in.</param>
		public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects) {
			// The null check comes before any logging, so a null dictionary fails with
			// ArgumentNullException and produces no log entry.
			if (dictServerObjects == null) throw new ArgumentNullException("dictServerObjects");
			if (Logger.IsDebugEnabled) {
				Logger.DoLog("Starting {2}:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, ToString());
			}
			try {
				InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			}
			catch (Exception ex) {
				Logger.DoLog("Job.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
			finally {
				// Logs the dictionary's count after the walk; that count includes anything the
				// caller had put in beforehand.
				Logger.DoLog("{2}:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, ToString(), dictServerObjects.Count);
			}
		}

		/// <summary>
		/// This method retrieves all loaded children that are not ServerObjects in specified list.
		/// </summary>
		/// <param name="childObjects">The list object is filled in.</param>
		public override void GetChildSubObjects(List<IObject> childObjects) {
			// Rejects a null list before delegating to InternalGetChildSubObjects.
			if (childObjects == null) throw new ArgumentNullException("childObjects");
			try {
				InternalGetChildSubObjects(childObjects);
			}
			catch (Exception ex) {
				Logger.DoLog("Job.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		/// <summary>
		/// Delegates to InternalFindServerObject, logging the start when debug is enabled and the
		/// outcome in finally.
		/// </summary>
		public override IObject FindServerObject(int nServerObjectId) {
			IObject result = null;
			if (Logger.IsDebugEnabled) {
				Logger.DoLog("Starting {1}:FindServerObject({0})", nServerObjectId, ToString());
			}
			try {
				result = InternalFindServerObject(nServerObjectId);
			}
			catch (Exception ex) {
				Logger.DoLog("Job.FindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
			finally {
				if (result != null) {
					Logger.DoLog("{2}.FindServerObject({0}) found object type: {1}", nServerObjectId, result.GetType().Name, ToString());
				}
				else {
					Logger.DoLog("{1}.FindServerObject({0}) did not find Object", nServerObjectId, ToString());
				}
			}
			return result;
		}

		/// <summary>
		/// Determines whether the specified OID is referenced in the object hierarchy of this object.
		/// </summary>
		/// <param name="nOid">The object ID.</param>
		/// <returns>
		/// 	<c>true</c> if is referenced; otherwise, <c>false</c>.
		/// </returns>
		public override bool IsReferencedInHierarchy(int nOid) {
			// Defaults to false, so the finally log shows false when the inner call throws.
			bool result = false;
			if (Logger.IsDebugEnabled) {
				Logger.DoLog("Starting {1}:IsReferencedInHierarchy({0})", nOid, ToString());
			}
			try {
				result = InternalIsReferencedInHierarchy(nOid);
			}
			catch (Exception ex) {
				Logger.DoLog("Job.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
			finally {
				Logger.DoLog("{2}.IsReferencedInHierarchy({0}) returning: {1}", nOid, result, ToString());
			}
			return result;
		}

		#endregion FindObject

		#region IUndo

        void Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IUndo.Undo(UndoOperation operation) {
			// Only the first UndoProperty of the operation is used. The switch swaps the stored
			// value with the current one, and the final assignment writes the replaced value back
			// so that applying the operation again reverses it.
			UndoProperty undoProperty = operation[0];
			PropertyId propertyId = undoProperty.Id;
			object valueToUndo = undoProperty.Value;

    
            switch (propertyId) {
                case PropertyId.Job_SetupRef:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propertyId +
                                     "] Value ] [" + _fieldSetup + "] Orig Value = [" + valueToUndo + "].",
                                     "Undo");
                    // The cached Setup and the coupler are both restored; a null original sets the
                    // coupler to OID 0. Nothing is sent to the server here.
                    var tempNullsetup = _fieldSetup;
                    _fieldSetup = (Setup)valueToUndo;
                    if (_fieldSetup != null) {
                        _fieldSetupId.SetOID(_fieldSetup.OID, SessionInstance);
                    } else {
                        _fieldSetupId.SetOID(0, SessionInstance);
                    }
                    valueToUndo = tempNullsetup;
					break;
    
                case PropertyId.Job_OptimizerID:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propertyId +
                                     "] Value ] [" + _fieldOptimizerID + "] Orig Value = [" + valueToUndo + "].",
                                     "Undo");
                    // Example: field "B" with stored value "A" gives field "A", and the operation
                    // is left holding "B".
                    var tempNullOptimizerID = _fieldOptimizerID;
                    _fieldOptimizerID = (string)valueToUndo;
                    valueToUndo = tempNullOptimizerID;
					break;
    
                case PropertyId.Job_OptDate:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propertyId +
                                     "] Value ] [" + _fieldOptDate + "] Orig Value = [" + valueToUndo + "].",
                                     "Undo");
                    var tempNullOptDate = _fieldOptDate;
                    // The stored value is unboxed as DateTime; an object of any other type would
                    // throw InvalidCastException.
                    _fieldOptDate = (DateTime)valueToUndo;
                    valueToUndo = tempNullOptDate;
					break;
    
                case PropertyId.Job_InventoryRef:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propertyId +
                                     "] Value ] [" + _fieldInventory + "] Orig Value = [" + valueToUndo + "].",
                                     "Undo");
                    var tempNullInventory = _fieldInventory;
                    // Inventory is swapped like Setup, and the coupler follows the restored
                    // object's OID, or 0.
                    _fieldInventory = (Inventory)valueToUndo;
                    if (_fieldInventory != null) {
                        _fieldInventoryId.SetOID(_fieldInventory.OID, SessionInstance);
                    } else {
                        _fieldInventoryId.SetOID(0, SessionInstance);
                    }
                    valueToUndo = tempNullInventory;
					break;
    
                case PropertyId.Job_RestrictionRef:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propertyId +
                                     "] Value ] [" + _fieldRestriction + "] Orig Value = [" + valueToUndo + "].",
                                     "Undo");
                    var tempNullRestriction = _fieldRestriction;
                    // Restriction is swapped the same way, keeping _fieldRestrictionId in step
                    // with the restored cache.
                    _fieldRestriction = (OptRestrictions)valueToUndo;
                    if (_fieldRestriction != null) {
                        _fieldRestrictionId.SetOID(_fieldRestriction.OID, SessionInstance);
                    } else {
                        _fieldRestrictionId.SetOID(0, SessionInstance);
                    }
                    valueToUndo = tempNullRestriction;
					break;
    
                case PropertyId.Job_LineControlDownloadSettings:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propertyId +
                                     "] Value ] [" + _fieldLineControlDownloadSettings + "] Orig Value = [" + valueToUndo + "].",
                                     "Undo");
                    var tempNullLineControlDownloadSettings = _fieldLineControlDownloadSettings;
                    // The int is unboxed from the stored object and swapped with the current
                    // value.
                    _fieldLineControlDownloadSettings = (int)valueToUndo;
                    valueToUndo = tempNullLineControlDownloadSettings;
					break;
    
				default:
					// Other property ids are handled by OnCustomUndo, whose return value becomes
					// the value written back.
					valueToUndo = OnCustomUndo(propertyId, valueToUndo);
					break;
			}
    
			// Return prior value
			undoProperty.Value = valueToUndo;
    }
    
		#endregion IUndo

    #region Object Model Support

        /// <summary>
        /// Finds this object within this internal object.
        /// </summary>
        /// <param name="nOid">The OID of the object to find.</param>
        /// <returns>The object, or null if not found.</returns>
        public override IObject InternalFindObject(int nOid) {
            // Matches this object's own OID first; otherwise the search goes to
            // InternalFindSubObject.
            try {
                if (OID == nOid) {
                    return this;
                }

                return InternalFindSubObject(nOid);
            }
            catch (Exception ex) {
                Logger.DoLog("Job.InternalFindObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Finds this object within this internal object hierarchy (based on strong references only). This method will not cause lazy loading.
        /// </summary>
        /// <param name="nOid">The OID of the object to find.</param>
        /// <returns>The object, or null if not found.</returns>
        public override IObject InternalFindObjectDeep(int nOid) {
            try {
                IObject result = null;

                // Search order: this object, Recipes, Setup, CompMaxSetupCounts, Inventory,
                // Restriction, Comments, ExternalLinks, then OnInternalFindObjectDeep. The first
                // match wins.
                if (OID == nOid) {
                    return this;
                }

                #region Recipes
				if (_fieldRecipes != null) {
					// Each member's contents are searched before the member's own OID is compared,
					// so an element with the given OID is returned ahead of the collection.
					result = ((InternalIObject)_fieldRecipes).InternalFindObjectDeep(nOid);
					if (result != null) return result;

					if (((IObject)_fieldRecipes).OID == nOid)
						return _fieldRecipes;
				}
				#endregion Recipes
				#region Setup
				// A link that is set but not yet resolved is resolved here through the coupler, so
				// the search can descend into the referenced object.
				if (_fieldSetup == null) {					
                    if(_fieldSetupId.IsLoaded)
                    _fieldSetup = ObjectInstanceHelper.GetOrCreateServerFromCoupler<Setup>(SessionInstance, _fieldSetupId);
				}

				if (_fieldSetup != null) {
					result = ((InternalIObject)_fieldSetup).InternalFindObjectDeep(nOid);
					if (result != null) return result;

					if (((IObject)_fieldSetup).OID == nOid)
						return _fieldSetup;
				}
				#endregion Setup
				#region CompMaxSetupCounts
				if (_fieldCompMaxSetupCounts != null) {
					result = ((InternalIObject)_fieldCompMaxSetupCounts).InternalFindObjectDeep(nOid);
					if (result != null) return result;

					if (((IObject)_fieldCompMaxSetupCounts).OID == nOid)
						return _fieldCompMaxSetupCounts;
				}
				#endregion CompMaxSetupCounts
				#region Inventory
				// Inventory is resolved from its coupler if needed, then searched like Setup.
				if (_fieldInventory == null) {					
                    if(_fieldInventoryId.IsLoaded)
                    _fieldInventory = ObjectInstanceHelper.GetOrCreateServerFromCoupler<Inventory>(SessionInstance, _fieldInventoryId);
				}

				if (_fieldInventory != null) {
					result = ((InternalIObject)_fieldInventory).InternalFindObjectDeep(nOid);
					if (result != null) return result;

					if (((IObject)_fieldInventory).OID == nOid)
						return _fieldInventory;
				}
				#endregion Inventory
				#region Restriction
				// Restriction gets the same on-demand resolution before its hierarchy is searched.
				if (_fieldRestriction == null) {					
                    if(_fieldRestrictionId.IsLoaded)
                    _fieldRestriction = ObjectInstanceHelper.GetOrCreateServerFromCoupler<OptRestrictions>(SessionInstance, _fieldRestrictionId);
				}

				if (_fieldRestriction != null) {
					result = ((InternalIObject)_fieldRestriction).InternalFindObjectDeep(nOid);
					if (result != null) return result;

					if (((IObject)_fieldRestriction).OID == nOid)
						return _fieldRestriction;
				}
				#endregion Restriction
				#region Comments
				if (_fieldComments != null) {
					result = ((InternalIObject)_fieldComments).InternalFindObjectDeep(nOid);
					if (result != null) return result;

					if (((IObject)_fieldComments).OID == nOid)
						return _fieldComments;
				}
				#endregion Comments
				#region ExternalLinks
				if (_fieldExternalLinks != null) {
					result = ((InternalIObject)_fieldExternalLinks).InternalFindObjectDeep(nOid);
					if (result != null) return result;

					if (((IObject)_fieldExternalLinks).OID == nOid)
						return _fieldExternalLinks;
				}
				#endregion ExternalLinks
				// Reached only when no member matched; the hook's result, possibly null, is
				// returned.
				result = OnInternalFindObjectDeep(nOid);
				return result;
			}
			catch (Exception ex) {
				Logger.DoLog("Job.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		/// <summary>
		/// Finds reference of Server Object in object hierarchy.
		/// </summary>
		/// <param name="nServerObjectId">The Server Object's OID.</param>
		/// <returns>The object, or null if not found.</returns>
		public override IObject InternalFindServerObject(int nServerObjectId) {
			try {
                IObject result = null;

				// Returns this object when its own OID is the one requested.
				if (OID == nServerObjectId) {
					return this;
				}

				#region Recipes
				if (_fieldRecipes != null) {
					// Collections are searched inside their elements for server objects.
					result = ((InternalIObject)_fieldRecipes).InternalFindServerObject(nServerObjectId);
					if (result != null) return result;
				}
				#endregion Recipes
				#region Setup
				// References are matched by the coupler's OID without descending into the
				// referenced object. The object is resolved only when its OID is the one
				// requested.
				if (_fieldSetupId.IsLoaded && _fieldSetupId.OID == nServerObjectId) {
					if (_fieldSetup ==  null) {
						_fieldSetup = ObjectInstanceHelper.GetOrCreateServerFromCoupler<Setup>(SessionInstance, _fieldSetupId);
					}
					Logger.DoLog("FindServerObject({0}) found {1}.", nServerObjectId, _fieldSetup.ObjectType);
					return _fieldSetup;
				}
				#endregion Setup
				#region CompMaxSetupCounts
				if (_fieldCompMaxSetupCounts != null) {
					result = ((InternalIObject)_fieldCompMaxSetupCounts).InternalFindServerObject(nServerObjectId);
					if (result != null) return result;
				}
				#endregion CompMaxSetupCounts
				#region Inventory
				// Inventory is matched by coupler OID and resolved only on a hit, with the found
				// type logged.
				if (_fieldInventoryId.IsLoaded && _fieldInventoryId.OID == nServerObjectId) {
					if (_fieldInventory ==  null) {
						_fieldInventory = ObjectInstanceHelper.GetOrCreateServerFromCoupler<Inventory>(SessionInstance, _fieldInventoryId);
					}
					Logger.DoLog("FindServerObject({0}) found {1}.", nServerObjectId, _fieldInventory.ObjectType);
					return _fieldInventory;
				}
				#endregion Inventory
				#region Restriction
				// Restriction follows the same match-by-OID rule, then is resolved if needed and
				// returned.
				if (_fieldRestrictionId.IsLoaded && _fieldRestrictionId.OID == nServerObjectId) {
					if (_fieldRestriction ==  null) {
						_fieldRestriction = ObjectInstanceHelper.GetOrCreateServerFromCoupler<OptRestrictions>(SessionInstance, _fieldRestrictionId);
					}
					Logger.DoLog("FindServerObject({0}) found {1}.", nServerObjectId, _fieldRestriction.ObjectType);
					return _fieldRestriction;
				}
				#endregion Restriction
				#region Comments
				if (_fieldComments != null) {
					result = ((InternalIObject)_fieldComments).InternalFindServerObject(nServerObjectId);
					if (result != null) return result;
				}
				#endregion Comments
				#region ExternalLinks
				if (_fieldExternalLinks != null) {
					result = ((InternalIObject)_fieldExternalLinks).InternalFindServerObject(nServerObjectId);
					if (result != null) return result;
				}
				#endregion ExternalLinks
				// The hook is called only after every member has failed to match.
				result = OnInternalFindServerObject(nServerObjectId);
                return result;
            }
            catch (Exception ex) {
                Logger.DoLog("Job.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Retrieves all loaded children of this object in specified list.
        /// </summary>
        /// <param name="bOnlyIncludeLoaded">Boolean indicating whether to include not yet loaded Children.</param>
        /// <param name="nHierarchyLevel">The level in the hierarchy at which found object is found.</param>
        /// <param name="dictServerObjects">The dictionary is filled in.</param>
        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects) {
            try {
                // The level is raised once on entry, so every direct child is recorded one deeper
                // than this object. Example: a call with 0 stores Setup at 1, and Setup's own
                // children are recorded at 2. The increment is local and does not change the
                // caller's value.
                nHierarchyLevel++;
				#region Recipes
                // Resource collections are skipped; other collections pass the raised level down
                // to their elements.
                if (_fieldRecipes != null && !((IObject)_fieldRecipes).IsResourceObject) {
					((InternalIObject)_fieldRecipes).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}
				#endregion Recipes
				#region Setup
				// When bOnlyIncludeLoaded is false, unresolved links are resolved from their
				// couplers so they can be included. When it is true, only links already cached are
				// considered.
				if (!bOnlyIncludeLoaded){
					if (_fieldSetup == null){
						if (_fieldSetupId.IsLoaded)
							_fieldSetup = ObjectInstanceHelper.GetOrCreateServerFromCoupler<Setup>(SessionInstance, _fieldSetupId);
					}
				}
				// A link is added only if it is a server object and not already a key. The first
				// level recorded for an object is kept, but the walk still descends into it.
				if (_fieldSetup != null && _fieldSetup.IsServerObject) {
					if (!dictServerObjects.ContainsKey(_fieldSetup)) {
						dictServerObjects.Add(_fieldSetup, nHierarchyLevel);
					}
					((InternalIObject)_fieldSetup).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}
				#endregion Setup
				#region CompMaxSetupCounts
                if (_fieldCompMaxSetupCounts != null && !((IObject)_fieldCompMaxSetupCounts).IsResourceObject) {
					((InternalIObject)_fieldCompMaxSetupCounts).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}
				#endregion CompMaxSetupCounts
				#region Inventory
				// Same resolution rule for Inventory as for Setup.
				if (!bOnlyIncludeLoaded){
					if (_fieldInventory == null){
						if (_fieldInventoryId.IsLoaded)
							_fieldInventory = ObjectInstanceHelper.GetOrCreateServerFromCoupler<Inventory>(SessionInstance, _fieldInventoryId);
					}
				}
				if (_fieldInventory != null && _fieldInventory.IsServerObject) {
					if (!dictServerObjects.ContainsKey(_fieldInventory)) {
						dictServerObjects.Add(_fieldInventory, nHierarchyLevel);
					}
					((InternalIObject)_fieldInventory).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}
				#endregion Inventory
				#region Restriction
				// Same resolution rule for Restriction.
				if (!bOnlyIncludeLoaded){
					if (_fieldRestriction == null){
						if (_fieldRestrictionId.IsLoaded)
							_fieldRestriction = ObjectInstanceHelper.GetOrCreateServerFromCoupler<OptRestrictions>(SessionInstance, _fieldRestrictionId);
					}
				}
				if (_fieldRestriction != null && _fieldRestriction.IsServerObject) {
					if (!dictServerObjects.ContainsKey(_fieldRestriction)) {
						dictServerObjects.Add(_fieldRestriction, nHierarchyLevel);
					}
					((InternalIObject)_fieldRestriction).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}
				#endregion Restriction
				#region Comments
                // Comments and ExternalLinks pass the walk down only when they are not resource
                // objects.
                if (_fieldComments != null && !((IObject)_fieldComments).IsResourceObject) {
					((InternalIObject)_fieldComments).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}
				#endregion Comments
				#region ExternalLinks
                if (_fieldExternalLinks != null && !((IObject)_fieldExternalLinks).IsResourceObject) {
					((InternalIObject)_fieldExternalLinks).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}
				#endregion ExternalLinks

                // The hook runs last, with the already raised level.
                OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception ex) {
                Logger.DoLog("Job.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Retrieves all loaded children that are not ServerObjects in specified list.
        /// </summary>
        /// <param name="childObjects">The list object is filled in.</param>
        public override void InternalGetChildSubObjects(List<IObject> childObjects) {
            try {
				#region Recipes
                // Only collections are visited here; the Setup, Inventory and Restriction
                // references are never added as sub-objects. Collections that are resource or
                // named objects are skipped.
                if (_fieldRecipes != null && !((IObject)_fieldRecipes).IsResourceObject && !((IObject)_fieldRecipes).IsNamedObject) {
					((InternalIObject)_fieldRecipes).InternalGetChildSubObjects(childObjects);
				}
				#endregion Recipes
				#region CompMaxSetupCounts
                if (_fieldCompMaxSetupCounts != null && !((IObject)_fieldCompMaxSetupCounts).IsResourceObject && !((IObject)_fieldCompMaxSetupCounts).IsNamedObject) {
					((InternalIObject)_fieldCompMaxSetupCounts).InternalGetChildSubObjects(childObjects);
				}
				#endregion CompMaxSetupCounts
				#region Comments
                if (_fieldComments != null && !((IObject)_fieldComments).IsResourceObject && !((IObject)_fieldComments).IsNamedObject) {
					((InternalIObject)_fieldComments).InternalGetChildSubObjects(childObjects);
				}
				#endregion Comments
				#region ExternalLinks
                if (_fieldExternalLinks != null && !((IObject)_fieldExternalLinks).IsResourceObject && !((IObject)_fieldExternalLinks).IsNamedObject) {
					((InternalIObject)_fieldExternalLinks).InternalGetChildSubObjects(childObjects);
				}
				#endregion ExternalLinks

                // The hook can add further children after the four collections.
                OnInternalGetChildSubObjects(childObjects);
			}
			catch (Exception ex) {
				Logger.DoLog("Job.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Determines whether the specified OID is referenced in the object hierarchy of this object.
        /// </summary>
        /// <param name="nOid">The object ID.</param>
        /// <returns>
        ///     <c>true</c> if is referenced; otherwise, <c>false</c>.
        /// </returns>
        public override bool InternalIsReferencedInHierarchy(int nOid) {
            try {
                // Checks this object's own OID before any member.
                if (OID == nOid) {
                    return true;
                }

                #region Recipes
				if (_fieldRecipes != null) {
					if (((InternalIObject)_fieldRecipes).InternalIsReferencedInHierarchy(nOid)) {
						return true;
					}

					if (((IObject)_fieldRecipes).OID == nOid)
						return true;
				}
				#endregion Recipes
				#region Setup
				// Only links already cached are examined; no coupler is resolved. A Setup known
				// only by its coupler OID is not found here.
				if (_fieldSetup != null) {
					if (((InternalIObject)_fieldSetup).InternalIsReferencedInHierarchy(nOid)) {
						return true;
					}

					if (((IObject)_fieldSetup).OID == nOid)
						return true;
				}
				#endregion Setup
				#region CompMaxSetupCounts
				if (_fieldCompMaxSetupCounts != null) {
					if (((InternalIObject)_fieldCompMaxSetupCounts).InternalIsReferencedInHierarchy(nOid)) {
						return true;
					}

					if (((IObject)_fieldCompMaxSetupCounts).OID == nOid)
						return true;
				}
				#endregion CompMaxSetupCounts
				#region Inventory
				// Inventory is examined only when it is already cached.
				if (_fieldInventory != null) {
					if (((InternalIObject)_fieldInventory).InternalIsReferencedInHierarchy(nOid)) {
						return true;
					}

					if (((IObject)_fieldInventory).OID == nOid)
						return true;
				}
				#endregion Inventory
				#region Restriction
				// Restriction is examined only when it is already cached.
				if (_fieldRestriction != null) {
					if (((InternalIObject)_fieldRestriction).InternalIsReferencedInHierarchy(nOid)) {
						return true;
					}

					if (((IObject)_fieldRestriction).OID == nOid)
						return true;
				}
				#endregion Restriction
				#region Comments
				if (_fieldComments != null) {
					if (((InternalIObject)_fieldComments).InternalIsReferencedInHierarchy(nOid)) {
						return true;
					}

					if (((IObject)_fieldComments).OID == nOid)
						return true;
				}
				#endregion Comments
				#region ExternalLinks
				if (_fieldExternalLinks != null) {
					if (((InternalIObject)_fieldExternalLinks).InternalIsReferencedInHierarchy(nOid)) {
						return true;
					}

					if (((IObject)_fieldExternalLinks).OID == nOid)
						return true;
				}
				#endregion ExternalLinks
				// Returns the hook's answer when no member refers to the OID.
				return OnInternalIsReferencedInHierarchy(nOid);
			}
			catch (Exception ex) {
				Logger.DoLog("Job.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		#endregion Object Model Support
	}
}
