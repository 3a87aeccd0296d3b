/*
 * Client-side proxy for one component package record that lives in a remote service. It keeps
 * local copies of the package's offsets, tolerances, feeder type, fiducial references, comments
 * and external links, and sends every change over a service channel that it fetches from
 * SessionManager on each call. Constructors and Load create or fetch the server record and pass
 * the returned data contract to LoadData, which fills the fields, syncs both collection proxies
 * and registers the object in the session cache. Setters call the server first, then record the
 * old value with RollbackManager, then update the field, all under LockObject inside a
 * TransactionScope with a shared retry loop. Notifications and IUndo.Undo write the same fields
 * directly without a server call.
 */
#pragma warning disable
#region Namespaces

using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.ComponentModel;
using System.Resources;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using System.ServiceModel;

using Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Business;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;

using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;

#endregion


namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	/// <summary>
	/// Describes a complete package of equally packaged components
	/// </summary>
	[Serializable]
	[SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor",
		"Siemens.SiplacePro.Framework")]
	public sealed class ComponentPackage : ServerObjectBase, IDeserializationCallback, IProxy, IUndo
	{
		#region Fields

		/// <summary>
		/// Local copies of the server values. LoadData overwrites all of them, and the setters
		/// change one only after the service has accepted the new value.
		/// </summary>
		private double _fieldOffsetX;
		private double _fieldOffsetY;
		private double _fieldOffsetZ;
		private double _fieldAngle;
		/// <summary>
		/// These starting values of 0.5 for the tolerances and 30 for the angle tolerance apply
		/// only until the first LoadData replaces them. They match the DefaultValue attributes on
		/// the matching properties.
		/// </summary>
		private double _fieldToleranceX = 0.5;
		private double _fieldToleranceY = 0.5;
		private double _fieldToleranceZ = 0.5;
		private double _fieldToleranceAngle = 30;
		/// <summary>
		/// Holds one of five feeder proxy kinds, which LoadData picks from the data's
		/// ObjectType_Int. Assigning it through the property also reparents the proxy to this
		/// package and adds it to the sub-object cache.
		/// </summary>
		private IFeederType _fieldDefaultFeederType;
		private double _fieldOffsetFiducialX;
		private double _fieldOffsetFiducialY;
		/// <summary>
		/// Stores only the OID of the referenced fiducial. _fieldFiducialType is the proxy resolved
		/// from it on demand, and it is reset to null whenever LoadData sets a new OID here.
		/// </summary>
		private readonly Coupler _fieldFiducialTypeId = new Coupler();
		private FiducialType _fieldFiducialType;
		/// <summary>
		/// Created in the first LoadData and only synchronized on later loads, so a reference
		/// obtained through Comments stays the same instance across reloads.
		/// </summary>
		private DictionaryProxy<int, string> _fieldComments;
		/// <summary>
		/// Created and kept the same way as the comments dictionary, but as an ordered list of
		/// ExternalLink proxies.
		/// </summary>
		private ListProxy<ExternalLink> _fieldExternalLinks;
		private double _fieldOffsetBarcodeFiducialX;
		private double _fieldOffsetBarcodeFiducialY;
		/// <summary>
		/// Barcode counterpart of _fieldFiducialTypeId: it holds the OID, and
		/// _fieldBarcodeFiducialType caches the proxy resolved from it.
		/// </summary>
		private readonly Coupler _fieldBarcodeFiducialTypeId = new Coupler();
		private FiducialType _fieldBarcodeFiducialType;
		private int _fieldBulkFeederXParameterIndex;
		private bool _fieldCustomWaitingTime;
		/// <summary>
		/// Starts at 1, the lower bound of the property's RangeValue, until LoadData replaces it.
		/// </summary>
		private int _fieldXFeederTravelProfile = 1;
		private int _fieldPitch;
		private int _fieldWaitTime;
		#endregion

		#region Properties

		/// <summary>
		/// Assign the angle of rotation (degrees)
		/// </summary>
		[Documentation("Assign the angle of rotation (degrees)")]
		[DefaultValue(0.0)]
		public double AngleDegrees
		{
			// Reading converts the stored Angle with Globals.RADTODEG on every call. No degree
			// value is cached.
			get { return Globals.RADTODEG * Angle; }
			// Writing converts with Globals.DEGTORAD and then goes through the Angle setter. That
			// setter makes the server call, records the rollback entry, runs the retry loop and
			// returns early on an unchanged result.
			set { Angle = (value * Globals.DEGTORAD); }
		}

		#endregion

		#region business methods

		/// <summary>
		/// Converts a TapeFeeder or LinerFeeder Object to a Reserve Object.
		/// </summary>
		/// <returns>Reserve Object</returns>
		public IReserveType ToReserveType()
		{
			// Only tape and linear feeder types can produce a reserve. A null DefaultFeederType
			// fails both type tests.
			if (DefaultFeederType is TapeFeederType)
			{
				// The conversion itself belongs to the feeder type. This method only dispatches on
				// the runtime type.
				return ((TapeFeederType)DefaultFeederType).ToReserveType();
			}
			if (DefaultFeederType is LinearFeederType)
			{
				return ((LinearFeederType)DefaultFeederType).ToReserveType();
			}
			// Any other kind, such as tray, matrix tray or processing feeder types, and a missing
			// default feeder type all yield null, so callers must check the result.
			return null;
		}

		/// <summary>
		/// Invokes the BusinessRuleReload method if the business rule property BusinessRuleReloadOnInitializeWith is set to true.
		/// </summary>
		/// <param name="ifeederType">The value(s) of FeederType.</param>
		private void OnInitializeWithBusinessRuleCheck(IFeederType ifeederType)
		{
			// Calls BusinessRuleReload unconditionally and ignores the feeder type argument.
			// InitializeWith calls this only after its transaction has committed.
			BusinessRuleReload();
		}

		/// <summary>
		/// Invokes the BusinessRuleReload method if the business rule property BusinessRuleReloadOncopyDefaults is set to true.
		/// </summary>
		/// <param name="ifeederType">The value(s) of FeederType.</param>
		private void OnCopyDefaultsBusinessRuleCheck(IFeederType ifeederType)
		{
			// Also unconditional and ignores its argument. CopyDefaults calls it after its commit.
			BusinessRuleReload();
		}

		#endregion

		#region Deserialization

		/// <summary>
		/// Restores the session and parent references after deserialization.
		/// </summary>
		/// <param name="sender">object initiating the callback</param>
		void IDeserializationCallback.OnDeserialization(object sender)
		{
			// The session has to be restored first, because both the cache registration and the
			// parent restoration below depend on it. The value comes from the static that the
			// deserialization code sets for this purpose.
			SetSessionInstance(Session.InitializingSessionForDeserialization);
			// Only resource objects go into the session's static object cache. If no
			// deserialization session was available, registration is skipped, but parents are
			// still restored.
			if (_session != null && IsResourceObject)
			{
				_session.ObjectCache.AddStaticObject(OID_Long, this);
			}
			// Reconnects sub objects to this object now that the object graph has been rebuilt.
			SetParentsAfterDeserialization();
		}

		#endregion

		#region Constructors

		/// <summary>
		/// ComponentPackage
		/// </summary>
		[Obsolete(
			"This constructor only works when connecting to one SPI adapter. Please use ComponentPackage(ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public ComponentPackage()
			: base()
		{
			// Creates a new server record under the session's temporary folder for component
			// packages and loads the returned data. Because the base class is built with base(),
			// SessionInstance is the default session, not one passed in.
			using (new Log4NetRuntimeContextScope("ComponentPackage()"))
			{
				using (var ts = new TransactionScope(SessionInstance))
				{
					// count is handed to the ReliableChannelHelper methods by reference, and the
					// while condition compares it with MaxNumberOfRetryAttempts.
					var count = 0;
					lock (LockObject)
					{
						// The loop ends in one of three ways: a break after a successful create, a
						// rethrown non-communication exception, or count reaching
						// MaxNumberOfRetryAttempts.
						while (count < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								// The service is called only while the session is marked alive or
								// is still initializing. Otherwise ForceCheckAlive probes the
								// connection and may change count.
								if (SessionInstance.IsServiceAlive || (SessionInstance.IsInitializing))
								{
									// With no folder argument, the object is created under the
									// temporary folder the session keeps for this object type.
									var parentOid = SessionInstance.GetTempFolder(ObjectServerType.ComponentPackage).OID_Long;

									// LoadData runs inside the lock, so the fields, collections
									// and cache entry are all filled before the constructor
									// returns.
									LoadData(GetChannel().CreateFromFolder_Long(parentOid));
									// A successful call marks the service alive again, so later
									// calls on this session skip the liveness probe.
									SessionInstance.IsServiceAlive = true;
									break;
								}
								// Reached only when the session is neither alive nor initializing.
								// The helper decides whether another attempt follows.
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref count);
							}
							catch (CommunicationException ex)
							{
								// Communication failures go to the helper with count by reference,
								// so it can end or continue the retries.
								ReliableChannelHelper.HandleCommunicationError(ref count, ex, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException socketException)
							{
								// Socket failures are handled exactly like communication failures.
								ReliableChannelHelper.HandleCommunicationError(ref count, socketException,
									SessionInstance);
							}
							catch (Exception ex)
							{
								// Any other exception is logged and rethrown unchanged, so the
								// transaction scope is disposed without Commit.
								Logger.DoLog("ComponentPackage(): Got exception!", Logger.LogLevel.Error, ex);
								throw;
							}
						}
					}
					// Reached only if the loop finished without throwing.
					ts.Commit();
				}
			}
		}

		/// <summary>
		/// ComponentPackage
		/// </summary>
		/// <param name="folder">(Folder)</param>
		[Obsolete(
			"This constructor only works when connecting to one SPI adapter. Please use ComponentPackageProxyBiz.Folder folder, ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public ComponentPackage(Folder folder)
			: base()
		{
			// Same create-and-load sequence as the parameterless constructor, but the record goes
			// into the given folder. A null folder fails when OID_Long is read inside the try, and
			// that error is logged and rethrown like any other.
			using (new Log4NetRuntimeContextScope("ComponentPackage(ProxyBiz.Folder folder)"))
			{
				using (var ts = new TransactionScope(SessionInstance))
				{
					var count = 0;
					lock (LockObject)
					{
						while (count < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (SessionInstance.IsServiceAlive || (SessionInstance.IsInitializing))
								{
									// The folder's OID is sent as the parent. The service returns
									// the full data contract of the created package, which
									// LoadData consumes.
									LoadData(GetChannel().CreateFromFolder_Long(folder.OID_Long));
									SessionInstance.IsServiceAlive = true;
									break;
								}
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref count);
							}
							catch (CommunicationException ex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref count, ex, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException socketException)
							{
								ReliableChannelHelper.HandleCommunicationError(ref count, socketException,
									SessionInstance);
							}
							catch (Exception ex)
							{
								// The message names the constructor overload, which is the only
								// way to tell the overloads apart in the error log.
								Logger.DoLog("ComponentPackage(ProxyBiz.Folder folder): Got exception!",
									Logger.LogLevel.Error, ex);
								throw;
							}
						}
					}
					// Commit runs once, after a successful create and load.
					ts.Commit();
				}
			}
		}

		/// <summary>
		/// ComponentPackage
		/// </summary>
		/// <param name="strName">string</param>
		/// <param name="strUserText">string</param>
		[Obsolete(
			"This constructor only works when connecting to one SPI adapter. Please use ComponentPackage(string strName,string strUserText, ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public ComponentPackage(string strName, string strUserText)
			: base()
		{
			// Creates the record in the session's temporary folder with the given name and user
			// text.
			using (new Log4NetRuntimeContextScope("ComponentPackage(string strName,string strUserText)"))
			{
				using (var ts = new TransactionScope(SessionInstance))
				{
					var count = 0;
					lock (LockObject)
					{
						while (count < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (SessionInstance.IsServiceAlive || (SessionInstance.IsInitializing))
								{
									// The temporary folder is looked up on each attempt, inside
									// the try, so a communication error during that lookup is
									// retried as well.
									var parentOid = SessionInstance.GetTempFolder(ObjectServerType.ComponentPackage).OID_Long;

									// Name and user text are passed to the service without any
									// local check.
									LoadData(GetChannel().CreateFromFolderWithNameUserText_Long(parentOid, strName, strUserText));
									SessionInstance.IsServiceAlive = true;
									break;
								}
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref count);
							}
							catch (CommunicationException ex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref count, ex, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException socketException)
							{
								ReliableChannelHelper.HandleCommunicationError(ref count, socketException,
									SessionInstance);
							}
							catch (Exception ex)
							{
								Logger.DoLog(
									"ComponentPackage(string strName,string strUserText): Got exception!",
									Logger.LogLevel.Error, ex);
								throw;
							}
						}
					}
					// Commit is skipped if the loop ended by an exception.
					ts.Commit();
				}
			}
		}

		/// <summary>
		/// ComponentPackage
		/// </summary>
		/// <param name="folder">(Folder)</param>
		/// <param name="strName">string</param>
		/// <param name="strUserText">string</param>
		[Obsolete(
			"This constructor only works when connecting to one SPI adapter. Please use ComponentPackage(ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public ComponentPackage(Folder folder, string strName, string strUserText)
			: base()
		{
			// Combines both variants: the record is created in the given folder and carries the
			// given name and user text.
			using (new Log4NetRuntimeContextScope(
				"ComponentPackage(ProxyBiz.Folder folder,string strName,string strUserText)"))
			{
				using (var ts = new TransactionScope(SessionInstance))
				{
					var count = 0;
					lock (LockObject)
					{
						while (count < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (SessionInstance.IsServiceAlive || (SessionInstance.IsInitializing))
								{
									// The folder's OID is read inside the try, so a null folder
									// ends in the general catch.
									LoadData(
										GetChannel().CreateFromFolderWithNameUserText_Long(folder.OID_Long, strName, strUserText));
									SessionInstance.IsServiceAlive = true;
									break;
								}
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref count);
							}
							catch (CommunicationException ex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref count, ex, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException socketException)
							{
								ReliableChannelHelper.HandleCommunicationError(ref count, socketException,
									SessionInstance);
							}
							catch (Exception ex)
							{
								Logger.DoLog(
									"ComponentPackage(ProxyBiz.Folder folder,string strName,string strUserText): Got exception!",
									Logger.LogLevel.Error, ex);
								throw;
							}
						}
					}
					// Committing closes the transaction scope opened around the create.
					ts.Commit();
				}
			}
		}

		/// <summary>
		/// ComponentPackage
		/// </summary>
		/// <param name="folder">(Folder)</param>
		/// <param name="strName">string</param>
		[Obsolete(
			"This constructor only works when connecting to one SPI adapter. Please use ComponentPackage(ProxyBiz.Folder folder,string strName, ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public ComponentPackage(Folder folder, string strName)
			: base()
		{
			// Creates the record in the given folder with a name only. No user text is sent.
			using (new Log4NetRuntimeContextScope(
				"ComponentPackage(ProxyBiz.Folder folder,string strName)"))
			{
				using (var ts = new TransactionScope(SessionInstance))
				{
					var count = 0;
					lock (LockObject)
					{
						while (count < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (SessionInstance.IsServiceAlive || (SessionInstance.IsInitializing))
								{
									// Uses the name-only create call of the service contract.
									LoadData(GetChannel().CreateFromFolderWithName_Long(folder.OID_Long, strName));
									SessionInstance.IsServiceAlive = true;
									break;
								}
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref count);
							}
							catch (CommunicationException ex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref count, ex, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException socketException)
							{
								ReliableChannelHelper.HandleCommunicationError(ref count, socketException,
									SessionInstance);
							}
							catch (Exception ex)
							{
								Logger.DoLog(
									"ComponentPackage(ProxyBiz.Folder folder,string strName): Got exception!",
									Logger.LogLevel.Error, ex);
								throw;
							}
						}
					}
					// Commit follows the lock, so the lock is not held while committing.
					ts.Commit();
				}
			}
		}

		/// <summary>
		/// Constructor which will connect to server and initialize a new ComponentPackage object.
		/// </summary>
		/// <param name="session">[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session] The session is used to identify which oib connection to connect to in TryToConnect in ConnectionManager class.</param>
		public ComponentPackage(Session session)
			: base(session)
		{
			// Session-aware form of the parameterless constructor. The passed session goes to the
			// base class, so the transaction, channel and temporary folder all come from that
			// session.
			using (new Log4NetRuntimeContextScope("ComponentPackage(ProxyArch.Session session)"))
			{
				using (var ts = new TransactionScope(SessionInstance))
				{
					var count = 0;
					lock (LockObject)
					{
						while (count < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (SessionInstance.IsServiceAlive || (SessionInstance.IsInitializing))
								{
									// The temporary folder belongs to the passed session, not to a
									// default one.
									var parentOid = SessionInstance.GetTempFolder(ObjectServerType.ComponentPackage).OID_Long;

									LoadData(GetChannel().CreateFromFolder_Long(parentOid));
									SessionInstance.IsServiceAlive = true;
									break;
								}
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref count);
							}
							catch (CommunicationException ex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref count, ex, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException socketException)
							{
								ReliableChannelHelper.HandleCommunicationError(ref count, socketException,
									SessionInstance);
							}
							catch (Exception ex)
							{
								Logger.DoLog("ComponentPackage(ProxyArch.Session session): Got exception!",
									Logger.LogLevel.Error, ex);
								throw;
							}
						}
					}
					// Commit happens only after LoadData has registered the object in the session
					// cache.
					ts.Commit();
				}
			}
		}

		/// <summary>
		/// Constructor which will connect to server and initialize a new ComponentPackage object.
		/// </summary>
		/// <param name="folder">(Folder)</param>
		/// <param name="session">[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session] The session is used to identify which oib connection to connect to in TryToConnect in ConnectionManager class.</param>
		public ComponentPackage(Folder folder, Session session)
			: base(session)
		{
			// Session-aware constructor that creates the record in the given folder.
			using (new Log4NetRuntimeContextScope(
				"ComponentPackage(ProxyBiz.Folder folder, ProxyArch.Session session)"))
			{
				using (var ts = new TransactionScope(SessionInstance))
				{
					var count = 0;
					lock (LockObject)
					{
						while (count < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (SessionInstance.IsServiceAlive || (SessionInstance.IsInitializing))
								{
									// folder must belong to the same service as session, because
									// only its OID is sent.
									LoadData(GetChannel().CreateFromFolder_Long(folder.OID_Long));
									SessionInstance.IsServiceAlive = true;
									break;
								}
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref count);
							}
							catch (CommunicationException ex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref count, ex, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException socketException)
							{
								ReliableChannelHelper.HandleCommunicationError(ref count, socketException,
									SessionInstance);
							}
							catch (Exception ex)
							{
								Logger.DoLog(
									"ComponentPackage(ProxyBiz.Folder folder, ProxyArch.Session session): Got exception!",
									Logger.LogLevel.Error, ex);
								throw;
							}
						}
					}
					// Same commit rule as the other constructors: only after a successful,
					// non-throwing loop.
					ts.Commit();
				}
			}
		}

		/// <summary>
		/// Constructor which will connect to server and initialize a new ComponentPackage object.
		/// </summary>
		/// <param name="strName">string</param>
		/// <param name="strUserText">string</param>
		/// <param name="session">[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session] The session is used to identify which oib connection to connect to in TryToConnect in ConnectionManager class.</param>
		public ComponentPackage(string strName, string strUserText, Session session)
			: base(session)
		{
			// Session-aware constructor that creates the record in the session's temporary folder
			// with name and user text.
			using (new Log4NetRuntimeContextScope(
				"ComponentPackage(string strName,string strUserText, ProxyArch.Session session)"))
			{
				using (var ts = new TransactionScope(SessionInstance))
				{
					var count = 0;
					lock (LockObject)
					{
						while (count < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (SessionInstance.IsServiceAlive || (SessionInstance.IsInitializing))
								{
									var parentOid = SessionInstance.GetTempFolder(ObjectServerType.ComponentPackage).OID_Long;

									// The create call returns the new package's data, including
									// its server-assigned OID, which LoadData stores.
									LoadData(GetChannel().CreateFromFolderWithNameUserText_Long(parentOid, strName, strUserText));
									SessionInstance.IsServiceAlive = true;
									break;
								}
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref count);
							}
							catch (CommunicationException ex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref count, ex, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException socketException)
							{
								ReliableChannelHelper.HandleCommunicationError(ref count, socketException,
									SessionInstance);
							}
							catch (Exception ex)
							{
								Logger.DoLog(
									"ComponentPackage(string strName,string strUserText, ProxyArch.Session session): Got exception!",
									Logger.LogLevel.Error, ex);
								throw;
							}
						}
					}
					// Commit ends the transaction that covered the create call.
					ts.Commit();
				}
			}
		}

		/// <summary>
		/// Constructor which will connect to server and initialize a new ComponentPackage object.
		/// </summary>
		/// <param name="folder">(Folder)</param>
		/// <param name="strName">string</param>
		/// <param name="strUserText">string</param>
		/// <param name="session">[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session] The session is used to identify which oib connection to connect to in TryToConnect in ConnectionManager class.</param>
		public ComponentPackage(Folder folder, string strName, string strUserText, Session session)
			: base(session)
		{
			// Session-aware constructor taking a folder, a name and user text.
			using (new Log4NetRuntimeContextScope(
				"ComponentPackage(ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session)"))
			{
				using (var ts = new TransactionScope(SessionInstance))
				{
					var count = 0;
					lock (LockObject)
					{
						while (count < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (SessionInstance.IsServiceAlive || (SessionInstance.IsInitializing))
								{
									// All three arguments go to the server in one call. LoadData
									// then fills this proxy from the result.
									LoadData(
										GetChannel().CreateFromFolderWithNameUserText_Long(folder.OID_Long, strName, strUserText));
									SessionInstance.IsServiceAlive = true;
									break;
								}
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref count);
							}
							catch (CommunicationException ex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref count, ex, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException socketException)
							{
								ReliableChannelHelper.HandleCommunicationError(ref count, socketException,
									SessionInstance);
							}
							catch (Exception ex)
							{
								Logger.DoLog(
									"ComponentPackage(ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session): Got exception!",
									Logger.LogLevel.Error, ex);
								throw;
							}
						}
					}
					// Commit is not reached when a non-communication exception was rethrown.
					ts.Commit();
				}
			}
		}

		/// <summary>
		/// Constructor which will connect to server and initialize a new ComponentPackage object.
		/// </summary>
		/// <param name="folder">(Folder)</param>
		/// <param name="strName">string</param>
		/// <param name="session">[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session] The session is used to identify which oib connection to connect to in TryToConnect in ConnectionManager class.</param>
		public ComponentPackage(Folder folder, string strName, Session session)
			: base(session)
		{
			// Session-aware constructor taking a folder and a name.
			using (new Log4NetRuntimeContextScope(
				"ComponentPackage(ProxyBiz.Folder folder,string strName, ProxyArch.Session session)"))
			{
				using (var ts = new TransactionScope(SessionInstance))
				{
					var count = 0;
					lock (LockObject)
					{
						while (count < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (SessionInstance.IsServiceAlive || (SessionInstance.IsInitializing))
								{
									// Name-only create in the given folder, on the passed
									// session's channel.
									LoadData(GetChannel().CreateFromFolderWithName_Long(folder.OID_Long, strName));
									SessionInstance.IsServiceAlive = true;
									break;
								}
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref count);
							}
							catch (CommunicationException ex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref count, ex, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException socketException)
							{
								ReliableChannelHelper.HandleCommunicationError(ref count, socketException,
									SessionInstance);
							}
							catch (Exception ex)
							{
								Logger.DoLog(
									"ComponentPackage(ProxyBiz.Folder folder,string strName, ProxyArch.Session session): Got exception!",
									Logger.LogLevel.Error, ex);
								throw;
							}
						}
					}
					// The transaction is committed after the lock has been released.
					ts.Commit();
				}
			}
		}

		/// <summary>
		/// Constructor which will load object from server using the specified id.
		/// </summary>
		/// <param name="nOid">(long)</param>
		/// <param name="session">[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session] The session is used to identify which oib connection to connect to in TryToConnect in ConnectionManager class.</param>
		internal ComponentPackage(long nOid, Session session) : base(session)
		{
			// Fetches an existing record by OID through Load. That uses the retry loop but opens
			// no transaction scope, since nothing is written.
			Load(nOid);
		}

		/// <summary>
		/// Constructor which will load object from server using the specified path.
		/// </summary>
		/// <param name="strPath">string</param>
		/// <param name="session">[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session] The session is used to identify which oib connection to connect to in TryToConnect in ConnectionManager class.</param>
		internal ComponentPackage(string strPath, Session session) : base(session)
		{
			// Fetches an existing record by path. The service resolves the path and returns the
			// data.
			Load(strPath);
		}

		/// <summary>
		/// Constructor which will initialize new ComponentPackage object from specified data.
		/// </summary>
		/// <param name="data">(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ComponentPackage)</param>
		/// <param name="session">[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session] The session is used to identify which oib connection to connect to in TryToConnect in ConnectionManager class.</param>
		internal ComponentPackage(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ComponentPackage data, Session session)
			: base(session)
		{
			// Wraps data already received from the service, so no server call is made. LoadData
			// still registers the instance in the session cache.
			LoadData(data);
		}

		/// <summary>
		/// Constructor which will initialize new ComponentPackage object from specified data.
		/// </summary>
		/// <param name="data">(NamedObjectBase)</param>
		/// <param name="session">[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session] The session is used to identify which oib connection to connect to in TryToConnect in ConnectionManager class.</param>
		/// <remarks>For internal use only</remarks>
		internal ComponentPackage(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.NamedObjectBase data, Session session)
			: base(session)
		{
			// The cast throws InvalidCastException when data is another named object type, so
			// callers must pass component package data.
			LoadData((Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ComponentPackage)data);
		}

		#endregion

		#region Data loading methods
		/// <summary>
		/// Called from ObjectCreator - loads data for multiple objects
		/// </summary>
		/// <param name="idsOfObjects">parent object reference</param>
		/// <param name="session">session used to identify environment</param>
		/// <returns></returns>
		/// <remarks>For internal use only</remarks>
		internal static Dictionary<long, NamedObjectBase> LoadObjects(List<long> idsOfObjects, Session session)
		{
			// Cached proxies are reused and only the rest are fetched, in one LoadMultiple call.
			// Example: ids [5, 7, 9] with 7 cached give 7 from the cache and send [5, 9]; if the
			// service returns null for 9, the result holds only 5 and 7.
			var dictObjs = new Dictionary<long, NamedObjectBase>(idsOfObjects.Count);
			Dictionary<long, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ComponentPackage> dictData = null;
			//re-instantiate existing proxy instances
			foreach (var idOfObject in idsOfObjects)
			{
				// Ids must be distinct. A repeated cached id would reach Dictionary.Add twice and
				// throw ArgumentException.
				var proxyInstance = session.ObjectCache.GetServerObject(idOfObject) as ComponentPackage;
				if (proxyInstance != null)
					dictObjs.Add(idOfObject, proxyInstance);
			}
			foreach (var dictObj in dictObjs)
			{
				// Removes the cached ids from the caller's own list, so after the call
				// idsOfObjects holds only the ids that were sent to the service.
				idsOfObjects.Remove(dictObj.Key);
			}
			//this is called so we can modify the Session.IsServiceAlive so the polling thread will exit if needed.
			if (idsOfObjects.Count > 0)
			{
				// This static path has no LockObject and runs on the passed session. Otherwise its
				// retry loop matches the instance methods.
				var count = 0;
				while (count < session.MaxNumberOfRetryAttempts)
				{
					try
					{
						if (session.IsServiceAlive || (session.IsInitializing))
						{
							// One round trip returns the remaining packages as a dictionary keyed
							// by OID.
							dictData = SessionManager.GetChannel<Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IComponentPackage>("IComponentPackage", session).LoadMultiple(idsOfObjects);
							session.IsServiceAlive = true;
							break;
						}
						ReliableChannelHelper.ForceCheckAlive(session, ref count);
					}
					catch (CommunicationException ex)
					{
						ReliableChannelHelper.HandleCommunicationError(ref count, ex, session);
					}
					catch (System.Net.Sockets.SocketException socketException)
					{
						ReliableChannelHelper.HandleCommunicationError(ref count, socketException, session);
					}
					catch (Exception ex)
					{
						Logger.DoLog(
							"ComponentPackage.LoadObjects(List<long> idsOfObjects, ProxyArch.Session session): Got exception!",
							Logger.LogLevel.Error, ex);
						// Unexpected exceptions are logged and rethrown, so the caller gets no
						// partial result.
						throw;
					}
				}
			}

			// dictData stays null when nothing had to be fetched or the loop ended without a
			// result. In that case only the cached proxies are returned.
			if (dictData != null)
			{
				foreach (var kvp in dictData)
				{
					// Null values from the service are skipped, so a missing package is absent
					// from the result instead of being mapped to null.
					if (kvp.Value != null)
					{
						// The data constructor runs LoadData, which also puts the new proxy into
						// the session's object cache for later calls.
						var objDataType = new ComponentPackage(kvp.Value, session);
						dictObjs.Add(kvp.Key, objDataType);
					}
				}
			}
			// Keys are the requested OIDs. The order follows insertion, with cached entries first.
			return dictObjs;
		}

		/// <summary>
		/// private method to use for connecting to service via WCF channel.
		/// </summary>
		/// <param name="nOid">database oid of object to load from</param>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
		private void Load(long nOid)
		{
			// Loads by OID under LockObject. Unlike the constructors that create records, it opens
			// no transaction scope.
			var count = 0;
			lock (LockObject)
			{
				while (count < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if (SessionInstance.IsServiceAlive || (SessionInstance.IsInitializing))
						{
							// LoadNi_Long returns the data contract for the OID, and LoadData
							// applies it to this fresh instance.
							LoadData(GetChannel().LoadNi_Long(nOid));
							SessionInstance.IsServiceAlive = true;
							break;
						}
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref count);
					}
					catch (CommunicationException ex)
					{
						ReliableChannelHelper.HandleCommunicationError(ref count, ex, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException socketException)
					{
						ReliableChannelHelper.HandleCommunicationError(ref count, socketException,
							SessionInstance);
					}
					catch (Exception ex)
					{
						Logger.DoLog("ComponentPackage.Load(int nOid): Got exception!", Logger.LogLevel.Error, ex);
						throw;
					}
				}
			}
		}

		/// <summary>
		/// private method to use for connecting to service via WCF channel.
		/// </summary>
		/// <param name="strPath">Path to the Folder that the object currently resides in.</param>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
		private void Load(string strPath)
		{
			// Path variant of Load. Only the service call differs, and the data takes the same
			// LoadData path.
			var count = 0;
			lock (LockObject)
			{
				while (count < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if (SessionInstance.IsServiceAlive || (SessionInstance.IsInitializing))
						{
							// The service resolves strPath to the object and returns its data.
							LoadData(GetChannel().LoadNi(strPath));
							SessionInstance.IsServiceAlive = true;
							break;
						}
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref count);
					}
					catch (CommunicationException ex)
					{
						ReliableChannelHelper.HandleCommunicationError(ref count, ex, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException socketException)
					{
						ReliableChannelHelper.HandleCommunicationError(ref count, socketException,
							SessionInstance);
					}
					catch (Exception ex)
					{
						Logger.DoLog("ComponentPackage.Load(string strPath): Got exception!", Logger.LogLevel.Error, ex);
						throw;
					}
				}
			}
		}

		/// <summary>
		/// This method will be called from LoadData method of the derived class, for loading data to this class.
		/// </summary>
		/// <param name="data">(Contracts.Data.Architecture.BaseClasses.ObjectBase)</param>
		internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data)
		{
			// Entry point used by the base class. Data of any other contract type yields null from
			// the as-cast and is ignored without an error.
			var objBase = data as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ComponentPackage;
			if (objBase != null)
			{
				LoadData(objBase);
			}
		}

		/// <summary>
		/// Method to call when loading/initializing object from service data
		/// </summary>
		/// <param name="data">service object used to initialize object</param>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
		internal void LoadData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ComponentPackage data)
		{
			// The whole load runs under LockObject, so setters and notifications on other threads
			// never see a half-loaded object.
			lock (LockObject)
			{
				Logger.DoLog("Loading ComponentPackage with OID: {0}", data.OID_Long);

				// Resource objects are loaded only once. Later calls return before touching any
				// field, so reloading a loaded resource object changes nothing.
				if (IsLoaded && IsResourceObject)
				{
					return;
				}
				// IsLoaded stays false until the end, so an exception part way through leaves the
				// object marked as not loaded.
				IsLoaded = false;

				// A negative OID that has an entry in the session's MapOids is replaced, in the
				// data contract itself, by the mapped OID before use. For example, an entry
				// mapping -3 to 1205 makes the object and its cache entry use 1205. A negative OID
				// without an entry is kept as it is.
				if (data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey((long)(data.OID_Long)))
				{
					data.OID_Long = SessionInstance.MapOids[(long)(data.OID_Long)];
				}


				// The OID is set before base.LoadData and the cache registration, both of which
				// run with this object's OID already in place.
				SetOid((long)(data.OID_Long));

				// Inherited fields are loaded first, then the ones declared here.
				base.LoadData(data);

				// Registers this instance under its OID. LoadObjects and later lookups find and
				// reuse it through this entry.
				SessionInstance.ObjectCache.AddNamedObject(OID_Long, this);

				// Plain values are copied one to one. The RangeValue limits on the properties are
				// not applied here.
				_fieldOffsetX = data.OffsetX;
				_fieldOffsetY = data.OffsetY;
				_fieldOffsetZ = data.OffsetZ;
				_fieldAngle = data.Angle;
				_fieldToleranceX = data.ToleranceX;
				_fieldToleranceY = data.ToleranceY;
				_fieldToleranceZ = data.ToleranceZ;
				_fieldToleranceAngle = data.ToleranceAngle;
				_fieldOffsetFiducialX = data.OffsetFiducialX;
				_fieldOffsetFiducialY = data.OffsetFiducialY;
				_fieldOffsetBarcodeFiducialX = data.OffsetBarcodeFiducialX;
				_fieldOffsetBarcodeFiducialY = data.OffsetBarcodeFiducialY;
				_fieldBulkFeederXParameterIndex = data.BulkFeederXParameterIndex;
				_fieldCustomWaitingTime = data.CustomWaitingTime;
				_fieldXFeederTravelProfile = data.XFeederTravelProfile;
				_fieldPitch = data.Pitch;
				_fieldWaitTime = data.WaitTime;

				// The concrete proxy kind is chosen from ObjectType_Int. Matrix tray feeder types
				// go through GetOrCreateServer; the other four kinds go through GetOrCreateStatic.
				// If the code matches none of the five, the field keeps the value it held before
				// this load.
				if (data.DefaultFeederType != null)
				{
					if (data.DefaultFeederType.ObjectType_Int == (int)ObjectType.LinearFeederType)
						_fieldDefaultFeederType = ObjectInstanceHelper.GetOrCreateStatic<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LinearFeederType, LinearFeederType>(SessionInstance, (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LinearFeederType)data.DefaultFeederType);
					if (data.DefaultFeederType.ObjectType_Int == (int)ObjectType.MatrixTrayFeederType)
						_fieldDefaultFeederType = ObjectInstanceHelper.GetOrCreateServer<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.MatrixTrayFeederType, MatrixTrayFeederType>(SessionInstance, (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.MatrixTrayFeederType)data.DefaultFeederType);
					if (data.DefaultFeederType.ObjectType_Int == (int)ObjectType.TapeFeederType)
						_fieldDefaultFeederType = ObjectInstanceHelper.GetOrCreateStatic<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TapeFeederType, TapeFeederType>(SessionInstance, (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TapeFeederType)data.DefaultFeederType);
					if (data.DefaultFeederType.ObjectType_Int == (int)ObjectType.TrayFeederType)
						_fieldDefaultFeederType = ObjectInstanceHelper.GetOrCreateStatic<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayFeederType, TrayFeederType>(SessionInstance, (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayFeederType)data.DefaultFeederType);
					if (data.DefaultFeederType.ObjectType_Int == (int)ObjectType.ProcessingFeederType)
						_fieldDefaultFeederType = ObjectInstanceHelper.GetOrCreateStatic<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ProcessingFeederType, ProcessingFeederType>(SessionInstance, (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ProcessingFeederType)data.DefaultFeederType);
				}
				else
					_fieldDefaultFeederType = null;

				// Only the OID is stored. Clearing the cached proxy makes the FiducialType getter
				// resolve it again from the coupler on its next access.
				_fieldFiducialTypeId.SetOID(data.FiducialType_Long, SessionInstance);
				_fieldFiducialType = null;


				// On the first load the dictionary proxy is created. Resource objects get one
				// without an association id or handlers, so editing their comments is not
				// forwarded to the server.
				if (_fieldComments == null)
				{
					var keyParameters = new List<bool>();
					keyParameters.Add(false);
					if (IsResourceObject)
					{
						_fieldComments = new DictionaryProxy<int, string>(SessionInstance, this, false, keyParameters);
					}
					else
					{
						_fieldComments = new DictionaryProxy<int, string>(SessionInstance, this,
															AssociationId.ComponentPackage_m_spComments, false, keyParameters);
						// For other objects, adding, removing and clearing through the proxy raise
						// these events, and their handlers send each change to the server.
						_fieldComments.DictionaryAdding += OnCommentsAdding;
						_fieldComments.DictionaryRemoving += OnCommentsRemoving;
						_fieldComments.DictionaryClearing += OnCommentsClearing;
					}
					// Each record maps a comment key to a pair of the collection-record OID and
					// the comment text. AddInternal stores both without raising the server events.
					if (data.Comments_CR_Long != null)
					{
						foreach (var collectionRecord in data.Comments_CR_Long)
						{
							var key = collectionRecord.Key;
							var pair = collectionRecord.Value;
							// load collection remote object
							var value = pair.Value;
							var oidOfCollectionRecord = pair.Key;
							var object2 = value;
							_fieldComments.AddInternal(key, object2, oidOfCollectionRecord);
						}
					}
				}
				else if (data.Comments_CR_Long != null)
				{
					// remove items which no longer exist
					var collectionRecordKeysNotStillActive = CollectionHelper.GetItemsToBeRemovedSimple<string, int, string, int>(ref _fieldComments, data.Comments_CR_Long);

					// On later loads the dictionary is reconciled with the data. Keys from
					// GetItemsToBeRemovedSimple start as removal candidates, records with the same
					// key and record OID are skipped, and a key now backed by another record is
					// replaced. Example: local {1:r10, 2:r11} and data {2:r12, 3:r13} re-add 2 and
					// add 3, and 1 is removed if the helper listed it.
					foreach (var collectionRecord in data.Comments_CR_Long)
					{
						var key = collectionRecord.Key;
						var pair = collectionRecord.Value;
						// load collection remote object
						var value = pair.Value;
						var oidOfCollectionRecord = pair.Key;
						var object2 = value;
						// An unchanged record keeps its entry, and nothing is done for it.
						if (_fieldComments.ContainsCollectionRecord(key, oidOfCollectionRecord))
							continue;

						if (_fieldComments.ContainsKey(key))
						{
							// an object was previously referenced at this index - it must have been
							// swapped - we will remove it from the active list and let it be re-added
							_fieldComments.RemoveInternal(key);
							// Taking the key off the candidate list keeps the final removal pass
							// from deleting the entry that is re-added just below.
							collectionRecordKeysNotStillActive.Remove(key);
						}

						// AddInternal updates only the local proxy. No server call is made while
						// loading.
						_fieldComments.AddInternal(key, object2, oidOfCollectionRecord);
					}

					// finally remove items which no longer exist
					foreach (var key in collectionRecordKeysNotStillActive)
						_fieldComments.RemoveInternal(key);
				}
				else
					_fieldComments.ClearInternal();


				// External links use the same first-load/later-load split as comments, but as an
				// ordered list whose handlers also cover swapping and moving.
				if (_fieldExternalLinks == null)
				{
					if (IsResourceObject)
					{
						// Resource objects get a list without an association id or handlers, as
						// with the comments.
						_fieldExternalLinks = new ListProxy<ExternalLink>(SessionInstance, this, false, false);
					}
					else
					{
						_fieldExternalLinks = new ListProxy<ExternalLink>(SessionInstance, this,
															AssociationId.ComponentPackage_m_spExternalLinks, false, false);
						_fieldExternalLinks.ListAdding += OnExternalLinksAdding;
						_fieldExternalLinks.ListRemoving += OnExternalLinksRemoving;
						_fieldExternalLinks.ListClearing += OnExternalLinksClearing;
						_fieldExternalLinks.ListSwapping += OnExternalLinksSwapping;
						_fieldExternalLinks.ListMoving += OnExternalLinksMoving;
					}

					if (data.ExternalLinks != null)
					{
						foreach (var collectionRecord in data.ExternalLinks)
						{
							// Each record becomes a non-server proxy tied to this list and
							// association. AddInternal receives -1 as the record index.
							var collectionProxyInstance =
								ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ExternalLink, ExternalLink>(SessionInstance,
																											collectionRecord,
																											_fieldExternalLinks,
																											AssociationId.ComponentPackage_m_spExternalLinks, false);
							_fieldExternalLinks.AddInternal(collectionProxyInstance, -1);
						}
					}
				}
				else if (data.ExternalLinks != null)
				{
					// Existing entries that can be reused come back keyed by their position in
					// data.ExternalLinks. Those are refreshed with LoadData, and every other
					// position gets a proxy from GetOrCreateNonserver.
					var newCollectionRecords = CollectionHelper.GetNewIndexesAndObjects(_fieldExternalLinks, 
														data.ExternalLinks);

					// The new order is built in full first and then applied in one SyncInternal
					// call, so the list ends up with the data's length and order. Three records
					// give exactly three entries, at positions 0, 1 and 2.
					var collection = new List<ExternalLink>(data.ExternalLinks.Count);
					var index = 0;

					foreach (var collectionRecord in data.ExternalLinks)
					{
						ExternalLink collectionProxyInstance = null;

						// index counts positions in data.ExternalLinks, which matches how the
						// reusable entries are keyed.
						if (newCollectionRecords.ContainsKey(index))
						{
							collectionProxyInstance = newCollectionRecords[index];
							collectionProxyInstance.LoadData(collectionRecord);
						}
						else
							collectionProxyInstance =
								ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ExternalLink, ExternalLink>(SessionInstance,
																											collectionRecord,
																											_fieldExternalLinks,
																											AssociationId.ComponentPackage_m_spExternalLinks, false);

						collection.Add(collectionProxyInstance);

						index++;
					}

					// SyncInternal replaces the list content locally without raising the server
					// events.
					_fieldExternalLinks.SyncInternal(collection);
				}
				else
				{
					// When the data has no link records, the local list is emptied, again without
					// server calls.
					_fieldExternalLinks.ClearInternal();
				}

				// Handled like the fiducial: only the OID is stored, and the resolved proxy is
				// cleared for lazy re-resolution.
				_fieldBarcodeFiducialTypeId.SetOID(data.BarcodeFiducialType_Long, SessionInstance);
				_fieldBarcodeFiducialType = null;

				// The object type, the completion hook and IsLoaded are set last, after every
				// field and collection holds the new data.
				UpdateObjectType(ObjectType.ComponentPackage);
				OnLoadDataComplete(data);
				IsLoaded = true;
			}
		}

		/// <summary>
		/// Internal use only.
		/// </summary>
		internal override void ReloadInitialize()
		{
			// Makes a single attempt with no retry loop and no liveness check. Every exception,
			// communication errors included, is logged and rethrown.
			try
			{
				lock (LockObject)
				{
					// Fetches by the OID this object already has, so it must have been loaded or
					// created before.
					var data = GetChannel().LoadNi_Long(OID_Long);
					LoadData(data);
					SessionInstance.IsServiceAlive = true;
				}
			}
			catch (Exception ex)
			{
				Logger.DoLog("ComponentPackage.ReloadInitialize(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		/// <summary>
		/// This method reloads all the attributes from underlying business/database layer.
		/// </summary>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
		public override void Reload()
		{
			// Fetches fresh data by the current OID and applies it through LoadData, with the
			// usual retries. For a resource object that is already loaded, LoadData returns early
			// and nothing changes.
			using (new Log4NetRuntimeContextScope("Reload"))
			{
				var count = 0;
				lock (LockObject)
				{
					while (count < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (SessionInstance.IsServiceAlive || (SessionInstance.IsInitializing))
							{
								// LoadData reconciles the existing collection proxies instead of
								// replacing them, so references held by callers stay valid.
								var data = GetChannel().LoadNi_Long(OID_Long);
								LoadData(data);
								SessionInstance.IsServiceAlive = true;
								break;
							}
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref count);
						}
						catch (CommunicationException ex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref count, ex, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException socketException)
						{
							ReliableChannelHelper.HandleCommunicationError(ref count, socketException,
								SessionInstance);
						}
						catch (Exception ex)
						{
							Logger.DoLog("ComponentPackage.Reload(): Got exception!", Logger.LogLevel.Error, ex);
							throw;
						}
					}
				}
			}
		}
		#endregion

		#region add/remove collection methods

		/// <summary>
		/// Adds a GlobalComment to the Comments collection.
		/// </summary>
		/// <param name="sender">proxy sending event</param>
		/// <param name="args">DictionaryChangeArgs</param>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
		private long OnCommentsAdding(object sender, DictionaryChangeArgs args)
		{
			// Raised by the comments dictionary when an entry is added. It sends key and text to
			// the server and returns the server's long result to the dictionary. The casts throw
			// if args carries a key or value of another type.
			using (new Log4NetRuntimeContextScope("OnCommentsAdding"))
			{
				// The -1 is always overwritten by the server result. If the call throws, the
				// exception leaves the method before any return.
				var returnObj = (long)(-1);
				using (var ts = new TransactionScope(SessionInstance))
				{
					lock (LockObject)
					{
						// Collection changes have no retry loop. They run once, inside the
						// transaction scope and under LockObject.
						returnObj = GetChannel().CommentsAdd2_Long(OID_Long, (int)(args.Key), (string)(args.Value));
					}
					ts.Commit();
				}
				return returnObj;
			}
		}

		/// <summary>
		/// Removes a GlobalComment from the Comments collection.
		/// </summary>
		/// <param name="sender">proxy sending event</param>
		/// <param name="args">DictionaryChangeArgs</param>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
		private long OnCommentsRemoving(object sender, DictionaryChangeArgs args)
		{
			// Sends the removal of the comment with this key. It always returns -1, since the
			// remove call gives no result.
			using (new Log4NetRuntimeContextScope("OnCommentsRemoving"))
			{
				var returnObj = (long)(-1);
				using (var ts = new TransactionScope(SessionInstance))
				{
					lock (LockObject)
					{
						// Only the key identifies the entry. The comment text in args is not used.
						GetChannel().CommentsRemove_Long(OID_Long, (int)(args.Key));
					}
					ts.Commit();
				}
				return returnObj;
			}
		}

		/// <summary>
		/// Clears the Comments collection.
		/// </summary>
		/// <param name="sender">proxy sending event</param>
		/// <param name="args">DictionaryChangeArgs</param>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
		private long OnCommentsClearing(object sender, DictionaryChangeArgs args)
		{
			// Clears every comment of this package on the server. The args are unused and -1 is
			// returned.
			using (new Log4NetRuntimeContextScope("OnCommentsClearing"))
			{
				var returnObj = (long)(-1);
				using (var ts = new TransactionScope(SessionInstance))
				{
					lock (LockObject)
					{
						GetChannel().CommentsClear_Long(OID_Long);
					}
					ts.Commit();
				}
				return returnObj;
			}
		}

		/// <summary>
		/// Adds a ExternalLink to the ExternalLinks collection.
		/// </summary>
		/// <param name="sender">proxy sending event</param>
		/// <param name="args">ListChangeArgs</param>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
		private long OnExternalLinksAdding(object sender, ListChangeArgs args)
		{
			// The added link must belong to this session, and that is checked before the lock is
			// taken. The server associates the link by its own OID. The method returns -1.
			using (new Log4NetRuntimeContextScope("OnExternalLinksAdding"))
			{
				var returnObj = (long)(-1);
				using (var ts = new TransactionScope(SessionInstance))
				{
					ValidateObjectSessionInstances(args.Item);
					lock (LockObject)
					{
						// The cast requires args.Item to be an ExternalLink, otherwise
						// InvalidCastException is thrown.
						GetChannel().ExternalLinksAdd_Long(OID_Long, ((ExternalLink)(args.Item)).OID_Long);
					}
					ts.Commit();
				}
				return returnObj;
			}
		}

		/// <summary>
		/// Remove a ExternalLink from the ExternalLinks collection.
		/// </summary>
		/// <param name="sender">proxy sending event</param>
		/// <param name="args">ListChangeArgs</param>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
		private long OnExternalLinksRemoving(object sender, ListChangeArgs args)
		{
			// The server removes by position, which is read from ExternalLinks.IndexOf at the
			// moment the event is raised.
			using (new Log4NetRuntimeContextScope("OnExternalLinksRemoving"))
			{
				var returnObj = (long)(-1);
				using (var ts = new TransactionScope(SessionInstance))
				{
					lock (LockObject)
					{
						GetChannel().ExternalLinksRemove_Long(OID_Long, ExternalLinks.IndexOf((ExternalLink)(args.Item)));
					}
					ts.Commit();
				}
				return returnObj;
			}
		}

		/// <summary>
		/// Clears the ExternalLinks collection.
		/// </summary>
		/// <param name="sender">proxy sending event</param>
		/// <param name="args">ListChangeArgs</param>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
		private long OnExternalLinksClearing(object sender, ListChangeArgs args)
		{
			// Clears all links of this package on the server and returns -1.
			using (new Log4NetRuntimeContextScope("OnExternalLinksClearing"))
			{
				var returnObj = (long)(-1);
				using (var ts = new TransactionScope(SessionInstance))
				{
					lock (LockObject)
					{
						GetChannel().ExternalLinksClear_Long(OID_Long);
					}
					ts.Commit();
				}
				return returnObj;
			}
		}

		/// <summary>
		/// Swap indexes
		/// </summary>
		/// <param name="sender">proxy sending event</param>
		/// <param name="args">ListChangeArgs</param>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
		private long OnExternalLinksSwapping(object sender, ListChangeArgs args)
		{
			// Value1 and Value2 are the two positions to swap. They are passed through unchanged.
			using (new Log4NetRuntimeContextScope("OnExternalLinksSwapping"))
			{
				var returnObj = (long)(-1);
				using (var ts = new TransactionScope(SessionInstance))
				{
					lock (LockObject)
					{
						GetChannel().ExternalLinksSwap_Long(OID_Long, args.Value1, args.Value2);
					}
					ts.Commit();
				}
				return returnObj;
			}
		}

		/// <summary>
		/// Move object index in list
		/// </summary>
		/// <param name="sender">proxy sending event</param>
		/// <param name="args">ListChangeArgs</param>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
		private long OnExternalLinksMoving(object sender, ListChangeArgs args)
		{
			// Passes the two positions from args to the server move call in the order the list
			// supplies them.
			using (new Log4NetRuntimeContextScope("OnExternalLinksMoving"))
			{
				var returnObj = (long)(-1);
				using (var ts = new TransactionScope(SessionInstance))
				{
					lock (LockObject)
					{
						GetChannel().ExternalLinksMove_Long(OID_Long, args.Value1, args.Value2);
					}
					ts.Commit();
				}
				return returnObj;
			}
		}

		#endregion

		/// <summary>
		/// Use this property to adjust the x coordinate from which a component will be picked up in a feeder (X is the direction of board travel).  Values set in this property will  overwrite values set in IFeederOffset's ComponentLocationX property.
		/// </summary>
		[RangeValue(-999.999, 999.999), DefaultValue(0),
		Documentation("Use this property to adjust the x coordinate from which a component will be picked up in a feeder (X is the direction of board travel).  Values set in this property will  overwrite values set in IFeederOffset's ComponentLocationX property."), Model(true),
		PropertyStereoType(PropertyType.Primitive)]
		public double OffsetX
		{
			// Returns the cached value without a server call. It reflects the last LoadData,
			// setter, notification or undo.
			get
			{
				return _fieldOffsetX;
			}
			set
			{
				using (new Log4NetRuntimeContextScope("set_double OffsetX"))
				{
					// An unchanged value skips the server call. double.Equals treats NaN as equal
					// to NaN, so a second NaN assignment is skipped too.
					if (_fieldOffsetX.Equals(value))
					{
						return;
					}
					// All setters share this shape: transaction scope outside, LockObject inside
					// it, retry loop within the lock, Commit after the loop.
					using (var ts = new TransactionScope(SessionInstance))
					{
						var count = 0;
						lock (LockObject)
						{
							while (count < SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									if (SessionInstance.IsServiceAlive || (SessionInstance.IsInitializing))
									{
										// Order is server first, then rollback record, then local
										// field. If the server call throws, neither the rollback
										// log nor the cached value has changed.
										GetChannel().set_OffsetX_Long(OID_Long, (double)(value));
										// RollbackManager gets the old value before it is
										// overwritten, so the transaction can put it back.
										RollbackManager.Set(_fieldOffsetX, PropertyId.ComponentPackage_OffsetX, this);
										_fieldOffsetX = value;
										SessionInstance.IsServiceAlive = true;
										break;
									}
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref count);
								}
								catch (CommunicationException ex)
								{
									ReliableChannelHelper.HandleCommunicationError(ref count, ex, SessionInstance);
								}
								catch (System.Net.Sockets.SocketException socketException)
								{
									ReliableChannelHelper.HandleCommunicationError(ref count, socketException,
										SessionInstance);
								}
								catch (Exception ex)
								{
									Logger.DoLog("ComponentPackage:double OffsetX: Got exception!",
										Logger.LogLevel.Error, ex);
									throw;
								}
							}
						}
						// The RangeValue of -999.999 to 999.999 is not checked here. Any value is
						// sent as is.
						ts.Commit();
					}
				}
			}
		}

		/// <summary>
		/// Use this property to adjust the y coordinate from which a component will be picked up in a feeder (Y is perpendicular to the direction of board travel).  Values set in this property will overwrite values set in IFeederOffset's ComponentLocationY property
		/// </summary>
		[RangeValue(-999.999, 999.999), DefaultValue(0),
		Documentation("Use this property to adjust the y coordinate from which a component will be picked up in a feeder (Y is perpendicular to the direction of board travel).  Values set in this property will overwrite values set in IFeederOffset's ComponentLocationY property"), Model(true),
		PropertyStereoType(PropertyType.Primitive)]
		public double OffsetY
		{
			// Cached value, as for OffsetX.
			get
			{
				return _fieldOffsetY;
			}
			set
			{
				using (new Log4NetRuntimeContextScope("set_double OffsetY"))
				{
					// Same early return and server-first order as OffsetX. Only the channel method
					// and the property id differ.
					if (_fieldOffsetY.Equals(value))
					{
						return;
					}
					using (var ts = new TransactionScope(SessionInstance))
					{
						var count = 0;
						lock (LockObject)
						{
							while (count < SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									if (SessionInstance.IsServiceAlive || (SessionInstance.IsInitializing))
									{
										// The server receives the new value before anything local
										// changes.
										GetChannel().set_OffsetY_Long(OID_Long, (double)(value));
										RollbackManager.Set(_fieldOffsetY, PropertyId.ComponentPackage_OffsetY, this);
										_fieldOffsetY = value;
										SessionInstance.IsServiceAlive = true;
										break;
									}
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref count);
								}
								catch (CommunicationException ex)
								{
									ReliableChannelHelper.HandleCommunicationError(ref count, ex, SessionInstance);
								}
								catch (System.Net.Sockets.SocketException socketException)
								{
									ReliableChannelHelper.HandleCommunicationError(ref count, socketException,
										SessionInstance);
								}
								catch (Exception ex)
								{
									Logger.DoLog("ComponentPackage:double OffsetY: Got exception!",
										Logger.LogLevel.Error, ex);
									throw;
								}
							}
						}
						ts.Commit();
					}
				}
			}
		}

		/// <summary>
		/// Use this property to adjust the Z coordinate (height) from which a component will be picked up in a feeder.  Values set in this property will overwrite values set in IFeederOffset's ComponentLocationZ property
		/// </summary>
		[RangeValue(-999.999, 999.999), DefaultValue(0),
		Documentation("Use this property to adjust the Z coordinate (height) from which a component will be picked up in a feeder.  Values set in this property will overwrite values set in IFeederOffset's ComponentLocationZ property"), Model(true),
		PropertyStereoType(PropertyType.Primitive)]
		public double OffsetZ
		{
			// Cached height offset. It changes through this setter, LoadData, notifications and
			// undo.
			get
			{
				return _fieldOffsetZ;
			}
			set
			{
				using (new Log4NetRuntimeContextScope("set_double OffsetZ"))
				{
					// Skips the server entirely when the value is the same.
					if (_fieldOffsetZ.Equals(value))
					{
						return;
					}
					using (var ts = new TransactionScope(SessionInstance))
					{
						var count = 0;
						lock (LockObject)
						{
							while (count < SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									if (SessionInstance.IsServiceAlive || (SessionInstance.IsInitializing))
									{
										// The rollback entry uses the same property id that
										// IUndo.Undo switches on to restore the field.
										GetChannel().set_OffsetZ_Long(OID_Long, (double)(value));
										RollbackManager.Set(_fieldOffsetZ, PropertyId.ComponentPackage_OffsetZ, this);
										_fieldOffsetZ = value;
										SessionInstance.IsServiceAlive = true;
										break;
									}
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref count);
								}
								catch (CommunicationException ex)
								{
									ReliableChannelHelper.HandleCommunicationError(ref count, ex, SessionInstance);
								}
								catch (System.Net.Sockets.SocketException socketException)
								{
									ReliableChannelHelper.HandleCommunicationError(ref count, socketException,
										SessionInstance);
								}
								catch (Exception ex)
								{
									Logger.DoLog("ComponentPackage:double OffsetZ: Got exception!",
										Logger.LogLevel.Error, ex);
									throw;
								}
							}
						}
						ts.Commit();
					}
				}
			}
		}

		/// <summary>
		/// Angle as expressed in radians to adjust for the component's angle in a feeder. Default: 0.0.   Note: Values set in this property will overwrite values set in IFeederOffset's Angle property.
		/// </summary>
		[DefaultValue(0),
		Documentation("Angle as expressed in radians to adjust for the component's angle in a feeder. Default: 0.0.   Note: Values set in this property will overwrite values set in IFeederOffset's Angle property."), Model(true),
		PropertyStereoType(PropertyType.Primitive)]
		public double Angle
		{
			// Stored in whatever unit the caller supplies. AngleDegrees is the only member that
			// converts.
			get
			{
				return _fieldAngle;
			}
			set
			{
				using (new Log4NetRuntimeContextScope("set_double Angle"))
				{
					// An unchanged angle, which includes one set through AngleDegrees that
					// converts to the current value, makes no server call.
					if (_fieldAngle.Equals(value))
					{
						return;
					}
					using (var ts = new TransactionScope(SessionInstance))
					{
						var count = 0;
						lock (LockObject)
						{
							while (count < SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									if (SessionInstance.IsServiceAlive || (SessionInstance.IsInitializing))
									{
										// The angle is sent without conversion.
										GetChannel().set_Angle_Long(OID_Long, (double)(value));
										RollbackManager.Set(_fieldAngle, PropertyId.ComponentPackage_Angle, this);
										_fieldAngle = value;
										SessionInstance.IsServiceAlive = true;
										break;
									}
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref count);
								}
								catch (CommunicationException ex)
								{
									ReliableChannelHelper.HandleCommunicationError(ref count, ex, SessionInstance);
								}
								catch (System.Net.Sockets.SocketException socketException)
								{
									ReliableChannelHelper.HandleCommunicationError(ref count, socketException,
										SessionInstance);
								}
								catch (Exception ex)
								{
									Logger.DoLog("ComponentPackage:double Angle: Got exception!",
										Logger.LogLevel.Error, ex);
									throw;
								}
							}
						}
						ts.Commit();
					}
				}
			}
		}

		/// <summary>
		/// Maximum acceptable deviation (in mm) a component in a reserve is permitted by the vision system along the x axis (direction of board travel).  Values set in this property will overwrite those in IFeederOffset's PackXTolerance.
		/// </summary>
		[RangeValue(0.001, 350), DefaultValue(0.5),
		Documentation("Maximum acceptable deviation (in mm) a component in a reserve is permitted by the vision system along the x axis (direction of board travel).  Values set in this property will overwrite those in IFeederOffset's PackXTolerance."), Model(true),
		PropertyStereoType(PropertyType.Primitive)]
		public double ToleranceX
		{
			// Cached tolerance. It starts at 0.5 until LoadData runs.
			get
			{
				return _fieldToleranceX;
			}
			set
			{
				using (new Log4NetRuntimeContextScope("set_double ToleranceX"))
				{
					// The RangeValue of 0.001 to 350 is metadata only, so a value outside it is
					// still sent to the server.
					if (_fieldToleranceX.Equals(value))
					{
						return;
					}
					using (var ts = new TransactionScope(SessionInstance))
					{
						var count = 0;
						lock (LockObject)
						{
							while (count < SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									if (SessionInstance.IsServiceAlive || (SessionInstance.IsInitializing))
									{
										// Server update first, so a failed call leaves the cached
										// tolerance unchanged.
										GetChannel().set_ToleranceX_Long(OID_Long, (double)(value));
										RollbackManager.Set(_fieldToleranceX, PropertyId.ComponentPackage_ToleranceX, this);
										_fieldToleranceX = value;
										SessionInstance.IsServiceAlive = true;
										break;
									}
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref count);
								}
								catch (CommunicationException ex)
								{
									ReliableChannelHelper.HandleCommunicationError(ref count, ex, SessionInstance);
								}
								catch (System.Net.Sockets.SocketException socketException)
								{
									ReliableChannelHelper.HandleCommunicationError(ref count, socketException,
										SessionInstance);
								}
								catch (Exception ex)
								{
									Logger.DoLog("ComponentPackage:double ToleranceX: Got exception!",
										Logger.LogLevel.Error, ex);
									throw;
								}
							}
						}
						ts.Commit();
					}
				}
			}
		}

		/// <summary>
		/// Maximum acceptable deviation (in mm) a component in a reserve is permitted by the vision system along the y axis (perpendicular to the direction of board travel).  Values set in this property will overwrite those in IFeederOffset's PackYTolerance.
		/// </summary>
		[RangeValue(0.001, 350), DefaultValue(0.5),
		Documentation("Maximum acceptable deviation (in mm) a component in a reserve is permitted by the vision system along the y axis (perpendicular to the direction of board travel).  Values set in this property will overwrite those in IFeederOffset's PackYTolerance."), Model(true),
		PropertyStereoType(PropertyType.Primitive)]
		public double ToleranceY
		{
			// Cached Y tolerance, starting at 0.5 like X.
			get
			{
				return _fieldToleranceY;
			}
			set
			{
				using (new Log4NetRuntimeContextScope("set_double ToleranceY"))
				{
					if (_fieldToleranceY.Equals(value))
					{
						return;
					}
					using (var ts = new TransactionScope(SessionInstance))
					{
						var count = 0;
						lock (LockObject)
						{
							while (count < SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									if (SessionInstance.IsServiceAlive || (SessionInstance.IsInitializing))
									{
										// Same server-first sequence as ToleranceX.
										GetChannel().set_ToleranceY_Long(OID_Long, (double)(value));
										RollbackManager.Set(_fieldToleranceY, PropertyId.ComponentPackage_ToleranceY, this);
										_fieldToleranceY = value;
										SessionInstance.IsServiceAlive = true;
										break;
									}
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref count);
								}
								catch (CommunicationException ex)
								{
									ReliableChannelHelper.HandleCommunicationError(ref count, ex, SessionInstance);
								}
								catch (System.Net.Sockets.SocketException socketException)
								{
									ReliableChannelHelper.HandleCommunicationError(ref count, socketException,
										SessionInstance);
								}
								catch (Exception ex)
								{
									Logger.DoLog("ComponentPackage:double ToleranceY: Got exception!",
										Logger.LogLevel.Error, ex);
									throw;
								}
							}
						}
						ts.Commit();
					}
				}
			}
		}

		/// <summary>
		/// Maximum acceptable deviation (in mm) a component in a reserve is permitted by the vision system along the z axis.
		/// </summary>
		[RangeValue(0.001, 350), DefaultValue(0.5),
		Documentation("Maximum acceptable deviation (in mm) a component in a reserve is permitted by the vision system along the z axis."), Model(true),
		PropertyStereoType(PropertyType.Primitive)]
		public double ToleranceZ
		{
			// Cached Z tolerance.
			get
			{
				return _fieldToleranceZ;
			}
			set
			{
				using (new Log4NetRuntimeContextScope("set_double ToleranceZ"))
				{
					if (_fieldToleranceZ.Equals(value))
					{
						return;
					}
					using (var ts = new TransactionScope(SessionInstance))
					{
						var count = 0;
						lock (LockObject)
						{
							while (count < SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									if (SessionInstance.IsServiceAlive || (SessionInstance.IsInitializing))
									{
										// The old value goes to RollbackManager only after the
										// server accepted the new one.
										GetChannel().set_ToleranceZ_Long(OID_Long, (double)(value));
										RollbackManager.Set(_fieldToleranceZ, PropertyId.ComponentPackage_ToleranceZ, this);
										_fieldToleranceZ = value;
										SessionInstance.IsServiceAlive = true;
										break;
									}
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref count);
								}
								catch (CommunicationException ex)
								{
									ReliableChannelHelper.HandleCommunicationError(ref count, ex, SessionInstance);
								}
								catch (System.Net.Sockets.SocketException socketException)
								{
									ReliableChannelHelper.HandleCommunicationError(ref count, socketException,
										SessionInstance);
								}
								catch (Exception ex)
								{
									Logger.DoLog("ComponentPackage:double ToleranceZ: Got exception!",
										Logger.LogLevel.Error, ex);
									throw;
								}
							}
						}
						ts.Commit();
					}
				}
			}
		}

		/// <summary>
		/// Acceptable angle deviation (in degrees) a component in a reserve is permitted by the vision system.  Values set in this property will overwrite those in IFeederOffset's PackAngleTolerance.Note:  Only PackAngleTolerance (IFeederOffeset) and this property work with degrees rather than radians.
		/// </summary>
		[RangeValue(0.01, 35), DefaultValue(30),
		Documentation("Acceptable angle deviation (in degrees) a component in a reserve is permitted by the vision system.  Values set in this property will overwrite those in IFeederOffset's PackAngleTolerance.Note:  Only PackAngleTolerance (IFeederOffeset) and this property work with degrees rather than radians."), Model(true),
		PropertyStereoType(PropertyType.Primitive)]
		public double ToleranceAngle
		{
			// Cached angle tolerance, starting at 30 until loaded.
			get
			{
				return _fieldToleranceAngle;
			}
			set
			{
				using (new Log4NetRuntimeContextScope("set_double ToleranceAngle"))
				{
					// The attribute range of 0.01 to 35 is not enforced. The value is sent without
					// any unit conversion.
					if (_fieldToleranceAngle.Equals(value))
					{
						return;
					}
					using (var ts = new TransactionScope(SessionInstance))
					{
						var count = 0;
						lock (LockObject)
						{
							while (count < SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									if (SessionInstance.IsServiceAlive || (SessionInstance.IsInitializing))
									{
										// The value is sent as a double exactly as given.
										GetChannel().set_ToleranceAngle_Long(OID_Long, (double)(value));
										RollbackManager.Set(_fieldToleranceAngle, PropertyId.ComponentPackage_ToleranceAngle,
											this);
										_fieldToleranceAngle = value;
										SessionInstance.IsServiceAlive = true;
										break;
									}
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref count);
								}
								catch (CommunicationException ex)
								{
									ReliableChannelHelper.HandleCommunicationError(ref count, ex, SessionInstance);
								}
								catch (System.Net.Sockets.SocketException socketException)
								{
									ReliableChannelHelper.HandleCommunicationError(ref count, socketException,
										SessionInstance);
								}
								catch (Exception ex)
								{
									Logger.DoLog("ComponentPackage:double ToleranceAngle: Got exception!",
										Logger.LogLevel.Error, ex);
									throw;
								}
							}
						}
						ts.Commit();
					}
				}
			}
		}

		/// <summary>
		/// Default FeederType: Can hold a TrayFeederType, MatrixTrayFeederType, LinearFeederType, TapeFeederType
		/// </summary>
		[Documentation("Default FeederType: Can hold a TrayFeederType, MatrixTrayFeederType, LinearFeederType, TapeFeederType"),
		TypeConverter(typeof(ExpandableObjectConverter)), Model(true),
		PropertyStereoType(PropertyType.Reference)]
		public IFeederType DefaultFeederType
		{
			get
			{
				// Returns the proxy chosen by LoadData, set here, or restored by undo. It is null
				// after the server reported the feeder type deleted.
				return _fieldDefaultFeederType;
			}
			set
			{
				using (new Log4NetRuntimeContextScope("set_ProxyBizi.IFeederType DefaultFeederType"))
				{
					// A null current value never matches, so assigning null while nothing is set
					// still reaches the server and records a rollback entry.
					if ((_fieldDefaultFeederType != null) && (_fieldDefaultFeederType.Equals(value)))
					{
						return;
					}
					// The new feeder type must belong to this object's session. The check runs
					// before the transaction and the lock.
					ValidateObjectSessionInstances(value);
					using (var ts = new TransactionScope(SessionInstance))
					{
						var count = 0;
						lock (LockObject)
						{
							while (count < SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									if (SessionInstance.IsServiceAlive || (SessionInstance.IsInitializing))
									{
										// The feeder type being replaced is detached from this
										// package's sub-object cache and loses its parent before
										// the new one is stored.
										if (_fieldDefaultFeederType != null && _fieldDefaultFeederType != value)
										{
											((ObjectBase)_fieldDefaultFeederType).RemoveFromSubObjectCacheAndSetParentNull();
										}
										if (value != null)
										{
											// The server receives the new feeder type's OID. Only
											// then is the local reference replaced, reparented to
											// this package and added to its sub-object cache.
											GetChannel().set_DefaultFeederType_Long(OID_Long, (Nullable<long>)(value.OID_Long));
											RollbackManager.Set(_fieldDefaultFeederType, PropertyId.ComponentPackage_DefaultFeederType, this);
											_fieldDefaultFeederType = (IFeederType)(value);
											((ObjectBase)_fieldDefaultFeederType).SetParent(this, false, true);
											((ObjectBase)_fieldDefaultFeederType).AddToServerObjectSubObjectCache(this);
										}
										else
										{
											// Clearing sends a null OID and drops the local
											// reference. The previous feeder type was already
											// detached above.
											GetChannel().set_DefaultFeederType_Long(OID_Long, null);
											RollbackManager.Set(_fieldDefaultFeederType, PropertyId.ComponentPackage_DefaultFeederType, this);
											_fieldDefaultFeederType = null;
										}
										SessionInstance.IsServiceAlive = true;
										break;
									}
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref count);
								}
								catch (CommunicationException ex)
								{
									ReliableChannelHelper.HandleCommunicationError(ref count, ex, SessionInstance);
								}
								catch (System.Net.Sockets.SocketException socketException)
								{
									ReliableChannelHelper.HandleCommunicationError(ref count, socketException,
										SessionInstance);
								}
								catch (Exception ex)
								{
									Logger.DoLog("ComponentPackage:ProxyBizi.IFeederType DefaultFeederType: Got exception!",
										Logger.LogLevel.Error, ex);
									throw;
								}
							}
						}
						ts.Commit();
					}
				}
			}
		}

		/// <summary>
		/// Offset Vector X of optional fiducial measured from Pickup point.
		/// </summary>
		[RangeValue(0, 100), DefaultValue(0),
		Documentation("Offset Vector X of optional fiducial measured from Pickup point."), Model(true),
		PropertyStereoType(PropertyType.Primitive)]
		public double OffsetFiducialX
		{
			// Cached fiducial X offset.
			get
			{
				return _fieldOffsetFiducialX;
			}
			set
			{
				using (new Log4NetRuntimeContextScope("set_double OffsetFiducialX"))
				{
					// The attribute range of 0 to 100 is not checked. The early return only avoids
					// resending the same value.
					if (_fieldOffsetFiducialX.Equals(value))
					{
						return;
					}
					using (var ts = new TransactionScope(SessionInstance))
					{
						var count = 0;
						lock (LockObject)
						{
							while (count < SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									if (SessionInstance.IsServiceAlive || (SessionInstance.IsInitializing))
									{
										// Sent as a double, then recorded for rollback, then
										// cached.
										GetChannel().set_OffsetFiducialX_Long(OID_Long, (double)(value));
										RollbackManager.Set(_fieldOffsetFiducialX, PropertyId.ComponentPackage_OffsetFiducialX,
											this);
										_fieldOffsetFiducialX = value;
										SessionInstance.IsServiceAlive = true;
										break;
									}
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref count);
								}
								catch (CommunicationException ex)
								{
									ReliableChannelHelper.HandleCommunicationError(ref count, ex, SessionInstance);
								}
								catch (System.Net.Sockets.SocketException socketException)
								{
									ReliableChannelHelper.HandleCommunicationError(ref count, socketException,
										SessionInstance);
								}
								catch (Exception ex)
								{
									Logger.DoLog("ComponentPackage:double OffsetFiducialX: Got exception!",
										Logger.LogLevel.Error, ex);
									throw;
								}
							}
						}
						ts.Commit();
					}
				}
			}
		}

		/// <summary>
		/// Offset Vector Y of optional fiducial measured from Pickup point.
		/// </summary>
		[RangeValue(0, 100), DefaultValue(0),
		Documentation("Offset Vector Y of optional fiducial measured from Pickup point."), Model(true),
		PropertyStereoType(PropertyType.Primitive)]
		public double OffsetFiducialY
		{
			// Cached fiducial Y offset.
			get
			{
				return _fieldOffsetFiducialY;
			}
			set
			{
				using (new Log4NetRuntimeContextScope("set_double OffsetFiducialY"))
				{
					if (_fieldOffsetFiducialY.Equals(value))
					{
						return;
					}
					using (var ts = new TransactionScope(SessionInstance))
					{
						var count = 0;
						lock (LockObject)
						{
							while (count < SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									if (SessionInstance.IsServiceAlive || (SessionInstance.IsInitializing))
									{
										// Same sequence as OffsetFiducialX.
										GetChannel().set_OffsetFiducialY_Long(OID_Long, (double)(value));
										RollbackManager.Set(_fieldOffsetFiducialY, PropertyId.ComponentPackage_OffsetFiducialY,
											this);
										_fieldOffsetFiducialY = value;
										SessionInstance.IsServiceAlive = true;
										break;
									}
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref count);
								}
								catch (CommunicationException ex)
								{
									ReliableChannelHelper.HandleCommunicationError(ref count, ex, SessionInstance);
								}
								catch (System.Net.Sockets.SocketException socketException)
								{
									ReliableChannelHelper.HandleCommunicationError(ref count, socketException,
										SessionInstance);
								}
								catch (Exception ex)
								{
									Logger.DoLog("ComponentPackage:double OffsetFiducialY: Got exception!",
										Logger.LogLevel.Error, ex);
									throw;
								}
							}
						}
						ts.Commit();
					}
				}
			}
		}

		/// <summary>
		/// Pointer to optional fiducial.
		/// </summary>
		[Documentation("Pointer to optional fiducial."),
		TypeConverter(typeof(ExpandableObjectConverter)), SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework"),
		DefaultValue(null), Model(true),
		PropertyStereoType(PropertyType.Coupler)]
		public FiducialType FiducialType
		{
			get
			{
				using (new Log4NetRuntimeContextScope("get_ProxyBiz.FiducialType FiducialType"))
				{
					try
					{
						// The proxy is resolved from the coupler on first access when an OID is
						// stored, then cached until LoadData, a notification or undo resets it.
						// With no OID in the coupler the getter returns null.
						if ((_fieldFiducialType == null) && (_fieldFiducialTypeId.IsLoaded))
						{
							_fieldFiducialType =
								ObjectInstanceHelper.GetOrCreateServerFromCoupler<FiducialType>(SessionInstance,
																		_fieldFiducialTypeId);
						}
						return _fieldFiducialType;
					}
					catch (Exception ex)
					{
						Logger.DoLog("ComponentPackage:ProxyBiz.FiducialType FiducialType: Got exception!",
							Logger.LogLevel.Error, ex);
						throw;
					}
				}
			}
			set
			{
				using (new Log4NetRuntimeContextScope("set_ProxyBiz.FiducialType FiducialType"))
				{
					// Returns early when the same proxy is assigned again, or when null is
					// assigned while no OID is stored. A null cached proxy with a stored OID does
					// not short-circuit, so the server is called.
					if ((_fieldFiducialType != null && _fieldFiducialType.Equals(value)) ||
						(!_fieldFiducialTypeId.IsLoaded && value == null))
					{
						return;
					}
					// The new fiducial must belong to this session. This is checked before
					// anything is sent.
					ValidateObjectSessionInstances(value);
					using (var ts = new TransactionScope(SessionInstance))
					{
						var count = 0;
						lock (LockObject)
						{
							while (count < SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									if (SessionInstance.IsServiceAlive || (SessionInstance.IsInitializing))
									{
										if (value != null)
										{
											// A non-null value uses the Ref setter with its OID.
											// The coupler takes the same OID before the rollback
											// entry records the previous proxy.
											GetChannel().set_FiducialTypeRef_Long(OID_Long, (Nullable<long>)(value.OID_Long));
											_fieldFiducialTypeId.SetOID((long)value.OID_Long, SessionInstance);
											RollbackManager.Set(_fieldFiducialType, PropertyId.ComponentPackage_FiducialTypeRef,
												this);
											_fieldFiducialType = (FiducialType)value;
										}
										else
										{
											// Clearing uses a different channel method with null,
											// and the coupler is reset to 0.
											GetChannel().set_FiducialType_Long(OID_Long, null);
											_fieldFiducialTypeId.SetOID(0, SessionInstance);
											RollbackManager.Set(_fieldFiducialType, PropertyId.ComponentPackage_FiducialTypeRef,
												this);
											_fieldFiducialType = null;
										}
										SessionInstance.IsServiceAlive = true;
										break;
									}
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref count);
								}
								catch (CommunicationException ex)
								{
									ReliableChannelHelper.HandleCommunicationError(ref count, ex, SessionInstance);
								}
								catch (System.Net.Sockets.SocketException socketException)
								{
									ReliableChannelHelper.HandleCommunicationError(ref count, socketException,
										SessionInstance);
								}
								catch (Exception ex)
								{
									Logger.DoLog(
										"ComponentPackage:ProxyBiz.FiducialType FiducialType: Got exception!",
										Logger.LogLevel.Error, ex);
									throw;
								}
							}
						}
						ts.Commit();
					}
				}
			}
		}

		/// <summary>
		/// Comments
		/// </summary>
		[Documentation("Comments"), TypeConverter(typeof(ExpandableObjectConverter)), Model(true),
		PropertyStereoType(PropertyType.Collection),
		CollectionType("int", CollectionTypeAttribute.PartType.Key, 1,
			ObjectStereotype.Int, PropertyId.CommentCollection_Token1),
		CollectionType("string", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.String,
			PropertyId.CommentCollection_Token2)]
		public DictionaryProxy<int, string> Comments
		{
			get
			{
				// Returns the same proxy instance across reloads. It is null until the first
				// LoadData.
				return _fieldComments;
			}
		}

		/// <summary>
		/// Collection which contains references to external documents.
		/// </summary>
		[Documentation("Collection which contains references to external documents."),
		TypeConverter(typeof(ExpandableObjectConverter)), Model(true),
		PropertyStereoType(PropertyType.Collection), CollectionType("ExternalLink",
			CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Object, PropertyId.ExternalLinkCollection_Token1)]
		public ListProxy<ExternalLink> ExternalLinks
		{
			get
			{
				// Same instance across reloads, created by the first LoadData.
				return _fieldExternalLinks;
			}
		}

		/// <summary>
		/// Offset Vector X of optional barcode fiducial measured from pickup point.
		/// </summary>
		[RangeValue(- 500, 500), DefaultValue(0),
		Documentation("Offset Vector X of optional barcode fiducial measured from pickup point."), Model(true),
		PropertyStereoType(PropertyType.Primitive)]
		public double OffsetBarcodeFiducialX
		{
			get
			{
				// Cached barcode fiducial X offset.
				return _fieldOffsetBarcodeFiducialX;
			}
			set
			{
				using (new Log4NetRuntimeContextScope("set_double OffsetBarcodeFiducialX"))
				{
					// The attribute range of -500 to 500 is not enforced here.
					if (_fieldOffsetBarcodeFiducialX.Equals(value))
					{
						return;
					}
					using (var ts = new TransactionScope(SessionInstance))
					{
						var count = 0;
						lock (LockObject)
						{
							while (count < SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									if (SessionInstance.IsServiceAlive || (SessionInstance.IsInitializing))
									{
										// The server is updated first, as in every other setter.
										GetChannel().set_OffsetBarcodeFiducialX_Long(OID_Long, (double)(value));
										RollbackManager.Set(_fieldOffsetBarcodeFiducialX,
											PropertyId.ComponentPackage_OffsetBarcodeFiducialX, this);
										_fieldOffsetBarcodeFiducialX = value;
										SessionInstance.IsServiceAlive = true;
										break;
									}
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref count);
								}
								catch (CommunicationException ex)
								{
									ReliableChannelHelper.HandleCommunicationError(ref count, ex, SessionInstance);
								}
								catch (System.Net.Sockets.SocketException socketException)
								{
									ReliableChannelHelper.HandleCommunicationError(ref count, socketException,
										SessionInstance);
								}
								catch (Exception ex)
								{
									Logger.DoLog(
										"ComponentPackage:double OffsetBarcodeFiducialX: Got exception!",
										Logger.LogLevel.Error, ex);
									throw;
								}
							}
						}
						ts.Commit();
					}
				}
			}
		}

		/// <summary>
		/// Offset Vector Y of optional barcode fiducial measured from pickup point.
		/// </summary>
		[RangeValue(- 500, 500), DefaultValue(0),
		Documentation("Offset Vector Y of optional barcode fiducial measured from pickup point."), Model(true),
		PropertyStereoType(PropertyType.Primitive)]
		public double OffsetBarcodeFiducialY
		{
			get
			{
				// Cached barcode fiducial Y offset.
				return _fieldOffsetBarcodeFiducialY;
			}
			set
			{
				using (new Log4NetRuntimeContextScope("set_double OffsetBarcodeFiducialY"))
				{
					if (_fieldOffsetBarcodeFiducialY.Equals(value))
					{
						return;
					}
					using (var ts = new TransactionScope(SessionInstance))
					{
						var count = 0;
						lock (LockObject)
						{
							while (count < SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									if (SessionInstance.IsServiceAlive || (SessionInstance.IsInitializing))
									{
										// Same sequence as the X offset.
										GetChannel().set_OffsetBarcodeFiducialY_Long(OID_Long, (double)(value));
										RollbackManager.Set(_fieldOffsetBarcodeFiducialY,
											PropertyId.ComponentPackage_OffsetBarcodeFiducialY, this);
										_fieldOffsetBarcodeFiducialY = value;
										SessionInstance.IsServiceAlive = true;
										break;
									}
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref count);
								}
								catch (CommunicationException ex)
								{
									ReliableChannelHelper.HandleCommunicationError(ref count, ex, SessionInstance);
								}
								catch (System.Net.Sockets.SocketException socketException)
								{
									ReliableChannelHelper.HandleCommunicationError(ref count, socketException,
										SessionInstance);
								}
								catch (Exception ex)
								{
									Logger.DoLog(
										"ComponentPackage:double OffsetBarcodeFiducialY: Got exception!",
										Logger.LogLevel.Error, ex);
									throw;
								}
							}
						}
						ts.Commit();
					}
				}
			}
		}

		/// <summary>
		/// Reference to the optional barcode fiducial type.
		/// </summary>
		[Documentation("Reference to the optional barcode fiducial type."),
		TypeConverter(typeof(ExpandableObjectConverter)), SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework"),
		DefaultValue(null), Model(true),
		PropertyStereoType(PropertyType.Coupler)]
		public FiducialType BarcodeFiducialType
		{
			get
			{
				using (new Log4NetRuntimeContextScope("get_ProxyBiz.FiducialType BarcodeFiducialType"))
				{
					try
					{
						// Resolved lazily from its own coupler, like FiducialType. It returns null
						// when that coupler holds no OID.
						if ((_fieldBarcodeFiducialType == null) && (_fieldBarcodeFiducialTypeId.IsLoaded))
						{
							_fieldBarcodeFiducialType =
								ObjectInstanceHelper.GetOrCreateServerFromCoupler<FiducialType>(SessionInstance,
																			_fieldBarcodeFiducialTypeId);
						}
						return _fieldBarcodeFiducialType;
					}
					catch (Exception ex)
					{
						Logger.DoLog(
							"ComponentPackage:ProxyBiz.FiducialType BarcodeFiducialType: Got exception!",
							Logger.LogLevel.Error, ex);
						throw;
					}
				}
			}
			set
			{
				using (new Log4NetRuntimeContextScope("set_ProxyBiz.FiducialType BarcodeFiducialType"))
				{
					// Same early-return rule as FiducialType, applied to the barcode coupler and
					// proxy.
					if ((_fieldBarcodeFiducialType != null && _fieldBarcodeFiducialType.Equals(value)) ||
						(!_fieldBarcodeFiducialTypeId.IsLoaded && value == null))
					{
						return;
					}
					ValidateObjectSessionInstances(value);
					using (var ts = new TransactionScope(SessionInstance))
					{
						var count = 0;
						lock (LockObject)
						{
							while (count < SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									if (SessionInstance.IsServiceAlive || (SessionInstance.IsInitializing))
									{
										if (value != null)
										{
											// A non-null value is sent through the Ref setter, and
											// the coupler and proxy are updated after the server
											// accepted it.
											GetChannel().set_BarcodeFiducialTypeRef_Long(OID_Long, (Nullable<long>)(value.OID_Long));
											_fieldBarcodeFiducialTypeId.SetOID((long)value.OID_Long, SessionInstance);
											RollbackManager.Set(_fieldBarcodeFiducialType,
												PropertyId.ComponentPackage_BarcodeFiducialTypeRef, this);
											_fieldBarcodeFiducialType = (FiducialType)value;
										}
										else
										{
											// Clearing sends null and resets the coupler to 0.
											GetChannel().set_BarcodeFiducialType_Long(OID_Long, null);
											_fieldBarcodeFiducialTypeId.SetOID(0, SessionInstance);
											RollbackManager.Set(_fieldBarcodeFiducialType,
												PropertyId.ComponentPackage_BarcodeFiducialTypeRef, this);
											_fieldBarcodeFiducialType = null;
										}
										SessionInstance.IsServiceAlive = true;
										break;
									}
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref count);
								}
								catch (CommunicationException ex)
								{
									ReliableChannelHelper.HandleCommunicationError(ref count, ex, SessionInstance);
								}
								catch (System.Net.Sockets.SocketException socketException)
								{
									ReliableChannelHelper.HandleCommunicationError(ref count, socketException,
										SessionInstance);
								}
								catch (Exception ex)
								{
									Logger.DoLog(
										"ComponentPackage:ProxyBiz.FiducialType BarcodeFiducialType: Got exception!",
										Logger.LogLevel.Error, ex);
									throw;
								}
							}
						}
						ts.Commit();
					}
				}
			}
		}

		/// <summary>
		/// Index of the handling data set which should be used in case of a Bulk Feeder X.
		/// </summary>
		[RangeValue(0, 100), DefaultValue(0),
		Documentation("Index of the handling data set which should be used in case of a Bulk Feeder X."), Model(true),
		PropertyStereoType(PropertyType.Primitive)]
		public int BulkFeederXParameterIndex
		{
			get
			{
				// Cached index, starting at 0.
				return _fieldBulkFeederXParameterIndex;
			}
			set
			{
				using (new Log4NetRuntimeContextScope("set_int BulkFeederXParameterIndex"))
				{
					// Integer comparison, so only a real change reaches the server. The range of 0
					// to 100 is not enforced.
					if (_fieldBulkFeederXParameterIndex.Equals(value))
					{
						return;
					}
					using (var ts = new TransactionScope(SessionInstance))
					{
						var count = 0;
						lock (LockObject)
						{
							while (count < SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									if (SessionInstance.IsServiceAlive || (SessionInstance.IsInitializing))
									{
										GetChannel().set_BulkFeederXParameterIndex_Long(OID_Long, (int)(value));
										RollbackManager.Set(_fieldBulkFeederXParameterIndex,
											PropertyId.ComponentPackage_BulkFeederXParameterIndex, this);
										_fieldBulkFeederXParameterIndex = value;
										SessionInstance.IsServiceAlive = true;
										break;
									}
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref count);
								}
								catch (CommunicationException ex)
								{
									ReliableChannelHelper.HandleCommunicationError(ref count, ex, SessionInstance);
								}
								catch (System.Net.Sockets.SocketException socketException)
								{
									ReliableChannelHelper.HandleCommunicationError(ref count, socketException,
										SessionInstance);
								}
								catch (Exception ex)
								{
									Logger.DoLog("ComponentPackage:int BulkFeederXParameterIndex: Got exception!",
										Logger.LogLevel.Error, ex);
									throw;
								}
							}
						}
						ts.Commit();
					}
				}
			}
		}

		/// <summary>
		/// Specifies if the waiting time value is customized (always true for linear reserves, optionally on tape reserves)
		/// </summary>
		[DefaultValue(false),
		Documentation("Specifies if the waiting time value is customized (always true for linear reserves, optionally on tape reserves)"), Model(true),
		PropertyStereoType(PropertyType.Primitive)]
		public bool CustomWaitingTime
		{
			get
			{
				// Cached flag.
				return _fieldCustomWaitingTime;
			}
			set
			{
				using (new Log4NetRuntimeContextScope("set_bool CustomWaitingTime"))
				{
					// Assigning the current flag value makes no server call.
					if (_fieldCustomWaitingTime.Equals(value))
					{
						return;
					}
					using (var ts = new TransactionScope(SessionInstance))
					{
						var count = 0;
						lock (LockObject)
						{
							while (count < SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									if (SessionInstance.IsServiceAlive || (SessionInstance.IsInitializing))
									{
										// The flag is sent, then its old value is recorded for
										// rollback, then it is cached.
										GetChannel().set_CustomWaitingTime_Long(OID_Long, (bool)(value));
										RollbackManager.Set(_fieldCustomWaitingTime,
											PropertyId.ComponentPackage_CustomWaitingTime, this);
										_fieldCustomWaitingTime = value;
										SessionInstance.IsServiceAlive = true;
										break;
									}
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref count);
								}
								catch (CommunicationException ex)
								{
									ReliableChannelHelper.HandleCommunicationError(ref count, ex, SessionInstance);
								}
								catch (System.Net.Sockets.SocketException socketException)
								{
									ReliableChannelHelper.HandleCommunicationError(ref count, socketException,
										SessionInstance);
								}
								catch (Exception ex)
								{
									Logger.DoLog("ComponentPackage:bool CustomWaitingTime: Got exception!",
										Logger.LogLevel.Error, ex);
									throw;
								}
							}
						}
						ts.Commit();
					}
				}
			}
		}

		/// <summary>
		/// This property has no summary. It is cached, compared before sending and recorded for
		/// rollback like the other int properties. RangeValue 1 to 1000 and default 1 match the
		/// field's starting value.
		/// </summary>
		[RangeValue(1, 1000), DefaultValue(1),
		Documentation(""), Model(true)]
		public int XFeederTravelProfile
		{
			get
			{
				return _fieldXFeederTravelProfile;
			}
			set
			{
				using (new Log4NetRuntimeContextScope("set_int XFeederTravelProfile"))
				{
					if (_fieldXFeederTravelProfile.Equals(value))
					{
						return;
					}
					using (var ts = new TransactionScope(SessionInstance))
					{
						var count = 0;
						lock (LockObject)
						{
							while (count < SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									if (SessionInstance.IsServiceAlive || (SessionInstance.IsInitializing))
									{
										// The value is sent unchanged. The range is not checked.
										GetChannel().set_XFeederTravelProfile_Long(OID_Long, (int)(value));
										RollbackManager.Set(_fieldXFeederTravelProfile,
											PropertyId.ComponentPackage_XFeederTravelProfile, this);
										_fieldXFeederTravelProfile = value;
										SessionInstance.IsServiceAlive = true;
										break;
									}
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref count);
								}
								catch (CommunicationException ex)
								{
									ReliableChannelHelper.HandleCommunicationError(ref count, ex, SessionInstance);
								}
								catch (System.Net.Sockets.SocketException socketException)
								{
									ReliableChannelHelper.HandleCommunicationError(ref count, socketException,
										SessionInstance);
								}
								catch (Exception ex)
								{
									Logger.DoLog("ComponentPackage:int XFeederTravelProfile: Got exception!",
										Logger.LogLevel.Error, ex);
									throw;
								}
							}
						}
						ts.Commit();
					}
				}
			}
		}

		/// <summary>
		/// Pitch (spacing between successive components).
		/// </summary>
		[DefaultValue(0),
		Documentation("Pitch (spacing between successive components)."), Model(true)]
		public int Pitch
		{
			get
			{
				// Cached pitch, 0 until loaded.
				return _fieldPitch;
			}
			set
			{
				using (new Log4NetRuntimeContextScope("set_int Pitch"))
				{
					// An unchanged pitch skips the service.
					if (_fieldPitch.Equals(value))
					{
						return;
					}
					using (var ts = new TransactionScope(SessionInstance))
					{
						var count = 0;
						lock (LockObject)
						{
							while (count < SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									if (SessionInstance.IsServiceAlive || (SessionInstance.IsInitializing))
									{
										// Sent as an int, then recorded for rollback.
										GetChannel().set_Pitch_Long(OID_Long, (int)(value));
										RollbackManager.Set(_fieldPitch, PropertyId.ComponentPackage_Pitch, this);
										_fieldPitch = value;
										SessionInstance.IsServiceAlive = true;
										break;
									}
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref count);
								}
								catch (CommunicationException ex)
								{
									ReliableChannelHelper.HandleCommunicationError(ref count, ex, SessionInstance);
								}
								catch (System.Net.Sockets.SocketException socketException)
								{
									ReliableChannelHelper.HandleCommunicationError(ref count, socketException,
										SessionInstance);
								}
								catch (Exception ex)
								{
									Logger.DoLog("ComponentPackage:int Pitch: Got exception!", Logger.LogLevel.Error,
										ex);
									throw;
								}
							}
						}
						ts.Commit();
					}
				}
			}
		}

		/// <summary>
		/// Get or set whether the default WaitTime from the CommonMachineFeederSettings subsystem should be used or not.
		/// </summary>
		[Model(false)]
		public bool UseDefaultWaitTime
		{
			get
			{
				// Not cached, so each read asks the server. Without a session the read returns
				// false without a call. If the loop ends without a successful call, the initial
				// false is returned as well.
				using (new Log4NetRuntimeContextScope("get_bool UseDefaultWaitTime"))
				{
					var returnObj = false;
					var count = 0;
					if (SessionInstance != null)
						lock (LockObject)
						{
							while (count < SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									if (SessionInstance.IsServiceAlive || (SessionInstance.IsInitializing))
									{
										// The result comes straight from the service, so repeated
										// reads can differ if the server state changed.
										returnObj = GetChannel().get_UseDefaultWaitTime_Long(OID_Long);
										SessionInstance.IsServiceAlive = true;
										break;
									}
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref count);
								}
								catch (CommunicationException ex)
								{
									ReliableChannelHelper.HandleCommunicationError(ref count, ex, SessionInstance);
								}
								catch (System.Net.Sockets.SocketException socketException)
								{
									ReliableChannelHelper.HandleCommunicationError(ref count, socketException,
										SessionInstance);
								}
								catch (Exception ex)
								{
									Logger.DoLog(
										"ComponentPackage:bool UseDefaultWaitTime: Got exception!",
										Logger.LogLevel.Error, ex);
									throw;
								}
							}
						}
					return returnObj;
				}
			}
			set
			{
				using (new Log4NetRuntimeContextScope("set_bool UseDefaultWaitTime"))
				{
					// The setter has no early return and no rollback entry. Every assignment is
					// sent, and nothing local changes.
					using (var ts = new TransactionScope(SessionInstance))
					{
						var count = 0;
						lock (LockObject)
						{
							while (count < SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									if (SessionInstance.IsServiceAlive || (SessionInstance.IsInitializing))
									{
										GetChannel().set_UseDefaultWaitTime_Long(OID_Long, (bool)(value));
										SessionInstance.IsServiceAlive = true;
										break;
									}
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref count);
								}
								catch (CommunicationException ex)
								{
									ReliableChannelHelper.HandleCommunicationError(ref count, ex, SessionInstance);
								}
								catch (System.Net.Sockets.SocketException socketException)
								{
									ReliableChannelHelper.HandleCommunicationError(ref count, socketException,
										SessionInstance);
								}
								catch (Exception ex)
								{
									Logger.DoLog(
										"ComponentPackage:bool UseDefaultWaitTime: Got exception!",
										Logger.LogLevel.Error, ex);
									throw;
								}
							}
						}
						ts.Commit();
					}
				}
			}
		}

		/// <summary>
		/// Time (in ms) the Head is waiting for the component to be available for pick up. Values set in this property will  overwrite values set in IFeederOffset's WaitTime property.  Default = 0.
		/// </summary>
		[DefaultValue(0),
		Documentation("Time (in ms) the Head is waiting for the component to be available for pick up. Values set in this property will  overwrite values set in IFeederOffset's WaitTime property.  Default = 0."), Model(true),
		PropertyStereoType(PropertyType.Primitive)]
		public int WaitTime
		{
			get
			{
				// Cached wait time, 0 until loaded.
				return _fieldWaitTime;
			}
			set
			{
				using (new Log4NetRuntimeContextScope("set_int WaitTime"))
				{
					// An unchanged value skips the server call.
					if (_fieldWaitTime.Equals(value))
					{
						return;
					}
					using (var ts = new TransactionScope(SessionInstance))
					{
						var count = 0;
						lock (LockObject)
						{
							while (count < SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									if (SessionInstance.IsServiceAlive || (SessionInstance.IsInitializing))
									{
										// Sent first, then recorded for rollback and cached.
										GetChannel().set_WaitTime_Long(OID_Long, (int)(value));
										RollbackManager.Set(_fieldWaitTime, PropertyId.ComponentPackage_WaitTime, this);
										_fieldWaitTime = value;
										SessionInstance.IsServiceAlive = true;
										break;
									}
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref count);
								}
								catch (CommunicationException ex)
								{
									ReliableChannelHelper.HandleCommunicationError(ref count, ex, SessionInstance);
								}
								catch (System.Net.Sockets.SocketException socketException)
								{
									ReliableChannelHelper.HandleCommunicationError(ref count, socketException,
										SessionInstance);
								}
								catch (Exception ex)
								{
									Logger.DoLog("ComponentPackage:int WaitTime: Got exception!",
										Logger.LogLevel.Error, ex);
									throw;
								}
							}
						}
						ts.Commit();
					}
				}
			}
		}

		#region extra business methods

		/// <summary>
		/// Copies manually defined parameters from a feeder definition to corresponding values relating to ICopmonentPackage. (Manually defined parameters are contained in IFeederType.
		/// </summary>
		/// <param name="ifeederType">The feeder type.</param>
		public void InitializeWith(IFeederType ifeederType)
		{
			using (new Log4NetRuntimeContextScope("InitializeWith_Long"))
			{
				try
				{
					// The feeder type is cast to ObjectBase to read its OID. A null argument, or
					// one not derived from ObjectBase, throws here inside the outer try, so it is
					// logged and rethrown before any transaction starts.
					var feederTypeIds = (long)(((ObjectBase)(ifeederType)).OID_Long);
					using (var ts = new TransactionScope(SessionInstance))
					{
						var count = 0;
						lock (LockObject)
						{
							while (count < SessionInstance.MaxNumberOfRetryAttempts)
							{
								// Only communication and socket errors are handled per attempt.
								// Any other exception leaves the loop and the transaction scope
								// and reaches the outer catch.
								try
								{
									if (SessionInstance.IsServiceAlive || (SessionInstance.IsInitializing))
									{
										// The server applies the feeder type to this package. This
										// method does not touch the cached fields itself.
										GetChannel().InitializeWith_Long(OID_Long, (Nullable<long>)(feederTypeIds));
										SessionInstance.IsServiceAlive = true;
										break;
									}
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref count);
								}
								catch (CommunicationException ex)
								{
									ReliableChannelHelper.HandleCommunicationError(ref count, ex, SessionInstance);
								}
								catch (System.Net.Sockets.SocketException socketException)
								{
									ReliableChannelHelper.HandleCommunicationError(ref count, socketException,
										SessionInstance);
								}
							}
						}
						ts.Commit();
					}
					// The business rule check runs only after the transaction has committed.
					OnInitializeWithBusinessRuleCheck(ifeederType);
				}
				catch (Exception ex)
				{
					Logger.DoLog("ComponentPackage.InitializeWith(): Got exception!", Logger.LogLevel.Error, ex);
					throw;
				}
			}
		}

		/// <summary>
		/// Copies default parameter values for a feeder type to corresponding parameters for component package.
		/// </summary>
		/// <param name="ifeederType">The feeder types default parameter values.</param>
		public void CopyDefaults(IFeederType ifeederType)
		{
			using (new Log4NetRuntimeContextScope("CopyDefaults_Long"))
			{
				try
				{
					// Same OID extraction as InitializeWith, with the same failure on a null or
					// non-ObjectBase argument.
					var feederTypeIds = (long)(((ObjectBase)(ifeederType)).OID_Long);
					using (var ts = new TransactionScope(SessionInstance))
					{
						var count = 0;
						lock (LockObject)
						{
							while (count < SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									if (SessionInstance.IsServiceAlive || (SessionInstance.IsInitializing))
									{
										// Asks the server to copy the feeder type's default values
										// into this package.
										GetChannel().CopyDefaults_Long(OID_Long, (Nullable<long>)(feederTypeIds));
										SessionInstance.IsServiceAlive = true;
										break;
									}
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref count);
								}
								catch (CommunicationException ex)
								{
									ReliableChannelHelper.HandleCommunicationError(ref count, ex, SessionInstance);
								}
								catch (System.Net.Sockets.SocketException socketException)
								{
									ReliableChannelHelper.HandleCommunicationError(ref count, socketException,
										SessionInstance);
								}
							}
						}
						ts.Commit();
					}
					// As in InitializeWith, the follow-up check runs only after a successful
					// commit.
					OnCopyDefaultsBusinessRuleCheck(ifeederType);
				}
				catch (Exception ex)
				{
					Logger.DoLog("ComponentPackage.CopyDefaults(): Got exception!", Logger.LogLevel.Error, ex);
					throw;
				}
			}
		}

		#endregion

		#region Channel

		/// <summary>
		/// Gets the service channel used by this object.
		/// </summary>
		/// <returns>service channel</returns>
		private Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IComponentPackage GetChannel()
		{
			// A channel is requested from SessionManager on every call, under the contract name
			// and this object's session. No channel is kept in a field.
			return SessionManager.GetChannel<Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IComponentPackage>("IComponentPackage", SessionInstance);
		}

		/// <summary>
		/// Returns the service channel of this proxy.
		/// </summary>
		/// <returns>service channel</returns>
		object IProxy.GetProxy()
		{
			// Exposes the same per-call channel through IProxy.
			return GetChannel();
		}

		#endregion

		#region Notification handling

		/// <summary>
		/// Processes a notification about a newly created sub object.
		/// </summary>
		/// <param name="notificationCreate">create notification</param>
		internal override void ProcessCreateNotification(NotificationCreateSubObject notificationCreate)
		{
			// Routes by association id: comment records go to the comments proxy, external link
			// records to the links proxy, and anything else to the custom hook. Both collection
			// fields must exist, which means LoadData has already run.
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
		/// Processes a notification about a deleted sub object.
		/// </summary>
		/// <param name="nDeleteSubObjectOid">oid of the deleted sub object</param>
		/// <returns>true if the sub object was found</returns>
		internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
		{
			// Checks in a fixed order and stops at the first match: default feeder type, then
			// comments, then external links, then the custom hook.
			if (_fieldDefaultFeederType != null && ((IObject)_fieldDefaultFeederType).OID_Long == nDeleteSubObjectOid)
			{
				if (ServerParentNamed != null)
				{
					// The deleted feeder type is removed from the named server parent if one
					// exists. The local reference is then dropped without a server call.
					ServerParentNamed.RemoveSubObject(_fieldDefaultFeederType);
				}
				_fieldDefaultFeederType = null;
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

		/// <summary>
		/// Processes a notification about changed property values.
		/// </summary>
		/// <param name="notificationUpdate">update notification</param>
		internal override void ProcessUpdateNotification(NotificationUpdate notificationUpdate)
		{
			// Each packet is applied in order. SetVersionAndUpdate receives the packet's version
			// together with the field by reference. The casts follow the property type, so a
			// packet whose NewValue has another type throws InvalidCastException.
			foreach (var packet in notificationUpdate.Packets)
			{
				var version = packet.Version;
				switch ((PropertyId)packet.PropertyId_Int)
				{
					case PropertyId.ComponentPackage_OffsetX:
						this.SetVersionAndUpdate<double>(PropertyId.ComponentPackage_OffsetX, version, ref _fieldOffsetX, (double)packet.NewValue);
						break;
					case PropertyId.ComponentPackage_OffsetY:
						this.SetVersionAndUpdate<double>(PropertyId.ComponentPackage_OffsetY, version, ref _fieldOffsetY, (double)packet.NewValue);
						break;
					case PropertyId.ComponentPackage_OffsetZ:
						this.SetVersionAndUpdate<double>(PropertyId.ComponentPackage_OffsetZ, version, ref _fieldOffsetZ, (double)packet.NewValue);
						break;
					case PropertyId.ComponentPackage_Angle:
						this.SetVersionAndUpdate<double>(PropertyId.ComponentPackage_Angle, version, ref _fieldAngle, (double)packet.NewValue);
						break;
					case PropertyId.ComponentPackage_ToleranceX:
						this.SetVersionAndUpdate<double>(PropertyId.ComponentPackage_ToleranceX, version, ref _fieldToleranceX, (double)packet.NewValue);
						break;
					case PropertyId.ComponentPackage_ToleranceY:
						this.SetVersionAndUpdate<double>(PropertyId.ComponentPackage_ToleranceY, version, ref _fieldToleranceY, (double)packet.NewValue);
						break;
					case PropertyId.ComponentPackage_ToleranceZ:
						this.SetVersionAndUpdate<double>(PropertyId.ComponentPackage_ToleranceZ, version, ref _fieldToleranceZ, (double)packet.NewValue);
						break;
					case PropertyId.ComponentPackage_ToleranceAngle:
						this.SetVersionAndUpdate<double>(PropertyId.ComponentPackage_ToleranceAngle, version, ref _fieldToleranceAngle, (double)packet.NewValue);
						break;
					case PropertyId.ComponentPackage_DefaultFeederType:
						// Reference properties arrive as a long OID. The feeder type is resolved
						// through the interface variant of the update helper.
						this.SetVersionAndUpdateInterface<IFeederType>(PropertyId.ComponentPackage_DefaultFeederType, version, ref _fieldDefaultFeederType, (long)packet.NewValue);
						break;
					case PropertyId.ComponentPackage_OffsetFiducialX:
						this.SetVersionAndUpdate<double>(PropertyId.ComponentPackage_OffsetFiducialX, version, ref _fieldOffsetFiducialX, (double)packet.NewValue);
						break;
					case PropertyId.ComponentPackage_OffsetFiducialY:
						this.SetVersionAndUpdate<double>(PropertyId.ComponentPackage_OffsetFiducialY, version, ref _fieldOffsetFiducialY, (double)packet.NewValue);
						break;
					case PropertyId.ComponentPackage_FiducialTypeRef:
						// Fiducial references update both the cached proxy and its coupler through
						// the reference variant of the helper.
						this.SetVersionAndUpdateReference<FiducialType>(PropertyId.ComponentPackage_FiducialTypeRef, version, ref _fieldFiducialType, _fieldFiducialTypeId, (long)packet.NewValue);
						break;
					case PropertyId.ComponentPackage_OffsetBarcodeFiducialX:
						this.SetVersionAndUpdate<double>(PropertyId.ComponentPackage_OffsetBarcodeFiducialX, version, ref _fieldOffsetBarcodeFiducialX, (double)packet.NewValue);
						break;
					case PropertyId.ComponentPackage_OffsetBarcodeFiducialY:
						this.SetVersionAndUpdate<double>(PropertyId.ComponentPackage_OffsetBarcodeFiducialY, version, ref _fieldOffsetBarcodeFiducialY, (double)packet.NewValue);
						break;
					case PropertyId.ComponentPackage_BarcodeFiducialTypeRef:
						// Same handling for the barcode fiducial and its coupler.
						this.SetVersionAndUpdateReference<FiducialType>(PropertyId.ComponentPackage_BarcodeFiducialTypeRef, version, ref _fieldBarcodeFiducialType, _fieldBarcodeFiducialTypeId, (long)packet.NewValue);
						break;
					case PropertyId.ComponentPackage_BulkFeederXParameterIndex:
						this.SetVersionAndUpdate<int>(PropertyId.ComponentPackage_BulkFeederXParameterIndex, version, ref _fieldBulkFeederXParameterIndex, (int)packet.NewValue);
						break;
					case PropertyId.ComponentPackage_CustomWaitingTime:
						this.SetVersionAndUpdate<bool>(PropertyId.ComponentPackage_CustomWaitingTime, version, ref _fieldCustomWaitingTime, (bool)packet.NewValue);
						break;
					case PropertyId.ComponentPackage_XFeederTravelProfile:
						this.SetVersionAndUpdate<int>(PropertyId.ComponentPackage_XFeederTravelProfile, version, ref _fieldXFeederTravelProfile, (int)packet.NewValue);
						break;
					case PropertyId.ComponentPackage_Pitch:
						this.SetVersionAndUpdate<int>(PropertyId.ComponentPackage_Pitch, version, ref _fieldPitch, (int)packet.NewValue);
						break;
					case PropertyId.ComponentPackage_WaitTime:
						this.SetVersionAndUpdate<int>(PropertyId.ComponentPackage_WaitTime, version, ref _fieldWaitTime, (int)packet.NewValue);
						break;
					default:
						// Property ids not listed here go to the custom hook instead of being
						// ignored.
						OnCustomProcessUpdateNotification(packet);
						break;
				}
			}
		}

		#endregion

		#region Object hierarchy methods

		/// <summary>
		/// Finds an object by its oid.
		/// </summary>
		/// <param name="nOid">oid of the object</param>
		/// <returns>found object or null</returns>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject FindObject(int nOid)
		{
			// Casts the int OID to long and delegates. The long overload does the work.
			return FindObject((long)nOid);
		}

		/// <summary>
		/// Finds an object by its oid.
		/// </summary>
		/// <param name="nOid">oid of the object</param>
		/// <returns>found object or null</returns>
		public override IObject FindObject(long nOid)
		{
			IObject foundObject = null;
			// The start message is logged only at debug level. The result message in finally is
			// logged on every call, including when InternalFindObject throws, in which case it
			// reports that nothing was found.
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting {1}:FindObject({0})", new object[] { nOid, ToString() });
			}
			try
			{
				// Matches this object's own OID first, then searches its sub objects.
				foundObject = InternalFindObject(nOid);
			}
			catch (Exception ex)
			{
				Logger.DoLog("ComponentPackage.FindObject(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				if (foundObject != null)
				{
					Logger.DoLog("{2}.FindObject({0}) found object type: {1}",
						new object[] { nOid, foundObject.GetType().Name, ToString() });
				}
				else
				{
					Logger.DoLog("{1}.FindObject({0}) did not find Object", new object[] { nOid, ToString() });
				}
			}
			return foundObject;
		}

		/// <summary>
		/// Finds an object by its oid, searching the whole hierarchy.
		/// </summary>
		/// <param name="nOid">oid of the object</param>
		/// <returns>found object or null</returns>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject FindObjectDeep(int nOid)
		{
			// Widens the int OID and delegates to the long overload.
			return FindObjectDeep((long)nOid);
		}

		/// <summary>
		/// Finds an object by its oid, searching the whole hierarchy.
		/// </summary>
		/// <param name="nOid">oid of the object</param>
		/// <returns>found object or null</returns>
		public override IObject FindObjectDeep(long nOid)
		{
			using (new Log4NetRuntimeContextScope("FindObjectDeep"))
			{
				IObject foundObject = null;
				if (Logger.IsDebugEnabled)
				{
					Logger.DoLog("Starting {1}:FindObjectDeep({0})", new object[] { nOid, ToString() });
				}
				try
				{
					// The deep search walks the feeder type, fiducials and collections, and may
					// create fiducial proxies on the way.
					foundObject = InternalFindObjectDeep(nOid);
				}
				catch (Exception ex)
				{
					Logger.DoLog("ComponentPackage.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
					throw;
				}
				finally
				{
					if (foundObject != null)
					{
						Logger.DoLog("{2}.FindObjectDeep({0}) found object type: {1}",
							new object[] { nOid, foundObject.GetType().Name, ToString() });
					}
					else
					{
						Logger.DoLog("{1}.FindObjectDeep({0}) did not find Object", new object[] { nOid, ToString() });
					}
				}
				return foundObject;
			}
		}

		/// <summary>
		/// Collects the server objects below this object.
		/// </summary>
		/// <param name="bOnlyIncludeLoaded">only include objects which are already loaded</param>
		/// <param name="nHierarchyLevel">current hierarchy level</param>
		/// <param name="dictServerObjects">collected server objects with their hierarchy level</param>
		public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
		{
			using (new Log4NetRuntimeContextScope("GetChildServerObjects"))
			{
				// A null dictionary is rejected before any logging or traversal.
				if (dictServerObjects == null)
				{
					throw new ArgumentNullException("dictServerObjects");
				}
				if (Logger.IsDebugEnabled)
				{
					Logger.DoLog("Starting {2}:GetChildServerObjects({0},{1})",
						new object[] { bOnlyIncludeLoaded, nHierarchyLevel, ToString() });
				}
				try
				{
					// Entries are added to the caller's dictionary, keyed by object, with their
					// hierarchy level.
					InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}
				catch (Exception ex)
				{
					Logger.DoLog("ComponentPackage.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
					throw;
				}
				finally
				{
					// The logged count includes any entries the dictionary held before this call.
					Logger.DoLog("{2}:GetChildServerObjects({0},{1}) returning {3} objects.",
						new object[] { bOnlyIncludeLoaded, nHierarchyLevel, ToString(), dictServerObjects.Count });
				}
			}
		}

		/// <summary>
		/// Collects the sub objects below this object.
		/// </summary>
		/// <param name="childObjects">collected sub objects</param>
		public override void GetChildSubObjects(List<IObject> childObjects)
		{
			// A null list is rejected before the traversal starts.
			if (childObjects == null)
			{
				throw new ArgumentNullException("childObjects");
			}
			try
			{
				// Sub objects are appended to the caller's list. Existing entries are kept.
				InternalGetChildSubObjects(childObjects);
			}
			catch (Exception ex)
			{
				Logger.DoLog("ComponentPackage.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		/// <summary>
		/// Finds a server object by its oid.
		/// </summary>
		/// <param name="nServerObjectId">oid of the server object</param>
		/// <returns>found object or null</returns>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject FindServerObject(int nServerObjectId)
		{
			// Widens the int id and delegates.
			return FindServerObject((long)nServerObjectId);
		}

		/// <summary>
		/// Finds a server object by its oid.
		/// </summary>
		/// <param name="nServerObjectId">oid of the server object</param>
		/// <returns>found object or null</returns>
		public override IObject FindServerObject(long nServerObjectId)
		{
			IObject foundObject = null;
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting {1}:FindServerObject({0})", new object[] { nServerObjectId, ToString() });
			}
			try
			{
				// Fiducials are matched by their coupler OID, so a match can be found before any
				// proxy exists.
				foundObject = InternalFindServerObject(nServerObjectId);
			}
			catch (Exception ex)
			{
				Logger.DoLog("ComponentPackage.FindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				if (foundObject != null)
				{
					Logger.DoLog("{2}.FindServerObject({0}) found object type: {1}",
						new object[] { nServerObjectId, foundObject.GetType().Name, ToString() });
				}
				else
				{
					Logger.DoLog("{1}.FindServerObject({0}) did not find Object",
						new object[] { nServerObjectId, ToString() });
				}
			}
			return foundObject;
		}

		/// <summary>
		/// Checks whether the object with the given oid is referenced in this hierarchy.
		/// </summary>
		/// <param name="nOid">oid of the object</param>
		/// <returns>true if referenced</returns>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override bool IsReferencedInHierarchy(int nOid)
		{
			// Widens the int OID and delegates.
			return IsReferencedInHierarchy((long)nOid);
		}

		/// <summary>
		/// Checks whether the object with the given oid is referenced in this hierarchy.
		/// </summary>
		/// <param name="nOid">oid of the object</param>
		/// <returns>true if referenced</returns>
		public override bool IsReferencedInHierarchy(long nOid)
		{
			using (new Log4NetRuntimeContextScope("IsReferencedInHierarchy"))
			{
				var isReferenced = false;
				if (Logger.IsDebugEnabled)
				{
					Logger.DoLog("Starting {1}:IsReferencedInHierarchy({0})", new object[] { nOid, ToString() });
				}
				try
				{
					// Only proxies already created are checked. Fiducials that were never resolved
					// are not considered.
					isReferenced = InternalIsReferencedInHierarchy(nOid);
				}
				catch (Exception ex)
				{
					Logger.DoLog("ComponentPackage.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
					throw;
				}
				finally
				{
					Logger.DoLog("{2}.IsReferencedInHierarchy({0}) returning: {1}",
						new object[] { nOid, isReferenced, ToString() });
				}
				return isReferenced;
			}
		}

		#endregion

		#region Undo

		/// <summary>
		/// Restores a property value from the undo operation and stores the replaced value in it.
		/// </summary>
		/// <param name="operation">undo operation</param>
		void IUndo.Undo(UndoOperation operation)
		{
			// Only the first property of the operation is applied. Each case logs, swaps the
			// stored value with the field and writes the replaced value back, so applying the same
			// operation again restores what it replaced. Example: OffsetX 2.0 with operation value
			// 1.5 sets OffsetX to 1.5 and leaves 2.0 in the operation.
			var undoProperty = operation[0];
			var propertyId = undoProperty.Id;
			var value = undoProperty.Value;
			object previousValue;
			// The placeholders receive type name, OID, property id, the current field value and
			// the value being restored, in that order.
			const string undoMessage = "Object [{0}] OID [{1}] PropertyId [{2}] Value ] [{3}] Orig Value = [{4}].";
			switch (propertyId)
			{
				case PropertyId.ComponentPackage_OffsetX:
					Logger.DoLog(string.Format(undoMessage, ObjectTypeName, OID_Long, propertyId, _fieldOffsetX, value), new object[] { "Undo" });
					previousValue = _fieldOffsetX;
					// The cast must match the field type. The server is not called, so undo
					// changes only the local cache.
					_fieldOffsetX = (double)value;
					value = previousValue;
					break;
				case PropertyId.ComponentPackage_OffsetY:
					Logger.DoLog(string.Format(undoMessage, ObjectTypeName, OID_Long, propertyId, _fieldOffsetY, value), new object[] { "Undo" });
					previousValue = _fieldOffsetY;
					_fieldOffsetY = (double)value;
					value = previousValue;
					break;
				case PropertyId.ComponentPackage_OffsetZ:
					Logger.DoLog(string.Format(undoMessage, ObjectTypeName, OID_Long, propertyId, _fieldOffsetZ, value), new object[] { "Undo" });
					previousValue = _fieldOffsetZ;
					_fieldOffsetZ = (double)value;
					value = previousValue;
					break;
				case PropertyId.ComponentPackage_Angle:
					Logger.DoLog(string.Format(undoMessage, ObjectTypeName, OID_Long, propertyId, _fieldAngle, value), new object[] { "Undo" });
					previousValue = _fieldAngle;
					_fieldAngle = (double)value;
					value = previousValue;
					break;
				case PropertyId.ComponentPackage_ToleranceX:
					Logger.DoLog(string.Format(undoMessage, ObjectTypeName, OID_Long, propertyId, _fieldToleranceX, value), new object[] { "Undo" });
					previousValue = _fieldToleranceX;
					_fieldToleranceX = (double)value;
					value = previousValue;
					break;
				case PropertyId.ComponentPackage_ToleranceY:
					Logger.DoLog(string.Format(undoMessage, ObjectTypeName, OID_Long, propertyId, _fieldToleranceY, value), new object[] { "Undo" });
					previousValue = _fieldToleranceY;
					_fieldToleranceY = (double)value;
					value = previousValue;
					break;
				case PropertyId.ComponentPackage_ToleranceZ:
					Logger.DoLog(string.Format(undoMessage, ObjectTypeName, OID_Long, propertyId, _fieldToleranceZ, value), new object[] { "Undo" });
					previousValue = _fieldToleranceZ;
					_fieldToleranceZ = (double)value;
					value = previousValue;
					break;
				case PropertyId.ComponentPackage_ToleranceAngle:
					Logger.DoLog(string.Format(undoMessage, ObjectTypeName, OID_Long, propertyId, _fieldToleranceAngle, value), new object[] { "Undo" });
					previousValue = _fieldToleranceAngle;
					_fieldToleranceAngle = (double)value;
					value = previousValue;
					break;
				case PropertyId.ComponentPackage_DefaultFeederType:
					Logger.DoLog(string.Format(undoMessage, ObjectTypeName, OID_Long, propertyId, _fieldDefaultFeederType, value), new object[] { "Undo" });
					// The feeder type being replaced is detached unless it is the same instance as
					// the one restored. The restored one is reparented and re-added to the
					// sub-object cache, as in the setter.
					if (_fieldDefaultFeederType != null && _fieldDefaultFeederType != (IFeederType)value)
					{
						((ObjectBase)_fieldDefaultFeederType).RemoveFromSubObjectCacheAndSetParentNull();
					}
					previousValue = _fieldDefaultFeederType;
					_fieldDefaultFeederType = (IFeederType)value;
					if (_fieldDefaultFeederType != null)
					{
						((ObjectBase)_fieldDefaultFeederType).SetParent(this, false, true);
						((ObjectBase)_fieldDefaultFeederType).AddToServerObjectSubObjectCache(this);
					}
					value = previousValue;
					break;
				case PropertyId.ComponentPackage_OffsetFiducialX:
					Logger.DoLog(string.Format(undoMessage, ObjectTypeName, OID_Long, propertyId, _fieldOffsetFiducialX, value), new object[] { "Undo" });
					previousValue = _fieldOffsetFiducialX;
					_fieldOffsetFiducialX = (double)value;
					value = previousValue;
					break;
				case PropertyId.ComponentPackage_OffsetFiducialY:
					Logger.DoLog(string.Format(undoMessage, ObjectTypeName, OID_Long, propertyId, _fieldOffsetFiducialY, value), new object[] { "Undo" });
					previousValue = _fieldOffsetFiducialY;
					_fieldOffsetFiducialY = (double)value;
					value = previousValue;
					break;
				case PropertyId.ComponentPackage_FiducialTypeRef:
					Logger.DoLog(string.Format(undoMessage, ObjectTypeName, OID_Long, propertyId, _fieldFiducialType, value), new object[] { "Undo" });
					previousValue = _fieldFiducialType;
					// The coupler is kept in step with the restored proxy, and gets 0 when null is
					// restored.
					_fieldFiducialType = (FiducialType)value;
					if (_fieldFiducialType != null)
					{
						_fieldFiducialTypeId.SetOID(_fieldFiducialType.OID_Long, SessionInstance);
					}
					else
					{
						_fieldFiducialTypeId.SetOID(0, SessionInstance);
					}
					value = previousValue;
					break;
				case PropertyId.ComponentPackage_OffsetBarcodeFiducialX:
					Logger.DoLog(string.Format(undoMessage, ObjectTypeName, OID_Long, propertyId, _fieldOffsetBarcodeFiducialX, value), new object[] { "Undo" });
					previousValue = _fieldOffsetBarcodeFiducialX;
					_fieldOffsetBarcodeFiducialX = (double)value;
					value = previousValue;
					break;
				case PropertyId.ComponentPackage_OffsetBarcodeFiducialY:
					Logger.DoLog(string.Format(undoMessage, ObjectTypeName, OID_Long, propertyId, _fieldOffsetBarcodeFiducialY, value), new object[] { "Undo" });
					previousValue = _fieldOffsetBarcodeFiducialY;
					_fieldOffsetBarcodeFiducialY = (double)value;
					value = previousValue;
					break;
				case PropertyId.ComponentPackage_BarcodeFiducialTypeRef:
					Logger.DoLog(string.Format(undoMessage, ObjectTypeName, OID_Long, propertyId, _fieldBarcodeFiducialType, value), new object[] { "Undo" });
					previousValue = _fieldBarcodeFiducialType;
					// Same as the fiducial case, but for the barcode proxy and its coupler.
					_fieldBarcodeFiducialType = (FiducialType)value;
					if (_fieldBarcodeFiducialType != null)
					{
						_fieldBarcodeFiducialTypeId.SetOID(_fieldBarcodeFiducialType.OID_Long, SessionInstance);
					}
					else
					{
						_fieldBarcodeFiducialTypeId.SetOID(0, SessionInstance);
					}
					value = previousValue;
					break;
				case PropertyId.ComponentPackage_BulkFeederXParameterIndex:
					Logger.DoLog(string.Format(undoMessage, ObjectTypeName, OID_Long, propertyId, _fieldBulkFeederXParameterIndex, value), new object[] { "Undo" });
					previousValue = _fieldBulkFeederXParameterIndex;
					_fieldBulkFeederXParameterIndex = (int)value;
					value = previousValue;
					break;
				case PropertyId.ComponentPackage_CustomWaitingTime:
					Logger.DoLog(string.Format(undoMessage, ObjectTypeName, OID_Long, propertyId, _fieldCustomWaitingTime, value), new object[] { "Undo" });
					previousValue = _fieldCustomWaitingTime;
					_fieldCustomWaitingTime = (bool)value;
					value = previousValue;
					break;
				case PropertyId.ComponentPackage_XFeederTravelProfile:
					Logger.DoLog(string.Format(undoMessage, ObjectTypeName, OID_Long, propertyId, _fieldXFeederTravelProfile, value), new object[] { "Undo" });
					previousValue = _fieldXFeederTravelProfile;
					_fieldXFeederTravelProfile = (int)value;
					value = previousValue;
					break;
				case PropertyId.ComponentPackage_Pitch:
					Logger.DoLog(string.Format(undoMessage, ObjectTypeName, OID_Long, propertyId, _fieldPitch, value), new object[] { "Undo" });
					previousValue = _fieldPitch;
					_fieldPitch = (int)value;
					value = previousValue;
					break;
				case PropertyId.ComponentPackage_WaitTime:
					Logger.DoLog(string.Format(undoMessage, ObjectTypeName, OID_Long, propertyId, _fieldWaitTime, value), new object[] { "Undo" });
					previousValue = _fieldWaitTime;
					_fieldWaitTime = (int)value;
					value = previousValue;
					break;
				default:
					// Properties not handled here go to OnCustomUndo, and its result becomes the
					// value stored back into the operation.
					value = OnCustomUndo(propertyId, value);
					break;
			}
			// Writing back the replaced value is what lets the same operation reverse itself when
			// applied again.
			undoProperty.Value = value;
		}

		#endregion

		#region Internal hierarchy methods

		/// <summary>
		/// Finds this object or one of its sub objects by oid.
		/// </summary>
		/// <param name="nOid">oid of the object</param>
		/// <returns>found object or null</returns>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject InternalFindObject(int nOid)
		{
			// Widens the int OID and delegates.
			return InternalFindObject((long)nOid);
		}

		/// <summary>
		/// Finds this object or one of its sub objects by oid.
		/// </summary>
		/// <param name="nOid">oid of the object</param>
		/// <returns>found object or null</returns>
		public override IObject InternalFindObject(long nOid)
		{
			try
			{
				// Checks this object first. Otherwise the search goes to the sub objects.
				if (OID_Long == nOid)
				{
					return this;
				}
				return InternalFindSubObject(nOid);
			}
			catch (Exception ex)
			{
				Logger.DoLog("ComponentPackage.InternalFindObject(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		/// <summary>
		/// Finds an object by oid in the whole hierarchy below this object.
		/// </summary>
		/// <param name="nOid">oid of the object</param>
		/// <returns>found object or null</returns>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject InternalFindObjectDeep(int nOid)
		{
			// Widens the int OID and delegates.
			return InternalFindObjectDeep((long)nOid);
		}

		/// <summary>
		/// Finds an object by oid in the whole hierarchy below this object.
		/// </summary>
		/// <param name="nOid">oid of the object</param>
		/// <returns>found object or null</returns>
		public override IObject InternalFindObjectDeep(long nOid)
		{
			try
			{
				IObject foundObject = null;
				// Search order: this object, default feeder type, fiducial, comments, external
				// links, barcode fiducial, then OnInternalFindObjectDeep. Each child is compared
				// directly first and then searched recursively.
				if (OID_Long == nOid)
				{
					return this;
				}
				if (_fieldDefaultFeederType != null)
				{
					if (_fieldDefaultFeederType.OID_Long == nOid)
					{
						return _fieldDefaultFeederType;
					}
					foundObject = ((InternalIObject)_fieldDefaultFeederType).InternalFindObjectDeep(nOid);
					if (foundObject != null)
					{
						return foundObject;
					}
				}
				// The fiducial proxy may be created from its coupler as a side effect of the
				// search, and it stays cached afterwards.
				if (_fieldFiducialType == null && _fieldFiducialTypeId.IsLoaded)
				{
					_fieldFiducialType = ObjectInstanceHelper.GetOrCreateServerFromCoupler<FiducialType>(SessionInstance, _fieldFiducialTypeId);
				}
				if (_fieldFiducialType != null)
				{
					if (_fieldFiducialType.OID_Long == nOid)
					{
						return _fieldFiducialType;
					}
					foundObject = ((InternalIObject)_fieldFiducialType).InternalFindObjectDeep(nOid);
					if (foundObject != null)
					{
						return foundObject;
					}
				}
				if (_fieldComments != null)
				{
					// The collection proxy itself can be the match, before its records are
					// searched.
					if (_fieldComments.OID_Long == nOid)
					{
						return _fieldComments;
					}
					foundObject = ((InternalIObject)_fieldComments).InternalFindObjectDeep(nOid);
					if (foundObject != null)
					{
						return foundObject;
					}
				}
				if (_fieldExternalLinks != null)
				{
					if (_fieldExternalLinks.OID_Long == nOid)
					{
						return _fieldExternalLinks;
					}
					foundObject = ((InternalIObject)_fieldExternalLinks).InternalFindObjectDeep(nOid);
					if (foundObject != null)
					{
						return foundObject;
					}
				}
				// The barcode fiducial may also be resolved as a side effect.
				if (_fieldBarcodeFiducialType == null && _fieldBarcodeFiducialTypeId.IsLoaded)
				{
					_fieldBarcodeFiducialType = ObjectInstanceHelper.GetOrCreateServerFromCoupler<FiducialType>(SessionInstance, _fieldBarcodeFiducialTypeId);
				}
				if (_fieldBarcodeFiducialType != null)
				{
					if (_fieldBarcodeFiducialType.OID_Long == nOid)
					{
						return _fieldBarcodeFiducialType;
					}
					foundObject = ((InternalIObject)_fieldBarcodeFiducialType).InternalFindObjectDeep(nOid);
					if (foundObject != null)
					{
						return foundObject;
					}
				}
				// The custom hook gets the last chance, after every known child.
				foundObject = OnInternalFindObjectDeep(nOid);
				return foundObject;
			}
			catch (Exception ex)
			{
				Logger.DoLog("ComponentPackage.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		/// <summary>
		/// Finds a server object by oid below this object.
		/// </summary>
		/// <param name="nServerObjectId">oid of the server object</param>
		/// <returns>found object or null</returns>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject InternalFindServerObject(int nServerObjectId)
		{
			// Widens the int id and delegates.
			return InternalFindServerObject((long)nServerObjectId);
		}

		/// <summary>
		/// Finds a server object by oid below this object.
		/// </summary>
		/// <param name="nServerObjectId">oid of the server object</param>
		/// <returns>found object or null</returns>
		public override IObject InternalFindServerObject(long nServerObjectId)
		{
			try
			{
				IObject foundObject = null;
				// Unlike the deep search, fiducials are matched on the coupler's OID before any
				// proxy exists, and the proxy is created only when it is the one sought.
				if (OID_Long == nServerObjectId)
				{
					return this;
				}
				if (_fieldDefaultFeederType != null)
				{
					// The default feeder type is searched through, but not compared by OID
					// directly here.
					foundObject = ((InternalIObject)_fieldDefaultFeederType).InternalFindServerObject(nServerObjectId);
					if (foundObject != null)
					{
						return foundObject;
					}
				}
				if (_fieldFiducialTypeId.IsLoaded && _fieldFiducialTypeId.OID == nServerObjectId)
				{
					if (_fieldFiducialType == null)
					{
						_fieldFiducialType = ObjectInstanceHelper.GetOrCreateServerFromCoupler<FiducialType>(SessionInstance, _fieldFiducialTypeId);
					}
					// A match is logged with the fiducial's object type.
					Logger.DoLog("FindServerObject({0}) found {1}.", new object[] { nServerObjectId, _fieldFiducialType.ObjectType });
					return _fieldFiducialType;
				}
				if (_fieldComments != null)
				{
					foundObject = ((InternalIObject)_fieldComments).InternalFindServerObject(nServerObjectId);
					if (foundObject != null)
					{
						return foundObject;
					}
				}
				if (_fieldExternalLinks != null)
				{
					foundObject = ((InternalIObject)_fieldExternalLinks).InternalFindServerObject(nServerObjectId);
					if (foundObject != null)
					{
						return foundObject;
					}
				}
				if (_fieldBarcodeFiducialTypeId.IsLoaded && _fieldBarcodeFiducialTypeId.OID == nServerObjectId)
				{
					if (_fieldBarcodeFiducialType == null)
					{
						_fieldBarcodeFiducialType = ObjectInstanceHelper.GetOrCreateServerFromCoupler<FiducialType>(SessionInstance, _fieldBarcodeFiducialTypeId);
					}
					Logger.DoLog("FindServerObject({0}) found {1}.", new object[] { nServerObjectId, _fieldBarcodeFiducialType.ObjectType });
					return _fieldBarcodeFiducialType;
				}
				// The custom hook runs when no built-in child matched.
				foundObject = OnInternalFindServerObject(nServerObjectId);
				return foundObject;
			}
			catch (Exception ex)
			{
				Logger.DoLog("ComponentPackage.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		/// <summary>
		/// Collects the server objects below this object.
		/// </summary>
		/// <param name="bOnlyIncludeLoaded">only include objects which are already loaded</param>
		/// <param name="nHierarchyLevel">current hierarchy level</param>
		/// <param name="dictServerObjects">collected server objects with their hierarchy level</param>
		public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
		{
			try
			{
				// Children are recorded one level below the caller's level. Called with 0, the
				// fiducials are added at level 1, and the feeder type's descendants are also
				// collected starting from level 1.
				nHierarchyLevel++;
				// Resource feeder types are not descended into.
				if (_fieldDefaultFeederType != null && !_fieldDefaultFeederType.IsResourceObject)
				{
					((InternalIObject)_fieldDefaultFeederType).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}
				// With bOnlyIncludeLoaded set, the fiducial proxy is not created, so an unresolved
				// reference is left out.
				if (!bOnlyIncludeLoaded && _fieldFiducialType == null && _fieldFiducialTypeId.IsLoaded)
				{
					_fieldFiducialType = ObjectInstanceHelper.GetOrCreateServerFromCoupler<FiducialType>(SessionInstance, _fieldFiducialTypeId);
				}
				if (_fieldFiducialType != null && _fieldFiducialType.IsServerObject)
				{
					// An object already in the dictionary keeps its first recorded level, but its
					// children are still visited.
					if (!dictServerObjects.ContainsKey((ServerObjectBase)_fieldFiducialType))
					{
						dictServerObjects.Add((ServerObjectBase)_fieldFiducialType, nHierarchyLevel);
					}
					((InternalIObject)_fieldFiducialType).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}
				// Resource collections are not descended into.
				if (_fieldComments != null && !_fieldComments.IsResourceObject)
				{
					((InternalIObject)_fieldComments).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}
				if (_fieldExternalLinks != null && !_fieldExternalLinks.IsResourceObject)
				{
					((InternalIObject)_fieldExternalLinks).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}
				// Same lazy-creation rule for the barcode fiducial.
				if (!bOnlyIncludeLoaded && _fieldBarcodeFiducialType == null && _fieldBarcodeFiducialTypeId.IsLoaded)
				{
					_fieldBarcodeFiducialType = ObjectInstanceHelper.GetOrCreateServerFromCoupler<FiducialType>(SessionInstance, _fieldBarcodeFiducialTypeId);
				}
				if (_fieldBarcodeFiducialType != null && _fieldBarcodeFiducialType.IsServerObject)
				{
					if (!dictServerObjects.ContainsKey((ServerObjectBase)_fieldBarcodeFiducialType))
					{
						dictServerObjects.Add((ServerObjectBase)_fieldBarcodeFiducialType, nHierarchyLevel);
					}
					((InternalIObject)_fieldBarcodeFiducialType).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}
				// The custom hook receives the increased level.
				OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			}
			catch (Exception ex)
			{
				Logger.DoLog("ComponentPackage.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		/// <summary>
		/// Collects the sub objects below this object.
		/// </summary>
		/// <param name="childObjects">collected sub objects</param>
		public override void InternalGetChildSubObjects(List<IObject> childObjects)
		{
			try
			{
				// Only non-resource, non-named children are descended into. Fiducials are never
				// visited here, and this object itself is not added.
				if (_fieldDefaultFeederType != null && !_fieldDefaultFeederType.IsResourceObject && !_fieldDefaultFeederType.IsNamedObject)
				{
					((InternalIObject)_fieldDefaultFeederType).InternalGetChildSubObjects(childObjects);
				}
				if (_fieldComments != null && !_fieldComments.IsResourceObject && !_fieldComments.IsNamedObject)
				{
					((InternalIObject)_fieldComments).InternalGetChildSubObjects(childObjects);
				}
				if (_fieldExternalLinks != null && !_fieldExternalLinks.IsResourceObject && !_fieldExternalLinks.IsNamedObject)
				{
					((InternalIObject)_fieldExternalLinks).InternalGetChildSubObjects(childObjects);
				}
				// The custom hook may add further sub objects.
				OnInternalGetChildSubObjects(childObjects);
			}
			catch (Exception ex)
			{
				Logger.DoLog("ComponentPackage.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		/// <summary>
		/// Checks whether the object with the given oid is referenced below this object.
		/// </summary>
		/// <param name="nOid">oid of the object</param>
		/// <returns>true if referenced</returns>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override bool InternalIsReferencedInHierarchy(int nOid)
		{
			// Widens the int OID and delegates.
			return InternalIsReferencedInHierarchy((long)nOid);
		}

		/// <summary>
		/// Checks whether the object with the given oid is referenced below this object.
		/// </summary>
		/// <param name="nOid">oid of the object</param>
		/// <returns>true if referenced</returns>
		public override bool InternalIsReferencedInHierarchy(long nOid)
		{
			try
			{
				// Unlike the find methods, this never resolves fiducial proxies from their
				// couplers. A fiducial counts only if its proxy already exists.
				if (OID_Long == nOid)
				{
					return true;
				}
				if (_fieldDefaultFeederType != null)
				{
					if (_fieldDefaultFeederType.OID_Long == nOid)
					{
						return true;
					}
					if (((InternalIObject)_fieldDefaultFeederType).InternalIsReferencedInHierarchy(nOid))
					{
						return true;
					}
				}
				if (_fieldFiducialType != null)
				{
					if (_fieldFiducialType.OID_Long == nOid)
					{
						return true;
					}
					if (((InternalIObject)_fieldFiducialType).InternalIsReferencedInHierarchy(nOid))
					{
						return true;
					}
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
				if (_fieldBarcodeFiducialType != null)
				{
					if (_fieldBarcodeFiducialType.OID_Long == nOid)
					{
						return true;
					}
					if (((InternalIObject)_fieldBarcodeFiducialType).InternalIsReferencedInHierarchy(nOid))
					{
						return true;
					}
				}
				// Falls through to the custom hook when none of the known children matched.
				return OnInternalIsReferencedInHierarchy(nOid);
			}
			catch (Exception ex)
			{
				Logger.DoLog("ComponentPackage.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		#endregion
	}
}
