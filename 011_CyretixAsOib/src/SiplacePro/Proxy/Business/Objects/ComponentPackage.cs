/*
 * Keeps a client-side copy of one component package held by a remote service and sends every
 * change to that service over a channel looked up per session. Constructors, Load and Reload fetch
 * a data contract from the service and pass it to LoadData. LoadData fills the cached fields,
 * stores fiducial references as OIDs for later resolution, and reconciles the comments dictionary
 * and the external-links list in place. Each property setter calls the service first, then records
 * the old value with RollbackManager, then updates the cached field, all inside a TransactionScope
 * and a retry loop that checks service liveness. Server notifications update the same fields by
 * property id, and the public Find and GetChild methods log around their Internal counterparts.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime;
using System.Runtime.Remoting;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using System.ComponentModel;
using System.ServiceModel;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Services;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using System.Net.Sockets;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	[SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework")]
	[Serializable()]
	public sealed partial class ComponentPackage : ServerObjectBase, IDeserializationCallback, IProxy, IUndo
	{
		#region Fields

		/// <summary>
		/// Cached copies of the server values. The initialisers here only matter until the first
		/// LoadData, which overwrites every one of them from the data contract.
		/// </summary>
		private double _fieldOffsetX = 0.0;
		private double _fieldOffsetY = 0.0;
		private double _fieldOffsetZ = 0.0;
		private double _fieldAngle = 0.0;
		/// <summary>
		/// The tolerances start at 0.5 and the angle tolerance at 30.0, the same values the
		/// DefaultValue attributes on the matching properties declare.
		/// </summary>
		private double _fieldToleranceX = 0.5;
		private double _fieldToleranceY = 0.5;
		private double _fieldToleranceZ = 0.5;
		private double _fieldToleranceAngle = 30.0;
		/// <summary>
		/// Holds the concrete feeder type proxy that LoadData or the setter chose, typed only by
		/// its interface, or null when the package has no default feeder type.
		/// </summary>
		private IFeederType _fieldDefaultFeederType;
		private double _fieldOffsetFiducialX = 0.0;
		private double _fieldOffsetFiducialY = 0.0;
		/// <summary>
		/// Resolved fiducial proxy. It is set to null on every load and rebuilt on demand from
		/// _fieldFiducialTypeId, which keeps only the referenced OID.
		/// </summary>
		private FiducialType _fieldFiducialType;
		/// <summary>
		/// The coupler is readonly and never replaced: LoadData, the setter, notifications and Undo
		/// all change its OID in place, so every path sees the same instance.
		/// </summary>
		private readonly Coupler _fieldFiducialTypeId = new Coupler();
		/// <summary>
		/// Created once by the first LoadData and kept across reloads, so event subscriptions and
		/// references held by callers stay valid; later loads only reconcile its contents.
		/// </summary>
		private DictionaryProxy<int, string> _fieldComments;
		/// <summary>
		/// Same lifetime as _fieldComments: created by the first LoadData, then synchronised in
		/// place on each reload.
		/// </summary>
		private ListProxy<ExternalLink> _fieldExternalLinks;
		private double _fieldOffsetBarcodeFiducialX = 0.0;
		private double _fieldOffsetBarcodeFiducialY = 0.0;
		/// <summary>
		/// Barcode fiducial pair, handled exactly like _fieldFiducialType and its coupler: the
		/// instance is a lazily built cache and the coupler holds the OID.
		/// </summary>
		private FiducialType _fieldBarcodeFiducialType;
		private readonly Coupler _fieldBarcodeFiducialTypeId = new Coupler();
		/// <summary>
		/// Integer settings; _fieldXFeederTravelProfile starts at 1, the lower bound of its
		/// RangeValue(1, 1000), while the others start at 0.
		/// </summary>
		private int _fieldBulkFeederXParameterIndex = 0;
		private bool _fieldCustomWaitingTime = false;
		private int _fieldXFeederTravelProfile = 1;
		private int _fieldPitch = 0;
		private int _fieldWaitTime = 0;

		#endregion

		#region Constructors

		/// <summary>
		/// Creates a new package on the server in the session's temporary folder for component
		/// packages. No session is passed to the base class, so SessionInstance is whatever the
		/// base class provides by default, which is what the Obsolete message's single-adapter
		/// restriction refers to.
		/// </summary>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use ComponentPackage(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public ComponentPackage()
		{
			// The scope wraps the whole retry loop, so the creation is committed only once, after
			// the loop ends without an exception.
			using (TransactionScope _transactionScope = new TransactionScope(SessionInstance))
			{
				// The counter is changed only by the helper calls that take it by ref. The loop
				// ends on a successful break, on a rethrown non-communication exception, or when
				// the counter reaches MaxNumberOfRetryAttempts.
				int _nRetryCounter = 0;
				while (_nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						// While the session marks the service as not alive, a pass asks the helper
						// to probe the service instead of using the channel; during session
						// initialisation the channel call is attempted anyway.
						if ((SessionInstance.IsServiceAlive == false) && (SessionInstance.IsInitializing == false))
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref _nRetryCounter);
						}
						else
						{
							// Without a folder the object is created in the session's temporary
							// folder for ObjectServerType.ComponentPackage, so callers get a new
							// server object even when they name no location.
							int tempFolderOid = SessionInstance.GetTempFolder(ObjectServerType.ComponentPackage).OID;
							// The contract returned by the service goes through LoadData, which
							// sets the OID, registers this proxy in the session's object cache and
							// fills all fields.
							LoadData(GetChannel().CreateFromFolder(tempFolderOid));
							// A completed call shows the service is reachable, so the session flag
							// is set back to true for later callers that check it.
							SessionInstance.IsServiceAlive = true;
							break;
						}
					}
					catch (CommunicationException cex)
					{
						// WCF communication failures are treated as transient: the helper receives
						// the exception, the session and the counter by ref, and the loop tries
						// again.
						ReliableChannelHelper.HandleCommunicationError(ref _nRetryCounter, cex, SessionInstance);
					}
					catch (SocketException sex)
					{
						// Socket failures take the same retry path as communication exceptions.
						ReliableChannelHelper.HandleCommunicationError(ref _nRetryCounter, sex, SessionInstance);
					}
					catch (Exception ex)
					{
						// Any other exception is logged with the constructor's signature and
						// rethrown at once. The loop ends with no retry, and Commit is skipped
						// because control leaves the using block.
						Logger.DoLog("ComponentPackage(): Got exception!", Logger.LogLevel.Error, ex);
						throw;
					}
				}
				// Reached only when the loop exits without an exception; disposing the scope
				// follows right after.
				_transactionScope.Commit();
			}
		}

		/// <summary>
		/// Like the parameterless constructor, but creates the object in the given folder. folder
		/// is dereferenced inside the try, so a null folder raises an exception that is logged and
		/// rethrown without a retry.
		/// </summary>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use ComponentPackageProxyBiz.Folder folder, ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public ComponentPackage(Folder folder)
		{
			using (TransactionScope _transactionScope = new TransactionScope(SessionInstance))
			{
				int _nRetryCounter = 0;
				while (_nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if ((SessionInstance.IsServiceAlive == false) && (SessionInstance.IsInitializing == false))
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref _nRetryCounter);
						}
						else
						{
							// The folder's OID is read on every pass, so the folder proxy must
							// stay valid for the whole retry loop.
							LoadData(GetChannel().CreateFromFolder(folder.OID));
							SessionInstance.IsServiceAlive = true;
							break;
						}
					}
					catch (CommunicationException cex)
					{
						ReliableChannelHelper.HandleCommunicationError(ref _nRetryCounter, cex, SessionInstance);
					}
					catch (SocketException sex)
					{
						ReliableChannelHelper.HandleCommunicationError(ref _nRetryCounter, sex, SessionInstance);
					}
					catch (Exception ex)
					{
						Logger.DoLog("ComponentPackage(ProxyBiz.Folder folder): Got exception!", Logger.LogLevel.Error, ex);
						throw;
					}
				}
				_transactionScope.Commit();
			}
		}

		/// <summary>
		/// Creates a named package with user text in the temporary folder, again relying on the
		/// default session from the base class.
		/// </summary>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use ComponentPackage(string strName,string strUserText, ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public ComponentPackage(string strName, string strUserText)
		{
			using (TransactionScope _transactionScope = new TransactionScope(SessionInstance))
			{
				int _nRetryCounter = 0;
				while (_nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if ((SessionInstance.IsServiceAlive == false) && (SessionInstance.IsInitializing == false))
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref _nRetryCounter);
						}
						else
						{
							int tempFolderOid = SessionInstance.GetTempFolder(ObjectServerType.ComponentPackage).OID;
							// Name and user text are sent with the creation call itself, so the
							// object is never created unnamed and renamed later.
							LoadData(GetChannel().CreateFromFolderWithNameUserText(tempFolderOid, strName, strUserText));
							SessionInstance.IsServiceAlive = true;
							break;
						}
					}
					catch (CommunicationException cex)
					{
						ReliableChannelHelper.HandleCommunicationError(ref _nRetryCounter, cex, SessionInstance);
					}
					catch (SocketException sex)
					{
						ReliableChannelHelper.HandleCommunicationError(ref _nRetryCounter, sex, SessionInstance);
					}
					catch (Exception ex)
					{
						Logger.DoLog("ComponentPackage(string strName,string strUserText): Got exception!", Logger.LogLevel.Error, ex);
						throw;
					}
				}
				_transactionScope.Commit();
			}
		}

		/// <summary>
		/// Creates a named package with user text in the given folder using the default session.
		/// </summary>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use ComponentPackage(ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public ComponentPackage(Folder folder, string strName, string strUserText)
		{
			using (TransactionScope _transactionScope = new TransactionScope(SessionInstance))
			{
				int _nRetryCounter = 0;
				while (_nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if ((SessionInstance.IsServiceAlive == false) && (SessionInstance.IsInitializing == false))
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref _nRetryCounter);
						}
						else
						{
							// One service call both places the object in the folder and sets its
							// name and user text.
							LoadData(GetChannel().CreateFromFolderWithNameUserText(folder.OID, strName, strUserText));
							SessionInstance.IsServiceAlive = true;
							break;
						}
					}
					catch (CommunicationException cex)
					{
						ReliableChannelHelper.HandleCommunicationError(ref _nRetryCounter, cex, SessionInstance);
					}
					catch (SocketException sex)
					{
						ReliableChannelHelper.HandleCommunicationError(ref _nRetryCounter, sex, SessionInstance);
					}
					catch (Exception ex)
					{
						Logger.DoLog("ComponentPackage(ProxyBiz.Folder folder,string strName,string strUserText): Got exception!", Logger.LogLevel.Error, ex);
						throw;
					}
				}
				_transactionScope.Commit();
			}
		}

		/// <summary>
		/// Creates a named package without user text in the given folder using the default session.
		/// </summary>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use ComponentPackage(ProxyBiz.Folder folder,string strName, ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public ComponentPackage(Folder folder, string strName)
		{
			using (TransactionScope _transactionScope = new TransactionScope(SessionInstance))
			{
				int _nRetryCounter = 0;
				while (_nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if ((SessionInstance.IsServiceAlive == false) && (SessionInstance.IsInitializing == false))
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref _nRetryCounter);
						}
						else
						{
							// Uses the name-only creation call; the user text stays whatever the
							// service assigns by default.
							LoadData(GetChannel().CreateFromFolderWithName(folder.OID, strName));
							SessionInstance.IsServiceAlive = true;
							break;
						}
					}
					catch (CommunicationException cex)
					{
						ReliableChannelHelper.HandleCommunicationError(ref _nRetryCounter, cex, SessionInstance);
					}
					catch (SocketException sex)
					{
						ReliableChannelHelper.HandleCommunicationError(ref _nRetryCounter, sex, SessionInstance);
					}
					catch (Exception ex)
					{
						Logger.DoLog("ComponentPackage(ProxyBiz.Folder folder,string strName): Got exception!", Logger.LogLevel.Error, ex);
						throw;
					}
				}
				_transactionScope.Commit();
			}
		}

		/// <summary>
		/// Session-aware version of the parameterless constructor. base(session) binds
		/// SessionInstance before the body runs, so the temporary folder, the channel and the retry
		/// limit all come from this session.
		/// </summary>
		public ComponentPackage(Session session) : base(session)
        {
			using (TransactionScope _transactionScope = new TransactionScope(SessionInstance))
			{
				int _nRetryCounter = 0;
				while (_nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if ((SessionInstance.IsServiceAlive == false) && (SessionInstance.IsInitializing == false))
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref _nRetryCounter);
						}
						else
						{
							// The temporary folder is looked up per session, so two sessions on
							// different adapters each create the object in their own folder.
							int tempFolderOid = SessionInstance.GetTempFolder(ObjectServerType.ComponentPackage).OID;
							LoadData(GetChannel().CreateFromFolder(tempFolderOid));
							SessionInstance.IsServiceAlive = true;
							break;
						}
					}
					catch (CommunicationException cex)
					{
						ReliableChannelHelper.HandleCommunicationError(ref _nRetryCounter, cex, SessionInstance);
					}
					catch (SocketException sex)
					{
						ReliableChannelHelper.HandleCommunicationError(ref _nRetryCounter, sex, SessionInstance);
					}
					catch (Exception ex)
					{
						Logger.DoLog("ComponentPackage(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
						throw;
					}
				}
				_transactionScope.Commit();
			}
        }

		/// <summary>
		/// Session-aware creation in a given folder; the folder should come from the same session,
		/// because only its OID is sent to this session's channel.
		/// </summary>
		public ComponentPackage(Folder folder, Session session) : base(session)
        {
			using (TransactionScope _transactionScope = new TransactionScope(SessionInstance))
			{
				int _nRetryCounter = 0;
				while (_nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if ((SessionInstance.IsServiceAlive == false) && (SessionInstance.IsInitializing == false))
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref _nRetryCounter);
						}
						else
						{
							LoadData(GetChannel().CreateFromFolder(folder.OID));
							SessionInstance.IsServiceAlive = true;
							break;
						}
					}
					catch (CommunicationException cex)
					{
						ReliableChannelHelper.HandleCommunicationError(ref _nRetryCounter, cex, SessionInstance);
					}
					catch (SocketException sex)
					{
						ReliableChannelHelper.HandleCommunicationError(ref _nRetryCounter, sex, SessionInstance);
					}
					catch (Exception ex)
					{
						Logger.DoLog("ComponentPackage(ProxyBiz.Folder folder, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
						throw;
					}
				}
				_transactionScope.Commit();
			}
        }

		/// <summary>
		/// Session-aware creation of a named package with user text in the session's temporary
		/// folder.
		/// </summary>
		public ComponentPackage(string strName, string strUserText, Session session) : base(session)
        {
			using (TransactionScope _transactionScope = new TransactionScope(SessionInstance))
			{
				int _nRetryCounter = 0;
				while (_nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if ((SessionInstance.IsServiceAlive == false) && (SessionInstance.IsInitializing == false))
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref _nRetryCounter);
						}
						else
						{
							int tempFolderOid = SessionInstance.GetTempFolder(ObjectServerType.ComponentPackage).OID;
							LoadData(GetChannel().CreateFromFolderWithNameUserText(tempFolderOid, strName, strUserText));
							SessionInstance.IsServiceAlive = true;
							break;
						}
					}
					catch (CommunicationException cex)
					{
						ReliableChannelHelper.HandleCommunicationError(ref _nRetryCounter, cex, SessionInstance);
					}
					catch (SocketException sex)
					{
						ReliableChannelHelper.HandleCommunicationError(ref _nRetryCounter, sex, SessionInstance);
					}
					catch (Exception ex)
					{
						Logger.DoLog("ComponentPackage(string strName,string strUserText, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
						throw;
					}
				}
				_transactionScope.Commit();
			}
        }

		/// <summary>
		/// Session-aware creation of a named package with user text in the given folder.
		/// </summary>
		public ComponentPackage(Folder folder, string strName, string strUserText, Session session) : base(session)
        {
			using (TransactionScope _transactionScope = new TransactionScope(SessionInstance))
			{
				int _nRetryCounter = 0;
				while (_nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if ((SessionInstance.IsServiceAlive == false) && (SessionInstance.IsInitializing == false))
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref _nRetryCounter);
						}
						else
						{
							LoadData(GetChannel().CreateFromFolderWithNameUserText(folder.OID, strName, strUserText));
							SessionInstance.IsServiceAlive = true;
							break;
						}
					}
					catch (CommunicationException cex)
					{
						ReliableChannelHelper.HandleCommunicationError(ref _nRetryCounter, cex, SessionInstance);
					}
					catch (SocketException sex)
					{
						ReliableChannelHelper.HandleCommunicationError(ref _nRetryCounter, sex, SessionInstance);
					}
					catch (Exception ex)
					{
						Logger.DoLog("ComponentPackage(ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
						throw;
					}
				}
				_transactionScope.Commit();
			}
        }

		/// <summary>
		/// Session-aware creation of a named package in the given folder.
		/// </summary>
		public ComponentPackage(Folder folder, string strName, Session session) : base(session)
        {
			using (TransactionScope _transactionScope = new TransactionScope(SessionInstance))
			{
				int _nRetryCounter = 0;
				while (_nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if ((SessionInstance.IsServiceAlive == false) && (SessionInstance.IsInitializing == false))
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref _nRetryCounter);
						}
						else
						{
							LoadData(GetChannel().CreateFromFolderWithName(folder.OID, strName));
							SessionInstance.IsServiceAlive = true;
							break;
						}
					}
					catch (CommunicationException cex)
					{
						ReliableChannelHelper.HandleCommunicationError(ref _nRetryCounter, cex, SessionInstance);
					}
					catch (SocketException sex)
					{
						ReliableChannelHelper.HandleCommunicationError(ref _nRetryCounter, sex, SessionInstance);
					}
					catch (Exception ex)
					{
						Logger.DoLog("ComponentPackage(ProxyBiz.Folder folder,string strName, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
						throw;
					}
				}
				_transactionScope.Commit();
			}
        }

        /// <summary>
        /// Wraps an existing server object by OID. Unlike the creating constructors it opens no
        /// TransactionScope, and Load runs its own retry loop.
        /// </summary>
        internal ComponentPackage(int nOid, Session session) : base(session)
        {
			Load(nOid);
        }

        /// <summary>
        /// Wraps an existing server object identified by a path string, fetched through the LoadNi
        /// overload that takes a string.
        /// </summary>
        internal ComponentPackage(string strPath, Session session) : base(session)
        {
			Load(strPath);
        }

        /// <summary>
        /// Builds the proxy directly from a contract that is already in hand; no service call is
        /// made here.
        /// </summary>
        internal ComponentPackage(SiplacePro.Contracts.Data.Business.Objects.ComponentPackage data, Session session) : base(session)
		{
			LoadData(data);
		}

        /// <summary>
        /// Accepts the base contract type, for callers that hold a contract typed as a named
        /// object. The cast throws InvalidCastException if the contract is not a component package.
        /// </summary>
        internal ComponentPackage(SiplacePro.Contracts.Data.Architecture.BaseClasses.NamedObjectBase data, Session session) : base(session)
		{
            LoadData((SiplacePro.Contracts.Data.Business.Objects.ComponentPackage)data);
        }

		#endregion

		#region IDeserializationCallback

		/// <summary>
		/// Runs after binary deserialization. It binds the proxy to the session the deserialiser
		/// prepared, re-registers resource objects in that session's cache, and then restores the
		/// parent links of the sub-objects.
		/// </summary>
		void IDeserializationCallback.OnDeserialization(object sender)
		{
			// This must run first: the cache registration and the parent restoration below both
			// depend on the session being set.
			SetSessionInstance(Session.InitializingSessionForDeserialization);

			// Only resource objects are added as static cache entries under their OID; the null
			// check covers the case where no session was bound.
			if ((_session != null) && IsResourceObject)
			{
				_session.ObjectCache.AddStaticObject(OID, this);
			}

			SetParentsAfterDeserialization();
		}

		#endregion

        #region Load

        /// <summary>
        /// Fetches the contract for the given OID and applies it. On success it returns straight
        /// away, because there is no scope to commit.
        /// </summary>
        void Load(int nOid)
		{
			int _nRetryCounter = 0;
			while (_nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts)
			{
				try
				{
					if ((SessionInstance.IsServiceAlive == false) && (SessionInstance.IsInitializing == false))
					{
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref _nRetryCounter);
					}
					else
					{
						// LoadData is reached only if LoadNi returned without throwing, so a
						// failed fetch leaves the fields as they were.
						LoadData(GetChannel().LoadNi(nOid));
						SessionInstance.IsServiceAlive = true;
						return;
					}
				}
				catch (CommunicationException cex)
				{
					ReliableChannelHelper.HandleCommunicationError(ref _nRetryCounter, cex, SessionInstance);
				}
				catch (SocketException sex)
				{
					ReliableChannelHelper.HandleCommunicationError(ref _nRetryCounter, sex, SessionInstance);
				}
				catch (Exception ex)
				{
					Logger.DoLog("ComponentPackage.Load(int nOid): Got exception!", Logger.LogLevel.Error, ex);
					throw;
				}
			}
		}

        /// <summary>
        /// Same retry flow as Load(int), but looks the object up by a path string.
        /// </summary>
        void Load(string strPath)
		{
			int _nRetryCounter = 0;
			while (_nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts)
			{
				try
				{
					if ((SessionInstance.IsServiceAlive == false) && (SessionInstance.IsInitializing == false))
					{
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref _nRetryCounter);
					}
					else
					{
						LoadData(GetChannel().LoadNi(strPath));
						SessionInstance.IsServiceAlive = true;
						return;
					}
				}
				catch (CommunicationException cex)
				{
					ReliableChannelHelper.HandleCommunicationError(ref _nRetryCounter, cex, SessionInstance);
				}
				catch (SocketException sex)
				{
					ReliableChannelHelper.HandleCommunicationError(ref _nRetryCounter, sex, SessionInstance);
				}
				catch (Exception ex)
				{
					Logger.DoLog("ComponentPackage.Load(string strPath): Got exception!", Logger.LogLevel.Error, ex);
					throw;
				}
			}
		}

        #endregion

		#region LoadData

		/// <summary>
		/// Entry point for base-class code that holds a contract of the generic base type. A
		/// contract of any other type is ignored without an error.
		/// </summary>
		internal override void LoadDataFromBase(SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data)
		{
			SiplacePro.Contracts.Data.Business.Objects.ComponentPackage ComponentPackage = (data as SiplacePro.Contracts.Data.Business.Objects.ComponentPackage);
			if (ComponentPackage != null)
			{
				LoadData(ComponentPackage);
			}
		}

		/// <summary>
		/// Copies a contract into this proxy while holding LockObject, so two loads of the same
		/// proxy cannot interleave. data must not be null, because its OID is read for the log
		/// before any other check.
		/// </summary>
		internal void LoadData(SiplacePro.Contracts.Data.Business.Objects.ComponentPackage data)
		{
			lock (LockObject)
			{
				Logger.DoLog("Loading ComponentPackage with OID: {0}", data.OID);

				// A resource object is loaded only once; a later contract for an already loaded
				// resource object is ignored. Any other object is refreshed on every call.
				if ((IsLoaded == true) && (IsResourceObject == true))
					return;

				// IsLoaded stays false until the last step, so an exception part-way leaves the
				// proxy marked as not loaded.
				IsLoaded = false;

				// Check if there is a conversion table available, if yes the new created object
				// should have a new id
				if (data.OID < 0)
				{
					// Check if oid is in map table
					if (SessionInstance.MapOids.ContainsKey(data.OID))
						// Get new oid from map table
						data.OID = SessionInstance.MapOids[data.OID];
				}

				// Example: a contract with OID -5 and MapOids[-5] = 1234 is rewritten to 1234
				// before SetOid; the contract object itself is changed too. A negative OID with no
				// entry in the map is kept as it is.
				SetOid(data.OID);
				// The base class receives the contract after the OID has been remapped, so its
				// copy of the OID matches the one this proxy uses.
				base.LoadData(data);

				// The proxy is registered in the cache before the fields below are filled, so
				// lookups by OID find this instance while the rest of LoadData runs.
				SessionInstance.ObjectCache.AddNamedObject(OID, this);

				_fieldOffsetX = data.OffsetX;
				_fieldOffsetY = data.OffsetY;
				_fieldOffsetZ = data.OffsetZ;
				_fieldAngle = data.Angle;
				_fieldToleranceX = data.ToleranceX;
				_fieldToleranceY = data.ToleranceY;
				_fieldToleranceZ = data.ToleranceZ;
				_fieldToleranceAngle = data.ToleranceAngle;
				// The contract's integer type code selects the proxy class for the feeder type.
				// Matrix tray types go through GetOrCreateServer, and linear, tape, tray and
				// processing types through GetOrCreateStatic. A code matching none of the five
				// leaves the field unchanged.
				if (data.DefaultFeederType != null)
				{
					if (data.DefaultFeederType.ObjectType_Int == (int)ObjectType.LinearFeederType)
					{
						_fieldDefaultFeederType = ObjectInstanceHelper.GetOrCreateStatic<SiplacePro.Contracts.Data.Business.Objects.LinearFeederType, LinearFeederType>(SessionInstance, (SiplacePro.Contracts.Data.Business.Objects.LinearFeederType)data.DefaultFeederType);
					}

					if (data.DefaultFeederType.ObjectType_Int == (int)ObjectType.MatrixTrayFeederType)
					{
						_fieldDefaultFeederType = ObjectInstanceHelper.GetOrCreateServer<SiplacePro.Contracts.Data.Business.Objects.MatrixTrayFeederType, MatrixTrayFeederType>(SessionInstance, (SiplacePro.Contracts.Data.Business.Objects.MatrixTrayFeederType)data.DefaultFeederType);
					}

					if (data.DefaultFeederType.ObjectType_Int == (int)ObjectType.TapeFeederType)
					{
						_fieldDefaultFeederType = ObjectInstanceHelper.GetOrCreateStatic<SiplacePro.Contracts.Data.Business.Objects.TapeFeederType, TapeFeederType>(SessionInstance, (SiplacePro.Contracts.Data.Business.Objects.TapeFeederType)data.DefaultFeederType);
					}

					if (data.DefaultFeederType.ObjectType_Int == (int)ObjectType.TrayFeederType)
					{
						_fieldDefaultFeederType = ObjectInstanceHelper.GetOrCreateStatic<SiplacePro.Contracts.Data.Business.Objects.TrayFeederType, TrayFeederType>(SessionInstance, (SiplacePro.Contracts.Data.Business.Objects.TrayFeederType)data.DefaultFeederType);
					}

					if (data.DefaultFeederType.ObjectType_Int == (int)ObjectType.ProcessingFeederType)
					{
						_fieldDefaultFeederType = ObjectInstanceHelper.GetOrCreateStatic<SiplacePro.Contracts.Data.Business.Objects.ProcessingFeederType, ProcessingFeederType>(SessionInstance, (SiplacePro.Contracts.Data.Business.Objects.ProcessingFeederType)data.DefaultFeederType);
					}
				}
				else
				{
					// Only a null contract reference clears the field.
					_fieldDefaultFeederType = null;
				}
				_fieldOffsetFiducialX = data.OffsetFiducialX;
				_fieldOffsetFiducialY = data.OffsetFiducialY;
				// Only the referenced OID is stored. Clearing the resolved instance makes the
				// getter, the traversal methods and the notifications rebuild it from the new OID
				// when needed.
				_fieldFiducialTypeId.SetOID(data.FiducialType, SessionInstance);
				_fieldFiducialType = null;

				// LoadCollectionDataIn - Comments
				if (_fieldComments == null)
				{
					// _allow holds a single false flag passed to the dictionary proxy; what it
					// controls is defined by DictionaryProxy.
					List<bool> _allow = new List<bool>();
					_allow.Add(false);

					// A resource object gets a dictionary with no association id and no change
					// handlers, so nothing here forwards edits of its comments to the service.
					if (IsResourceObject)
					{
						_fieldComments = new DictionaryProxy<int, string>(SessionInstance, this, false, _allow);
					}
					else
					{
						// For a normal object the association id links the dictionary to create
						// and delete notifications, and the three handlers send adds, removes and
						// clears to the service.
						_fieldComments = new DictionaryProxy<int, string>(SessionInstance, this, AssociationId.ComponentPackage_m_spComments, false, _allow);
						_fieldComments.DictionaryAdding += new DictionaryChangeEvent(OnCommentsAdding);
						_fieldComments.DictionaryRemoving += new DictionaryChangeEvent(OnCommentsRemoving);
						_fieldComments.DictionaryClearing += new DictionaryChangeEvent(OnCommentsClearing);
					}

					// Each entry of Comments_CR maps an item key to a pair of record id and text.
					// For example, {3 → (77, "x")} adds key 3 with value "x" under record 77. A
					// null map leaves the new dictionary empty.
					if (data.Comments_CR != null)
					{
						foreach (KeyValuePair<int, KeyValuePair<int, string>> kvp in data.Comments_CR)
						{
							int key;
							string value;
                            
                            int CRItemIndex = kvp.Key;

                            key = CRItemIndex;

                            value = kvp.Value.Value;

                            int CRId = kvp.Value.Key;

                            string actualValue = value;

                            // The record id is stored with each entry; later reloads use it to
                            // tell whether the same server record is still present.
                            _fieldComments.AddInternal(key, actualValue, CRId);
                        }                        
                    }
				}
				else
				{
					// On reload the existing dictionary is reconciled in place. Keys that are
					// absent from the new data are collected first, entries whose key and record
					// pair changed are replaced, and the collected keys are removed last.
					if (data.Comments_CR != null)
					{
                        // Get all the items we have to remove
                        List<int> itemsToBeRemoved = CollectionHelper.GetItemsToBeRemovedSimple<string, int, string, int>(ref _fieldComments, data.Comments_CR);

                        // Now handle the new items we have to add
                        foreach (KeyValuePair<int, KeyValuePair<int, string>> kvp in data.Comments_CR)
						{
                            int CRItemIndex = kvp.Key;

                            int key = CRItemIndex;

                            KeyValuePair<int, string> valueInt = kvp.Value;

                            string value = valueInt.Value;

                            int CRId = kvp.Value.Key;

                            string actualValue = value;

                            // If this combination of CR and Item does not exist in our collection, determine whether a value with this key already exists, if yes remove it and add again.
                            if (!_fieldComments.ContainsCollectionRecord(CRItemIndex, CRId))
                            {
                                // Check if we already have an item with this key
                                if (_fieldComments.ContainsKey(key))
                                {
                                    // Remove that item as we have to re-add it with a different CRId
                                    _fieldComments.RemoveInternal(key);
                                    // The key exists in the new data, so it is taken out of the
                                    // removal list in case the helper put it there; otherwise the
                                    // final pass would delete the entry just re-added.
                                    itemsToBeRemoved.Remove(key);
                                }

                                // Example: existing {2 → (11, "b")} and incoming {2 → (12, "c")}.
                                // Record 12 is unknown and key 2 exists, so the old entry is
                                // removed and "c" is added under 12. An entry with the same key
                                // and record id is skipped whatever its text.
                                _fieldComments.AddInternal(key, actualValue, CRId);
                            }
						}

                        // Delete items not present/used anymore
                        foreach (int itemToRemove in itemsToBeRemoved)
                        {
                            // Keys that disappeared from the server data are removed only after
                            // all additions are done.
                            _fieldComments.RemoveInternal(itemToRemove);
                        }

                    }
					else
					{
						// A null incoming map empties the dictionary.
						_fieldComments.ClearInternal();
					}
				}

				// LoadCollectionDataIn - ExternalLinks
				if (_fieldExternalLinks == null)
				{
					// As with comments, a resource object's list gets no association id and no
					// handlers.
					if (IsResourceObject)
					{
						_fieldExternalLinks = new ListProxy<ExternalLink>(SessionInstance, this, false, false);
					}
					else
					{
						// Five handlers cover every structural change to the list: add, remove,
						// clear, swap and move.
						_fieldExternalLinks = new ListProxy<ExternalLink>(SessionInstance, this, AssociationId.ComponentPackage_m_spExternalLinks, false, false);
						_fieldExternalLinks.ListAdding += new ListChangeEvent(OnExternalLinksAdding);
						_fieldExternalLinks.ListRemoving += new ListChangeEvent(OnExternalLinksRemoving);
						_fieldExternalLinks.ListClearing += new ListChangeEvent(OnExternalLinksClearing);
						_fieldExternalLinks.ListSwapping += new ListChangeEvent(OnExternalLinksSwapping);
						_fieldExternalLinks.ListMoving += new ListChangeEvent(OnExternalLinksMoving);
					}

					// Add/Initialize list items
					if (data.ExternalLinks != null)
					{
						foreach (SiplacePro.Contracts.Data.Business.Objects.ExternalLink item in data.ExternalLinks)
						{
							// Each contract item becomes a non-server proxy tied to this list and
							// association, and items are added in contract order.
							ExternalLink proxyItem = ObjectInstanceHelper.GetOrCreateNonserver<SiplacePro.Contracts.Data.Business.Objects.ExternalLink, ExternalLink>(SessionInstance, item, _fieldExternalLinks, AssociationId.ComponentPackage_m_spExternalLinks, false);							
							_fieldExternalLinks.AddInternal(proxyItem, -1);
						}
					}
				}
				else
				{
					if (data.ExternalLinks != null)
					{
						// Synchronize list
						Dictionary<int, ExternalLink> newIndexesAndObjects = CollectionHelper.GetNewIndexesAndObjects<SiplacePro.Contracts.Data.Business.Objects.ExternalLink, ExternalLink>(_fieldExternalLinks, data.ExternalLinks);

						// The helper maps positions in the incoming list to existing proxies that
						// can be reused. The loop refreshes those with LoadData, creates proxies
						// for the other positions, and builds the list in incoming order.
						List<ExternalLink> newObjectOrderList = new List<ExternalLink>(data.ExternalLinks.Count);

						int counter = 0;
						foreach (SiplacePro.Contracts.Data.Business.Objects.ExternalLink item in data.ExternalLinks)
						{
							ExternalLink proxyItem = null;
							// Example: with three incoming links and reusable proxies found for
							// positions 0 and 2, position 1 gets a new proxy and the order list is
							// [reused0, new, reused2].
							if (newIndexesAndObjects.ContainsKey(counter))
							{
								proxyItem = newIndexesAndObjects[counter];
								proxyItem.LoadData(item);
							}
							else
							{
								proxyItem = ObjectInstanceHelper.GetOrCreateNonserver<SiplacePro.Contracts.Data.Business.Objects.ExternalLink, ExternalLink>(SessionInstance, item, _fieldExternalLinks, AssociationId.ComponentPackage_m_spExternalLinks, false);
							}

							newObjectOrderList.Add(proxyItem);

							counter++;
						}

                        // SyncInternal then makes the proxy list match that order in one call,
                        // instead of a series of adds and removes.
                        _fieldExternalLinks.SyncInternal(newObjectOrderList);                        
                    }
					else
					{
						// A null incoming list empties the proxy list.
						_fieldExternalLinks.ClearInternal();
					}
				}

				_fieldOffsetBarcodeFiducialX = data.OffsetBarcodeFiducialX;
				_fieldOffsetBarcodeFiducialY = data.OffsetBarcodeFiducialY;
				// The barcode fiducial reference follows the same store-the-OID, resolve-later
				// rule as FiducialType.
				_fieldBarcodeFiducialTypeId.SetOID(data.BarcodeFiducialType, SessionInstance);
				_fieldBarcodeFiducialType = null;
				_fieldBulkFeederXParameterIndex = data.BulkFeederXParameterIndex;
				_fieldCustomWaitingTime = data.CustomWaitingTime;
				_fieldXFeederTravelProfile = data.XFeederTravelProfile;
				_fieldPitch = data.Pitch;
				_fieldWaitTime = data.WaitTime;
				// UpdateObjectType records the concrete type for code in the base class.
				UpdateObjectType(ObjectType.ComponentPackage);

				// OnLoadDataComplete receives the contract after every field is set and before
				// IsLoaded becomes true.
				OnLoadDataComplete(data);

				IsLoaded = true;
			}
		}
		#endregion

		#region ReloadInitialize
		/// <summary>
		/// Reloads with a single attempt: no liveness check and no retry. Any exception, including
		/// communication errors, is logged and rethrown.
		/// </summary>
		internal override void ReloadInitialize()
		{
			try
			{
				SiplacePro.Contracts.Data.Business.Objects.ComponentPackage _data = GetChannel().LoadNi(OID);
				LoadData(_data);
				SessionInstance.IsServiceAlive = true;
			}
			catch (Exception ex)
			{
				Logger.DoLog("ComponentPackage.ReloadInitialize(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}
		#endregion

		#region Reload
		/// <summary>
		/// Fetches the object again by its current OID, with the retry loop. Because LoadData keeps
		/// the existing collection proxies, callers holding Comments or ExternalLinks keep valid
		/// references. A resource object that is already loaded is left unchanged, since LoadData
		/// returns early for it.
		/// </summary>
		public override void Reload()
		{
			int _nRetryCounter = 0;
			while (_nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts)
			{
				try
				{
					if ((SessionInstance.IsServiceAlive == false) && (SessionInstance.IsInitializing == false))
					{
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref _nRetryCounter);
					}
					else
					{
						SiplacePro.Contracts.Data.Business.Objects.ComponentPackage _data = GetChannel().LoadNi(OID);
						LoadData(_data);
						SessionInstance.IsServiceAlive = true;
						return;
					}
				}
				catch (CommunicationException cex)
				{
					ReliableChannelHelper.HandleCommunicationError(ref _nRetryCounter, cex, SessionInstance);
				}
				catch (SocketException sex)
				{
					ReliableChannelHelper.HandleCommunicationError(ref _nRetryCounter, sex, SessionInstance);
				}
				catch (Exception ex)
				{
					Logger.DoLog("ComponentPackage.Reload(): Got exception!", Logger.LogLevel.Error, ex);
					throw;
				}
			}
		}
		#endregion

		#region Properties

		/// <summary>
		/// The range in the attribute is metadata; this setter sends any value to the service. An
		/// equal value returns before any transaction or service call is made.
		/// </summary>
		[RangeValue(-999.999, 999.999)]
		[DefaultValue(0)]
		[Documentation("Use this property to adjust the x coordinate from which a component will be picked up in a feeder (X is the direction of board travel).  Values set in this property will  overwrite values set in IFeederOffset's ComponentLocationX property.")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public double OffsetX
		{
			get
			{
				return _fieldOffsetX;
			}
			set
			{
				// double.Equals treats two NaN values as equal, so assigning NaN twice makes only
				// one service call.
				if (_fieldOffsetX.Equals(value))
					return;

				// The scope groups the service call and the rollback entry so they commit
				// together.
				using (TransactionScope _transactionScope = new TransactionScope(SessionInstance))
				{
					int _nRetryCounter = 0;
					while (_nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if ((SessionInstance.IsServiceAlive == false) && (SessionInstance.IsInitializing == false))
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref _nRetryCounter);
							}
							else
							{
								// The service is called first: if it throws, neither the rollback
								// entry nor the cached field changes.
								GetChannel().set_OffsetX(OID, value);
								// The old value is recorded before it is overwritten, so
								// IUndo.Undo can later swap it back into the field.
								RollbackManager.Set(_fieldOffsetX, PropertyId.ComponentPackage_OffsetX, this);
								// The cached field changes only after the service accepted the
								// value, so the getter never reports a value the server rejected.
								_fieldOffsetX = value;
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (CommunicationException cex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref _nRetryCounter, cex, SessionInstance);
						}
						catch (SocketException sex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref _nRetryCounter, sex, SessionInstance);
						}
						catch (Exception ex)
						{
							Logger.DoLog("ComponentPackage:double OffsetX: Got exception!", Logger.LogLevel.Error, ex);
							throw;
						}
					}
					_transactionScope.Commit();
				}
			}
		}

		/// <summary>
		/// Same pattern as OffsetX: an equality short-cut, then the service call, then the rollback
		/// record, then the field update, with the same -999.999 to 999.999 metadata range.
		/// </summary>
		[RangeValue(-999.999, 999.999)]
		[DefaultValue(0)]
		[Documentation("Use this property to adjust the y coordinate from which a component will be picked up in a feeder (Y is perpendicular to the direction of board travel).  Values set in this property will overwrite values set in IFeederOffset's ComponentLocationY property")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public double OffsetY
		{
			get
			{
				return _fieldOffsetY;
			}
			set
			{
				if (_fieldOffsetY.Equals(value))
					return;

				using (TransactionScope _transactionScope = new TransactionScope(SessionInstance))
				{
					int _nRetryCounter = 0;
					while (_nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if ((SessionInstance.IsServiceAlive == false) && (SessionInstance.IsInitializing == false))
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref _nRetryCounter);
							}
							else
							{
								GetChannel().set_OffsetY(OID, value);
								RollbackManager.Set(_fieldOffsetY, PropertyId.ComponentPackage_OffsetY, this);
								_fieldOffsetY = value;
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (CommunicationException cex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref _nRetryCounter, cex, SessionInstance);
						}
						catch (SocketException sex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref _nRetryCounter, sex, SessionInstance);
						}
						catch (Exception ex)
						{
							Logger.DoLog("ComponentPackage:double OffsetY: Got exception!", Logger.LogLevel.Error, ex);
							throw;
						}
					}
					_transactionScope.Commit();
				}
			}
		}

		/// <summary>
		/// Same pattern for the Z offset; the attribute range is again -999.999 to 999.999.
		/// </summary>
		[RangeValue(-999.999, 999.999)]
		[DefaultValue(0)]
		[Documentation("Use this property to adjust the Z coordinate (height) from which a component will be picked up in a feeder.  Values set in this property will overwrite values set in IFeederOffset's ComponentLocationZ property")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public double OffsetZ
		{
			get
			{
				return _fieldOffsetZ;
			}
			set
			{
				if (_fieldOffsetZ.Equals(value))
					return;

				using (TransactionScope _transactionScope = new TransactionScope(SessionInstance))
				{
					int _nRetryCounter = 0;
					while (_nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if ((SessionInstance.IsServiceAlive == false) && (SessionInstance.IsInitializing == false))
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref _nRetryCounter);
							}
							else
							{
								GetChannel().set_OffsetZ(OID, value);
								RollbackManager.Set(_fieldOffsetZ, PropertyId.ComponentPackage_OffsetZ, this);
								_fieldOffsetZ = value;
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (CommunicationException cex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref _nRetryCounter, cex, SessionInstance);
						}
						catch (SocketException sex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref _nRetryCounter, sex, SessionInstance);
						}
						catch (Exception ex)
						{
							Logger.DoLog("ComponentPackage:double OffsetZ: Got exception!", Logger.LogLevel.Error, ex);
							throw;
						}
					}
					_transactionScope.Commit();
				}
			}
		}

		/// <summary>
		/// Stored in radians. AngleDegrees converts through this property, so writes in degrees
		/// take this same service and rollback path. No RangeValue attribute is declared here.
		/// </summary>
		[DefaultValue(0)]
		[Documentation("Angle as expressed in radians to adjust for the component's angle in a feeder. Default: 0.0.   Note: Values set in this property will overwrite values set in IFeederOffset's Angle property.")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public double Angle
		{
			get
			{
				return _fieldAngle;
			}
			set
			{
				if (_fieldAngle.Equals(value))
					return;

				using (TransactionScope _transactionScope = new TransactionScope(SessionInstance))
				{
					int _nRetryCounter = 0;
					while (_nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if ((SessionInstance.IsServiceAlive == false) && (SessionInstance.IsInitializing == false))
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref _nRetryCounter);
							}
							else
							{
								GetChannel().set_Angle(OID, value);
								RollbackManager.Set(_fieldAngle, PropertyId.ComponentPackage_Angle, this);
								_fieldAngle = value;
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (CommunicationException cex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref _nRetryCounter, cex, SessionInstance);
						}
						catch (SocketException sex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref _nRetryCounter, sex, SessionInstance);
						}
						catch (Exception ex)
						{
							Logger.DoLog("ComponentPackage:double Angle: Got exception!", Logger.LogLevel.Error, ex);
							throw;
						}
					}
					_transactionScope.Commit();
				}
			}
		}

		/// <summary>
		/// RangeValue(0.001, 350.0) with default 0.5; the lower bound of the range is above zero.
		/// </summary>
		[RangeValue(0.001, 350.0)]
		[DefaultValue(0.5)]
		[Documentation("Maximum acceptable deviation (in mm) a component in a reserve is permitted by the vision system along the x axis (direction of board travel).  Values set in this property will overwrite those in IFeederOffset's PackXTolerance.")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public double ToleranceX
		{
			get
			{
				return _fieldToleranceX;
			}
			set
			{
				if (_fieldToleranceX.Equals(value))
					return;

				using (TransactionScope _transactionScope = new TransactionScope(SessionInstance))
				{
					int _nRetryCounter = 0;
					while (_nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if ((SessionInstance.IsServiceAlive == false) && (SessionInstance.IsInitializing == false))
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref _nRetryCounter);
							}
							else
							{
								GetChannel().set_ToleranceX(OID, value);
								RollbackManager.Set(_fieldToleranceX, PropertyId.ComponentPackage_ToleranceX, this);
								_fieldToleranceX = value;
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (CommunicationException cex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref _nRetryCounter, cex, SessionInstance);
						}
						catch (SocketException sex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref _nRetryCounter, sex, SessionInstance);
						}
						catch (Exception ex)
						{
							Logger.DoLog("ComponentPackage:double ToleranceX: Got exception!", Logger.LogLevel.Error, ex);
							throw;
						}
					}
					_transactionScope.Commit();
				}
			}
		}

		/// <summary>
		/// Same range and default as ToleranceX.
		/// </summary>
		[RangeValue(0.001, 350.0)]
		[DefaultValue(0.5)]
		[Documentation("Maximum acceptable deviation (in mm) a component in a reserve is permitted by the vision system along the y axis (perpendicular to the direction of board travel).  Values set in this property will overwrite those in IFeederOffset's PackYTolerance.")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public double ToleranceY
		{
			get
			{
				return _fieldToleranceY;
			}
			set
			{
				if (_fieldToleranceY.Equals(value))
					return;

				using (TransactionScope _transactionScope = new TransactionScope(SessionInstance))
				{
					int _nRetryCounter = 0;
					while (_nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if ((SessionInstance.IsServiceAlive == false) && (SessionInstance.IsInitializing == false))
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref _nRetryCounter);
							}
							else
							{
								GetChannel().set_ToleranceY(OID, value);
								RollbackManager.Set(_fieldToleranceY, PropertyId.ComponentPackage_ToleranceY, this);
								_fieldToleranceY = value;
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (CommunicationException cex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref _nRetryCounter, cex, SessionInstance);
						}
						catch (SocketException sex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref _nRetryCounter, sex, SessionInstance);
						}
						catch (Exception ex)
						{
							Logger.DoLog("ComponentPackage:double ToleranceY: Got exception!", Logger.LogLevel.Error, ex);
							throw;
						}
					}
					_transactionScope.Commit();
				}
			}
		}

		/// <summary>
		/// Same range and default as ToleranceX.
		/// </summary>
		[RangeValue(0.001, 350.0)]
		[DefaultValue(0.5)]
		[Documentation("Maximum acceptable deviation (in mm) a component in a reserve is permitted by the vision system along the z axis.")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public double ToleranceZ
		{
			get
			{
				return _fieldToleranceZ;
			}
			set
			{
				if (_fieldToleranceZ.Equals(value))
					return;

				using (TransactionScope _transactionScope = new TransactionScope(SessionInstance))
				{
					int _nRetryCounter = 0;
					while (_nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if ((SessionInstance.IsServiceAlive == false) && (SessionInstance.IsInitializing == false))
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref _nRetryCounter);
							}
							else
							{
								GetChannel().set_ToleranceZ(OID, value);
								RollbackManager.Set(_fieldToleranceZ, PropertyId.ComponentPackage_ToleranceZ, this);
								_fieldToleranceZ = value;
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (CommunicationException cex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref _nRetryCounter, cex, SessionInstance);
						}
						catch (SocketException sex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref _nRetryCounter, sex, SessionInstance);
						}
						catch (Exception ex)
						{
							Logger.DoLog("ComponentPackage:double ToleranceZ: Got exception!", Logger.LogLevel.Error, ex);
							throw;
						}
					}
					_transactionScope.Commit();
				}
			}
		}

		/// <summary>
		/// RangeValue(0.01, 35.0) with default 30. This value is in degrees, unlike Angle, which is
		/// in radians.
		/// </summary>
		[RangeValue(0.01, 35.0)]
		[DefaultValue(30)]
		[Documentation("Acceptable angle deviation (in degrees) a component in a reserve is permitted by the vision system.  Values set in this property will overwrite those in IFeederOffset's PackAngleTolerance.Note:  Only PackAngleTolerance (IFeederOffeset) and this property work with degrees rather than radians.")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public double ToleranceAngle
		{
			get
			{
				return _fieldToleranceAngle;
			}
			set
			{
				if (_fieldToleranceAngle.Equals(value))
					return;

				using (TransactionScope _transactionScope = new TransactionScope(SessionInstance))
				{
					int _nRetryCounter = 0;
					while (_nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if ((SessionInstance.IsServiceAlive == false) && (SessionInstance.IsInitializing == false))
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref _nRetryCounter);
							}
							else
							{
								GetChannel().set_ToleranceAngle(OID, value);
								RollbackManager.Set(_fieldToleranceAngle, PropertyId.ComponentPackage_ToleranceAngle, this);
								_fieldToleranceAngle = value;
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (CommunicationException cex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref _nRetryCounter, cex, SessionInstance);
						}
						catch (SocketException sex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref _nRetryCounter, sex, SessionInstance);
						}
						catch (Exception ex)
						{
							Logger.DoLog("ComponentPackage:double ToleranceAngle: Got exception!", Logger.LogLevel.Error, ex);
							throw;
						}
					}
					_transactionScope.Commit();
				}
			}
		}

		/// <summary>
		/// Unlike the primitive properties, the setter checks that the value belongs to this
		/// session before opening a transaction, and it moves parent and cache links from the old
		/// feeder type to the new one.
		/// </summary>
		[Documentation("Default FeederType: Can hold a TrayFeederType, MatrixTrayFeederType, LinearFeederType, TapeFeederType")]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[Model(true)]
		[PropertyStereoType(PropertyType.Reference)]
		public IFeederType DefaultFeederType
		{
			get
			{
				return _fieldDefaultFeederType;
			}
			set
			{
				// The equality short-cut applies only when a current value exists, so assigning
				// null to an already null field still makes a service call.
				if ((_fieldDefaultFeederType != null) && _fieldDefaultFeederType.Equals(value))
					return;

				// The session check runs before the scope is opened, so a feeder type from another
				// session is never sent to this session's channel.
				ValidateObjectSessionInstances(value);

				using (TransactionScope _transactionScope = new TransactionScope(SessionInstance))
				{
					int _nRetryCounter = 0;
					while (_nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if ((SessionInstance.IsServiceAlive == false) && (SessionInstance.IsInitializing == false))
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref _nRetryCounter);
							}
							else
							{
								// The old feeder type is detached only when a different instance
								// replaces it. The object casts force a reference comparison.
								if ((_fieldDefaultFeederType != null) && ((object)_fieldDefaultFeederType != (object)value))
								{
									((ObjectBase)_fieldDefaultFeederType).RemoveFromSubObjectCacheAndSetParentNull();
								}

								if (value != null)
								{
									// Only the feeder type's OID is sent. The rollback entry keeps
									// the old instance so Undo can restore the object itself.
									GetChannel().set_DefaultFeederType(OID, value.OID);
									RollbackManager.Set(_fieldDefaultFeederType, PropertyId.ComponentPackage_DefaultFeederType, this);
									// The new feeder type then becomes a child of this package and
									// is registered in this server object's sub-object cache.
									_fieldDefaultFeederType = value;
									((ObjectBase)_fieldDefaultFeederType).SetParent(this, false, true);
									((ObjectBase)_fieldDefaultFeederType).AddToServerObjectSubObjectCache(this);
								}
								else
								{
									// Clearing sends null instead of an OID, and the rollback
									// entry keeps the previous instance.
									GetChannel().set_DefaultFeederType(OID, null);
									RollbackManager.Set(_fieldDefaultFeederType, PropertyId.ComponentPackage_DefaultFeederType, this);
									_fieldDefaultFeederType = null;
								}
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (CommunicationException cex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref _nRetryCounter, cex, SessionInstance);
						}
						catch (SocketException sex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref _nRetryCounter, sex, SessionInstance);
						}
						catch (Exception ex)
						{
							Logger.DoLog("ComponentPackage:ProxyBizi.IFeederType DefaultFeederType: Got exception!", Logger.LogLevel.Error, ex);
							throw;
						}
					}
					_transactionScope.Commit();
				}
			}
		}

		/// <summary>
		/// Metadata range 0 to 100, narrower than the barcode fiducial offsets, which allow -500 to
		/// 500.
		/// </summary>
		[RangeValue(0, 100)]
		[DefaultValue(0)]
		[Documentation("Offset Vector X of optional fiducial measured from Pickup point.")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public double OffsetFiducialX
		{
			get
			{
				return _fieldOffsetFiducialX;
			}
			set
			{
				if (_fieldOffsetFiducialX.Equals(value))
					return;

				using (TransactionScope _transactionScope = new TransactionScope(SessionInstance))
				{
					int _nRetryCounter = 0;
					while (_nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if ((SessionInstance.IsServiceAlive == false) && (SessionInstance.IsInitializing == false))
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref _nRetryCounter);
							}
							else
							{
								GetChannel().set_OffsetFiducialX(OID, value);
								RollbackManager.Set(_fieldOffsetFiducialX, PropertyId.ComponentPackage_OffsetFiducialX, this);
								_fieldOffsetFiducialX = value;
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (CommunicationException cex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref _nRetryCounter, cex, SessionInstance);
						}
						catch (SocketException sex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref _nRetryCounter, sex, SessionInstance);
						}
						catch (Exception ex)
						{
							Logger.DoLog("ComponentPackage:double OffsetFiducialX: Got exception!", Logger.LogLevel.Error, ex);
							throw;
						}
					}
					_transactionScope.Commit();
				}
			}
		}

		/// <summary>
		/// Same pattern and range as OffsetFiducialX.
		/// </summary>
		[RangeValue(0, 100)]
		[DefaultValue(0)]
		[Documentation("Offset Vector Y of optional fiducial measured from Pickup point.")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public double OffsetFiducialY
		{
			get
			{
				return _fieldOffsetFiducialY;
			}
			set
			{
				if (_fieldOffsetFiducialY.Equals(value))
					return;

				using (TransactionScope _transactionScope = new TransactionScope(SessionInstance))
				{
					int _nRetryCounter = 0;
					while (_nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if ((SessionInstance.IsServiceAlive == false) && (SessionInstance.IsInitializing == false))
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref _nRetryCounter);
							}
							else
							{
								GetChannel().set_OffsetFiducialY(OID, value);
								RollbackManager.Set(_fieldOffsetFiducialY, PropertyId.ComponentPackage_OffsetFiducialY, this);
								_fieldOffsetFiducialY = value;
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (CommunicationException cex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref _nRetryCounter, cex, SessionInstance);
						}
						catch (SocketException sex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref _nRetryCounter, sex, SessionInstance);
						}
						catch (Exception ex)
						{
							Logger.DoLog("ComponentPackage:double OffsetFiducialY: Got exception!", Logger.LogLevel.Error, ex);
							throw;
						}
					}
					_transactionScope.Commit();
				}
			}
		}

		/// <summary>
		/// Reference held through a coupler: only the OID is kept, and the instance is created on
		/// first read.
		/// </summary>
		[Documentation("Pointer to optional fiducial.")]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework")]
		[DefaultValue((string)null)]
		[Model(true)]
		[PropertyStereoType(PropertyType.Coupler)]
		public FiducialType FiducialType
		{
			get
			{
				try
				{
					// Resolved on first read from the coupler; while the coupler is not loaded the
					// getter returns null without a lookup.
					if ((_fieldFiducialType == null) && (_fieldFiducialTypeId.IsLoaded))
						_fieldFiducialType = ObjectInstanceHelper.GetOrCreateServerFromCoupler<FiducialType>(SessionInstance, _fieldFiducialTypeId);

					return _fieldFiducialType;
				}
				catch (Exception ex)
				{
					Logger.DoLog("ComponentPackage:ProxyBiz.FiducialType FiducialType: Got exception!", Logger.LogLevel.Error, ex);
					throw;
				}
			}
			set
			{
				// Does nothing when the same fiducial is assigned again, or when null is assigned
				// while the coupler already holds no reference.
				if (((_fieldFiducialType != null) && _fieldFiducialType.Equals(value)) || ((_fieldFiducialTypeId.IsLoaded == false) && (value == null)))
					return;

				ValidateObjectSessionInstances(value);

				using (TransactionScope _transactionScope = new TransactionScope(SessionInstance))
				{
					int _nRetryCounter = 0;
					while (_nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if ((SessionInstance.IsServiceAlive == false) && (SessionInstance.IsInitializing == false))
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref _nRetryCounter);
							}
							else
							{
								if (value != null)
								{
									// Assigning uses set_FiducialTypeRef with the OID. The coupler
									// is updated before the rollback record so that both stay in
									// step with the instance.
									GetChannel().set_FiducialTypeRef(OID, value.OID);
									_fieldFiducialTypeId.SetOID(value.OID, SessionInstance);
									RollbackManager.Set(_fieldFiducialType, PropertyId.ComponentPackage_FiducialTypeRef, this);
									_fieldFiducialType = value;
								}
								else
								{
									// Clearing uses set_FiducialType with null and resets the
									// coupler to OID 0, the same state Undo restores for a null
									// value.
									GetChannel().set_FiducialType(OID, null);
									_fieldFiducialTypeId.SetOID(0, SessionInstance);
									RollbackManager.Set(_fieldFiducialType, PropertyId.ComponentPackage_FiducialTypeRef, this);
									_fieldFiducialType = null;
								}
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (CommunicationException cex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref _nRetryCounter, cex, SessionInstance);
						}
						catch (SocketException sex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref _nRetryCounter, sex, SessionInstance);
						}
						catch (Exception ex)
						{
							Logger.DoLog("ComponentPackage:ProxyBiz.FiducialType FiducialType: Got exception!", Logger.LogLevel.Error, ex);
							throw;
						}
					}
					_transactionScope.Commit();
				}
			}
		}

		/// <summary>
		/// Getter only. The dictionary is built by LoadData, and for a non-resource object the
		/// change handlers send edits made through it to the service. It is null until LoadData has
		/// run.
		/// </summary>
		[Documentation("Comments")]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[Model(true)]
		[CollectionType("int", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Int)]
		[CollectionType("string", CollectionTypeAttribute.PartType.Value, 1, ObjectStereotype.String)]
		[PropertyStereoType(PropertyType.Collection)]
		public DictionaryProxy<int, string> Comments
		{
			get
			{
				return _fieldComments;
			}
		}

		/// <summary>
		/// Getter only, with the same lifetime as Comments. Adds, removes, clears, swaps and moves
		/// are sent to the service by the handlers.
		/// </summary>
		[Documentation("Collection which contains references to external documents.")]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[Model(true)]
		[CollectionType("ExternalLink", CollectionTypeAttribute.PartType.Value, 1, ObjectStereotype.Object)]
		[PropertyStereoType(PropertyType.Collection)]
		public ListProxy<ExternalLink> ExternalLinks
		{
			get
			{
				return _fieldExternalLinks;
			}
		}

		/// <summary>
		/// The barcode fiducial offsets allow -500 to 500 in the metadata, unlike the 0 to 100 of
		/// the plain fiducial offsets.
		/// </summary>
		[RangeValue(-500, 500)]
		[DefaultValue(0)]
		[Documentation("Offset Vector X of optional barcode fiducial measured from pickup point.")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public double OffsetBarcodeFiducialX
		{
			get
			{
				return _fieldOffsetBarcodeFiducialX;
			}
			set
			{
				if (_fieldOffsetBarcodeFiducialX.Equals(value))
					return;

				using (TransactionScope _transactionScope = new TransactionScope(SessionInstance))
				{
					int _nRetryCounter = 0;
					while (_nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if ((SessionInstance.IsServiceAlive == false) && (SessionInstance.IsInitializing == false))
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref _nRetryCounter);
							}
							else
							{
								GetChannel().set_OffsetBarcodeFiducialX(OID, value);
								RollbackManager.Set(_fieldOffsetBarcodeFiducialX, PropertyId.ComponentPackage_OffsetBarcodeFiducialX, this);
								_fieldOffsetBarcodeFiducialX = value;
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (CommunicationException cex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref _nRetryCounter, cex, SessionInstance);
						}
						catch (SocketException sex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref _nRetryCounter, sex, SessionInstance);
						}
						catch (Exception ex)
						{
							Logger.DoLog("ComponentPackage:double OffsetBarcodeFiducialX: Got exception!", Logger.LogLevel.Error, ex);
							throw;
						}
					}
					_transactionScope.Commit();
				}
			}
		}

		/// <summary>
		/// Same pattern and range as OffsetBarcodeFiducialX.
		/// </summary>
		[RangeValue(-500, 500)]
		[DefaultValue(0)]
		[Documentation("Offset Vector Y of optional barcode fiducial measured from pickup point.")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public double OffsetBarcodeFiducialY
		{
			get
			{
				return _fieldOffsetBarcodeFiducialY;
			}
			set
			{
				if (_fieldOffsetBarcodeFiducialY.Equals(value))
					return;

				using (TransactionScope _transactionScope = new TransactionScope(SessionInstance))
				{
					int _nRetryCounter = 0;
					while (_nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if ((SessionInstance.IsServiceAlive == false) && (SessionInstance.IsInitializing == false))
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref _nRetryCounter);
							}
							else
							{
								GetChannel().set_OffsetBarcodeFiducialY(OID, value);
								RollbackManager.Set(_fieldOffsetBarcodeFiducialY, PropertyId.ComponentPackage_OffsetBarcodeFiducialY, this);
								_fieldOffsetBarcodeFiducialY = value;
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (CommunicationException cex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref _nRetryCounter, cex, SessionInstance);
						}
						catch (SocketException sex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref _nRetryCounter, sex, SessionInstance);
						}
						catch (Exception ex)
						{
							Logger.DoLog("ComponentPackage:double OffsetBarcodeFiducialY: Got exception!", Logger.LogLevel.Error, ex);
							throw;
						}
					}
					_transactionScope.Commit();
				}
			}
		}

		/// <summary>
		/// Coupler-backed reference handled exactly like FiducialType, but through the barcode
		/// service calls and property id.
		/// </summary>
		[Documentation("Reference to the optional barcode fiducial type.")]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework")]
		[DefaultValue((string)null)]
		[Model(true)]
		[PropertyStereoType(PropertyType.Coupler)]
		public FiducialType BarcodeFiducialType
		{
			get
			{
				try
				{
					// Resolved lazily from the barcode coupler, as in the FiducialType getter.
					if ((_fieldBarcodeFiducialType == null) && (_fieldBarcodeFiducialTypeId.IsLoaded))
						_fieldBarcodeFiducialType = ObjectInstanceHelper.GetOrCreateServerFromCoupler<FiducialType>(SessionInstance, _fieldBarcodeFiducialTypeId);

					return _fieldBarcodeFiducialType;
				}
				catch (Exception ex)
				{
					Logger.DoLog("ComponentPackage:ProxyBiz.FiducialType BarcodeFiducialType: Got exception!", Logger.LogLevel.Error, ex);
					throw;
				}
			}
			set
			{
				// Same short-cuts as the FiducialType setter: an equal instance, or null while no
				// reference is held.
				if (((_fieldBarcodeFiducialType != null) && _fieldBarcodeFiducialType.Equals(value)) || ((_fieldBarcodeFiducialTypeId.IsLoaded == false) && (value == null)))
					return;

				ValidateObjectSessionInstances(value);

				using (TransactionScope _transactionScope = new TransactionScope(SessionInstance))
				{
					int _nRetryCounter = 0;
					while (_nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if ((SessionInstance.IsServiceAlive == false) && (SessionInstance.IsInitializing == false))
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref _nRetryCounter);
							}
							else
							{
								if (value != null)
								{
									GetChannel().set_BarcodeFiducialTypeRef(OID, value.OID);
									_fieldBarcodeFiducialTypeId.SetOID(value.OID, SessionInstance);
									RollbackManager.Set(_fieldBarcodeFiducialType, PropertyId.ComponentPackage_BarcodeFiducialTypeRef, this);
									_fieldBarcodeFiducialType = value;
								}
								else
								{
									GetChannel().set_BarcodeFiducialType(OID, null);
									_fieldBarcodeFiducialTypeId.SetOID(0, SessionInstance);
									RollbackManager.Set(_fieldBarcodeFiducialType, PropertyId.ComponentPackage_BarcodeFiducialTypeRef, this);
									_fieldBarcodeFiducialType = null;
								}
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (CommunicationException cex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref _nRetryCounter, cex, SessionInstance);
						}
						catch (SocketException sex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref _nRetryCounter, sex, SessionInstance);
						}
						catch (Exception ex)
						{
							Logger.DoLog("ComponentPackage:ProxyBiz.FiducialType BarcodeFiducialType: Got exception!", Logger.LogLevel.Error, ex);
							throw;
						}
					}
					_transactionScope.Commit();
				}
			}
		}

		/// <summary>
		/// Integer index with metadata range 0 to 100; equality uses int.Equals, so only a change
		/// of value reaches the service.
		/// </summary>
		[RangeValue(0, 100)]
		[DefaultValue(0)]
		[Documentation("Index of the handling data set which should be used in case of a Bulk Feeder X.")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public int BulkFeederXParameterIndex
		{
			get
			{
				return _fieldBulkFeederXParameterIndex;
			}
			set
			{
				if (_fieldBulkFeederXParameterIndex.Equals(value))
					return;

				using (TransactionScope _transactionScope = new TransactionScope(SessionInstance))
				{
					int _nRetryCounter = 0;
					while (_nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if ((SessionInstance.IsServiceAlive == false) && (SessionInstance.IsInitializing == false))
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref _nRetryCounter);
							}
							else
							{
								GetChannel().set_BulkFeederXParameterIndex(OID, value);
								RollbackManager.Set(_fieldBulkFeederXParameterIndex, PropertyId.ComponentPackage_BulkFeederXParameterIndex, this);
								_fieldBulkFeederXParameterIndex = value;
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (CommunicationException cex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref _nRetryCounter, cex, SessionInstance);
						}
						catch (SocketException sex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref _nRetryCounter, sex, SessionInstance);
						}
						catch (Exception ex)
						{
							Logger.DoLog("ComponentPackage:int BulkFeederXParameterIndex: Got exception!", Logger.LogLevel.Error, ex);
							throw;
						}
					}
					_transactionScope.Commit();
				}
			}
		}

		/// <summary>
		/// A flag with the same service-then-rollback-then-field order as the other primitive
		/// setters.
		/// </summary>
		[DefaultValue(false)]
		[Documentation("Specifies if the waiting time value is customized (always true for linear reserves, optionally on tape reserves)")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public bool CustomWaitingTime
		{
			get
			{
				return _fieldCustomWaitingTime;
			}
			set
			{
				if (_fieldCustomWaitingTime.Equals(value))
					return;

				using (TransactionScope _transactionScope = new TransactionScope(SessionInstance))
				{
					int _nRetryCounter = 0;
					while (_nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if ((SessionInstance.IsServiceAlive == false) && (SessionInstance.IsInitializing == false))
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref _nRetryCounter);
							}
							else
							{
								GetChannel().set_CustomWaitingTime(OID, value);
								RollbackManager.Set(_fieldCustomWaitingTime, PropertyId.ComponentPackage_CustomWaitingTime, this);
								_fieldCustomWaitingTime = value;
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (CommunicationException cex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref _nRetryCounter, cex, SessionInstance);
						}
						catch (SocketException sex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref _nRetryCounter, sex, SessionInstance);
						}
						catch (Exception ex)
						{
							Logger.DoLog("ComponentPackage:bool CustomWaitingTime: Got exception!", Logger.LogLevel.Error, ex);
							throw;
						}
					}
					_transactionScope.Commit();
				}
			}
		}

		/// <summary>
		/// Integer with metadata range 1 to 1000, default 1, which matches the field initialiser.
		/// </summary>
		[RangeValue(1, 1000)]
		[DefaultValue(1)]
		[Documentation("")]
		[Model(true)]
		public int XFeederTravelProfile
		{
			get
			{
				return _fieldXFeederTravelProfile;
			}
			set
			{
				if (_fieldXFeederTravelProfile.Equals(value))
					return;

				using (TransactionScope _transactionScope = new TransactionScope(SessionInstance))
				{
					int _nRetryCounter = 0;
					while (_nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if ((SessionInstance.IsServiceAlive == false) && (SessionInstance.IsInitializing == false))
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref _nRetryCounter);
							}
							else
							{
								GetChannel().set_XFeederTravelProfile(OID, value);
								RollbackManager.Set(_fieldXFeederTravelProfile, PropertyId.ComponentPackage_XFeederTravelProfile, this);
								_fieldXFeederTravelProfile = value;
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (CommunicationException cex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref _nRetryCounter, cex, SessionInstance);
						}
						catch (SocketException sex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref _nRetryCounter, sex, SessionInstance);
						}
						catch (Exception ex)
						{
							Logger.DoLog("ComponentPackage:int XFeederTravelProfile: Got exception!", Logger.LogLevel.Error, ex);
							throw;
						}
					}
					_transactionScope.Commit();
				}
			}
		}

		/// <summary>
		/// Integer with default 0; the same setter pattern as the other integer properties.
		/// </summary>
		[DefaultValue(0)]
		[Documentation("Pitch (spacing between successive components).")]
		[Model(true)]
		public int Pitch
		{
			get
			{
				return _fieldPitch;
			}
			set
			{
				if (_fieldPitch.Equals(value))
					return;

				using (TransactionScope _transactionScope = new TransactionScope(SessionInstance))
				{
					int _nRetryCounter = 0;
					while (_nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if ((SessionInstance.IsServiceAlive == false) && (SessionInstance.IsInitializing == false))
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref _nRetryCounter);
							}
							else
							{
								GetChannel().set_Pitch(OID, value);
								RollbackManager.Set(_fieldPitch, PropertyId.ComponentPackage_Pitch, this);
								_fieldPitch = value;
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (CommunicationException cex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref _nRetryCounter, cex, SessionInstance);
						}
						catch (SocketException sex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref _nRetryCounter, sex, SessionInstance);
						}
						catch (Exception ex)
						{
							Logger.DoLog("ComponentPackage:int Pitch: Got exception!", Logger.LogLevel.Error, ex);
							throw;
						}
					}
					_transactionScope.Commit();
				}
			}
		}

		/// <summary>
		/// Not cached. Every read and write goes to the service, and writes record nothing with
		/// RollbackManager, so Undo has no value to restore. Model(false) sets it apart from the
		/// model properties above.
		/// </summary>
		[Model(false)]
		public bool UseDefaultWaitTime
		{
			get
			{
				bool bUseDefaultWaitTime = false;
				int _nRetryCounter = 0;
				while (_nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if ((SessionInstance.IsServiceAlive == false) && (SessionInstance.IsInitializing == false))
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref _nRetryCounter);
						}
						else
						{
							// The value comes straight from the service, so every read costs a
							// round trip.
							bUseDefaultWaitTime = GetChannel().get_UseDefaultWaitTime(OID);
							SessionInstance.IsServiceAlive = true;
							break;
						}
					}
					catch (CommunicationException cex)
					{
						ReliableChannelHelper.HandleCommunicationError(ref _nRetryCounter, cex, SessionInstance);
					}
					catch (SocketException sex)
					{
						ReliableChannelHelper.HandleCommunicationError(ref _nRetryCounter, sex, SessionInstance);
					}
					catch (Exception ex)
					{
						Logger.DoLog("ComponentPackage:bool UseDefaultWaitTime: Got exception!", Logger.LogLevel.Error, ex);
						throw;
					}
				}
				return bUseDefaultWaitTime;
			}
			set
			{
				// There is no equality short-cut, so every assignment is sent to the service
				// inside a transaction.
				using (TransactionScope _transactionScope = new TransactionScope(SessionInstance))
				{
					int _nRetryCounter = 0;
					while (_nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if ((SessionInstance.IsServiceAlive == false) && (SessionInstance.IsInitializing == false))
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref _nRetryCounter);
							}
							else
							{
								GetChannel().set_UseDefaultWaitTime(OID, value);
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (CommunicationException cex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref _nRetryCounter, cex, SessionInstance);
						}
						catch (SocketException sex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref _nRetryCounter, sex, SessionInstance);
						}
						catch (Exception ex)
						{
							Logger.DoLog("ComponentPackage:bool UseDefaultWaitTime: Got exception!", Logger.LogLevel.Error, ex);
							throw;
						}
					}
					_transactionScope.Commit();
				}
			}
		}

		/// <summary>
		/// Wait time in milliseconds according to the documentation attribute, with default 0 and
		/// the usual setter pattern.
		/// </summary>
		[DefaultValue(0)]
		[Documentation("Time (in ms) the Head is waiting for the component to be available for pick up. Values set in this property will  overwrite values set in IFeederOffset's WaitTime property.  Default = 0.")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public int WaitTime
		{
			get
			{
				return _fieldWaitTime;
			}
			set
			{
				if (_fieldWaitTime.Equals(value))
					return;

				using (TransactionScope _transactionScope = new TransactionScope(SessionInstance))
				{
					int _nRetryCounter = 0;
					while (_nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if ((SessionInstance.IsServiceAlive == false) && (SessionInstance.IsInitializing == false))
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref _nRetryCounter);
							}
							else
							{
								GetChannel().set_WaitTime(OID, value);
								RollbackManager.Set(_fieldWaitTime, PropertyId.ComponentPackage_WaitTime, this);
								_fieldWaitTime = value;
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (CommunicationException cex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref _nRetryCounter, cex, SessionInstance);
						}
						catch (SocketException sex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref _nRetryCounter, sex, SessionInstance);
						}
						catch (Exception ex)
						{
							Logger.DoLog("ComponentPackage:int WaitTime: Got exception!", Logger.LogLevel.Error, ex);
							throw;
						}
					}
					_transactionScope.Commit();
				}
			}
		}

		#endregion

		#region Notification / Event handlers

        /// <summary>
        /// Called by the comments dictionary on an add. The key and value are cast from the event
        /// arguments, and the id returned by the service becomes the handler's result for the
        /// dictionary proxy.
        /// </summary>
        private int OnCommentsAdding(object sender, DictionaryChangeArgs args)
        {
			int nOid = -1;
            using (TransactionScope ts = new TransactionScope(SessionInstance))
            {
                nOid = GetChannel().CommentsAdd2(OID, (int)args.Key, (string)args.Value);

                ts.Commit();
            }

			return nOid;
        }

        /// <summary>
        /// Sends the removal of one key and always returns -1; no id is obtained for a removal.
        /// </summary>
        private int OnCommentsRemoving(object sender, DictionaryChangeArgs args)
        {
			int nOid = -1;
            using (TransactionScope ts = new TransactionScope(SessionInstance))
            {
                GetChannel().CommentsRemove(OID, (int)args.Key);

                ts.Commit();
            }

			return nOid;
        }

        /// <summary>
        /// Sends a clear of all comments and always returns -1.
        /// </summary>
        private int OnCommentsClearing(object sender, DictionaryChangeArgs args)
        {
			int nOid = -1;
            using (TransactionScope ts = new TransactionScope(SessionInstance))
            {
                GetChannel().CommentsClear(OID);

                ts.Commit();
            }

			return nOid;
        }

        /// <summary>
        /// The item's session is checked before its OID is sent, so an ExternalLink from another
        /// session is caught before the service is called. The handler always returns -1.
        /// </summary>
        private int OnExternalLinksAdding(object sender, ListChangeArgs args)
        {
			int nOid = -1;
            using (TransactionScope ts = new TransactionScope(SessionInstance))
            {		
				ValidateObjectSessionInstances(args.Item);
				
                GetChannel().ExternalLinksAdd(OID, ((ExternalLink)args.Item).OID);

                ts.Commit();
            }

			return nOid;
        }

        private int OnExternalLinksRemoving(object sender, ListChangeArgs args)
        {
			int nOid = -1;
            using (TransactionScope ts = new TransactionScope(SessionInstance))
            {
                // The service removes by position, so the item is mapped to its index in the
                // current list before the call is made.
                GetChannel().ExternalLinksRemove(OID, ExternalLinks.IndexOf((ExternalLink)args.Item));

                ts.Commit();
            }

			return nOid;
        }

        private int OnExternalLinksClearing(object sender, ListChangeArgs args)
        {
			int nOid = -1;
            using (TransactionScope ts = new TransactionScope(SessionInstance))
            {
                // Sends a clear of all links and always returns -1.
                GetChannel().ExternalLinksClear(OID);

                ts.Commit();
            }

			return nOid;
        }

        private int OnExternalLinksSwapping(object sender, ListChangeArgs args)
        {
			int nOid = -1;
            using (TransactionScope ts = new TransactionScope(SessionInstance))
            {
                // Value1 and Value2 carry the two positions being swapped and are sent as they
                // are.
                GetChannel().ExternalLinksSwap(OID, (int)args.Value1, (int)args.Value2);

                ts.Commit();
            }

			return nOid;
        }

        private int OnExternalLinksMoving(object sender, ListChangeArgs args)
        {
			int nOid = -1;
            using (TransactionScope ts = new TransactionScope(SessionInstance))
            {
                // Value1 and Value2 carry the source and target positions of the move.
                GetChannel().ExternalLinksMove(OID, (int)args.Value1, (int)args.Value2);

                ts.Commit();
            }

			return nOid;
        }

		/// <summary>
		/// Routes a create notification for a sub-object to the collection that owns the
		/// association id. Association ids not handled here go to the custom hook.
		/// </summary>
		internal override void ProcessCreateNotification(SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate)
		{
			switch ((AssociationId)notificationCreate.AID_Int)
			{
				case AssociationId.ComponentPackage_m_spComments:
					_fieldComments.ProcessCreateNotification(notificationCreate);
					break;
				case AssociationId.ComponentPackage_m_spExternalLinks:
					_fieldExternalLinks.ProcessCreateNotification(notificationCreate);
					break;
				default:
					OnCustomProcessCreateNotification(notificationCreate);
					break;
			}
		}

        /// <summary>
        /// Returns true as soon as one owner accepts the deleted OID. The default feeder type is
        /// checked first, then comments, then external links, then the custom hook.
        /// </summary>
        internal override bool ProcessDeleteSubObjectNotification(int nDeleteSubObjectOid)
        {
			if (_fieldDefaultFeederType != null)
			{
				if (_fieldDefaultFeederType.OID == nDeleteSubObjectOid)
				{
					// If a named server parent exists, the feeder type is also removed from its
					// sub-objects before the field is cleared.
					if (ServerParentNamed != null)
					{
						ServerParentNamed.RemoveSubObject(_fieldDefaultFeederType);
					}
					
					_fieldDefaultFeederType = null;
					return true;
				}
			}
            if (_fieldComments.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
                return true;
            if (_fieldExternalLinks.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
                return true;

            return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        }

		/// <summary>
		/// Applies each packet of a server update in order. The update helpers get the packet's
		/// version together with the field by ref, and no service call or rollback entry is made
		/// here.
		/// </summary>
		internal override void ProcessUpdateNotification(SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdate notificationUpdate)
		{
			foreach (SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdatePacket packet in notificationUpdate.Packets)
			{
				int version = packet.Version;

				switch ((PropertyId)packet.PropertyId_Int)
				{
					case PropertyId.ComponentPackage_OffsetX:
						// NewValue is unboxed to the field's exact type; a boxed value of any
						// other type would throw InvalidCastException.
						SetVersionAndUpdate(PropertyId.ComponentPackage_OffsetX, version, ref _fieldOffsetX, (double)packet.NewValue);
						break;
					case PropertyId.ComponentPackage_OffsetY:
						SetVersionAndUpdate(PropertyId.ComponentPackage_OffsetY, version, ref _fieldOffsetY, (double)packet.NewValue);
						break;
					case PropertyId.ComponentPackage_OffsetZ:
						SetVersionAndUpdate(PropertyId.ComponentPackage_OffsetZ, version, ref _fieldOffsetZ, (double)packet.NewValue);
						break;
					case PropertyId.ComponentPackage_Angle:
						SetVersionAndUpdate(PropertyId.ComponentPackage_Angle, version, ref _fieldAngle, (double)packet.NewValue);
						break;
					case PropertyId.ComponentPackage_ToleranceX:
						SetVersionAndUpdate(PropertyId.ComponentPackage_ToleranceX, version, ref _fieldToleranceX, (double)packet.NewValue);
						break;
					case PropertyId.ComponentPackage_ToleranceY:
						SetVersionAndUpdate(PropertyId.ComponentPackage_ToleranceY, version, ref _fieldToleranceY, (double)packet.NewValue);
						break;
					case PropertyId.ComponentPackage_ToleranceZ:
						SetVersionAndUpdate(PropertyId.ComponentPackage_ToleranceZ, version, ref _fieldToleranceZ, (double)packet.NewValue);
						break;
					case PropertyId.ComponentPackage_ToleranceAngle:
						SetVersionAndUpdate(PropertyId.ComponentPackage_ToleranceAngle, version, ref _fieldToleranceAngle, (double)packet.NewValue);
						break;
					case PropertyId.ComponentPackage_DefaultFeederType:
						// The feeder type arrives as an OID, and SetVersionAndUpdateInterface
						// receives it together with the interface-typed field.
						SetVersionAndUpdateInterface(PropertyId.ComponentPackage_DefaultFeederType, version, ref _fieldDefaultFeederType, (int)packet.NewValue);
						break;
					case PropertyId.ComponentPackage_OffsetFiducialX:
						SetVersionAndUpdate(PropertyId.ComponentPackage_OffsetFiducialX, version, ref _fieldOffsetFiducialX, (double)packet.NewValue);
						break;
					case PropertyId.ComponentPackage_OffsetFiducialY:
						SetVersionAndUpdate(PropertyId.ComponentPackage_OffsetFiducialY, version, ref _fieldOffsetFiducialY, (double)packet.NewValue);
						break;
					case PropertyId.ComponentPackage_FiducialTypeRef:
						// Reference updates pass both the cached instance and its coupler, so both
						// can follow the new OID.
						SetVersionAndUpdateReference(PropertyId.ComponentPackage_FiducialTypeRef, version, ref _fieldFiducialType, _fieldFiducialTypeId, (int)packet.NewValue);
						break;
					case PropertyId.ComponentPackage_OffsetBarcodeFiducialX:
						SetVersionAndUpdate(PropertyId.ComponentPackage_OffsetBarcodeFiducialX, version, ref _fieldOffsetBarcodeFiducialX, (double)packet.NewValue);
						break;
					case PropertyId.ComponentPackage_OffsetBarcodeFiducialY:
						SetVersionAndUpdate(PropertyId.ComponentPackage_OffsetBarcodeFiducialY, version, ref _fieldOffsetBarcodeFiducialY, (double)packet.NewValue);
						break;
					case PropertyId.ComponentPackage_BarcodeFiducialTypeRef:
						SetVersionAndUpdateReference(PropertyId.ComponentPackage_BarcodeFiducialTypeRef, version, ref _fieldBarcodeFiducialType, _fieldBarcodeFiducialTypeId, (int)packet.NewValue);
						break;
					case PropertyId.ComponentPackage_BulkFeederXParameterIndex:
						SetVersionAndUpdate(PropertyId.ComponentPackage_BulkFeederXParameterIndex, version, ref _fieldBulkFeederXParameterIndex, (int)packet.NewValue);
						break;
					case PropertyId.ComponentPackage_CustomWaitingTime:
						SetVersionAndUpdate(PropertyId.ComponentPackage_CustomWaitingTime, version, ref _fieldCustomWaitingTime, (bool)packet.NewValue);
						break;
					case PropertyId.ComponentPackage_XFeederTravelProfile:
						SetVersionAndUpdate(PropertyId.ComponentPackage_XFeederTravelProfile, version, ref _fieldXFeederTravelProfile, (int)packet.NewValue);
						break;
					case PropertyId.ComponentPackage_Pitch:
						SetVersionAndUpdate(PropertyId.ComponentPackage_Pitch, version, ref _fieldPitch, (int)packet.NewValue);
						break;
					case PropertyId.ComponentPackage_WaitTime:
						SetVersionAndUpdate(PropertyId.ComponentPackage_WaitTime, version, ref _fieldWaitTime, (int)packet.NewValue);
						break;
					default:
						// Property ids this class does not handle go to the custom hook one packet
						// at a time.
						OnCustomProcessUpdateNotification(packet);
						break;
				}
			}
		}
		#endregion

		#region FindObject
		/// <summary>
		/// Public wrapper: it logs the start only when debug logging is on, delegates to
		/// InternalFindObject, and logs the outcome in finally. After an exception, the finally
		/// block still logs "did not find" after the error entry.
		/// </summary>
		public override IObject FindObject(int nOid)
		{
			IObject foundObject = null;
			
			if (Logger.IsDebugEnabled)
				Logger.DoLog("Starting {1}:FindObject({0})", nOid, ToString());
			
			try
			{
				foundObject = InternalFindObject(nOid);
			}
			catch(Exception ex)
			{
				Logger.DoLog("ComponentPackage.FindObject(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				if (foundObject != null)
					Logger.DoLog("{2}.FindObject({0}) found object type: {1}", nOid, foundObject.GetType().Name, ToString());
				else
					Logger.DoLog("{1}.FindObject({0}) did not find Object", nOid, ToString());
			}
			
			return foundObject;
		}
		#endregion

		#region FindObjectDeep
		/// <summary>
		/// Wrapper for InternalFindObjectDeep with the same logging and rethrow pattern as
		/// FindObject.
		/// </summary>
		public override IObject FindObjectDeep(int nOid)
		{
			IObject foundObject = null;
			
			if (Logger.IsDebugEnabled)
				Logger.DoLog("Starting {1}:FindObjectDeep({0})", nOid, ToString());
			
			try
			{
				foundObject = InternalFindObjectDeep(nOid);
			}
			catch(Exception ex)
			{
				Logger.DoLog("ComponentPackage.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				if (foundObject != null)
					Logger.DoLog("{2}.FindObjectDeep({0}) found object type: {1}", nOid, foundObject.GetType().Name, ToString());
				else
					Logger.DoLog("{1}.FindObjectDeep({0}) did not find Object", nOid, ToString());
			}
			
			return foundObject;
		}
		#endregion

		#region GetChildServerObjects
		/// <summary>
		/// Rejects a null dictionary before anything else. Results are added to the caller's
		/// dictionary, so the final log counts every entry in it, including those present before
		/// the call.
		/// </summary>
		public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
		{
			if (dictServerObjects == null)
				throw new ArgumentNullException("dictServerObjects");
			
			if (Logger.IsDebugEnabled)
				Logger.DoLog("Starting {2}:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, ToString());
			
			try
			{
				InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			}
			catch(Exception ex)
			{
				Logger.DoLog("ComponentPackage.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				Logger.DoLog("{2}:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, ToString(), dictServerObjects.Count);
			}
		}
		#endregion

		#region GetChildSubObjects
		/// <summary>
		/// Rejects a null list, then delegates. Errors are logged and rethrown, and nothing is
		/// logged on success.
		/// </summary>
		public override void GetChildSubObjects(List<IObject> childObjects)
		{
			if (childObjects == null)
				throw new ArgumentNullException("childObjects");
			
			try
			{
				InternalGetChildSubObjects(childObjects);
			}
			catch(Exception ex)
			{
				Logger.DoLog("ComponentPackage.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}
		#endregion

		#region FindServerObject
		/// <summary>
		/// Wrapper for InternalFindServerObject with the same logging pattern as FindObject.
		/// </summary>
		public override IObject FindServerObject(int nServerObjectId)
		{
			IObject foundObject = null;
			
			if (Logger.IsDebugEnabled)
				Logger.DoLog("Starting {1}:FindServerObject({0})", nServerObjectId, ToString());
			
			try
			{
				foundObject = InternalFindServerObject(nServerObjectId);
			}
			catch(Exception ex)
			{
				Logger.DoLog("ComponentPackage.FindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				if (foundObject != null)
					Logger.DoLog("{2}.FindServerObject({0}) found object type: {1}", nServerObjectId, foundObject.GetType().Name, ToString());
				else
					Logger.DoLog("{1}.FindServerObject({0}) did not find Object", nServerObjectId, ToString());
			}
			
			return foundObject;
		}
		#endregion

		#region IsReferencedInHierarchy
		/// <summary>
		/// Wrapper for InternalIsReferencedInHierarchy. The finally block logs the result, which is
		/// false if an exception was thrown.
		/// </summary>
		public override bool IsReferencedInHierarchy(int nOid)
		{
			bool bIsReferenced = false;
			
			if (Logger.IsDebugEnabled)
				Logger.DoLog("Starting {1}:IsReferencedInHierarchy({0})", nOid, ToString());
			
			try
			{
				bIsReferenced = InternalIsReferencedInHierarchy(nOid);
			}
			catch(Exception ex)
			{
				Logger.DoLog("ComponentPackage.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				Logger.DoLog("{2}.IsReferencedInHierarchy({0}) returning: {1}", nOid, bIsReferenced, ToString());
			}
			
			return bIsReferenced;
		}
		#endregion

        #region Util

        /// <summary>
        /// Only tape and linear feeder types can be converted. Any other default feeder type, or
        /// none, gives null.
        /// </summary>
        public Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces.IReserveType ToReserveType()
        {
            if (this.DefaultFeederType is TapeFeederType)
            {
                TapeFeederType tmp = (TapeFeederType)this.DefaultFeederType;
                return tmp.ToReserveType();
            }
            if (this.DefaultFeederType is LinearFeederType)
            {
                LinearFeederType tmp = (LinearFeederType)this.DefaultFeederType;
                return tmp.ToReserveType();
            }
            return null;
        }
        #endregion

    }
}
