/*
 * Keeps a client-side copy of a server-held setup and forwards reads and writes to a service
 * channel fetched from the session per call. Server calls share one retry loop: a session marked
 * dead and not initializing gets a liveness check, communication and socket failures go to an
 * error helper, and other exceptions are logged and rethrown. Server data passes through LoadData,
 * which fills cached fields, the line coupler and three proxy collections, creating them on first
 * load and reconciling them later. Cached setters log the old value with the rollback manager so
 * Undo can swap it back, and server notifications patch the same fields.
 */
using System;
using System.ServiceModel;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.Serialization;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using Cyretix.As.Oib.Common.Proxy.Logging;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	/// <summary>
	/// Setup object
	/// </summary>
	[Serializable]
	[SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework")]
	public sealed class Setup: ServerObjectBase, ISetup, IReferableNamedObject, IObject, IDeserializationCallback, IProxy, IUndo
	{
		#region Fields

		/// <summary>
		/// Cached Line instance behind the Line property. LoadData sets it to null each time it
		/// stores the line OID in _fieldLineId, so the next Line read resolves it again.
		/// AssignLine, ReloadLineInitializeLine, update notifications and the find helpers can also
		/// fill it.
		/// </summary>
		private Line _fieldLine;
		/// <summary>
		/// Station setups keyed by StationInLine. It stays null until the first LoadData, which
		/// creates it once and afterwards only reconciles its entries. For non-resource objects its
		/// change events are wired to handlers that throw, so callers cannot add, remove or clear
		/// entries through those events.
		/// </summary>
		private DictionaryProxy<StationInLine, StationSetup> _fieldStationSetups;
		/// <summary>
		/// Local copy of the server flag. It changes through LoadData, the FixAllNozzles setter
		/// after the server call succeeds, update notifications and Undo; reading the property
		/// returns this field without contacting the server.
		/// </summary>
		private bool _fieldFixAllNozzles;
		/// <summary>
		/// Comments keyed by int. Each entry is stored together with the OID of its server
		/// collection record, which LoadData compares on reload to decide whether an entry has to
		/// be replaced.
		/// </summary>
		private DictionaryProxy<int, string> _fieldComments;
		private bool _fieldWhisperPCBBarcodes;
		private WhisperDownTheLineModeBarcodes _fieldWhisperDownTheLineModeBarcodes;
		private bool _fieldExternalVirtualInkspotHandling;
		/// <summary>
		/// Ordered list of ExternalLink objects. Unlike the two dictionaries, LoadData rebuilds it
		/// by position on reload and reuses existing instances wherever CollectionHelper maps a
		/// network index to one.
		/// </summary>
		private ListProxy<ExternalLink> _fieldExternalLinks;
		private SetupReuseConcept _fieldReuseConcept;
		private WhisperDownTheLineMode _fieldWhisperDownTheLineMode;

		#endregion

		#region Constructors

		/// <summary>
		/// Constructs new 'Setup' instance. This is the default constructor which uses the current connection.
		/// This constructor uses the one Adapter session for all operations and is only kept for compatibility reasons.
		/// Caution: With this constructor this class can only connect to ONE SPI and is not multi-system capable.  
		/// To construct an instance that works on multiple SPIs use other constructors with ProxyArch.Session session 
		/// input parameter
		/// </summary>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use Setup(ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public Setup(): base()
		{
			// Each public constructor has the same shape: open a transaction scope on the session,
			// lock the object, run the retry loop until a server call succeeds, then commit.
			// Commit is reached only if no exception escapes the loop; a rethrown exception
			// disposes the scope uncommitted. This overload creates the setup in the session's
			// temporary folder for the Setup type.
			using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
			{
				// Attempt counter passed by ref to both ReliableChannelHelper calls; the success
				// branch leaves the loop by break and never touches it, so the helpers decide how
				// it advances.
				int nRetryAttempts = 0;
				lock (LockObject)
				{
					// The loop ends either by break after a successful load or when the counter
					// reaches MaxNumberOfRetryAttempts. In the second case LoadData is never
					// called, the fields keep their initial values and the scope below is still
					// committed.
					while (nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
					{
					    try
					    {
					        // No server call is made while the session is marked dead, unless it
					        // is still initializing. ForceCheckAlive probes the connection instead
					        // and receives the counter, and the next iteration decides again
					        // whether to call the server.
					        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
					        {
					            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
					        }
					        else
					        {
					            // The temporary folder is looked up inside the try on every
					            // attempt, so a retry after a failed lookup asks for it again
					            // rather than reusing a stale value.
					            long lOidOfFolder = SessionInstance.GetTempFolder(ObjectServerType.Setup).OID_Long;
					            // The server creates the object and returns its full data;
					            // LoadData then sets the OID, registers this instance in the
					            // object cache and builds the collections from that data.
					            Contracts.Data.Business.Objects.Setup data = GetChannel().CreateFromFolder_Long(lOidOfFolder);
                                LoadData(data);
					            // Marks the session alive after a successful call, so later calls
					            // on any proxy of this session skip the liveness probe.
					            SessionInstance.IsServiceAlive = true;
					            break;
					        }
                        }
					    catch (CommunicationException e)
					    {
					        // Network failures do not leave the loop: the helper gets the
					        // exception, the counter by ref and the session, and the while
					        // condition then decides whether another attempt is made.
					        ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, e, SessionInstance);
                        }
					    catch (System.Net.Sockets.SocketException e)
					    {
					        ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, e, SessionInstance);
                        }
					    catch (Exception e)
					    {
						   // Any other failure, including one thrown from LoadData, is logged and
						   // rethrown at once, without further attempts and without committing the
						   // transaction scope.
						   Logger.DoLog(string.Format("Setup(): Got exception!"), Logger.LogLevel.Error, e);
					        throw;
					    }
					}
				}
				// Committed after the lock is released, whether the loop ended by a successful
				// load or by running out of attempts.
				transactionScope.Commit();
			}
		}

		/// <summary>
		/// Constructs new 'Setup' instance in the given folder.
		/// This constructor uses the one Adapter session for all operations and is only kept for compatibility reasons.
		/// Caution: With this constructor this class can only connect to ONE SPI and is not multi-system capable.  
		/// To construct an instance that works on multiple SPIs use other constructors with ProxyArch.Session session 
		/// input parameter
		/// </summary>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use SetupProxyBiz.Folder folder, ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public Setup(Folder folder): base()
		{
			// Same sequence as the parameterless constructor, except that the target folder comes
			// from the caller instead of the session's temporary folder.
			using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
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
					            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
					        }
					        else
					        {
					            // A null folder makes folder.OID_Long throw NullReferenceException
					            // inside the try; it falls through to the general catch, is logged
					            // and rethrown, and the scope is left uncommitted.
					            Contracts.Data.Business.Objects.Setup data = GetChannel().CreateFromFolder_Long(folder.OID_Long);
					            LoadData(data);
					            SessionInstance.IsServiceAlive = true;
					            break;
					        }
                        }
					    catch (CommunicationException e)
					    {
					        ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, e, SessionInstance);
                        }
					    catch (System.Net.Sockets.SocketException e)
					    {
					        ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, e, SessionInstance);
                        }
					    catch (Exception e)
					    {
						   Logger.DoLog(string.Format("Setup(ProxyBiz.Folder folder): Got exception!"), Logger.LogLevel.Error, e);
					        throw;
					    }
					}
				}
				transactionScope.Commit();
			}
		}

		/// <summary>
		/// Constructs new 'Setup' instance with name and user text.
		/// This constructor uses the one Adapter session for all operations and is only kept for compatibility reasons.
		/// Caution: With this constructor this class can only connect to ONE SPI and is not multi-system capable.  
		/// To construct an instance that works on multiple SPIs use other constructors with ProxyArch.Session session 
		/// input parameter
		/// </summary>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use Setup(string strName,string strUserText, ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public Setup(string strName, string strUserText): base()
		{
			// Same retry and commit sequence, creating the object in the temporary folder with a
			// caller-chosen name and user text.
			using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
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
					            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
					        }
					        else
					        {
					            long lOidOfFolder = SessionInstance.GetTempFolder(ObjectServerType.Setup).OID_Long;
					            // Name and user text are passed to the server unchanged; this
					            // constructor does not check them itself, and the temporary folder
					            // is looked up again on every attempt.
					            Contracts.Data.Business.Objects.Setup data = GetChannel().CreateFromFolderWithNameUserText_Long(lOidOfFolder, strName, strUserText);
					            LoadData(data);
					            SessionInstance.IsServiceAlive = true;
					            break;
					        }
                        }
					    catch (CommunicationException e)
					    {
					        ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, e, SessionInstance);
                        }
					    catch (System.Net.Sockets.SocketException e)
					    {
					        ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, e, SessionInstance);
                        }
					    catch (Exception e)
					    {
						   Logger.DoLog(string.Format("Setup(string strName,string strUserText): Got exception!"), Logger.LogLevel.Error, e);
					        throw;
					    }
					}
				}
				transactionScope.Commit();
			}
		}

		/// <summary>
		/// Constructs new 'Setup' instance in the given folder with name and user text.
		/// This constructor uses the one Adapter session for all operations and is only kept for compatibility reasons.
		/// Caution: With this constructor this class can only connect to ONE SPI and is not multi-system capable.  
		/// To construct an instance that works on multiple SPIs use other constructors with ProxyArch.Session session 
		/// input parameter
		/// </summary>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use Setup(ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public Setup(Folder folder, string strName, string strUserText): base()
		{
			// Combines an explicit folder with name and user text; a null folder fails as in the
			// folder-only overload and the scope stays uncommitted.
			using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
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
					            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
					        }
					        else
					        {
					            // Here the folder's OID replaces the temporary folder lookup, so
					            // no GetTempFolder call is made on any attempt.
					            Contracts.Data.Business.Objects.Setup data = GetChannel().CreateFromFolderWithNameUserText_Long(folder.OID_Long, strName, strUserText);
					            LoadData(data);
					            SessionInstance.IsServiceAlive = true;
					            break;
					        }
                        }
					    catch (CommunicationException e)
					    {
					        ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, e, SessionInstance);
                        }
					    catch (System.Net.Sockets.SocketException e)
					    {
					        ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, e, SessionInstance);
                        }
					    catch (Exception e)
					    {
						   Logger.DoLog(string.Format("Setup(ProxyBiz.Folder folder,string strName,string strUserText): Got exception!"), Logger.LogLevel.Error, e);
					        throw;
					    }
					}
				}
				transactionScope.Commit();
			}
		}

		/// <summary>
		/// Constructs new 'Setup' instance in the given folder with name.
		/// This constructor uses the one Adapter session for all operations and is only kept for compatibility reasons.
		/// Caution: With this constructor this class can only connect to ONE SPI and is not multi-system capable.  
		/// To construct an instance that works on multiple SPIs use other constructors with ProxyArch.Session session 
		/// input parameter
		/// </summary>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use Setup(ProxyBiz.Folder folder,string strName, ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public Setup(Folder folder, string strName): base()
		{
			// Creates in the given folder with a name only; the server call used here takes no
			// user text at all.
			using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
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
					            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
					        }
					        else
					        {
					            Contracts.Data.Business.Objects.Setup data = GetChannel().CreateFromFolderWithName_Long(folder.OID_Long, strName);
					            LoadData(data);
					            SessionInstance.IsServiceAlive = true;
					            break;
					        }
                        }
					    catch (CommunicationException e)
					    {
					        ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, e, SessionInstance);
                        }
					    catch (System.Net.Sockets.SocketException e)
					    {
					        ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, e, SessionInstance);
                        }
					    catch (Exception e)
					    {
						   Logger.DoLog(string.Format("Setup(ProxyBiz.Folder folder,string strName): Got exception!"), Logger.LogLevel.Error, e);
					        throw;
					    }
					}
				}
				transactionScope.Commit();
			}
		}

		/// <summary>
		/// Constructs new 'Setup' instance in the temporary folder of the given session.
		/// </summary>
		public Setup(Session session):base(session) 
		{
			// Session-aware counterpart of the parameterless constructor: base(session) runs
			// before this body, so the scope, lock and channel below work against whatever
			// base(session) stored as SessionInstance.
			using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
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
					            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
					        }
					        else
					        {
					            long lOidOfFolder = SessionInstance.GetTempFolder(ObjectServerType.Setup).OID_Long;
					            Contracts.Data.Business.Objects.Setup data = GetChannel().CreateFromFolder_Long(lOidOfFolder);
                                LoadData(data);
					            SessionInstance.IsServiceAlive = true;
					            break;
					        }
                        }
					    catch (CommunicationException e)
					    {
					        ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, e, SessionInstance);
                        }
					    catch (System.Net.Sockets.SocketException e)
					    {
					        ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, e, SessionInstance);
                        }
					    catch (Exception e)
					    {
						   Logger.DoLog(string.Format("Setup(ProxyArch.Session session): Got exception!"), Logger.LogLevel.Error, e);
					        throw;
					    }
					}
				}
				transactionScope.Commit();
			}
		}

		/// <summary>
		/// Constructs new 'Setup' instance in the given folder.
		/// </summary>
		public Setup(Folder folder, Session session):base(session) 
		{
			// Creates in the caller's folder on the supplied session, with the same retry,
			// log-and-rethrow and commit rules as the parameterless constructor.
			using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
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
					            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
					        }
					        else
					        {
					            Contracts.Data.Business.Objects.Setup data = GetChannel().CreateFromFolder_Long(folder.OID_Long);
					            LoadData(data);
					            SessionInstance.IsServiceAlive = true;
					            break;
					        }
                        }
					    catch (CommunicationException e)
					    {
					        ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, e, SessionInstance);
                        }
					    catch (System.Net.Sockets.SocketException e)
					    {
					        ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, e, SessionInstance);
                        }
					    catch (Exception e)
					    {
						   Logger.DoLog(string.Format("Setup(ProxyBiz.Folder folder, ProxyArch.Session session): Got exception!"), Logger.LogLevel.Error, e);
					        throw;
					    }
					}
				}
				transactionScope.Commit();
			}
		}

		/// <summary>
		/// Constructs new 'Setup' instance with name and user text.
		/// </summary>
		public Setup(string strName, string strUserText, Session session):base(session) 
		{
			// Session-aware version of the name and user text constructor; the object lands in the
			// temporary folder of the supplied session.
			using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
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
					            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
					        }
					        else
					        {
					            long lOidOfFolder = SessionInstance.GetTempFolder(ObjectServerType.Setup).OID_Long;
					            Contracts.Data.Business.Objects.Setup data = GetChannel().CreateFromFolderWithNameUserText_Long(lOidOfFolder, strName, strUserText);
					            LoadData(data);
					            SessionInstance.IsServiceAlive = true;
					            break;
					        }
                        }
					    catch (CommunicationException e)
					    {
					        ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, e, SessionInstance);
                        }
					    catch (System.Net.Sockets.SocketException e)
					    {
					        ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, e, SessionInstance);
                        }
					    catch (Exception e)
					    {
						   Logger.DoLog(string.Format("Setup(string strName,string strUserText, ProxyArch.Session session): Got exception!"), Logger.LogLevel.Error, e);
					        throw;
					    }
					}
				}
				transactionScope.Commit();
			}
		}

		/// <summary>
		/// Constructs new 'Setup' instance in the given folder with name and user text.
		/// </summary>
		public Setup(Folder folder, string strName, string strUserText, Session session):base(session) 
		{
			// Session-aware version with folder, name and user text; a null folder throws inside
			// the try and is logged and rethrown.
			using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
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
					            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
					        }
					        else
					        {
					            Contracts.Data.Business.Objects.Setup data = GetChannel().CreateFromFolderWithNameUserText_Long(folder.OID_Long, strName, strUserText);
					            LoadData(data);
					            SessionInstance.IsServiceAlive = true;
					            break;
					        }
                        }
					    catch (CommunicationException e)
					    {
					        ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, e, SessionInstance);
                        }
					    catch (System.Net.Sockets.SocketException e)
					    {
					        ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, e, SessionInstance);
                        }
					    catch (Exception e)
					    {
						   Logger.DoLog(string.Format("Setup(ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session): Got exception!"), Logger.LogLevel.Error, e);
					        throw;
					    }
					}
				}
				transactionScope.Commit();
			}
		}

		/// <summary>
		/// Constructs new 'Setup' instance in the given folder with name.
		/// </summary>
		public Setup(Folder folder, string strName, Session session):base(session) 
		{
			// Session-aware version with folder and name; it calls the same server method as the
			// obsolete folder-and-name overload.
			using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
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
					            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
					        }
					        else
					        {
					            Contracts.Data.Business.Objects.Setup data = GetChannel().CreateFromFolderWithName_Long(folder.OID_Long, strName);
					            LoadData(data);
					            SessionInstance.IsServiceAlive = true;
					            break;
					        }
                        }
					    catch (CommunicationException e)
					    {
					        ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, e, SessionInstance);
                        }
					    catch (System.Net.Sockets.SocketException e)
					    {
					        ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, e, SessionInstance);
                        }
					    catch (Exception e)
					    {
						   Logger.DoLog(string.Format("Setup(ProxyBiz.Folder folder,string strName, ProxyArch.Session session): Got exception!"), Logger.LogLevel.Error, e);
					        throw;
					    }
					}
				}
				transactionScope.Commit();
			}
		}

		#endregion

		#region Private and Internal Constructors

        /// <summary>
        /// Wraps an existing server object by OID. No transaction scope is opened because nothing
        /// is created; Load runs the retry loop and fills the fields from the returned data.
        /// </summary>
        internal Setup(long nOid, Session session): base(session)
		{
		    Load(nOid);
		}

        /// <summary>
        /// Wraps an existing server object that the server resolves from a path string; otherwise
        /// identical to the OID constructor.
        /// </summary>
        internal Setup(string strPath, Session session) : base(session)
		{
		    Load(strPath);
		}

        /// <summary>
        /// Builds an instance from data already fetched, with no server call; LoadObjects uses this
        /// for every record returned by LoadMultiple.
        /// </summary>
        internal Setup(Contracts.Data.Business.Objects.Setup data, Session session): base(session)
		{
		    LoadData(data);
		}

        /// <summary>
        /// The cast throws InvalidCastException when the data is any other contract type, so only
        /// Setup contract data may be passed through this overload.
        /// </summary>
        internal Setup(Contracts.Data.Architecture.BaseClasses.NamedObjectBase data, Session session)
            : base(session)
		{
            LoadData((Contracts.Data.Business.Objects.Setup)data);
		}

        /// <summary>
        /// Batch loader. It first takes Setup instances already in the session's object cache, then
        /// fetches the rest in one LoadMultiple call and wraps each returned record in a new Setup.
        /// The caller's idsOfObjects list is modified: cached ids are removed from it. For example,
        /// ids [5, 7, 9] with 7 cached leave the list as [5, 9], and the result maps 7 to the
        /// cached instance plus whatever the server returns for 5 and 9.
        /// </summary>
        internal static Dictionary<long, NamedObjectBase> LoadObjects(List<long> idsOfObjects, Session session)
		{
            Dictionary<long, NamedObjectBase> objectInstances = new Dictionary<long, NamedObjectBase>(idsOfObjects.Count);

            Dictionary<long, Contracts.Data.Business.Objects.Setup> mapOidToData = null;

		    int nRetryAttempts = 0;

            foreach (long objectId in idsOfObjects)
            {
                // The as cast turns a cached object of another type into a miss, so that id is
                // fetched from the server. An id listed twice and found in the cache makes Add
                // throw ArgumentException, so the ids passed in should be distinct.
                Setup objectInstance = session.ObjectCache.GetServerObject(objectId) as Setup;
                if (objectInstance != null)
                {
                    objectInstances.Add(objectId, objectInstance);
                }
            }
            // Removal runs in a second loop because the first loop enumerates idsOfObjects, and a
            // List cannot be changed while it is being enumerated.
            foreach (KeyValuePair<long, NamedObjectBase> item in objectInstances)
            {
                idsOfObjects.Remove(item.Key);
            }

            if (idsOfObjects.Count == 0)
                return objectInstances;    // all requested objects were collected from cache

            // Static method, so there is no instance lock here; the retry loop checks and updates
            // the session passed in rather than an instance's SessionInstance.
            while (nRetryAttempts < session.MaxNumberOfRetryAttempts)
            {
                try
                {
                    if (!session.IsServiceAlive && !session.IsInitializing)
                    {
                        ReliableChannelHelper.ForceCheckAlive(session, ref nRetryAttempts);
                    }
                    else
                    {
                        // The channel is fetched directly from SessionManager, since there is no
                        // instance whose GetChannel could be used; only the ids not found in the
                        // cache are sent.
                        mapOidToData = SessionManager.GetChannel<Contracts.Service.Business.Objects.ISetup>(
                                            "ISetup", session).LoadMultiple(idsOfObjects);
                        session.IsServiceAlive = true;
                        break;
                    }
                }
                catch (CommunicationException e)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, e, session);
                }
                catch (System.Net.Sockets.SocketException e)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, e, session);
                }
                catch (Exception e)
                {
                    Logger.DoLog(string.Format("Setup.LoadObjects(List<long> idsOfObjects, ProxyArch.Session session): Got exception!"), Logger.LogLevel.Error, e);
                    throw;
                }
            }

            // mapOidToData stays null when the retry loop runs out of attempts; the method then
            // returns just the cached instances and raises no error.
            if (mapOidToData != null)
            {
                foreach (KeyValuePair<long, Contracts.Data.Business.Objects.Setup> item in mapOidToData)
                {
                    // Null records are skipped, so an id the server could not supply is absent
                    // from the result rather than mapped to null.
                    if (item.Value != null)
                    {
                        // Constructing the proxy runs LoadData, which adds it to the session's
                        // object cache, so a later LoadObjects call for the same id finds it
                        // there.
                        Setup newSetup = new Setup(item.Value, session);
                        objectInstances.Add(item.Key, newSetup);
                    }
                }
            }
			return objectInstances;
		}

        #endregion
		#region Load/Reload

		/// <summary>
		/// This method loads a list retrieved from the network in this object.
		/// </summary>
		/// <param name="nOid">Oid of object retrieved over network.</param>
		private void Load(long nOid)
		{
		    // Reads the object by OID using the shared retry loop. There is no transaction scope
		    // because nothing changes on the server; exceptions other than communication and
		    // socket errors are logged and rethrown.
		    int nRetryAttempts = 0;
			lock (this.LockObject)
			{
				while (nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
				{
				    try
				    {
				        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
				        {
				            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
				        }
				        else
				        {
				            // LoadNi_Long returns the full data for the OID, which LoadData maps
				            // onto this instance, including the collections.
				            Contracts.Data.Business.Objects.Setup data = GetChannel().LoadNi_Long(nOid);
				            LoadData(data);
				            SessionInstance.IsServiceAlive = true;
				            break;
				        }
                    }
				    catch (CommunicationException e)
				    {
				        ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, e, SessionInstance);
                    }
				    catch (System.Net.Sockets.SocketException e)
				    {
				        ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, e, SessionInstance);
                    }
				    catch (Exception e)
				    {
					    Logger.DoLog(string.Format("Setup.Load(int nOid): Got exception!"), Logger.LogLevel.Error, e);
				        throw;
				    }
				}
			}
		}

		/// <summary>
		/// This method loads a with a list for this object retrieved from the network.
		/// </summary>
		/// <param name="strPath">Path of object retrieved over network.</param>
		private void Load(string strPath)
		{
		    // Same as the OID overload, but the server resolves the object from its path string.
		    int nRetryAttempts = 0;
			lock (this.LockObject)
			{
				while (nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
				{
				    try
				    {
				        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
				        {
				            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
				        }
				        else
				        {
				            Contracts.Data.Business.Objects.Setup data = GetChannel().LoadNi(strPath);
				            LoadData(data);
				            SessionInstance.IsServiceAlive = true;
				            break;
				        }
                    }
				    catch (CommunicationException e)
				    {
				        ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, e, SessionInstance);
                    }
				    catch (System.Net.Sockets.SocketException e)
				    {
				        ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, e, SessionInstance);
                    }
				    catch (Exception e)
				    {
					    Logger.DoLog(string.Format("Setup.Load(string strPath): Got exception!"), Logger.LogLevel.Error, e);
				        throw;
				    }
				}
			}
		}

        /// <summary>
        /// Entry point used by base-class code with untyped data; data that is not Setup contract
        /// data is ignored silently instead of throwing.
        /// </summary>
        internal override void LoadDataFromBase(Contracts.Data.Architecture.BaseClasses.ObjectBase data)
		{
            Contracts.Data.Business.Objects.Setup tdata = data as Contracts.Data.Business.Objects.Setup;
			if (tdata != null)
			{
				LoadData(tdata);
			}
		}

        /// <summary>
        /// Copies one server snapshot into this proxy under the object lock. Order matters: OID
        /// mapping and SetOid come before caching, the line coupler is set before the station
        /// setups because their keys read this.Line, and IsLoaded becomes true only at the end, so
        /// an exception midway leaves the object marked as not loaded. A null data argument throws
        /// at the first log call.
        /// </summary>
        internal void LoadData(Contracts.Data.Business.Objects.Setup data)
		{
		    lock (LockObject)
			{
                Logger.DoLog(string.Format("Loading Setup with OID: {0}", data.OID_Long));

                // A resource object that has been loaded once keeps its first snapshot; later
                // loads return here without touching any field or collection.
                if (IsLoaded && IsResourceObject)
                {
                    return;
                }
				// Cleared before any field changes, so code that checks IsLoaded during the load
				// sees the object as incomplete.
				IsLoaded = false;

                #region Map Temporary Oids

                // Negative OIDs are temporary ids; when the session knows the real one, the data
                // object itself is rewritten before use. For example, data with OID -3 and
                // MapOids[-3] = 1205 is loaded and cached as 1205, while an unmapped negative OID
                // is kept as it is.
                if (data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey(data.OID_Long))
                {
                    data.OID_Long = SessionInstance.MapOids[data.OID_Long];
                }

                #endregion

                SetOid(data.OID_Long);
	        	base.LoadData(data);

				// The instance is registered under its final OID before the fields are filled, so
				// later cache lookups such as those in LoadObjects return this same object.
				SessionInstance.ObjectCache.AddNamedObject(OID_Long, this);
                _fieldFixAllNozzles = data.FixAllNozzles;
				_fieldWhisperPCBBarcodes = data.WhisperPCBBarcodes;
				// Enum fields arrive as ints and are cast without a range check; an int with no
				// matching member is stored as an unnamed enum value.
				_fieldWhisperDownTheLineModeBarcodes = (WhisperDownTheLineModeBarcodes)data.WhisperDownTheLineModeBarcodes_Int;
				_fieldExternalVirtualInkspotHandling = data.ExternalVirtualInkspotHandling;
				_fieldReuseConcept = (SetupReuseConcept)data.ReuseConcept_Int;
				_fieldNozzleInspectionSensitivity = (NozzleInspectionSensitivityClass)data.NozzleInspectionSensitivity_Int;
				_fieldWhisperDownTheLineMode = (WhisperDownTheLineMode)data.WhisperDownTheLineMode_Int;

				#region Line Load

				// Only the line OID is stored here; clearing _fieldLine makes the Line getter
				// resolve a fresh instance from the coupler on its next read.
				_fieldLineId.SetOID(data.Line_Long, SessionInstance);
                _fieldLine = null;

				#endregion

				#region StationSetupCollection Load

				// The first load creates the dictionary; later loads keep the same instance and
				// reconcile its entries, so references to it held by callers stay valid.
				if (_fieldStationSetups == null)
				{
                    List<bool> listOfKeyAttributes = new List<bool>();
                    listOfKeyAttributes.Add(true);        // Line is an attribute of the StationInLine (the key of the collection)

                    // Resource objects get a dictionary without an association id and without
                    // event handlers.
                    if (IsResourceObject)
                    {
                        _fieldStationSetups = new DictionaryProxy<StationInLine, StationSetup>(
                            SessionInstance, this, false, listOfKeyAttributes);
                    }
                    else
                    {
                        _fieldStationSetups = new DictionaryProxy<StationInLine, StationSetup>(
                            SessionInstance, this, AssociationId.Setup_m_spStationSetups, false, listOfKeyAttributes);

                        // These handlers throw NotSupportedException, so public changes to the
                        // collection are rejected; LoadData itself changes it through AddInternal,
                        // RemoveInternal and ClearInternal.
                        _fieldStationSetups.DictionaryAdding += OnStationSetupsAdding;
                        _fieldStationSetups.DictionaryRemoving += OnStationSetupsRemoving;
                        _fieldStationSetups.DictionaryClearing += OnStationSetupsClearing;
                    }

                    if (data.StationSetups != null)
                    {
                        foreach (KeyValuePair<Contracts.Data.Business.Objects.StationInLine, Contracts.Data.Business.Objects.StationSetup> item in data.StationSetups)
                        {
                            Contracts.Data.Business.Objects.StationInLine key = item.Key;

                            // Reading this.Line here resolves the line from the coupler set just
                            // above, which is why the line has to be loaded before this
                            // collection.
                            StationInLine objectKey = ObjectInstanceHelper.GetOrCreateNonserverReference<Contracts.Data.Business.Objects.StationInLine, StationInLine>(
                                    SessionInstance, key, _fieldStationSetups, this.Line);

                            Contracts.Data.Business.Objects.StationSetup value = item.Value;

                            StationSetup objectValue = ObjectInstanceHelper.GetOrCreateNonserver<Contracts.Data.Business.Objects.StationSetup, StationSetup>(
                                    SessionInstance, value, _fieldStationSetups,
                                    AssociationId.Setup_m_spStationSetups, false);

                            // Entries whose key does not resolve to a StationInLine are skipped
                            // rather than added under a null key.
                            if (objectKey != null)
                            {
                                _fieldStationSetups.AddInternal(objectKey, objectValue);
                            }
                        }
                    }

				}
                else
                {
                    // Reload path: a null StationSetups in the data clears the dictionary;
                    // otherwise entries are replaced, added or removed so the dictionary ends up
                    // matching the server snapshot.
                    if (data.StationSetups != null)
                    {
                        // get objects for removal (we cannot remove items from the collection while iterating over it's items
                        List<StationInLine> removeList = CollectionHelper.GetItemsToBeRemoved(
                            ref this._fieldStationSetups, data.StationSetups);

                        foreach (KeyValuePair<Contracts.Data.Business.Objects.StationInLine, Contracts.Data.Business.Objects.StationSetup> item in data.StationSetups)
                        {
                            Contracts.Data.Business.Objects.StationInLine key = item.Key;

                            StationInLine objectKey = ObjectInstanceHelper.GetOrCreateNonserverReference<Contracts.Data.Business.Objects.StationInLine, StationInLine>(
                                SessionInstance, key, _fieldStationSetups, this.Line);

                            Contracts.Data.Business.Objects.StationSetup value = item.Value;

                            StationSetup objectValue = ObjectInstanceHelper.GetOrCreateNonserver<Contracts.Data.Business.Objects.StationSetup, StationSetup>(
                                SessionInstance, value, _fieldStationSetups,
                                AssociationId.Setup_m_spStationSetups, false);

                            if (objectKey != null)
                            {
                                // Three cases per key: present with a different value instance, so
                                // it is removed and re-added; absent, so it is added; present with
                                // the same instance, so it is left alone.
                                if (_fieldStationSetups.ContainsKey(objectKey) && objectValue != this._fieldStationSetups[objectKey])
                                {
                                    _fieldStationSetups.RemoveInternal(objectKey);
                                    _fieldStationSetups.AddInternal(objectKey, objectValue);
                                }
                                else if (!_fieldStationSetups.ContainsKey(objectKey))
                                {
                                    _fieldStationSetups.AddInternal(objectKey, objectValue);
                                }
                            }
                        }

                        // remove items in removeList
                        foreach (StationInLine objToRemove in removeList)
                        {
                            // Stale keys are dropped only after all network entries have been
                            // applied, using the list gathered before any change was made.
                            _fieldStationSetups.RemoveInternal(objToRemove);
                        }

                    }
                    else
                    {
                        this._fieldStationSetups.ClearInternal();
                    }
                }


				#endregion
				#region CommentCollection Load

				if (_fieldComments == null)
				{
                    List<bool> listOfKeyAttributes = new List<bool>();
                    // A single key-attribute flag, false for the int key, where the station setups
                    // dictionary passes true.
                    listOfKeyAttributes.Add(false);

                    if (IsResourceObject)
                    {
                        _fieldComments = new DictionaryProxy<int, string>(
                            SessionInstance, this, false, listOfKeyAttributes);
                    }
                    else
                    {
                        _fieldComments = new DictionaryProxy<int, string>(
                            SessionInstance, this, AssociationId.Setup_m_spComments, false, listOfKeyAttributes);

                        _fieldComments.DictionaryAdding += OnCommentsAdding;
                        _fieldComments.DictionaryRemoving += OnCommentsRemoving;
                        _fieldComments.DictionaryClearing += OnCommentsClearing;
                    }

                    // Each network entry maps the comment key to a pair of collection record OID
                    // and comment text.
                    if (data.Comments_CR_Long != null)
                    {
                        foreach (KeyValuePair<int, KeyValuePair<long, string>> item in data.Comments_CR_Long)
                        {
                            int key = item.Key;

                            KeyValuePair<long, string> crDataValue = item.Value;

                            string value = crDataValue.Value;
                            crDataValue = item.Value;
                            long lOIDOfCR = crDataValue.Key;

                            string objectValue = value;

                            // The record OID is stored with the entry so a later reload can tell
                            // whether the server record behind that key changed.
                            _fieldComments.AddInternal(key, objectValue, lOIDOfCR);
                        }
                    }

				}
                else
                {
                    // Reload path: a null Comments_CR_Long clears the dictionary; otherwise
                    // entries are reconciled by key and record OID, and keys missing from the
                    // network data are removed afterwards.
                    if (data.Comments_CR_Long != null)
                    {
                        // get objects for removal (we cannot remove items from the collection while iterating over it's items
                        List<int> removeList = CollectionHelper.GetItemsToBeRemovedSimple<string, int, string, int>(ref this._fieldComments, data.Comments_CR_Long);

                        foreach (KeyValuePair<int, KeyValuePair<long, string>> item in data.Comments_CR_Long)
                        {
                            int key = item.Key;

                            KeyValuePair<long, string> crDataValue = item.Value;

                            string value = crDataValue.Value;
                            crDataValue = item.Value;
                            long lOIDOfCR = crDataValue.Key;

                            string objectValue = value;

                            // An entry with the same key and record OID is left as is; otherwise
                            // any entry under that key is replaced. For example, local key 1 with
                            // record 40 and network key 1 with record 41 fail this test, so key 1
                            // is removed, dropped from removeList so the cleanup loop below does
                            // not delete the new entry, and re-added with record 41.
                            if (!_fieldComments.ContainsCollectionRecord(key, lOIDOfCR))
                            {
                                if (_fieldComments.ContainsKey(key))
                                {
                                    // remove old association reference, because it is not the same
                                    _fieldComments.RemoveInternal(key);
                                    // remove it from removeList
                                    removeList.Remove(key);
                                }
                                // add new object to proxy collection
                                _fieldComments.AddInternal(key, objectValue, lOIDOfCR);
                            }
                        }

                        // remove items in removeList
                        foreach (int objToRemove in removeList)
                        {
                            // remove from proxy collection
                            _fieldComments.RemoveInternal(objToRemove);
                        }

                    }
                    else
                    {
                        // empty list was given from network, so empty all elements in our proxy collection
                        this._fieldComments.ClearInternal();
                    }
                }

				#endregion
				#region ExternalLinkCollection Load

				// First load of the external links; resource objects again get a list without an
				// association id or handlers.
				if (_fieldExternalLinks == null)
				{
                    if (IsResourceObject)
                    {
                        _fieldExternalLinks = new ListProxy<ExternalLink>(
                            SessionInstance, this, false, false);
                    }
                    else
                    {
                        _fieldExternalLinks = new ListProxy<ExternalLink>(
                            SessionInstance, this, AssociationId.Setup_m_spExternalLinks, false, false);

                        // Each of these five handlers forwards the change to the server under a
                        // transaction, so list operations made by callers are written through at
                        // once.
                        _fieldExternalLinks.ListAdding += OnExternalLinksAdding;
                        _fieldExternalLinks.ListRemoving += OnExternalLinksRemoving;
                        _fieldExternalLinks.ListClearing += OnExternalLinksClearing;
                        _fieldExternalLinks.ListSwapping += OnExternalLinksSwapping;
                        _fieldExternalLinks.ListMoving += OnExternalLinksMoving;
                    }

                    if (data.ExternalLinks != null)
                    {
                        foreach (Contracts.Data.Business.Objects.ExternalLink item in data.ExternalLinks)
                        {
                            ExternalLink objectItem = ObjectInstanceHelper.GetOrCreateNonserver<Contracts.Data.Business.Objects.ExternalLink,ExternalLink>(
                                SessionInstance, item, _fieldExternalLinks, AssociationId.Setup_m_spExternalLinks, false);
                            _fieldExternalLinks.AddInternal(objectItem);
                        }
                    }

				}
				else if (data.ExternalLinks != null)
				{
                    // collection already loaded, so we have to process a network collection

                    // 1. get new indexes of self-loaded objects
                    Dictionary<long, ExternalLink> dicNewIndexes =
                        CollectionHelper.GetNewIndexesAndObjects(_fieldExternalLinks, data.ExternalLinks);

                    // reload all objects of the collection, but assign objects from local loaded list, if they exist
                    List<ExternalLink> newListOfObjects = new List<ExternalLink>(data.ExternalLinks.Count);
                    // Network position of the current item. dicNewIndexes maps positions to local
                    // instances that should be reused. For example, with three network items and
                    // dicNewIndexes {1: linkA}, positions 0 and 2 get instances from
                    // GetOrCreateNonserver, and position 1 reuses linkA after reloading it with
                    // the network data.
                    int iCurIndex = 0;

                    foreach (Contracts.Data.Business.Objects.ExternalLink item in data.ExternalLinks)
                    {
                        ExternalLink newestReferencedObject = null;

                        if (dicNewIndexes.ContainsKey(iCurIndex))
                        {
                            newestReferencedObject = dicNewIndexes[iCurIndex];
                            // take data from network and update previously loaded object of the collection
                            newestReferencedObject.LoadData(item);
                        }
                        else
                        {
                            newestReferencedObject = ObjectInstanceHelper.GetOrCreateNonserver<Contracts.Data.Business.Objects.ExternalLink, ExternalLink>(
                                SessionInstance, item, _fieldExternalLinks, AssociationId.Setup_m_spExternalLinks, false);
                        }
                        newListOfObjects.Add(newestReferencedObject);
                        iCurIndex++;
                    }

                    // The new order is applied in a single SyncInternal call after every item is
                    // resolved; a null network list instead clears the collection.
                    _fieldExternalLinks.SyncInternal(newListOfObjects);
				}
				else
				{
                    // clear list, because reference list is empty in netwrok
                    _fieldExternalLinks.ClearInternal();
				}

				#endregion

				// The object type is set and the OnLoadDataComplete hook runs before IsLoaded
				// becomes true, so code inside that hook still sees the object as not loaded.
				this.UpdateObjectType(ObjectType.Setup);
				this.OnLoadDataComplete(data);
				IsLoaded = true;
			}
		}

        /// <summary>
        /// Single-attempt reload: no liveness check and no retry loop, so any failure, including a
        /// communication error, is logged and rethrown. ReloadLineInitializeLine calls the Line
        /// counterpart of this method.
        /// </summary>
        internal override void ReloadInitialize()
		{
			try
			{
				lock (this.LockObject)
				{
					Contracts.Data.Business.Objects.Setup data = GetChannel().LoadNi_Long(OID_Long);
					LoadData(data);
					SessionInstance.IsServiceAlive = true;
				}
			}
			catch (Exception e)
			{
				Logger.DoLog(string.Format("Setup.ReloadInitialize(): Got exception!"), Logger.LogLevel.Error, e);
				throw;
			}
		}

		/// <summary>
		/// Reload object and referenced objects from data server.
		/// </summary>
		public override void Reload()
		{
		    // Public reload using the retry loop but no transaction scope, since only local state
		    // changes. LoadData reconciles the existing collections instead of replacing them, and
		    // a resource object that was already loaded keeps its old data.
		    int nRetryAttempts = 0;
			lock (this.LockObject)
			{
				while (nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
				{
				    try
				    {
				        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
				        {
				            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
				        }
				        else
				        {
				            Contracts.Data.Business.Objects.Setup data = GetChannel().LoadNi_Long(OID_Long);
				            LoadData(data);
				            SessionInstance.IsServiceAlive = true;
				            break;
				        }
                    }
				    catch (CommunicationException e)
				    {
				        ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, e, SessionInstance);
                    }
				    catch (System.Net.Sockets.SocketException e)
				    {
				        ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, e, SessionInstance);
                    }
				    catch (Exception e)
				    {
					    Logger.DoLog(string.Format("Setup.Reload(): Got exception!"), Logger.LogLevel.Error, e);
				        throw;
				    }
				}
			}
		}
		#endregion

		#region OnEvent

		#region Event OnStationSetupsAdding

        /// <summary>
        /// Static and always throws: station setups cannot be added, removed or cleared through the
        /// collection, and the message points callers to AssignLine. The removing and clearing
        /// handlers below behave the same way.
        /// </summary>
        static private long OnStationSetupsAdding(object sender, DictionaryChangeArgs args)
		{
            throw new NotSupportedException(
                "Modification of this collection is not supported. Please call Setup.AssignLine to modify this collections implicitly."
                );
		}

        #endregion
		#region Event OnStationSetupsRemoving

        static private long OnStationSetupsRemoving(object sender, DictionaryChangeArgs args)
        {
            throw new NotSupportedException(
                "Modification of this collection is not supported. Please call Setup.AssignLine to modify this collections implicitly."
                );
        }

        #endregion
        #region Event OnStationSetupsClearing

        static private long OnStationSetupsClearing(object sender, DictionaryChangeArgs args)
        {
            throw new NotSupportedException(
                "Modification of this collection is not supported. Please call Setup.AssignLine to modify this collections implicitly."
                );
        }

        #endregion
		#region Event OnCommentsAdding

        /// <summary>
        /// Writes an added comment to the server and returns the server's long result to the
        /// collection; the other handlers return -1 or throw. Key and value are cast to int and
        /// string, so other types throw InvalidCastException. These handlers have no retry loop: a
        /// failed call propagates and the scope stays uncommitted.
        /// </summary>
        private long OnCommentsAdding(object sender, DictionaryChangeArgs args)
		{
            long returnValue = -1;
			using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
			{

			  lock (LockObject)
				{
				    returnValue = GetChannel().CommentsAdd2_Long(OID_Long, (int)args.Key, (string)args.Value);
				}
				transactionScope.Commit();
			}
			return returnValue;
		}

		#endregion
		#region Event OnCommentsRemoving

        /// <summary>
        /// Removes the comment by key on the server; the collection always receives -1.
        /// </summary>
        private long OnCommentsRemoving(object sender, DictionaryChangeArgs args)
		{
            long returnValue = -1;
			using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
			{

			  lock (LockObject)
				{
				    GetChannel().CommentsRemove_Long(OID_Long, (int)args.Key);
				}
				transactionScope.Commit();
			}
			return returnValue;
		}

		#endregion
		#region Event OnCommentsClearing

        /// <summary>
        /// Clears every comment of this setup on the server in one call; the collection receives
        /// -1.
        /// </summary>
        private long OnCommentsClearing(object sender, DictionaryChangeArgs args)
		{
            long returnValue = -1;
			using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
			{

			  lock (LockObject)
				{
				    GetChannel().CommentsClear_Long(OID_Long);
				}
				transactionScope.Commit();
			}
			return returnValue;
		}

		#endregion
		#region Event OnExternalLinksAdding

        private long OnExternalLinksAdding(object sender, ListChangeArgs args)
		{
            long returnValue = -1;
			using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
			{
				// ValidateObjectSessionInstances runs on the new item before the lock and before
				// the server call, so if it throws nothing is sent.
				ValidateObjectSessionInstances(args.Item);

				lock (LockObject)
				{
				    // The item is cast to ExternalLink and only its OID is sent; an item of
				    // another type throws InvalidCastException.
				    GetChannel().ExternalLinksAdd_Long(OID_Long, ((ExternalLink)args.Item).OID_Long);
				}
				transactionScope.Commit();
			}
			return returnValue;
		}

		#endregion
		#region Event OnExternalLinksRemoving

        private long OnExternalLinksRemoving(object sender, ListChangeArgs args)
		{
            long returnValue = -1;
			using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
			{

			  lock (LockObject)
				{
				    // The server identifies the item by its position, read from ExternalLinks
				    // while this handler runs, not by its OID.
				    GetChannel().ExternalLinksRemove_Long(OID_Long, ExternalLinks.IndexOf((ExternalLink)args.Item));
				}
				transactionScope.Commit();
			}
			return returnValue;
		}

		#endregion
		#region Event OnExternalLinksClearing

        private long OnExternalLinksClearing(object sender, ListChangeArgs args)
		{
            long returnValue = -1;
			using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
			{

			   lock (LockObject) {
				    GetChannel().ExternalLinksClear_Long(OID_Long);
				}
				transactionScope.Commit();
			}
			return returnValue;
		}

		#endregion
		#region Event OnExternalLinksSwapping

        private long OnExternalLinksSwapping(object sender, ListChangeArgs args)
		{
            long returnValue = -1;
			using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
			{

			  lock (LockObject)
				{
				    // args.Value1 and args.Value2 are forwarded unchanged; the moving handler
				    // below forwards the same pair to ExternalLinksMove_Long.
				    GetChannel().ExternalLinksSwap_Long(OID_Long, args.Value1, args.Value2);
				}
				transactionScope.Commit();
			}
			return returnValue;
		}

		#endregion
		#region Event OnExternalLinksMoving

        private long OnExternalLinksMoving(object sender, ListChangeArgs args)
		{
            long returnValue = -1;
			using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
			{

			  lock (LockObject)
				{
				    GetChannel().ExternalLinksMove_Long(OID_Long, args.Value1, args.Value2);
				}
				transactionScope.Commit();
			}
			return returnValue;
		}

		#endregion

		#endregion

		#region Public Properties

		#region AsNamedObjectBase

		/// <summary>
		/// Returns this object as named object base.
		/// </summary>
		[Model(false)]
		public NamedObjectBase AsNamedObjectBase
		{
			get
			{
				return this;
			}
		}

		#endregion
		#region StationList

		/// <summary>
		/// Returns the stations of all station setups of this setup.
		/// </summary>
		public Station[] StationList
		{
			// Built locally from the cached station setup keys without a server call; the order
			// follows the dictionary's key enumeration. Before the first LoadData StationSetups is
			// null and this throws NullReferenceException.
			get
			{
				List<Station> stations = new List<Station>();
				foreach (StationInLine stationInLine in StationSetups.Keys)
				{
					stations.Add(stationInLine.Station);
				}
				return stations.ToArray();
			}
		}

		#endregion
		#region FeederList

		/// <summary>
		/// Returns all loaded feeders of this setup, keyed by station setup, station location and track.
		/// </summary>
		public Dictionary<KeyValuePair<KeyValuePair<StationSetup, StationLocation>, int>, IFeeder> FeederList
		{
			// Walks station setups, their station locations and the track areas of each location's
			// table, keeping only areas marked loaded with a feeder. Keys pair the station setup
			// and location with the track-area key; for example, a feeder in area 3 of location L
			// in station setup S is stored under ((S, L), 3). Locations without a table or without
			// track areas are skipped by the null-conditional check.
			get
			{
				Dictionary<KeyValuePair<KeyValuePair<StationSetup, StationLocation>, int>, IFeeder> feeders =
					new Dictionary<KeyValuePair<KeyValuePair<StationSetup, StationLocation>, int>, IFeeder>();
				foreach (StationSetup stationSetup in StationSetups.Values)
				{
					foreach (StationLocation stationLocation in stationSetup.StationLocations.Values)
					{
						KeyValuePair<StationSetup, StationLocation> location = new KeyValuePair<StationSetup, StationLocation>(stationSetup, stationLocation);
						if (stationLocation.Table?.TrackAreas != null)
						{
							foreach (KeyValuePair<int, TrackArea> trackAreaItem in stationLocation.Table.TrackAreas)
							{
								TrackArea trackArea = trackAreaItem.Value;
								if (trackArea.Loaded && trackArea.Feeder != null)
								{
									feeders.Add(new KeyValuePair<KeyValuePair<StationSetup, StationLocation>, int>(location, trackAreaItem.Key), trackArea.Feeder);
								}
							}
						}
					}
				}
				return feeders;
			}
		}

		#endregion
		#region AllowRandomSetupForAllTables

		/// <summary>
		/// Activates or deactivates the option random setup during online preparation for all capable tables.
		/// </summary>
		[Documentation("Activates or deactivates the option random setup during online preparation for all capable tables.")]
		[Model(false)]
		[Obsolete]
		public TriState AllowRandomSetupForAllTables
		{
			// Not cached: every read calls the server. If attempts run out without an exception
			// escaping, TriState.Undefined is returned.
			get
			{
				TriState proxyReturn = TriState.Undefined;
				int nRetryAttempts = 0;
				lock (LockObject)
				{
					while (nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
					{
					    try
					    {
					        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
					        {
					            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
					        }
					        else
					        {
					            proxyReturn = (TriState)GetChannel().get_AllowRandomSetupForAllTables_Int((int)OID_Long);
					            SessionInstance.IsServiceAlive = true;
					            break;
					        }
                        }
					    catch (CommunicationException e)
					    {
					        ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, e, SessionInstance);
                        }
					    catch (System.Net.Sockets.SocketException e)
					    {
					        ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, e, SessionInstance);
                        }
					    catch (Exception e)
					    {
						   Logger.DoLog(string.Format("Setup:ProxyBizTypes.TriState AllowRandomSetupForAllTables: Got exception!"), Logger.LogLevel.Error, e);
					        throw;
					    }
					}
				}
				return proxyReturn;
			}
			// The setter has no equality check and records nothing with the rollback manager,
			// unlike the cached properties, so each assignment reaches the server and Undo cannot
			// restore it.
			set
			{
				using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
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
						            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
						        }
						        else
						        {
						            GetChannel().set_AllowRandomSetupForAllTables_Int((int)OID_Long, (int)value);
						            SessionInstance.IsServiceAlive = true;
						            break;
						        }
                            }
						    catch (CommunicationException e)
						    {
						        ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, e, SessionInstance);
                            }
						    catch (System.Net.Sockets.SocketException e)
						    {
						        ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, e, SessionInstance);
                            }
						    catch (Exception e)
						    {
							   Logger.DoLog(string.Format("Setup:ProxyBizTypes.TriState AllowRandomSetupForAllTables: Got exception!"), Logger.LogLevel.Error, e);
						        throw;
						    }
						}
					}
					transactionScope.Commit();
				}
			}
		}

		#endregion
		#region Line

		/// <summary>
		/// Use this type of link to maintain a live connection to a Line object.
		/// </summary>
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[PropertyStereoType(PropertyType.Coupler)]
		[Model(true)]
		[SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework")]
		[Documentation("Use this type of link to maintain a live connection to a Line object.")]
		[DefaultValue((string)null)]
		public Line Line
		{
			// Lazy: returns the cached instance, else resolves one from the coupler when a line
			// OID is known, else null. A resolved instance is kept until LoadData or a
			// notification replaces it.
			get
			{
				if (_fieldLine != null)
				{
					return _fieldLine;
				}
                else if (_fieldLineId.IsLoaded)
                {
                    _fieldLine = ObjectInstanceHelper.GetOrCreateServerFromCoupler<Line>(SessionInstance, _fieldLineId);
                }
                // else just return null
				return _fieldLine;
			}
		}

		/// <summary>
		/// Force reevaluation of the Line property
		/// </summary>
		internal void ReloadLineInitializeLine(ref Dictionary<long, NamedObjectBase> reloadedObjects)
		{
		    Logger.DoLog("ReloadLineInitializeLine called for {0}", this);

		    if (_fieldLineId.IsLoaded)
            {
                // the Object changed the reference, so we must update our reference as well
                NamedObjectBase newestObject;
                if (reloadedObjects.TryGetValue(_fieldLineId.OID, out newestObject))
                {
                    // object was already loaded, so we do not need to reload it again
                    Line objCasted = newestObject as Line;
                    // A map entry of another type is ignored, leaving _fieldLine unchanged.
                    if (objCasted != null)
                    {
                        if (objCasted != _fieldLine)
                        {
                            // assign already loaded object
                            Logger.DoLog("Assigning previously reloaded line to this setup:  {0}", this);
                            _fieldLine = objCasted;
                        }
                    }
                }
                else
                {
                    // if we have a connection, run reload
                    if (_fieldLine != null)
                    {
                        // An existing instance is reloaded in place, keeping references held
                        // elsewhere valid; without one, a new Line is built from the coupler.
                        Logger.DoLog(Logger.LogLevel.Info, "Reloading {0}", _fieldLine);
                        _fieldLine.ReloadInitialize();
                    }
                    else
                    {
                        Logger.DoLog(Logger.LogLevel.Info, "Creating new proxy line with oid {0}", _fieldLineId.OID);
                        _fieldLine = new Line(SessionInstance, _fieldLineId);
                    }
                    // Registers the result so later calls in the same reload reuse it instead of
                    // loading it again.
                    reloadedObjects.Add(_fieldLine.OID_Long, _fieldLine);
                }
            }
        }

		/// <summary>
		/// Holds the OID of the assigned line, and IsLoaded tells whether one is set. Readonly, so
		/// LoadData and notifications update it in place rather than replacing the object.
		/// </summary>
		private readonly Coupler _fieldLineId = new Coupler();

        /// <summary>
        /// Runs after AssignLine has committed. It reloads business-rule state first and then,
        /// if the server accepted the line, caches it. For a null line the cache is cleared, and
        /// the getter then falls back to the coupler.
        /// </summary>
        private bool OnAssignLineBusinessRuleCheck(bool proxyReturn, Line pLine) 
		{
			BusinessRuleReload();
			// When the server returns false, _fieldLine keeps whatever it held before.
			if (proxyReturn)
				_fieldLine = pLine;
			return proxyReturn;
		}

		#endregion
		#region StationSetups

		/// <summary>
		/// Link to StationSetupCollection, which contains a list of links to camera, vision system, and station location per each station in a line. 
		/// </summary>
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[PropertyStereoType(PropertyType.Collection)]
		[Model(true)]
        [Documentation("Link to StationSetupCollection, which contains a list of links to camera, vision system, and station location per each station in a line.")]
        [CollectionType("StationInLine", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.ReferenceNonServerObject, PropertyId.StationSetupCollection_Token1)]
		[CollectionType("StationSetup", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Object, PropertyId.StationSetupCollection_Token2)]
        public DictionaryProxy<StationInLine, StationSetup> StationSetups
		{
			// Returns the live dictionary, which is null before the first LoadData and stays the
			// same instance across reloads.
			get
			{
				return _fieldStationSetups;
			}
		}

		#endregion
		#region FixAllNozzles

		/// <summary>
		/// If True, all nozzles in the setup will not be re-positioned during subsequent optimizations.
		/// Default: False
		/// </summary>
		[PropertyStereoType(PropertyType.Primitive)]
		[Model(true)]
		[Documentation("If True, all nozzles in the setup will not be re-positioned during subsequent optimizations. Default: False")]
		[DefaultValue(false)]
		public bool FixAllNozzles
		{
			get
			{
			    return _fieldFixAllNozzles;
			}
			set
			{
			    // Assigning the current value returns here: no transaction, no server call and no
			    // rollback entry. The cached setters below follow the same order as this one.
			    if (_fieldFixAllNozzles.Equals(value))
			    {
			        return;
			    }
				using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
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
						            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
						        }
						        else
						        {
						            // The server is updated first; only after it succeeds is the
						            // old value handed to the rollback manager and the field
						            // changed. For example, with the field false, setting true
						            // sends true, records false under
						            // PropertyId.Setup_FixAllNozzles, then stores true, and Undo
						            // later puts false back.
						            GetChannel().set_FixAllNozzles_Long(OID_Long, value);
                                    RollbackManager.Set(_fieldFixAllNozzles, PropertyId.Setup_FixAllNozzles, this);
						            _fieldFixAllNozzles = value;
						            SessionInstance.IsServiceAlive = true;
						            break;
						        }
                            }
						    catch (CommunicationException e)
						    {
						        ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, e, SessionInstance);
                            }
						    catch (System.Net.Sockets.SocketException e)
						    {
						        ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, e, SessionInstance);
                            }
						    catch (Exception e)
						    {
							   Logger.DoLog(string.Format("Setup:bool FixAllNozzles: Got exception!"), Logger.LogLevel.Error, e);
						        throw;
						    }
						}
					}
					transactionScope.Commit();
				}
			}
		}

		#endregion
		#region Comments

		/// <summary>
		/// Returns the Comments collection
		/// </summary>
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[PropertyStereoType(PropertyType.Collection)]
		[Model(true)]
		[Documentation("Returns the Comments collection")]
		[CollectionType("int", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Int, PropertyId.CommentCollection_Token1)]
		[CollectionType("string", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.String, PropertyId.CommentCollection_Token2)]
        public DictionaryProxy<int, string> Comments
		{
			get
			{
				return _fieldComments;
			}
		}

		#endregion
		#region WhisperPCBBarcodes

		/// <summary>
		/// Enables and disables the whispering of pcb barcodes at the line.
		/// </summary>
		[PropertyStereoType(PropertyType.Primitive)]
		[Model(true)]
		[Documentation("Enables and disables the whispering of pcb barcodes at the line.")]
		[DefaultValue(false)]
		public bool WhisperPCBBarcodes
		{
			get
			{
			    return _fieldWhisperPCBBarcodes;
			}
			set
			{
			    // Same flow as FixAllNozzles: skip when unchanged, write to the server, record the
			    // old value for rollback, then update the local field.
			    if (_fieldWhisperPCBBarcodes.Equals(value))
			    {
			        return;
			    }
				using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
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
						            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
						        }
						        else
						        {
						            GetChannel().set_WhisperPCBBarcodes_Long(OID_Long, value);
                                    RollbackManager.Set(_fieldWhisperPCBBarcodes, PropertyId.Setup_WhisperPCBBarcodes, this);
						            _fieldWhisperPCBBarcodes = value;
						            SessionInstance.IsServiceAlive = true;
						            break;
						        }
                            }
						    catch (CommunicationException e)
						    {
						        ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, e, SessionInstance);
                            }
						    catch (System.Net.Sockets.SocketException e)
						    {
						        ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, e, SessionInstance);
                            }
						    catch (Exception e)
						    {
							   Logger.DoLog(string.Format("Setup:bool WhisperPCBBarcodes: Got exception!"), Logger.LogLevel.Error, e);
						        throw;
						    }
						}
					}
					transactionScope.Commit();
				}
			}
		}

		#endregion
		#region WhisperDownTheLineModeBarcodes

		/// <summary>
		/// Determines the mode of whispering barcodes.
		/// </summary>
		[PropertyStereoType(PropertyType.Primitive)]
		[Model(true)]
		[Documentation("Determines the mode of whispering barcodes.")]
		[DefaultValue(WhisperDownTheLineModeBarcodes.Disabled)]
		public WhisperDownTheLineModeBarcodes WhisperDownTheLineModeBarcodes
		{
			get
			{
			    return _fieldWhisperDownTheLineModeBarcodes;
			}
			set
			{
			    if (_fieldWhisperDownTheLineModeBarcodes.Equals(value))
			    {
			        return;
			    }
				using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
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
						            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
						        }
						        else
						        {
						            // The enum goes over the wire as its int value, matching the
						            // int cast LoadData applies when reading it back.
						            GetChannel().set_WhisperDownTheLineModeBarcodes_Int_Long(OID_Long, (int)value);
                                    RollbackManager.Set(_fieldWhisperDownTheLineModeBarcodes, PropertyId.Setup_WhisperDownTheLineModeBarcodes, this);
						            _fieldWhisperDownTheLineModeBarcodes = value;
						            SessionInstance.IsServiceAlive = true;
						            break;
						        }
                            }
						    catch (CommunicationException e)
						    {
						        ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, e, SessionInstance);
                            }
						    catch (System.Net.Sockets.SocketException e)
						    {
						        ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, e, SessionInstance);
                            }
						    catch (Exception e)
						    {
							   Logger.DoLog(string.Format("Setup:ProxyBizTypes.WhisperDownTheLineModeBarcodes WhisperDownTheLineModeBarcodes: Got exception!"), Logger.LogLevel.Error, e);
						        throw;
						    }
						}
					}
					transactionScope.Commit();
				}
			}
		}

		#endregion
		#region ExternalVirtualInkspotHandling

		/// <summary>
		/// Enables the control of panel production by an external system.
		/// </summary>
		[PropertyStereoType(PropertyType.Primitive)]
		[Model(true)]
		[Documentation("Enables the control of panel production by an external system.")]
		[DefaultValue(false)]
		public bool ExternalVirtualInkspotHandling
		{
			get
			{
			    return _fieldExternalVirtualInkspotHandling;
			}
			set
			{
			    // Same cached-setter flow; a failed server call leaves the field and the rollback
			    // manager unchanged.
			    if (_fieldExternalVirtualInkspotHandling.Equals(value))
			    {
			        return;
			    }
				using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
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
						            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
						        }
						        else
						        {
						            GetChannel().set_ExternalVirtualInkspotHandling_Long(OID_Long, value);
                                    RollbackManager.Set(_fieldExternalVirtualInkspotHandling, PropertyId.Setup_ExternalVirtualInkspotHandling, this);
						            _fieldExternalVirtualInkspotHandling = value;
						            SessionInstance.IsServiceAlive = true;
						            break;
						        }
                            }
						    catch (CommunicationException e)
						    {
						        ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, e, SessionInstance);
                            }
						    catch (System.Net.Sockets.SocketException e)
						    {
						        ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, e, SessionInstance);
                            }
						    catch (Exception e)
						    {
							   Logger.DoLog(string.Format("Setup:bool ExternalVirtualInkspotHandling: Got exception!"), Logger.LogLevel.Error, e);
						        throw;
						    }
						}
					}
					transactionScope.Commit();
				}
			}
		}

		#endregion
		#region ExternalLinks

		/// <summary>
		/// Collection which contains references to external documents.
		/// </summary>
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[PropertyStereoType(PropertyType.Collection)]
		[Model(true)]
		[Documentation("Collection which contains references to external documents.")]
		[CollectionType("ExternalLink", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Object, PropertyId.ExternalLinkCollection_Token1)]
        public ListProxy<ExternalLink> ExternalLinks
		{
			get
			{
				return _fieldExternalLinks;
			}
		}

		#endregion
		#region ReuseConcept

		/// <summary>
		/// Specifies if and how a SIPLACE Pro setup is reused. The setup can exists as permanent pre assembled setup or it can be, when used repeatedly, assembled each time (the material is not permanently used). 
		/// </summary>
		[PropertyStereoType(PropertyType.Primitive)]
		[Model(true)]
		[Documentation("Specifies if and how a SIPLACE Pro setup is reused. The setup can exists as permanent pre assembled setup or it can be, when used repeatedly, assembled each time (the material is not permanently used).")]
		[DefaultValue(SetupReuseConcept.Undefined)]
		public SetupReuseConcept ReuseConcept
		{
			get
			{
			    return _fieldReuseConcept;
			}
			set
			{
			    if (_fieldReuseConcept.Equals(value))
			    {
			        return;
			    }
				using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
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
						            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
						        }
						        else
						        {
						            // The enum is sent as an int; the old value is recorded only
						            // after the server has accepted the new one.
						            GetChannel().set_ReuseConcept_Int_Long(OID_Long, (int)value);
                                    RollbackManager.Set(_fieldReuseConcept, PropertyId.Setup_ReuseConcept, this);
						            _fieldReuseConcept = value;
						            SessionInstance.IsServiceAlive = true;
						            break;
						        }
                            }
						    catch (CommunicationException e)
						    {
						        ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, e, SessionInstance);
                            }
						    catch (System.Net.Sockets.SocketException e)
						    {
						        ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, e, SessionInstance);
                            }
						    catch (Exception e)
						    {
							   Logger.DoLog(string.Format("Setup:ProxyBizTypes.SetupReuseConcept ReuseConcept: Got exception!"), Logger.LogLevel.Error, e);
						        throw;
						    }
						}
					}
					transactionScope.Commit();
				}
			}
		}

		#endregion
		#region NozzleInspectionSensitivity

		/// <summary>
		/// Defines the class of the nozzle inspection which is done at the station.
		/// </summary>
		[PropertyStereoType(PropertyType.Primitive)]
		[Model(true)]
		[Documentation("Defines the class of the nozzle inspection which is done at the station.")]
		[DefaultValue(NozzleInspectionSensitivityClass.Standard)]
		public NozzleInspectionSensitivityClass NozzleInspectionSensitivity
		{
			get
			{
			    return _fieldNozzleInspectionSensitivity;
			}
			set
			{
			    // The field starts at Standard from its initializer, so before the first load an
			    // assignment of Standard is skipped without any server call.
			    if (_fieldNozzleInspectionSensitivity.Equals(value))
			    {
			        return;
			    }
				using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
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
						            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
						        }
						        else
						        {
						            GetChannel().set_NozzleInspectionSensitivity_Int_Long(OID_Long, (int)value);
                                    RollbackManager.Set(_fieldNozzleInspectionSensitivity, PropertyId.Setup_NozzleInspectionSensitivity, this);
						            _fieldNozzleInspectionSensitivity = value;
						            SessionInstance.IsServiceAlive = true;
						            break;
						        }
                            }
						    catch (CommunicationException e)
						    {
						        ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, e, SessionInstance);
                            }
						    catch (System.Net.Sockets.SocketException e)
						    {
						        ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, e, SessionInstance);
                            }
						    catch (Exception e)
						    {
							   Logger.DoLog(string.Format("Setup:ProxyBizTypes.NozzleInspectionSensitivityClass NozzleInspectionSensitivity: Got exception!"), Logger.LogLevel.Error, e);
						        throw;
						    }
						}
					}
					transactionScope.Commit();
				}
			}
		}

		#endregion
		#region WhisperDownTheLineMode

		/// <summary>
		/// (line control needs it to fulfill the interface ILineControl2 to the station).Today's whispering down the line transfers info. such as bad marks on individual circuits from one mchine to the subsequent machine. This means that the info. to be transferred has to come from the previous machine.With the new development such as the bad mark sensor, it is no longer necessary for the 1st placement machine to read all bad marks. The optimizer has to consider where the bad mark information will be read and use that info. for balancing a line. 
		/// </summary>
		[Model(true)]
		[Documentation("(line control needs it to fulfill the interface ILineControl2 to the station).Today's whispering down the line transfers info. such as bad marks on individual circuits from one mchine to the subsequent machine. This means that the info. to be transferred has to come from the previous machine.With the new development such as the bad mark sensor, it is no longer necessary for the 1st placement machine to read all bad marks. The optimizer has to consider where the bad mark information will be read and use that info. for balancing a line.")]
		[DefaultValue(WhisperDownTheLineMode.Disabled)]
		public WhisperDownTheLineMode WhisperDownTheLineMode
		{
			get
			{
			    return _fieldWhisperDownTheLineMode;
			}
			set
			{
			    if (_fieldWhisperDownTheLineMode.Equals(value))
			    {
			        return;
			    }
				using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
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
						            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
						        }
						        else
						        {
						            // Same cached-setter flow, with the enum sent as its int
						            // value.
						            GetChannel().set_WhisperDownTheLineMode_Int_Long(OID_Long, (int)value);
                                    RollbackManager.Set(_fieldWhisperDownTheLineMode, PropertyId.Setup_WhisperDownTheLineMode, this);
						            _fieldWhisperDownTheLineMode = value;
						            SessionInstance.IsServiceAlive = true;
						            break;
						        }
                            }
						    catch (CommunicationException e)
						    {
						        ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, e, SessionInstance);
                            }
						    catch (System.Net.Sockets.SocketException e)
						    {
						        ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, e, SessionInstance);
                            }
						    catch (Exception e)
						    {
							   Logger.DoLog(string.Format("Setup:ProxyBizTypes.WhisperDownTheLineMode WhisperDownTheLineMode: Got exception!"), Logger.LogLevel.Error, e);
						        throw;
						    }
						}
					}
					transactionScope.Commit();
				}
			}
		}

		#endregion

		#endregion

		#region Public Methods

		/// <summary>
		/// Assigns pLine to line 
		/// </summary>
		public bool AssignLine(Line pLine) 
		{
			try
			{
				// A null line is sent as a null OID. The server's bool result goes through
				// OnAssignLineBusinessRuleCheck after commit, which reloads business-rule state
				// and caches pLine when the result is true. If attempts run out, the result stays
				// false and the check still runs.
				long? lPLineOID = pLine != null ? (long?)pLine.OID_Long : null;
				bool proxyReturn = false;
				bool bReturnValue = false;
				using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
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
						            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
						        }
						        else
						        {
						            // Only communication and socket errors are retried here; other
						            // exceptions leave the loop and reach the outer catch, which
						            // logs and rethrows with the scope uncommitted.
						            bReturnValue = GetChannel().AssignLine_Long(OID_Long, lPLineOID);
						            SessionInstance.IsServiceAlive = true;
						            break;
						        }
                            }
						    catch (CommunicationException e)
						    {
						        ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, e, SessionInstance);
                            }
						    catch (System.Net.Sockets.SocketException e)
						    {
						        ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, e, SessionInstance);
                            }
						}
					}
					proxyReturn = bReturnValue;
					transactionScope.Commit();
				}
				proxyReturn = OnAssignLineBusinessRuleCheck(proxyReturn, pLine);
				return proxyReturn;
			}
			catch (Exception e)
			{
			    Logger.DoLog(string.Format("Setup.AssignLine(): Got exception!"), Logger.LogLevel.Error, e);
			    throw;
			}
		}

		/// <summary>
		/// Gets the assigned Table for pFeeder.  
		/// </summary>
		public bool GetTableFromFeeder(IFeeder pFeeder, out Table ppTable) 
		{
			try
			{
				// The feeder is cast to ObjectBase to get its OID, so an IFeeder that is not an
				// ObjectBase throws InvalidCastException, which the outer catch logs and rethrows.
				// This call only reads, so no transaction scope is opened, and ppTable starts as
				// null.
				long lOIDInput = ((ObjectBase)pFeeder).OID_Long;
			    Contracts.Data.Business.Objects.Table ppTableData = null;
				ppTable = null;
				bool proxyReturn = false;
				bool bReturnValue = false;
				lock (LockObject)
				{
					int nRetryAttempts = 0;
					while (nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
					{
					    try
					    {
					        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
					        {
					            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
					        }
					        else
					        {
					            bReturnValue = GetChannel().GetTableFromFeeder_Long(OID_Long, lOIDInput, out ppTableData);
					            SessionInstance.IsServiceAlive = true;
					            break;
					        }
                        }
					    catch (CommunicationException e)
					    {
					        ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, e, SessionInstance);
                        }
					    catch (System.Net.Sockets.SocketException e)
					    {
					        ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, e, SessionInstance);
                        }
					}
					// The table proxy is resolved inside the lock after the loop, including when
					// the loop ran out of attempts and ppTableData is still null.
					ppTable = ObjectInstanceHelper.GetOrCreateServer<Contracts.Data.Business.Objects.Table, Table>(
                        SessionInstance, ppTableData);
					proxyReturn = bReturnValue;
				}
				return proxyReturn;
			}
			catch (Exception e)
			{
			    Logger.DoLog(string.Format("Setup.GetTableFromFeeder(): Got exception!"), Logger.LogLevel.Error, e);
			    throw;
			}
		}

		/// <summary>
		/// Marks all feeders in this setup as being fixed (can't be picked up from any machine). Can also mark all components as being fixed (can't be moved to another feeder). 
		/// </summary>
		public void SetAllFixed(bool bSetFeedersFixed, bool bSetComponentsFixed) 
		{
			try
			{
                bool lbSetFeedersFixed = bSetFeedersFixed;
                bool lbSetComponentsFixed = bSetComponentsFixed;
				using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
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
						            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
						        }
						        else
						        {
						            // Both flags are sent in one call; the business-rule reload
						            // after the scope runs only when the transaction has
						            // committed.
						            GetChannel().SetAllFixed_Long(OID_Long, lbSetFeedersFixed, lbSetComponentsFixed);
						            SessionInstance.IsServiceAlive = true;
						            break;
						        }
                            }
						    catch (CommunicationException e)
						    {
						        ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, e, SessionInstance);
                            }
						    catch (System.Net.Sockets.SocketException e)
						    {
						        ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, e, SessionInstance);
                            }
						}
					}
					transactionScope.Commit();
				}
				OnSetAllFixedBusinessRuleCheck(bSetFeedersFixed, bSetComponentsFixed);
			}
			catch (Exception e)
			{
			    Logger.DoLog(string.Format("Setup.SetAllFixed(): Got exception!"), Logger.LogLevel.Error, e);
			    throw;
			}
		}

		/// <summary>
		/// Both flags are ignored here; the check only triggers BusinessRuleReload.
		/// </summary>
		private void OnSetAllFixedBusinessRuleCheck(bool bSetFeedersFixed, bool bSetComponentsFixed) 
		{
			BusinessRuleReload();
		}

		/// <summary>
		///	Marks all feeders in this setup as being unfixed (can be picked up from any machine). Can also mark all components as being unfixed (can be moved to another feeder). 
		/// </summary>
		public void SetAllUnFixed(bool bSetFeedersUnFixed, bool bSetComponentsUnFixed) 
		{
			try
			{
                bool lbSetFeedersUnFixed = bSetFeedersUnFixed;
                bool lbSetComponentsUnFixed = bSetComponentsUnFixed;
				using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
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
						            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
						        }
						        else
						        {
						            // Mirror of SetAllFixed with the unfixed server call; the same
						            // business-rule reload follows a successful commit.
						            GetChannel().SetAllUnFixed_Long(OID_Long, lbSetFeedersUnFixed, lbSetComponentsUnFixed);
						            SessionInstance.IsServiceAlive = true;
						            break;
						        }
                            }
						    catch (CommunicationException e)
						    {
						        ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, e, SessionInstance);
                            }
						    catch (System.Net.Sockets.SocketException e)
						    {
						        ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, e, SessionInstance);
                            }
						}
					}
					transactionScope.Commit();
				}
				OnSetAllUnFixedBusinessRuleCheck(bSetFeedersUnFixed, bSetComponentsUnFixed);
			}
			catch (Exception e)
			{
			    Logger.DoLog(string.Format("Setup.SetAllUnFixed(): Got exception!"), Logger.LogLevel.Error, e);
			    throw;
			}
		}

		private void OnSetAllUnFixedBusinessRuleCheck(bool bSetFeedersUnFixed, bool bSetComponentsUnFixed) 
		{
			BusinessRuleReload();
		}

		/// <summary>
		/// Returns the LocationNumber (DIN Locaiton number (1..25 as properly displayed on pipette)) for the defined Station, Location, and SPS Position Track
		/// </summary>
		public int GetLocationNumberForStation(StationInLine pStationInLine, StationLocation pStationLocation, int lTrackNumber) 
		{
			try
			{
				// Null station or location arguments are sent as null OIDs and the server decides
				// the result. If attempts run out without an exception, 0 is returned. No
				// transaction scope, as the call only reads.
				long? lPStationInLineOID = pStationInLine != null ? (long?)pStationInLine.OID_Long : null;
				long? lPStationLocationOID = pStationLocation != null ? (long?)pStationLocation.OID_Long : null;
				int lSPSPositionTrack = lTrackNumber;
				int nReturnValue = 0;
				int nRetryAttempts = 0;
				lock (LockObject)
				{
					while (nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
					{
					    try
					    {
					        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
					        {
					            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
					        }
					        else
					        {
					            nReturnValue = GetChannel().GetLocationNumberForStation_Long(OID_Long, lPStationInLineOID, lPStationLocationOID, lSPSPositionTrack);
					            SessionInstance.IsServiceAlive = true;
					            break;
					        }
                        }
					    catch (CommunicationException e)
					    {
					        ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, e, SessionInstance);
                        }
					    catch (System.Net.Sockets.SocketException e)
					    {
					        ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, e, SessionInstance);
                        }
					}
				}
				return nReturnValue;
			}
			catch (Exception e)
			{
			    Logger.DoLog(string.Format("Setup.GetLocationNumberForStation(): Got exception!"), Logger.LogLevel.Error, e);
			    throw;
			}
		}

		/// <summary>
		/// Deletes all child tables that are no longer referenced by the parent table.
		/// </summary>
		public void DeleteUnusedChildTables() 
		{
			// Runs without a transaction scope and changes no cached field, so nothing here is
			// recorded for rollback.
			try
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
					            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
					        }
					        else
					        {
					            GetChannel().DeleteUnusedChildTables_Long(OID_Long);
					            SessionInstance.IsServiceAlive = true;
					            break;
					        }
                        }
					    catch (CommunicationException e)
					    {
					        ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, e, SessionInstance);
                        }
					    catch (System.Net.Sockets.SocketException e)
					    {
					        ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, e, SessionInstance);
                        }
					}
				}
			}
			catch (Exception e)
			{
			    Logger.DoLog(string.Format("Setup.DeleteUnusedChildTables(): Got exception!"), Logger.LogLevel.Error, e);
			    throw;
			}
		}

		/// <summary>
		/// Returns a abbreviated Location string for the specified stationSetup and location wantted.
		/// </summary>
		public string GetAbbreviatedLocationString(StationSetup stationSetup, Location location) 
		{
			try
			{
				// Returns null when attempts run out; null arguments are sent as null OIDs.
				long? lPStationSetupOID = stationSetup != null ? (long?)stationSetup.OID_Long : null;
				long? lPLocationOID = location != null ? (long?)location.OID_Long : null;
				string proxyReturn = null;
				int nRetryAttempts = 0;
				lock (LockObject)
				{
					while (nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
					{
					    try
					    {
					        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
					        {
					            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
					        }
					        else
					        {
					            proxyReturn = GetChannel().GetAbbreviatedLocationString_Long(OID_Long, lPStationSetupOID, lPLocationOID);
					            SessionInstance.IsServiceAlive = true;
					            break;
					        }
                        }
					    catch (CommunicationException e)
					    {
					        ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, e, SessionInstance);
                        }
					    catch (System.Net.Sockets.SocketException e)
					    {
					        ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, e, SessionInstance);
                        }
					}
				}
				return proxyReturn;
			}
			catch (Exception e)
			{
			    Logger.DoLog(string.Format("Setup.GetAbbreviatedLocationString(): Got exception!"), Logger.LogLevel.Error, e);
			    throw;
			}
		}

		/// <summary>
		/// Method to specify wether the placement of all levels of an MTC are synchronized. 
		/// </summary>
		public void SynchronizeMTCMultipleTraysPerLevel(bool bActive) 
		{
			try
			{
                bool lbActive = bActive;
				using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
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
						            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
						        }
						        else
						        {
						            // The flag is written inside a transaction, then business-rule
						            // state is reloaded; bActive is not used locally beyond this
						            // call.
						            GetChannel().SynchronizeMTCMultipleTraysPerLevel_Long(OID_Long, lbActive);
						            SessionInstance.IsServiceAlive = true;
						            break;
						        }
                            }
						    catch (CommunicationException e)
						    {
						        ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, e, SessionInstance);
                            }
						    catch (System.Net.Sockets.SocketException e)
						    {
						        ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, e, SessionInstance);
                            }
						}
					}
					transactionScope.Commit();
				}
				OnSynchronizeMTCMultipleTraysPerLevelBusinessRuleCheck(bActive);
			}
			catch (Exception e)
			{
			    Logger.DoLog(string.Format("Setup.SynchronizeMTCMultipleTraysPerLevel(): Got exception!"), Logger.LogLevel.Error, e);
			    throw;
			}
		}

		private void OnSynchronizeMTCMultipleTraysPerLevelBusinessRuleCheck(bool bActive) 
		{
			BusinessRuleReload();
		}

		/// <summary>
		///	Specifies if a device with specified species does exist that is part of this setup. 
		/// </summary>
		public bool IsDeviceWithSpeciesAvailable(DeviceSpecies nDeviceSpecies) 
		{
			try
			{
                // The species enum is sent as its int. Although the call is a query, it runs
                // inside a transaction scope and is followed by a business-rule reload; the
                // server's answer is returned unchanged, or false if attempts run out.
                int lnDeviceSpecies = (int)nDeviceSpecies;
				bool proxyReturn = false;
				bool bReturnValue = false;
				using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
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
						            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
						        }
						        else
						        {
						            bReturnValue = GetChannel().IsDeviceWithSpeciesAvailable_Int_Long(OID_Long, lnDeviceSpecies);
						            SessionInstance.IsServiceAlive = true;
						            break;
						        }
                            }
						    catch (CommunicationException e)
						    {
						        ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, e, SessionInstance);
                            }
						    catch (System.Net.Sockets.SocketException e)
						    {
						        ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, e, SessionInstance);
                            }
						}
					}
					proxyReturn = bReturnValue;
					transactionScope.Commit();
				}
				proxyReturn = OnIsDeviceWithSpeciesAvailable_IntBusinessRuleCheck(proxyReturn, nDeviceSpecies);
				return proxyReturn;
			}
			catch (Exception e)
			{
			    Logger.DoLog(string.Format("Setup.IsDeviceWithSpeciesAvailable_Int(): Got exception!"), Logger.LogLevel.Error, e);
			    throw;
			}
		}

		/// <summary>
		/// Reloads business-rule state and passes the server's result through unchanged.
		/// </summary>
		private bool OnIsDeviceWithSpeciesAvailable_IntBusinessRuleCheck(bool proxyReturn, DeviceSpecies nDeviceSpecies) 
		{
			BusinessRuleReload();
			return proxyReturn;
		}
		#endregion

		#region Find Methods
        
		/// <summary>
		/// Returns the StationSetup 
		/// </summary>
		public StationSetup GetStationSetup(Station station)
		{
		    // Linear scan of the cached dictionary using Station.Equals; the first match wins and
		    // a null station returns null at once. No server call is made.
		    if (station != null)
		    {
		        foreach (KeyValuePair<StationInLine, StationSetup> item in StationSetups)
		        {
		            if (item.Key.Station.Equals(station))
		            {
		                return item.Value;
		            }
		        }
		    }
		    return null;
		}

		/// <summary>
		/// Returns the StationLocation at the station in the current setup 
		/// </summary>
		public StationLocation GetStationLocation(Location location, Station station)
		{
		    if ((location != null) && (station != null))
		    {
		        StationSetup stationSetup = GetStationSetup(station);
		        if (stationSetup != null)
		        {
		            // Looks the location up in the matched station setup's StationLocations
		            // dictionary.
		            return stationSetup.StationLocations[location];
		        }
		    }
		    return null;
		}

		/// <summary>
		/// Returns the StationLocation at the station in the current setup 
		/// </summary>
		public StationLocation GetStationLocation(Location location, StationSetup stationSetup)
		{
		    // Skips the station search and uses the given station setup directly.
		    if ((stationSetup != null) && (location != null))
		    {
		            return stationSetup.StationLocations[location];
		    }
		    return null;
		}

		/// <summary>
		/// Returns the StationSetup matched to the stationLocation
		/// </summary>
		public StationSetup GetStationSetup(StationLocation stationLocation)
		{
		    // Scans each station setup's locations for this StationLocation value and returns the
		    // first owner, or null.
		    if (stationLocation != null)
		    {
		        foreach (StationSetup stationSetup in StationSetups.Values)
		        {
		            if (stationSetup.StationLocations.ContainsValue(stationLocation))
		            {
		                return stationSetup;
		            }
		        }
		    }
		    return null;
		}

		/// <summary>
		/// Returns the Station associated with the Table specified.
		/// </summary>
		/// <param name="table">The table.</param>
		/// <returns>The station, or null if none holds the table.</returns>
		public Station GetStationFromTable(Table table)
		{
		    if (table != null)
		    {
		        // iterate through the station setups
		        foreach (StationSetup stationSetup in StationSetups.Values)
		        {
		            // iterate through locations of a station location
		            foreach (StationLocation stationLocation in stationSetup.StationLocations.Values)
		            {
		                // Tables are matched by OID, not by reference, so a different proxy
		                // instance of the same table still matches.
		                if ((stationLocation.Table != null) && (stationLocation.Table.OID_Long == table.OID_Long))
		                {
		                    return stationLocation.Station;
		                }
		            }
		        }
		    }
		    return null;
		}

		/// <summary>
		/// Returns instance of station with name included in seach parameter
		/// </summary>
		/// <param name="strStationName">string contining station name</param>
		/// <returns>Station instance</returns>
		public Station GetStation(string strStationName)
		{
		    foreach (StationInLine station in StationSetups.Keys)
		    {
		        // Plain == string comparison: exact and case-sensitive, and a null name matches a
		        // station whose Name is null.
		        if (strStationName == station.Station.Name)
		        {
		            return station.Station;
		        }
		    }
		    return null;
		}

		#endregion
		#region ListOfPrimitives
		
		/// <summary>
		/// Returns a static string Array of the Station Names in this Setup
		/// </summary>
		[Model(false)]
		[Documentation("Returns a static string Array of the Station Names in this Setup")]
		public ArrayList StationNameList
		{
			get 
			{
				// Not cached: each read calls the server. Returns null when SessionInstance is
				// null or attempts run out. The calculated properties below share this shape and
				// return false or 0 in those cases.
				ArrayList proxyReturn = null;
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
						            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
						        }
						        else
						        {
						            proxyReturn = GetChannel().get_StationNameList_Long(OID_Long);
						            SessionInstance.IsServiceAlive = true;
						            break;
						        }
                            }
						    catch (CommunicationException e)
						    {
						        ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, e, SessionInstance);
                            }
						    catch (System.Net.Sockets.SocketException e)
						    {
						        ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, e, SessionInstance);
                            }
						    catch (Exception e)
						    {
							   Logger.DoLog(string.Format("Setup:System.Collections.ArrayList StationNameList: Got exception!"), Logger.LogLevel.Error, e);
						        throw;
						    }
						}
					}
				}
				return proxyReturn;
			}
		}

		#endregion

		#region Calculated Properties
		
		/// <summary>
		/// Returns a static string Array of the Location Names in this Setup
		/// </summary>
		[Model(false)]
		[Documentation("Returns a static string Array of the Location Names in this Setup")]
		public ArrayList LocationNameList
		{
			get 
			{
				ArrayList proxyReturn = null;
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
						            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
						        }
						        else
						        {
						            proxyReturn = GetChannel().get_LocationNameList_Long(OID_Long);
						            SessionInstance.IsServiceAlive = true;
						            break;
						        }
                            }
						    catch (CommunicationException e)
						    {
						        ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, e, SessionInstance);
                            }
						    catch (System.Net.Sockets.SocketException e)
						    {
						        ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, e, SessionInstance);
                            }
						    catch (Exception e)
						    {
							   Logger.DoLog(string.Format("Setup:System.Collections.ArrayList LocationNameList: Got exception!"), Logger.LogLevel.Error, e);
						        throw;
						    }
						}
					}
				}
				return proxyReturn;
			}
		}
		
		/// <summary>
		/// Server-computed flag read on every access; false when there is no session or attempts
		/// run out.
		/// </summary>
		[Model(false)]
		public bool IsWDTLCapable
		{
			get 
			{
				bool proxyReturn = false;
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
						            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
						        }
						        else
						        {
						            proxyReturn = GetChannel().get_IsWDTLCapable_Long(OID_Long);
						            SessionInstance.IsServiceAlive = true;
						            break;
						        }
                            }
						    catch (CommunicationException e)
						    {
						        ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, e, SessionInstance);
                            }
						    catch (System.Net.Sockets.SocketException e)
						    {
						        ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, e, SessionInstance);
                            }
						    catch (Exception e)
						    {
							   Logger.DoLog(string.Format("Setup:bool IsWDTLCapable: Got exception!"), Logger.LogLevel.Error, e);
						        throw;
						    }
						}
					}
				}
				return proxyReturn;
			}
		}

		/// <summary>
		/// Server-computed flag read on every access; false when there is no session or attempts
		/// run out.
		/// </summary>
		[Model(false)]
		public bool IsMixed705
		{
			get 
			{
				bool proxyReturn = false;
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
						            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
						        }
						        else
						        {
						            proxyReturn = GetChannel().get_IsMixed705_Long(OID_Long);
						            SessionInstance.IsServiceAlive = true;
						            break;
						        }
                            }
						    catch (CommunicationException e)
						    {
						        ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, e, SessionInstance);
                            }
						    catch (System.Net.Sockets.SocketException e)
						    {
						        ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, e, SessionInstance);
                            }
						    catch (Exception e)
						    {
							   Logger.DoLog(string.Format("Setup:bool IsMixed705: Got exception!"), Logger.LogLevel.Error, e);
						        throw;
						    }
						}
					}
				}
				return proxyReturn;
			}
		}

		/// <summary>
		/// Server-computed count read on every access; 0 when there is no session or attempts run
		/// out.
		/// </summary>
		[Model(false)]
		public int TotalAvailablePlacingAreas
		{
			get 
			{
				int proxyReturn = 0;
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
						            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
						        }
						        else
						        {
						            proxyReturn = GetChannel().get_TotalAvailablePlacingAreas_Long(OID_Long);
						            SessionInstance.IsServiceAlive = true;
						            break;
						        }
                            }
						    catch (CommunicationException e)
						    {
						        ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, e, SessionInstance);
                            }
						    catch (System.Net.Sockets.SocketException e)
						    {
						        ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, e, SessionInstance);
                            }
						    catch (Exception e)
						    {
							   Logger.DoLog(string.Format("Setup:int TotalAvailablePlacingAreas: Got exception!"), Logger.LogLevel.Error, e);
						        throw;
						    }
						}
					}
				}
				return proxyReturn;
			}
		}
		
		/// <summary>
		/// Server-computed flag read on every access; false when there is no session or attempts
		/// run out.
		/// </summary>
		[Model(false)]
		public bool IsPCBBarcodeWDTLCapable
		{
			get 
			{
				bool proxyReturn = false;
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
						            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
						        }
						        else
						        {
						            proxyReturn = GetChannel().get_IsPCBBarcodeWDTLCapable_Long(OID_Long);
						            SessionInstance.IsServiceAlive = true;
						            break;
						        }
                            }
						    catch (CommunicationException e)
						    {
						        ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, e, SessionInstance);
                            }
						    catch (System.Net.Sockets.SocketException e)
						    {
						        ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, e, SessionInstance);
                            }
						    catch (Exception e)
						    {
							   Logger.DoLog(string.Format("Setup:bool IsPCBBarcodeWDTLCapable: Got exception!"), Logger.LogLevel.Error, e);
						        throw;
						    }
						}
					}
				}
				return proxyReturn;
			}
		}
		
		/// <summary>
		/// Server-computed flag read on every access; false when there is no session or attempts
		/// run out.
		/// </summary>
		[Model(false)]
		public bool SupportsAlternativeComponents
		{
			get 
			{
				bool proxyReturn = false;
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
						            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
						        }
						        else
						        {
						            proxyReturn = GetChannel().get_SupportsAlternativeComponents_Long(OID_Long);
						            SessionInstance.IsServiceAlive = true;
						            break;
						        }
                            }
						    catch (CommunicationException e)
						    {
						        ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, e, SessionInstance);
                            }
						    catch (System.Net.Sockets.SocketException e)
						    {
						        ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, e, SessionInstance);
                            }
						    catch (Exception e)
						    {
							   Logger.DoLog(string.Format("Setup:bool SupportsAlternativeComponents: Got exception!"), Logger.LogLevel.Error, e);
						        throw;
						    }
						}
					}
				}
				return proxyReturn;
			}
		}
		
		/// <summary>
		/// Server-computed flag read on every access; false when there is no session or attempts
		/// run out.
		/// </summary>
		[Model(false)]
		public bool DoesAnyStationSupportSPS
		{
			get 
			{
				bool proxyReturn = false;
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
						            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
						        }
						        else
						        {
						            proxyReturn = GetChannel().get_DoesAnyStationSupportSPS_Long(OID_Long);
						            SessionInstance.IsServiceAlive = true;
						            break;
						        }
                            }
						    catch (CommunicationException e)
						    {
						        ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, e, SessionInstance);
                            }
						    catch (System.Net.Sockets.SocketException e)
						    {
						        ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, e, SessionInstance);
                            }
						    catch (Exception e)
						    {
							   Logger.DoLog(string.Format("Setup:bool DoesAnyStationSupportSPS: Got exception!"), Logger.LogLevel.Error, e);
						        throw;
						    }
						}
					}
				}
				return proxyReturn;
			}
		}
		#endregion
		#region Object Events

        /// <summary>
        /// Callback which is called during the finalization of deserialization process. Initializes new session instance which is used as replacement for deserialization session instance.
        /// </summary>
        /// <param name="sender">
        /// The object that initiated the callback. the functionality for this isn't implemented and null can be passed.
        /// </param>
        void IDeserializationCallback.OnDeserialization(object sender)
        {
            // The deserialized session is replaced by
            // Session.InitializingSessionForDeserialization first; resource objects are then
            // re-registered in that session's cache as static objects, and parent links are
            // restored last.
            SetSessionInstance(Session.InitializingSessionForDeserialization);

            if (_session != null && IsResourceObject)
            {
                _session.ObjectCache.AddStaticObject(OID_Long, this);
            }

            SetParentsAfterDeserialization();
        }
        #endregion Object Events

		#region Channel and Notifications

		/// <summary>
		/// The channel is fetched from SessionManager on every call, by contract name and the
		/// current session, rather than stored in a field.
		/// </summary>
		private Contracts.Service.Business.Objects.ISetup GetChannel()
		{
			return SessionManager.GetChannel<Contracts.Service.Business.Objects.ISetup>("ISetup", SessionInstance);
		}

		object IProxy.GetProxy()
		{
			// Exposes the same per-call channel through IProxy.
			return GetChannel();
		}

		internal override void ProcessCreateNotification(Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate)
		{
			// Routes a sub-object creation to the collection named by its association id; other
			// ids go to OnCustomProcessCreateNotification. The collections must already exist, so
			// this depends on LoadData having run.
			switch ((AssociationId)notificationCreate.AID_Int)
			{
				case AssociationId.Setup_m_spStationSetups:
					_fieldStationSetups.ProcessCreateNotification(notificationCreate);
					break;
				case AssociationId.Setup_m_spComments:
					_fieldComments.ProcessCreateNotification(notificationCreate);
					break;
				case AssociationId.Setup_m_spExternalLinks:
					_fieldExternalLinks.ProcessCreateNotification(notificationCreate);
					break;
				default:
					OnCustomProcessCreateNotification(notificationCreate);
					break;
			}
		}

		internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
		{
			// Offers the deleted OID to each collection in turn; the first that reports it handled
			// ends the search, and if none does the custom hook decides.
			if (_fieldStationSetups.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
			{
				return true;
			}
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

		internal override void ProcessUpdateNotification(Contracts.Data.Architecture.Notifications.NotificationUpdate notificationUpdate)
		{
			// Each packet carries a property id, a version and a boxed new value. Known ids update
			// the cached field through SetVersionAndUpdate, and the line through the coupler-aware
			// variant; unknown ids go to OnCustomProcessUpdateNotification.
			foreach (Contracts.Data.Architecture.Notifications.NotificationUpdatePacket packet in notificationUpdate.Packets)
			{
				int nVersion = packet.Version;
				switch ((PropertyId)packet.PropertyId_Int)
				{
					case PropertyId.Setup_LineRef:
						// The new value is the line OID; the helper receives both _fieldLine by
						// ref and the coupler.
						this.SetVersionAndUpdateReference<Line>(PropertyId.Setup_LineRef, nVersion, ref _fieldLine, _fieldLineId, (long)packet.NewValue);
						break;
					case PropertyId.Setup_FixAllNozzles:
						this.SetVersionAndUpdate<bool>(PropertyId.Setup_FixAllNozzles, nVersion, ref _fieldFixAllNozzles, (bool)packet.NewValue);
						break;
					case PropertyId.Setup_WhisperPCBBarcodes:
						this.SetVersionAndUpdate<bool>(PropertyId.Setup_WhisperPCBBarcodes, nVersion, ref _fieldWhisperPCBBarcodes, (bool)packet.NewValue);
						break;
					case PropertyId.Setup_WhisperDownTheLineModeBarcodes:
						this.SetVersionAndUpdate<WhisperDownTheLineModeBarcodes>(PropertyId.Setup_WhisperDownTheLineModeBarcodes, nVersion, ref _fieldWhisperDownTheLineModeBarcodes, (WhisperDownTheLineModeBarcodes)packet.NewValue);
						break;
					case PropertyId.Setup_ExternalVirtualInkspotHandling:
						this.SetVersionAndUpdate<bool>(PropertyId.Setup_ExternalVirtualInkspotHandling, nVersion, ref _fieldExternalVirtualInkspotHandling, (bool)packet.NewValue);
						break;
					case PropertyId.Setup_ReuseConcept:
						this.SetVersionAndUpdate<SetupReuseConcept>(PropertyId.Setup_ReuseConcept, nVersion, ref _fieldReuseConcept, (SetupReuseConcept)packet.NewValue);
						break;
					case PropertyId.Setup_NozzleInspectionSensitivity:
						this.SetVersionAndUpdate<NozzleInspectionSensitivityClass>(PropertyId.Setup_NozzleInspectionSensitivity, nVersion, ref _fieldNozzleInspectionSensitivity, (NozzleInspectionSensitivityClass)packet.NewValue);
						break;
					case PropertyId.Setup_WhisperDownTheLineMode:
						this.SetVersionAndUpdate<WhisperDownTheLineMode>(PropertyId.Setup_WhisperDownTheLineMode, nVersion, ref _fieldWhisperDownTheLineMode, (WhisperDownTheLineMode)packet.NewValue);
						break;
					default:
						OnCustomProcessUpdateNotification(packet);
						break;
				}
			}
		}

		#endregion

		#region Find/Iterate Methods

		/// <summary>
		/// Iterative helper function to locate a server object by OID in the
		/// current object hierarchy. Use OID_Long instead.
		/// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject FindObject(int nOid)
		{
			// Obsolete int overload; it widens to long and delegates. The other int overloads
			// below do the same.
			return FindObject((long)nOid);
		}

        /// <summary>
		/// Iterative helper function to locate a server object by OID in the
		/// current object hierarchy.
		/// </summary>
        public override IObject FindObject(long nOid)
		{
			// Wraps InternalFindObject with logging. The start message is logged only when debug
			// is enabled, but the finally block logs the result every time; after an exception
			// returnValue is null, so a miss is logged before the exception propagates.
			IObject returnValue = null;
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting {1}:FindObject({0})", nOid, this.ToString());
			}
			try
			{
                returnValue = InternalFindObject(nOid);
			}
			catch (Exception e)
			{
			    Logger.DoLog(string.Format("Setup.FindObject(): Got exception!"), Logger.LogLevel.Error, e);
			    throw;
			}
			finally
			{
				if (returnValue != null)
				{
					Logger.DoLog("{2}.FindObject({0}) found object type: {1}", nOid,
						returnValue.GetType().Name, this.ToString());
				}
				else
				{
					Logger.DoLog("{1}.FindObject({0}) did not find Object", nOid, this.ToString());
				}
			}
			return returnValue;
		}

		/// <summary>
		/// Iterative helper function to locate a server object by OID in the
		/// current object hierarchy. It will not stop when object is found but
		/// will include child, grandchild, etc.. child objects in search as well.
		/// Use OID_Long instead.
		/// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject FindObjectDeep(int nOid)
		{
			return FindObjectDeep((long)nOid);
		}

        /// <summary>
		/// Iterative helper function to locate a server object by OID in the
		/// current object hierarchy. It will not stop when object is found but
		/// will include child, grandchild, etc.. child objects in search as well.
		/// </summary>
        public override IObject FindObjectDeep(long nOid)
		{
			// Same logging wrapper around InternalFindObjectDeep, which may instantiate the line
			// while searching.
			IObject returnValue = null;
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting {1}:FindObjectDeep({0})", nOid, this.ToString());
			}
			try
			{
                returnValue = InternalFindObjectDeep(nOid);
			}
			catch (Exception e)
			{
			    Logger.DoLog(string.Format("Setup.FindObjectDeep(): Got exception!"), Logger.LogLevel.Error, e);
			    throw;
			}
			finally
			{
				if (returnValue != null)
				{
					Logger.DoLog("{2}.FindObjectDeep({0}) found object type: {1}", nOid,
						returnValue.GetType().Name, this.ToString());
				}
				else
				{
					Logger.DoLog("{1}.FindObjectDeep({0}) did not find Object", nOid, this.ToString());
				}
			}
			return returnValue;
		}

        /// <summary>
		/// Iterative helper function to locate all child or grandchild objects
		/// that are a server object or hold a reference to a persistable object.
		/// </summary>
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
		{
            // A null dictionary is rejected before logging; the finally block reads its Count, so
            // it also runs after a failing search.
            if ( dictServerObjects == null )
	        {
	            throw new ArgumentNullException("dictServerObjects");
	        }
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting {2}:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, this.ToString());
			}
			try
			{
                InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			}
			catch (Exception e)
			{
			    Logger.DoLog(string.Format("Setup.GetChildServerObjects(): Got exception!"), Logger.LogLevel.Error, e);
			    throw;
			}
			finally
			{
				Logger.DoLog("{2}:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded,
					nHierarchyLevel, this.ToString(), dictServerObjects.Count);
			}
		}

        /// <summary>
        /// Iterative helper function to locate all child or grandchild objects that are no server objects and do not hold a reference to a persistable object.
        /// </summary>
        public override void GetChildSubObjects(List<IObject> childObjects)
        {
            // A null list is rejected before any search; failures are logged and rethrown.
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
                Logger.DoLog(string.Format("Setup.GetChildSubObjects(): Got exception!"), Logger.LogLevel.Error, e);
                throw;
            }
        }

        /// <summary>
		/// Iterative helper function to locate a server object by OID in the
		/// current object hierarchy.
		/// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject FindServerObject(int nServerObjectId)
		{
			return FindServerObject((long)nServerObjectId);
		}

        /// <summary>
		/// Iterative helper function to locate a server object by OID in the
		/// current object hierarchy.
		/// </summary>
		public override IObject FindServerObject(long nServerObjectId)
		{
			// Logging wrapper around InternalFindServerObject; the result is logged in finally
			// even when the search throws.
			IObject returnValue = null;
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting {1}:FindServerObject({0})", nServerObjectId.ToString(), this.ToString());
			}
			try
			{
			    returnValue = InternalFindServerObject(nServerObjectId);
			}
			catch (Exception e)
			{
			    Logger.DoLog(string.Format("Setup.FindServerObject(): Got exception!"), Logger.LogLevel.Error, e);
			    throw;
			}
			finally
			{
				if (returnValue != null)
				{
					Logger.DoLog("{2}.FindServerObject({0}) found object type: {1}", nServerObjectId,
						returnValue.GetType().Name, ToString());
				}
				else
				{
					Logger.DoLog("{1}.FindServerObject({0}) did not find Object", nServerObjectId, this.ToString());
				}
			}
			return returnValue;
		}

        /// <summary>
		/// Iterative helper function to check if a server object is referenced
		/// anywhere in the current object hierarchy by OID.
		/// Use OID_Long instead.
		/// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool IsReferencedInHierarchy(int nOid)
		{
			return IsReferencedInHierarchy((long)nOid);
		}

        /// <summary>
		/// Iterative helper function to check if a server object is referenced
		/// anywhere in the current object hierarchy by OID.
		/// </summary>
        public override bool IsReferencedInHierarchy(long nOid)
		{
			// Wraps InternalIsReferencedInHierarchy; the result, false after a failure, is logged
			// in finally.
			bool returnValue = false;
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting {1}:IsReferencedInHierarchy({0})", nOid.ToString(), this.ToString());
			}
			try
			{
			    returnValue = InternalIsReferencedInHierarchy(nOid);
			}
			catch (Exception e)
			{
			    Logger.DoLog(string.Format("Setup.IsReferencedInHierarchy(): Got exception!"), Logger.LogLevel.Error, e);
			    throw;
			}
			finally
			{
				Logger.DoLog("{2}.IsReferencedInHierarchy({0}) returning: {1}", nOid, returnValue, this.ToString());
			}
			return returnValue;
		}
		#endregion

		#region Undo methods

		/// <summary>
		/// This method is used by the rollback manager to set back the properties of this object.
		/// </summary>
		/// <param name="operation">Rollback object containing values to be restored.</param>
		void IUndo.Undo(UndoOperation operation)
		{
			// Only the first property of the operation is handled. The switch swaps values: the
			// field takes the recorded original and the record takes the current value, so a
			// second Undo of the same operation restores the state before the first. For example,
			// field true with record false leaves field false and record true.
			UndoProperty undoProperty = operation[0];
			PropertyId eNumId = undoProperty.Id;
			object oOrigValue = undoProperty.Value;

			switch(eNumId)
			{
				case PropertyId.Setup_FixAllNozzles:
				{
					Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + eNumId.ToString() + "] Value ] [" + this._fieldFixAllNozzles.ToString() + "] Orig Value = [" + (oOrigValue != null ? oOrigValue.ToString() : null) + "].", "Undo");
				    object oOldValue = _fieldFixAllNozzles;
					_fieldFixAllNozzles = (bool)oOrigValue;
					oOrigValue = oOldValue;
					break;
				}
				case PropertyId.Setup_WhisperPCBBarcodes:
				{
					Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + eNumId.ToString() + "] Value ] [" + this._fieldWhisperPCBBarcodes.ToString() + "] Orig Value = [" + (oOrigValue != null ? oOrigValue.ToString() : null) + "].", "Undo");
				    object oOldValue = _fieldWhisperPCBBarcodes;
					_fieldWhisperPCBBarcodes = (bool)oOrigValue;
					oOrigValue = oOldValue;
					break;
				}
				case PropertyId.Setup_WhisperDownTheLineModeBarcodes:
				{
					Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + eNumId.ToString() + "] Value ] [" + this._fieldWhisperDownTheLineModeBarcodes.ToString() + "] Orig Value = [" + (oOrigValue != null ? oOrigValue.ToString() : null) + "].", "Undo");
				    object oOldValue = _fieldWhisperDownTheLineModeBarcodes;
					_fieldWhisperDownTheLineModeBarcodes = (WhisperDownTheLineModeBarcodes)oOrigValue;
					oOrigValue = oOldValue;
					break;
				}
				case PropertyId.Setup_ExternalVirtualInkspotHandling:
				{
					Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + eNumId.ToString() + "] Value ] [" + this._fieldExternalVirtualInkspotHandling.ToString() + "] Orig Value = [" + (oOrigValue != null ? oOrigValue.ToString() : null) + "].", "Undo");
				    object oOldValue = _fieldExternalVirtualInkspotHandling;
					_fieldExternalVirtualInkspotHandling = (bool)oOrigValue;
					oOrigValue = oOldValue;
					break;
				}
				case PropertyId.Setup_ReuseConcept:
				{
					Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + eNumId.ToString() + "] Value ] [" + this._fieldReuseConcept.ToString() + "] Orig Value = [" + (oOrigValue != null ? oOrigValue.ToString() : null) + "].", "Undo");
				    object oOldValue = _fieldReuseConcept;
					_fieldReuseConcept = (SetupReuseConcept)oOrigValue;
					oOrigValue = oOldValue;
					break;
				}
				case PropertyId.Setup_NozzleInspectionSensitivity:
				{
					Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + eNumId.ToString() + "] Value ] [" + this._fieldNozzleInspectionSensitivity.ToString() + "] Orig Value = [" + (oOrigValue != null ? oOrigValue.ToString() : null) + "].", "Undo");
				    object oOldValue = _fieldNozzleInspectionSensitivity;
					_fieldNozzleInspectionSensitivity = (NozzleInspectionSensitivityClass)oOrigValue;
					oOrigValue = oOldValue;
					break;
				}
				case PropertyId.Setup_WhisperDownTheLineMode:
				{
					Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + eNumId.ToString() + "] Value ] [" + this._fieldWhisperDownTheLineMode.ToString() + "] Orig Value = [" + (oOrigValue != null ? oOrigValue.ToString() : null) + "].", "Undo");
				    object oOldValue = _fieldWhisperDownTheLineMode;
					_fieldWhisperDownTheLineMode = (WhisperDownTheLineMode)oOrigValue;
					oOrigValue = oOldValue;
					break;
				}
				default:
				{
					// Properties without a case here go to OnCustomUndo, whose return value
					// becomes the new record value.
					oOrigValue = OnCustomUndo(eNumId, oOrigValue);
					break;
				}
			}
			
			// Writing the swapped value back into the record lets a later Undo of the same
			// operation reverse this one.
			undoProperty.Value = oOrigValue;
		}

		#endregion
		
		#region Internal  methods

		/// <summary>
		/// Returns self if Oid is equal to Oid of self otherwise iteratively call sub objects to find new Object
		/// Use OID_Long in the other overload.
		/// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject InternalFindObject(int nOid)
		{
			return InternalFindObject((long)nOid);
		}

        /// <summary>
        /// Returns self if Oid is equal to Oid of self otherwise iteratively call sub objects to find new Object
        /// </summary>
		public override IObject InternalFindObject(long nOid)
		{
			try
			{
				// Matches this object first, then delegates to InternalFindSubObject.
				if (this.OID_Long == nOid)
					return this;
				return InternalFindSubObject(nOid);
			}
			catch (Exception e)
			{
			    Logger.DoLog(string.Format("Setup.InternalFindObject(): Got exception!"), Logger.LogLevel.Error, e);
			    throw;
			}
		}

		/// <summary>
		/// Returns self if Oid is equal to Oid of self otherwise iteratively call sub objects to find not just direct children
        /// Use OID_Long instead.
		/// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject InternalFindObjectDeep(int nOid)
		{
			return InternalFindObjectDeep((long)nOid);
		}

        /// <summary>
        /// Returns self if Oid is equal to Oid of self otherwise iteratively call sub objects to find not just direct children
        /// </summary>
		public override IObject InternalFindObjectDeep(long nOid)
		{
			try
			{
				IObject returnValue = null;
				if (this.OID_Long == nOid)
				{
					return this;
				}
                // Searching may instantiate the line from the coupler. The order is the line, then
                // the station setups, comments and external links, each compared by OID before
                // descending, and finally OnInternalFindObjectDeep.
                if (this._fieldLine == null && _fieldLineId.IsLoaded)
                {
                    _fieldLine = ObjectInstanceHelper.GetOrCreateServerFromCoupler<Line>(SessionInstance, _fieldLineId);
                }
				if (this._fieldLine != null)
				{
					if (this._fieldLine.OID_Long == nOid)
					{
						return this._fieldLine;
					}
					returnValue = ((InternalIObject)this._fieldLine).InternalFindObjectDeep(nOid);
					if (returnValue != null)
					{
						return returnValue;
					}
				}

				if (this._fieldStationSetups != null)
				{
				    
					if (this._fieldStationSetups.OID_Long == nOid)
					{
						return this._fieldStationSetups;
					}
					returnValue = ((InternalIObject)this._fieldStationSetups).InternalFindObjectDeep(nOid);
					if (returnValue != null)
					{
						return returnValue;
					}
				}

				if (this._fieldComments != null)
				{
				    
					if (this._fieldComments.OID_Long == nOid)
					{
						return this._fieldComments;
					}
					returnValue = ((InternalIObject)this._fieldComments).InternalFindObjectDeep(nOid);
					if (returnValue != null)
					{
						return returnValue;
					}
				}

				if (this._fieldExternalLinks != null)
				{
				    
					if (this._fieldExternalLinks.OID_Long == nOid)
					{
						return this._fieldExternalLinks;
					}
					returnValue = ((InternalIObject)this._fieldExternalLinks).InternalFindObjectDeep(nOid);
					if (returnValue != null)
					{
						return returnValue;
					}
				}


				returnValue = OnInternalFindObjectDeep(nOid);
				
				return returnValue;
			}
			catch (Exception e)
			{
			    Logger.DoLog(string.Format("Setup.InternalFindObjectDeep(): Got exception!"), Logger.LogLevel.Error, e);
			    throw;
			}
		}

		/// <summary>
		/// Returns self if Oid is equal to Oid of self otherwise iteratively call sub objects
        /// Use OID_Long instead.
		/// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject InternalFindServerObject(int nServerObjectId)
		{
            return InternalFindServerObject((long)nServerObjectId);
		}

        /// <summary>
		/// Returns self if Oid is equal to Oid of self otherwise iteratively call sub objects
		/// without having to do another network call. Standard members that are a reference mostly
		/// create the object only if required. This call can be used to find out if some object has been
		/// instantiated already so once the object has been found locally the FindServerObject needs
		/// to be called instead to find it in the overall object hierarchy.
		/// </summary>
		public override IObject InternalFindServerObject(long nServerObjectId)
		{
			try
			{
				IObject returnValue = null;
				if (this.OID_Long == nServerObjectId)
					return this;
                // A line is matched by the OID held in the coupler, so it is found even when no
                // instance exists yet, and one is created on demand. The collections are then
                // asked in the same order as in the deep search.
                if (_fieldLineId.IsLoaded && _fieldLineId.OID == nServerObjectId)
                {
                    if (this._fieldLine == null)
                    {
                        // instantiate object
                        _fieldLine = ObjectInstanceHelper.GetOrCreateServerFromCoupler<Line>(SessionInstance, _fieldLineId);
                    }
                    Logger.DoLog("FindServerObject({0}) found {1}.", nServerObjectId, this._fieldLine.ObjectType);
                    return this._fieldLine;
                }
                if (this._fieldStationSetups != null)
                {
                    returnValue = ((InternalIObject)this._fieldStationSetups).InternalFindServerObject(nServerObjectId);
                    if (returnValue != null)
                    {
                        return returnValue;
                    }
                }
                if (this._fieldComments != null)
                {
                    returnValue = ((InternalIObject)this._fieldComments).InternalFindServerObject(nServerObjectId);
                    if (returnValue != null)
                    {
                        return returnValue;
                    }
                }
                if (this._fieldExternalLinks != null)
                {
                    returnValue = ((InternalIObject)this._fieldExternalLinks).InternalFindServerObject(nServerObjectId);
                    if (returnValue != null)
                    {
                        return returnValue;
                    }
                }
				returnValue = OnInternalFindServerObject(nServerObjectId);
				return returnValue;
			}
			catch (Exception e)
			{
			    Logger.DoLog(string.Format("Setup.InternalFindServerObject(): Got exception!"), Logger.LogLevel.Error, e);
			    throw;
			}
		}

		/// <summary>
        /// Helper function to recursively add all sub object to the hashtable
        /// that are server objects
        /// </summary>
        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
		{
			try
			{
				// Children are recorded one level below this object; for example, a call with
				// level 0 records the line at level 1 and passes 1 on. With bOnlyIncludeLoaded
				// false the line is first instantiated from the coupler; with true an unresolved
				// line is skipped.
				nHierarchyLevel++;
				if (!bOnlyIncludeLoaded && this._fieldLine == null && _fieldLineId.IsLoaded)
                {
                    _fieldLine = ObjectInstanceHelper.GetOrCreateServerFromCoupler<Line>(SessionInstance, _fieldLineId);
                }
				if (this._fieldLine != null && this._fieldLine.IsServerObject)
				{
					// A line already in the dictionary keeps its first level, but its children are
					// still visited again.
					if (!dictServerObjects.ContainsKey(this._fieldLine))
					{
						dictServerObjects.Add(this._fieldLine, nHierarchyLevel);
					}
					((InternalIObject)this._fieldLine).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}

				// Resource collections are skipped; the others pass the same level on to their
				// items.
				if (this._fieldStationSetups != null && !this._fieldStationSetups.IsResourceObject)
				{
					((InternalIObject)this._fieldStationSetups).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}

				if (this._fieldComments != null && !this._fieldComments.IsResourceObject)
				{
					((InternalIObject)this._fieldComments).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}

				if (this._fieldExternalLinks != null && !this._fieldExternalLinks.IsResourceObject)
				{
					((InternalIObject)this._fieldExternalLinks).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}

				OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			}
			catch (Exception e)
			{
			    Logger.DoLog(string.Format("Setup.InternalGetChildServerObjects(): Got exception!"), Logger.LogLevel.Error, e);
			    throw;
			}
		}

        public override void InternalGetChildSubObjects(List<IObject> childObjects)
        {
            try
            {
                // Resource and named collections are skipped, the rest add their items, then the
                // custom hook runs.
                if (_fieldStationSetups != null && !_fieldStationSetups.IsResourceObject && !_fieldStationSetups.IsNamedObject)
                {
                    ((InternalIObject)this._fieldStationSetups).InternalGetChildSubObjects(childObjects);
                }
                if (_fieldComments != null && !_fieldComments.IsResourceObject && !_fieldComments.IsNamedObject)
                {
                    ((InternalIObject)this._fieldComments).InternalGetChildSubObjects(childObjects);
                }
                if (_fieldExternalLinks != null && !_fieldExternalLinks.IsResourceObject && !_fieldExternalLinks.IsNamedObject)
                {
                    ((InternalIObject)this._fieldExternalLinks).InternalGetChildSubObjects(childObjects);
                }
                OnInternalGetChildSubObjects(childObjects);
            }
            catch (Exception e)
            {
                Logger.DoLog(string.Format("Setup.InternalGetChildSubObjects(): Got exception!"), Logger.LogLevel.Error, e);
                throw;
            }
        }

		/// <summary>
		/// Returns true if self is Oid or if a child object has OID.
        /// Use OID_Long instead.
		/// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool InternalIsReferencedInHierarchy(int nOid)
		{
            return InternalIsReferencedInHierarchy((long)nOid);
		}

        /// <summary>
        /// Returns true if self is Oid or if a child object has OID.
        /// </summary>
        public override bool InternalIsReferencedInHierarchy(long nOid)
		{
			try
			{
				// Unlike the deep search, this follows only an already cached _fieldLine; a line
				// known only by its coupler OID is not checked in the line branch.
				if (this.OID_Long == nOid)
					return true;
				if (this._fieldLine != null)
				{
					if (this._fieldLine.OID_Long == nOid)
						return true;
					if (((InternalIObject)this._fieldLine).InternalIsReferencedInHierarchy(nOid))
				        return true;
				}
				if (this._fieldStationSetups != null)
				{
					if (this._fieldStationSetups.OID_Long == nOid)
						return true;
					if (((InternalIObject)this._fieldStationSetups).InternalIsReferencedInHierarchy(nOid))
				        return true;
				}
				if (this._fieldComments != null)
				{
					if (this._fieldComments.OID_Long == nOid)
						return true;
					if (((InternalIObject)this._fieldComments).InternalIsReferencedInHierarchy(nOid))
				        return true;
				}
				if (this._fieldExternalLinks != null)
				{
					if (this._fieldExternalLinks.OID_Long == nOid)
						return true;
					if (((InternalIObject)this._fieldExternalLinks).InternalIsReferencedInHierarchy(nOid))
				        return true;
				}
				return OnInternalIsReferencedInHierarchy(nOid);
			}
			catch (Exception e)
			{
			    Logger.DoLog(string.Format("Setup.InternalIsReferencedInHierarchy(): Got exception!"), Logger.LogLevel.Error, e);
			    throw;
			}
		}

		#endregion

        /// <summary>
        /// Declared with an initializer of Standard, so before the first LoadData the property
        /// reads Standard, while the other enum fields read their default value.
        /// </summary>
        private NozzleInspectionSensitivityClass _fieldNozzleInspectionSensitivity = NozzleInspectionSensitivityClass.Standard;
	}
}
