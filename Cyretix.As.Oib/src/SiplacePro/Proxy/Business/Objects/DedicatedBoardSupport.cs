/*
 * Keeps a client-side copy of one board support record held by a remote service and sends every
 * local change to that service. Constructors do one of two things: ask the service to create a new
 * record, in a given folder or the session's temporary folder, or load an existing record by OID,
 * path or contract data already received. Every one of these paths ends in LoadData, which copies
 * the primitives, reuses or rebuilds the two child objects, and reconciles the Comments and
 * ExternalLinks collections. Property setters and collection handlers send each change over the
 * channel from GetChannel, inside a session transaction and under LockObject, and change local
 * state only after the call returns. Notifications, undo and the recursive find methods work on
 * local state only and visit the same four children in a fixed order.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Net.Sockets;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.Windows.Forms;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using ContractBase = Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
using ContractTypes = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    /// <summary>
    /// This class describes data records for the storage of varying information on the board support.
    /// For example, there is a data record for the vacuum verification of the board support.  
    /// The flags within this data record allow you to define whether vacuum verification is to be checked and if so, 
    /// which process steps are to perform the check on the vacuum and which are to be omitted. 
    /// Furthermore there are data records for default board support data and camera barcode reading.
    /// </summary>    
	[Serializable()]
	[SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework")]	
	public sealed class DedicatedBoardSupport : ServerObjectBase, IProxy, IUndo, IDeserializationCallback
	{
		void IDeserializationCallback.OnDeserialization(object sender)
		{
			// The session is attached first because the cache registration on the next lines reads
			// _session, and the parent fix-up runs after both.
			SetSessionInstance(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session.InitializingSessionForDeserialization);
			// Only resource objects are registered, as static cache entries keyed by their long
			// OID. If _session is still null after the call above, registration is skipped, but
			// parents are restored anyway.
			if (_session != null && IsResourceObject)
			{
				_session.ObjectCache.AddStaticObject(OID_Long, this);
			}
			// Parent links are restored for every deserialized instance, whether or not it was
			// registered in the cache above.
			SetParentsAfterDeserialization();
		}

		#region Definition of data member LastUpdateInDoraVersion

		/// <summary>
		/// LastUpdateInDoraVersion
		/// </summary>
		string _fieldLastUpdateInDoraVersion = "";
        

		#endregion Definition of data member LastUpdateInDoraVersion

		#region Definition of data member FirstOrSecondPass

		/// <summary>
		/// FirstOrSecondPass
		/// </summary>
		BoardSideProductionSequence _fieldFirstOrSecondPass = BoardSideProductionSequence.Undefined;
		

		#endregion Definition of data member FirstOrSecondPass

		#region Definition of data member UseSupportVacuumWhilePrinting

		/// <summary>
		/// UseSupportVacuumWhilePrinting
		/// </summary>
		UseSupportVacuumWhilePrinting _fieldUseSupportVacuumWhilePrinting = UseSupportVacuumWhilePrinting.NotAllowed;
		

		#endregion Definition of data member UseSupportVacuumWhilePrinting

		#region Definition of data member BoardSupportLength

		/// <summary>
		/// BoardSupportLength
		/// </summary>
		double _fieldBoardSupportLength = 256;
		

		#endregion Definition of data member BoardSupportLength

		#region Definition of data member BoardSupportWidth

		/// <summary>
		/// BoardSupportWidth
		/// </summary>
		double _fieldBoardSupportWidth = 238;
		

		#endregion Definition of data member BoardSupportWidth

		#region Definition of data member LengthIncludingStencilSupport

		/// <summary>
		/// LengthIncludingStencilSupport
		/// </summary>
		double _fieldLengthIncludingStencilSupport = 256;
		

		#endregion Definition of data member LengthIncludingStencilSupport

		#region Definition of data member VerificationRules

		/// <summary>
		/// child object Verification_Rules
		/// </summary>
		VerificationRules _fieldVerificationRules;
        

		#endregion Definition of data member VerificationRules

		#region Definition of data member CameraBarcodeReading

		/// <summary>
		/// child object CameraBarcodeReading
		/// </summary>
		PrinterBarcodePlacement _fieldCameraBarcodeReading;
        

		#endregion Definition of data member CameraBarcodeReading

		#region Definition of data member Comments

		/// <summary>
		/// Collection Comments
		/// </summary>
		DictionaryProxy<int,string> _fieldComments;
        

		#endregion Definition of data member Comments

		#region Definition of data member ExternalLinks

		/// <summary>
		/// Collection of external links
		/// </summary>
		ListProxy<ExternalLink> _fieldExternalLinks;
        

		#endregion Definition of data member ExternalLinks

		#region Constructor for existing data

        /// <summary>
        /// Constructor
        /// </summary>
        [System.Obsolete("This constructor only works when connecting to one SPI adapter. Please use DedicatedBoardSupport(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public DedicatedBoardSupport()
		{
			// Creates a new record in the session's temporary folder for this object type and
			// loads the data the service returns. No session is passed in, so SessionInstance is
			// whatever the base class provides without one.
			using (new Log4NetRuntimeContextScope("DedicatedBoardSupport()"))
			{
				// The transaction spans the whole retry loop. Commit is reached only when no
				// exception escapes the loop, so any error that is rethrown below skips Commit.
				using (TransactionScope transaction = new TransactionScope(SessionInstance))
				{
					// LoadData takes the same LockObject again while this lock is held. This is
					// allowed because C# monitors are reentrant on the same thread.
					lock (LockObject)
					{
						// The counter i is passed by ref to both helper calls, so the helpers, not
						// only the loop header, decide how many passes remain.
						for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; i++)
						{
							try
							{
								// When the session is marked down and is not in its initializing
								// phase, this pass only probes the service. The create is tried on
								// a later pass. During initialization the create is attempted even
								// while the service is marked down.
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i); //throws CommunicationException after retry timeout
								}
								else
								{
									#region Create and Load Data
									// The service creates the record and returns its contract
									// data. The temporary folder is looked up from the session on
									// each pass, keyed by this object's server type.
									ContractTypes.DedicatedBoardSupport data = GetChannel().CreateFromFolder_Long(SessionInstance.GetTempFolder(ObjectServerType.DedicatedBoardSupport).OID_Long);
									
									// LoadData sets the OID, adds this object to the session cache
									// and builds the children and collections from the returned
									// data.
									LoadData(data);
									#endregion Create and Load Data
									// IsServiceAlive lives on the session, so a successful call
									// here also lets other proxies on the same session skip the
									// probe branch. The break ends the retry loop.
									SessionInstance.IsServiceAlive = true;
									break;
								}
							}
							catch (CommunicationException ce)
							{
								// Communication and socket faults do not leave the constructor
								// directly. The helper receives the counter by ref and decides
								// whether another pass follows.
								ReliableChannelHelper.HandleCommunicationError(ref i, ce, SessionInstance);
							}
							catch (SocketException se)
							{
								ReliableChannelHelper.HandleCommunicationError(ref i, se, SessionInstance);
							}
							catch (Exception ex)
							{
								// Any other exception is logged with the constructor signature and
								// rethrown unchanged, so control never reaches Commit.
								Logger.DoLog("DedicatedBoardSupport(): Got exception!", Logger.LogLevel.Error, ex);
								throw;
							}
						}
					}
					// Commit is the last step and runs after the lock has been released.
					transaction.Commit();
				}
			}
		}

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="folder">folder</param>
        [System.Obsolete("This constructor only works when connecting to one SPI adapter. Please use DedicatedBoardSupportProxyBiz.Folder folder, ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public DedicatedBoardSupport(Folder folder)
		{
			// Same create-and-load sequence as the parameterless form, but the record is created
			// inside the given folder. A null folder throws NullReferenceException when
			// folder.OID_Long is read inside the try; the general catch logs it and rethrows it.
			using (new Log4NetRuntimeContextScope("DedicatedBoardSupport(ProxyBiz.Folder folder)"))
			{
				using (TransactionScope transaction = new TransactionScope(SessionInstance))
				{
					lock (LockObject)
					{
						for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; i++)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i); //throws CommunicationException after retry timeout
								}
								else
								{
									#region Create and Load Data
									ContractTypes.DedicatedBoardSupport data = GetChannel().CreateFromFolder_Long(folder.OID_Long);
									
									LoadData(data);
									#endregion Create and Load Data
									SessionInstance.IsServiceAlive = true;
									break;
								}
							}
							catch (CommunicationException ce)
							{
								ReliableChannelHelper.HandleCommunicationError(ref i, ce, SessionInstance);
							}
							catch (SocketException se)
							{
								ReliableChannelHelper.HandleCommunicationError(ref i, se, SessionInstance);
							}
							catch (Exception ex)
							{
								Logger.DoLog("DedicatedBoardSupport(ProxyBiz.Folder folder): Got exception!", Logger.LogLevel.Error, ex);
								throw;
							}
						}
					}
					transaction.Commit();
				}
			}
		}

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="strName">strName</param>
        /// <param name="strUserText">strUserText</param>
        [System.Obsolete("This constructor only works when connecting to one SPI adapter. Please use DedicatedBoardSupport(string strName,string strUserText, ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public DedicatedBoardSupport(string strName, string strUserText)
		{
			// Creates the record in the session's temporary folder with the given name and user
			// text, using the create call that takes both strings.
			using (new Log4NetRuntimeContextScope("DedicatedBoardSupport(string strName,string strUserText)"))
			{
				using (TransactionScope transaction = new TransactionScope(SessionInstance))
				{
					lock (LockObject)
					{
						for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; i++)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i); //throws CommunicationException after retry timeout
								}
								else
								{
									#region Create and Load Data
									// Both strings are sent exactly as given. Null or duplicate
									// names are handled by the service, not checked here.
									ContractTypes.DedicatedBoardSupport data = GetChannel().CreateFromFolderWithNameUserText_Long(SessionInstance.GetTempFolder(ObjectServerType.DedicatedBoardSupport).OID_Long, strName, strUserText);
									
									LoadData(data);
									#endregion Create and Load Data
									SessionInstance.IsServiceAlive = true;
									break;
								}
							}
							catch (CommunicationException ce)
							{
								ReliableChannelHelper.HandleCommunicationError(ref i, ce, SessionInstance);
							}
							catch (SocketException se)
							{
								ReliableChannelHelper.HandleCommunicationError(ref i, se, SessionInstance);
							}
							catch (Exception ex)
							{
								Logger.DoLog("DedicatedBoardSupport(string strName,string strUserText): Got exception!", Logger.LogLevel.Error, ex);
								throw;
							}
						}
					}
					transaction.Commit();
				}
			}
		}

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="folder">folder</param>
        /// <param name="strName">strName</param>
        /// <param name="strUserText">strUserText</param>
        [System.Obsolete("This constructor only works when connecting to one SPI adapter. Please use DedicatedBoardSupport(ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public DedicatedBoardSupport(Folder folder, string strName, string strUserText)
		{
			// Combines an explicit folder with name and user text. Like the other obsolete
			// overloads, it uses the session the base class provides when none is passed.
			using (new Log4NetRuntimeContextScope("DedicatedBoardSupport(ProxyBiz.Folder folder,string strName,string strUserText)"))
			{
				using (TransactionScope transaction = new TransactionScope(SessionInstance))
				{
					lock (LockObject)
					{
						for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; i++)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i); //throws CommunicationException after retry timeout
								}
								else
								{
									#region Create and Load Data
									ContractTypes.DedicatedBoardSupport data = GetChannel().CreateFromFolderWithNameUserText_Long(folder.OID_Long, strName, strUserText);
									
									LoadData(data);
									#endregion Create and Load Data
									SessionInstance.IsServiceAlive = true;
									break;
								}
							}
							catch (CommunicationException ce)
							{
								ReliableChannelHelper.HandleCommunicationError(ref i, ce, SessionInstance);
							}
							catch (SocketException se)
							{
								ReliableChannelHelper.HandleCommunicationError(ref i, se, SessionInstance);
							}
							catch (Exception ex)
							{
								Logger.DoLog("DedicatedBoardSupport(ProxyBiz.Folder folder,string strName,string strUserText): Got exception!", Logger.LogLevel.Error, ex);
								throw;
							}
						}
					}
					transaction.Commit();
				}
			}
		}

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="folder">folder</param>
        /// <param name="strName">strName</param>
        [System.Obsolete("This constructor only works when connecting to one SPI adapter. Please use DedicatedBoardSupport(ProxyBiz.Folder folder,string strName, ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public DedicatedBoardSupport(Folder folder, string strName)
		{
			// Takes a folder and a name only. The service call used here has no user-text
			// parameter.
			using (new Log4NetRuntimeContextScope("DedicatedBoardSupport(ProxyBiz.Folder folder,string strName)"))
			{
				using (TransactionScope transaction = new TransactionScope(SessionInstance))
				{
					lock (LockObject)
					{
						for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; i++)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i); //throws CommunicationException after retry timeout
								}
								else
								{
									#region Create and Load Data
									ContractTypes.DedicatedBoardSupport data = GetChannel().CreateFromFolderWithName_Long(folder.OID_Long, strName);
									
									LoadData(data);
									#endregion Create and Load Data
									SessionInstance.IsServiceAlive = true;
									break;
								}
							}
							catch (CommunicationException ce)
							{
								ReliableChannelHelper.HandleCommunicationError(ref i, ce, SessionInstance);
							}
							catch (SocketException se)
							{
								ReliableChannelHelper.HandleCommunicationError(ref i, se, SessionInstance);
							}
							catch (Exception ex)
							{
								Logger.DoLog("DedicatedBoardSupport(ProxyBiz.Folder folder,string strName): Got exception!", Logger.LogLevel.Error, ex);
								throw;
							}
						}
					}
					transaction.Commit();
				}
			}
		}

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="session">session</param>
        public DedicatedBoardSupport(Session session)
			: base(session)
		{
			// base(session) binds the given session before this body runs, so SessionInstance,
			// GetChannel and the temporary-folder lookup all use it. Otherwise the steps match the
			// parameterless constructor.
			using (new Log4NetRuntimeContextScope("DedicatedBoardSupport(ProxyArch.Session session)"))
			{
				using (TransactionScope transaction = new TransactionScope(SessionInstance))
				{
					lock (LockObject)
					{
						for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; i++)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i); //throws CommunicationException after retry timeout
								}
								else
								{
									#region Create and Load Data
									// The temporary folder comes from the session bound by
									// base(session), not from a default session.
									ContractTypes.DedicatedBoardSupport data = GetChannel().CreateFromFolder_Long(SessionInstance.GetTempFolder(ObjectServerType.DedicatedBoardSupport).OID_Long);
									
									LoadData(data);
									#endregion Create and Load Data
									SessionInstance.IsServiceAlive = true;
									break;
								}
							}
							catch (CommunicationException ce)
							{
								ReliableChannelHelper.HandleCommunicationError(ref i, ce, SessionInstance);
							}
							catch (SocketException se)
							{
								ReliableChannelHelper.HandleCommunicationError(ref i, se, SessionInstance);
							}
							catch (Exception ex)
							{
								Logger.DoLog("DedicatedBoardSupport(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
								throw;
							}
						}
					}
					transaction.Commit();
				}
			}
		}

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="folder">folder</param>
        /// <param name="session">session</param>
        public DedicatedBoardSupport(Folder folder, Session session)
			: base(session)
		{
			// Creates the record in folder.OID_Long through the channel of the explicitly given
			// session.
			using (new Log4NetRuntimeContextScope("DedicatedBoardSupport(ProxyBiz.Folder folder, ProxyArch.Session session)"))
			{
				using (TransactionScope transaction = new TransactionScope(SessionInstance))
				{
					lock (LockObject)
					{
						for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; i++)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i); //throws CommunicationException after retry timeout
								}
								else
								{
									#region Create and Load Data
									ContractTypes.DedicatedBoardSupport data = GetChannel().CreateFromFolder_Long(folder.OID_Long);
									
									LoadData(data);
									#endregion Create and Load Data
									SessionInstance.IsServiceAlive = true;
									break;
								}
							}
							catch (CommunicationException ce)
							{
								ReliableChannelHelper.HandleCommunicationError(ref i, ce, SessionInstance);
							}
							catch (SocketException se)
							{
								ReliableChannelHelper.HandleCommunicationError(ref i, se, SessionInstance);
							}
							catch (Exception ex)
							{
								Logger.DoLog("DedicatedBoardSupport(ProxyBiz.Folder folder, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
								throw;
							}
						}
					}
					transaction.Commit();
				}
			}
		}

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="strName">strName</param>
        /// <param name="strUserText">strUserText</param>
        /// <param name="session">session</param>
        public DedicatedBoardSupport(string strName, string strUserText, Session session)
			: base(session)
		{
			// Creates the record in the bound session's temporary folder, with name and user text.
			using (new Log4NetRuntimeContextScope("DedicatedBoardSupport(string strName,string strUserText, ProxyArch.Session session)"))
			{
				using (TransactionScope transaction = new TransactionScope(SessionInstance))
				{
					lock (LockObject)
					{
						for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; i++)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i); //throws CommunicationException after retry timeout
								}
								else
								{
									#region Create and Load Data
									ContractTypes.DedicatedBoardSupport data = GetChannel().CreateFromFolderWithNameUserText_Long(SessionInstance.GetTempFolder(ObjectServerType.DedicatedBoardSupport).OID_Long, strName, strUserText);
									
									LoadData(data);
									#endregion Create and Load Data
									SessionInstance.IsServiceAlive = true;
									break;
								}
							}
							catch (CommunicationException ce)
							{
								ReliableChannelHelper.HandleCommunicationError(ref i, ce, SessionInstance);
							}
							catch (SocketException se)
							{
								ReliableChannelHelper.HandleCommunicationError(ref i, se, SessionInstance);
							}
							catch (Exception ex)
							{
								Logger.DoLog("DedicatedBoardSupport(string strName,string strUserText, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
								throw;
							}
						}
					}
					transaction.Commit();
				}
			}
		}

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="folder">folder</param>
        /// <param name="strName">strName</param>
        /// <param name="strUserText">strUserText</param>
        /// <param name="session">session</param>
        public DedicatedBoardSupport(Folder folder, string strName, string strUserText, Session session)
			: base(session)
		{
			// Creates the record in the given folder with name and user text, through the channel
			// of the given session.
			using (new Log4NetRuntimeContextScope("DedicatedBoardSupport(ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session)"))
			{
				using (TransactionScope transaction = new TransactionScope(SessionInstance))
				{
					lock (LockObject)
					{
						for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; i++)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i); //throws CommunicationException after retry timeout
								}
								else
								{
									#region Create and Load Data
									ContractTypes.DedicatedBoardSupport data = GetChannel().CreateFromFolderWithNameUserText_Long(folder.OID_Long, strName, strUserText);
									
									LoadData(data);
									#endregion Create and Load Data
									SessionInstance.IsServiceAlive = true;
									break;
								}
							}
							catch (CommunicationException ce)
							{
								ReliableChannelHelper.HandleCommunicationError(ref i, ce, SessionInstance);
							}
							catch (SocketException se)
							{
								ReliableChannelHelper.HandleCommunicationError(ref i, se, SessionInstance);
							}
							catch (Exception ex)
							{
								Logger.DoLog("DedicatedBoardSupport(ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
								throw;
							}
						}
					}
					transaction.Commit();
				}
			}
		}

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="folder">folder</param>
        /// <param name="strName">strName</param>
        /// <param name="session">session</param>
        public DedicatedBoardSupport(Folder folder, string strName, Session session)
			: base(session)
		{
			// Creates the record in the given folder with a name only, through the channel of the
			// given session.
			using (new Log4NetRuntimeContextScope("DedicatedBoardSupport(ProxyBiz.Folder folder,string strName, ProxyArch.Session session)"))
			{
				using (TransactionScope transaction = new TransactionScope(SessionInstance))
				{
					lock (LockObject)
					{
						for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; i++)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i); //throws CommunicationException after retry timeout
								}
								else
								{
									#region Create and Load Data
									ContractTypes.DedicatedBoardSupport data = GetChannel().CreateFromFolderWithName_Long(folder.OID_Long, strName);
									
									LoadData(data);
									#endregion Create and Load Data
									SessionInstance.IsServiceAlive = true;
									break;
								}
							}
							catch (CommunicationException ce)
							{
								ReliableChannelHelper.HandleCommunicationError(ref i, ce, SessionInstance);
							}
							catch (SocketException se)
							{
								ReliableChannelHelper.HandleCommunicationError(ref i, se, SessionInstance);
							}
							catch (Exception ex)
							{
								Logger.DoLog("DedicatedBoardSupport(ProxyBiz.Folder folder,string strName, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
								throw;
							}
						}
					}
					transaction.Commit();
				}
			}
		}


		/// <summary>
		/// Loads an existing record by OID through Load. Load retries on communication errors but,
		/// unlike the public constructors, opens no transaction scope.
		/// </summary>
		internal DedicatedBoardSupport(long nOid, Session session)
			: base(session)
		{
			Load(nOid);
		}

		/// <summary>
		/// Loads an existing record by path. The path string is sent to the service unchanged.
		/// </summary>
		internal DedicatedBoardSupport(String strPath, Session session)
			: base(session)
		{
			Load(strPath);
		}

		/// <summary>
		/// Wraps contract data already received. No service call is made; LoadData copies the data
		/// directly.
		/// </summary>
		internal DedicatedBoardSupport(ContractTypes.DedicatedBoardSupport data, Session session)
			: base(session)
		{
			LoadData(data);
		}

		/// <summary>
		/// Accepts the base contract type and casts it. Data of another contract type throws
		/// InvalidCastException here, before LoadData runs.
		/// </summary>
		internal DedicatedBoardSupport(ContractBase.NamedObjectBase data, Session session)
			: base(session)
		{
			LoadData((ContractTypes.DedicatedBoardSupport)data);
		}

		#endregion Constructor for existing data

		#region Static Load method for Multiple objects
		/// <summary>
		/// Builds proxies for many OIDs with at most one batch call: cached instances are used
		/// first and only the misses are fetched. The caller's list is modified. Ids found in the
		/// cache are removed from it, so afterwards it holds only the ids sent to the service.
		/// </summary>
		internal static Dictionary<long, NamedObjectBase> LoadObjects(List<long> idsOfObjects, Session session)
		{
			// The capacity is the full request size because the result holds cache hits and
			// fetched objects together.
			Dictionary<long, NamedObjectBase> retList = new Dictionary<long, NamedObjectBase>(idsOfObjects.Count);
			Dictionary<long, ContractTypes.DedicatedBoardSupport> tmpDictList = null;

			foreach (long oid in idsOfObjects)
			{
				// A cached object of another type becomes null through the as cast and is treated
				// as a miss.
				DedicatedBoardSupport tmpObj = session.ObjectCache.GetServerObject(oid) as DedicatedBoardSupport;
				if (tmpObj != null)
				{
					// If an id appears twice in the request and is cached, Dictionary.Add throws
					// ArgumentException on the second occurrence.
					retList.Add(oid, tmpObj);
				}
			}
			// Hits are removed in a second pass because changing idsOfObjects while the first
			// foreach enumerates it would throw InvalidOperationException.
			foreach (KeyValuePair<long, NamedObjectBase> item in retList)
			{
				idsOfObjects.Remove(item.Key);
			}
			// When every id is served from the cache, no channel is opened and tmpDictList stays
			// null.
			if (idsOfObjects.Count > 0)
			{
				for (int i = 0; i < session.MaxNumberOfRetryAttempts; i++)
				{
					try
					{
						if (!session.IsServiceAlive && !session.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(session, ref i); //throws CommunicationException after retry timeout
						}
						else
						{
							// This method is static and has no instance channel, so the channel is
							// fetched by interface name for the passed session. LoadMultiple
							// returns contract data keyed by OID.
							tmpDictList = SessionManager.GetChannel<IDedicatedBoardSupport>("IDedicatedBoardSupport", session).LoadMultiple(idsOfObjects);

							session.IsServiceAlive = true;
							break;
						}
					}
					catch (CommunicationException ce)
					{
						ReliableChannelHelper.HandleCommunicationError(ref i, ce, session);
					}
					catch (SocketException se)
					{
						ReliableChannelHelper.HandleCommunicationError(ref i, se, session);
					}
					catch (Exception ex)
					{
						Logger.DoLog("DedicatedBoardSupport.LoadObjects(List<long> idsOfObjects, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
						throw;
					}
				}
			}
			// tmpDictList is still null if no batch call was needed or no pass reached the call.
			// In that case only the cached objects are returned.
			if (tmpDictList != null)
			{
				foreach (KeyValuePair<long, ContractTypes.DedicatedBoardSupport> item in tmpDictList)
				{
					// Entries the service returns with a null value are left out, so the result
					// can have fewer entries than requested. Example: ids 5, 6 and 7, with 5
					// cached and 7 returned as null, give a dictionary with keys 5 and 6.
					if (item.Value != null)
					{
						// Each fetched record becomes a new proxy, and its LoadData adds it to the
						// session's object cache as a named object.
						DedicatedBoardSupport tmpProxy = new DedicatedBoardSupport(item.Value, session);
						retList.Add(item.Key, tmpProxy);
					}
				}
			}
			return retList;
		}
		#endregion

		#region Load methods
		/// <summary>
		/// Fetches one record by OID under the instance lock, with the same probe-and-retry rules
		/// as the constructors. Any transaction comes from the caller.
		/// </summary>
		private void Load(long nOid)
		{
			lock (LockObject)
			{
				for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; i++)
				{
					try
					{
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i); //throws CommunicationException after retry timeout
						}
						else
						{
							// LoadNi_Long returns the contract data, and LoadData fills the fields
							// and children from it.
							ContractTypes.DedicatedBoardSupport data = GetChannel().LoadNi_Long(nOid);
							LoadData(data);
							SessionInstance.IsServiceAlive = true;
							break;
						}
					}
					catch (CommunicationException ce)
					{
						ReliableChannelHelper.HandleCommunicationError(ref i, ce, SessionInstance);
					}
					catch (SocketException se)
					{
						ReliableChannelHelper.HandleCommunicationError(ref i, se, SessionInstance);
					}
					catch (Exception ex)
					{
						Logger.DoLog("DedicatedBoardSupport.Load(int nOid): Got exception!", Logger.LogLevel.Error, ex);
						throw;
					}
				}
			}
		}

		/// <summary>
		/// Path-based counterpart of the OID load. The service resolves the path.
		/// </summary>
		private void Load(String strPath)
		{
			lock (LockObject)
			{
				for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; i++)
				{
					try
					{
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i); //throws CommunicationException after retry timeout
						}
						else
						{
							ContractTypes.DedicatedBoardSupport data = GetChannel().LoadNi(strPath);
							LoadData(data);
							SessionInstance.IsServiceAlive = true;
							break;
						}
					}
					catch (CommunicationException ce)
					{
						ReliableChannelHelper.HandleCommunicationError(ref i, ce, SessionInstance);
					}
					catch (SocketException se)
					{
						ReliableChannelHelper.HandleCommunicationError(ref i, se, SessionInstance);
					}
					catch (Exception ex)
					{
						Logger.DoLog("DedicatedBoardSupport.Load(string strPath): Got exception!", Logger.LogLevel.Error, ex);
						throw;
					}
				}
			}
		}
		#endregion

		#region LoadData methods
		/// <summary>
		/// Entry point reached through the base class. Null, or data of another contract type, is
		/// ignored without error and the object stays as it was.
		/// </summary>
		internal override void LoadDataFromBase(ContractBase.ObjectBase data)
		{
			ContractTypes.DedicatedBoardSupport tmp = data as ContractTypes.DedicatedBoardSupport;
			if (tmp != null)
			{
				LoadData(tmp);
			}
		}

		/// <summary>
		/// Copies one contract record into this proxy and its children. Every loading path above
		/// ends here, and Reload uses it to refresh an existing instance in place. It runs under
		/// LockObject and marks the object as loaded only at the very end.
		/// </summary>
		internal void LoadData(ContractTypes.DedicatedBoardSupport data)
		{
			lock (LockObject)
			{
				// data.OID_Long is read before any other check, so a null argument fails here with
				// NullReferenceException.
				Logger.DoLog("Loading DedicatedBoardSupport with OID: {0}", data.OID_Long);

				// A resource object that has already been loaded is never refreshed. Later calls,
				// including Reload, return here with all fields unchanged.
				if (IsLoaded && IsResourceObject)
				{
					return;
				}

                // IsLoaded stays false for the whole copy, so if anything below throws, the object
                // is left marked as not loaded.
                IsLoaded = false;
                // A negative OID is replaced by the session's mapped id when a mapping exists, and
                // the data record is rewritten too. Example: OID -5 with MapOids[-5] = 1042 makes
                // both the record and this object use 1042. A negative OID without a mapping is
                // kept as is.
                if (data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey(data.OID_Long))
				{
					data.OID_Long = SessionInstance.MapOids[data.OID_Long];
				}

				// The final OID is set before base.LoadData and before the cache entry, so both
				// see the mapped id.
				SetOid(data.OID_Long);
				base.LoadData(data);

                // The object enters the session cache under its OID before any child object below
                // is built or reused.
                SessionInstance.ObjectCache.AddNamedObject(OID_Long, this);
    

				#region Update all primitive members
				// Primitive members are overwritten unconditionally, with no comparison to current
				// values and no rollback entries, unlike the property setters.
				_fieldLastUpdateInDoraVersion = data.LastUpdateInDoraVersion;
				// Enum values arrive as ints and are cast without range checks, so an int with no
				// named member is stored as is.
				_fieldFirstOrSecondPass = (BoardSideProductionSequence)data.FirstOrSecondPass_Int;
				_fieldUseSupportVacuumWhilePrinting = (UseSupportVacuumWhilePrinting)data.UseSupportVacuumWhilePrinting_Int;
				// The three dimensions are copied exactly as given. The RangeValue attributes on
				// their properties play no part in this copy.
				_fieldBoardSupportLength = data.BoardSupportLength;
				_fieldBoardSupportWidth = data.BoardSupportWidth;
				_fieldLengthIncludingStencilSupport = data.LengthIncludingStencilSupport;
				#endregion Update all primitive members

				#region Update all child objects

				#region _fieldVerificationRules object
				// An existing child is reused only when both its OID and its object type match the
				// incoming record. Reuse keeps the same instance, so references held elsewhere
				// stay valid while its own LoadData refreshes it. Any mismatch replaces it with
				// the instance GetOrCreateNonserver returns for this parent and association.
				if (data.VerificationRules != null)
				{
					if (_fieldVerificationRules != null && _fieldVerificationRules.OID_Long == data.VerificationRules.OID_Long && (int)_fieldVerificationRules.ObjectType == data.VerificationRules.ObjectType_Int)
					{
						// we don't have to recreate the reference
						_fieldVerificationRules.LoadData(data.VerificationRules);
					}
					else
					{
						// The final false argument is passed through unchanged. The association id
						// ties the new child to the VerificationRules link of this object.
						_fieldVerificationRules = ObjectInstanceHelper.GetOrCreateNonserver<ContractTypes.VerificationRules, VerificationRules>(SessionInstance, data.VerificationRules, this, AssociationId.DedicatedBoardSupport_m_spVerificationRules, false);
					}
				}
				else
				{
					// When the data has no child, the field is cleared. The previous child object
					// is dropped from this proxy without any call to the service.
					_fieldVerificationRules = null;
				}
				#endregion _fieldVerificationRules object

				#region _fieldCameraBarcodeReading object
				// The barcode child follows the same reuse rule, under its own association id.
				if (data.CameraBarcodeReading != null)
				{
					if (_fieldCameraBarcodeReading != null && _fieldCameraBarcodeReading.OID_Long == data.CameraBarcodeReading.OID_Long && (int)_fieldCameraBarcodeReading.ObjectType == data.CameraBarcodeReading.ObjectType_Int)
					{
						// we don't have to recreate the reference
						_fieldCameraBarcodeReading.LoadData(data.CameraBarcodeReading);
					}
					else
					{
						// A child rebuilt here replaces the old reference. Anyone still holding
						// the old CameraBarcodeReading instance keeps an object this proxy no
						// longer points to.
						_fieldCameraBarcodeReading = ObjectInstanceHelper.GetOrCreateNonserver<ContractTypes.PrinterBarcodePlacement, PrinterBarcodePlacement>(SessionInstance, data.CameraBarcodeReading, this, AssociationId.DedicatedBoardSupport_m_spCameraBarcodeReading, false);
					}
				}
				else
				{
					_fieldCameraBarcodeReading = null;
				}
				#endregion _fieldCameraBarcodeReading object

				#region _fieldComments list of primitives
				// The Comments dictionary is built only once per proxy. Later loads reconcile it
				// in place, so holders of the Comments reference see the update.
				if (_fieldComments == null)
				{
                    // A one-element list holding false is passed to the dictionary constructor.
                    List<bool> typeAndModelCheckForCollConstruct = new List<bool>();
    typeAndModelCheckForCollConstruct.Add(false);
					// Resource objects get a dictionary without association id or change handlers,
					// so this class sends none of its edits to the service. Other objects get the
					// association id and the three handlers below.
					if (IsResourceObject)
					{
						_fieldComments = new DictionaryProxy<int,string>(SessionInstance, this, false, typeAndModelCheckForCollConstruct);
					}
					else
					{
						_fieldComments = new DictionaryProxy<int,string>(SessionInstance, this, AssociationId.DedicatedBoardSupport_m_spComments, false, typeAndModelCheckForCollConstruct);
						_fieldComments.DictionaryAdding += OnCommentsAdding;
						_fieldComments.DictionaryRemoving += OnCommentsRemoving;
						_fieldComments.DictionaryClearing += OnCommentsClearing;
					}
					// Each incoming record holds the dictionary key plus a pair of record OID and
					// text, and all three are stored together.
					if (data.Comments_CR_Long != null)
					{
						foreach (KeyValuePair<int, KeyValuePair<long, string>> crItem in data.Comments_CR_Long)
						{
							int key = crItem.Key;
							string obj = crItem.Value.Value;
							long objOid = crItem.Value.Key;
							_fieldComments.AddInternal(key, obj, objOid);
						}
					}
				}
				else
				{
					// On later loads the incoming records replace the local set. toDel starts with
					// the keys the helper marks for removal; each record whose key-and-OID pair is
					// unknown is then added, and the keys still in toDel are removed last.
					if (data.Comments_CR_Long != null)
					{
						List<int> toDel = CollectionHelper.GetItemsToBeRemovedSimple(ref _fieldComments, data.Comments_CR_Long);
						foreach (KeyValuePair<int, KeyValuePair<long, string>> crItem in data.Comments_CR_Long)
						{
							int key = crItem.Key;
							string obj = crItem.Value.Value;
							long objOid = crItem.Value.Key;
							// A record already present with the same key and record OID is left
							// untouched, even if its text differs in the data.
							if (!_fieldComments.ContainsCollectionRecord(key, objOid))
							{
								//remove if there is an item with the same searchKey
								if (_fieldComments.ContainsKey(key))
								{
									// If the key exists with a different record OID, the old entry
									// is removed and the key is dropped from toDel, so the final
									// loop does not delete the record added next. Example: local
									// key 3 with record 40 and incoming key 3 with record 57 leave
									// key 3 holding record 57.
									_fieldComments.RemoveInternal(key);
									toDel.Remove(key);
								}
								_fieldComments.AddInternal(key, obj, objOid);
							}
						}
						// Removals run only after all additions, using the keys still left in
						// toDel.
						foreach (int key in toDel)
						{
							_fieldComments.RemoveInternal(key);
						}
					}
					else
					{
						// Null Comments data empties an existing dictionary on a later load. On
						// first construction it simply leaves the new dictionary empty.
						_fieldComments.ClearInternal();
					}
				}
				#endregion _fieldComments list of primitives

				#region _fieldExternalLinks list of child-objects
				// The ExternalLinks list is built once, like Comments. Resource objects get no
				// association id and no handlers; other objects get five handlers, for add,
				// remove, clear, swap and move.
				if (_fieldExternalLinks == null)
				{
					if (IsResourceObject)
					{
						_fieldExternalLinks = new ListProxy<ExternalLink>(SessionInstance, this, false, false);
					}
					else
					{
						_fieldExternalLinks = new ListProxy<ExternalLink>(SessionInstance, this, AssociationId.DedicatedBoardSupport_m_spExternalLinks, false, false);
						_fieldExternalLinks.ListAdding += OnExternalLinksAdding;
						_fieldExternalLinks.ListRemoving += OnExternalLinksRemoving;
						_fieldExternalLinks.ListClearing += OnExternalLinksClearing;
						_fieldExternalLinks.ListSwapping += OnExternalLinksSwapping;
						_fieldExternalLinks.ListMoving += OnExternalLinksMoving;
					}
					if (data.ExternalLinks != null)
					{
						foreach (ContractTypes.ExternalLink item in data.ExternalLinks)
						{
							// Each link is created with the list proxy as its parent rather than
							// this object, and added in data order with the index argument -1.
							ExternalLink tmpObj = ObjectInstanceHelper.GetOrCreateNonserver<ContractTypes.ExternalLink, ExternalLink>(SessionInstance, item, _fieldExternalLinks, AssociationId.DedicatedBoardSupport_m_spExternalLinks, false);
							_fieldExternalLinks.AddInternal(tmpObj, -1);
						}
					}
				}
				else
				{
					if (data.ExternalLinks != null)
					{
						// existingItems is keyed by the position of each record in the incoming
						// list, as the index counter below shows. A proxy found for a position is
						// reloaded in place; every other position gets a proxy from
						// GetOrCreateNonserver.
						Dictionary<long,ExternalLink> existingItems = CollectionHelper.GetNewIndexesAndObjects(_fieldExternalLinks, data.ExternalLinks);
						// newList is built in exactly the incoming order, so its length always
						// equals data.ExternalLinks.Count.
						List<ExternalLink> newList = new List<ExternalLink>(data.ExternalLinks.Count);
						int index = 0;
						foreach (ContractTypes.ExternalLink item in data.ExternalLinks)
						{
							ExternalLink tmpObj = null;
							if (existingItems.ContainsKey(index))
							{
								tmpObj = existingItems[index];
								tmpObj.LoadData(item);
							}
							else
							{
								tmpObj = ObjectInstanceHelper.GetOrCreateNonserver<ContractTypes.ExternalLink, ExternalLink>(SessionInstance, item, _fieldExternalLinks, AssociationId.DedicatedBoardSupport_m_spExternalLinks, false);
							}
							newList.Add(tmpObj);
							index++;
						}
						// SyncInternal receives the complete rebuilt list in data order in a
						// single call.
						_fieldExternalLinks.SyncInternal(newList);
					}
					else
					{
						// Null ExternalLinks data on a later load clears the existing list.
						_fieldExternalLinks.ClearInternal();
					}
				}
				#endregion _fieldExternalLinks list of child-objects


				#endregion Update all child objects

				//Type is immutable so we set it just once;
				UpdateObjectType(ObjectType.DedicatedBoardSupport);

				// The completion hook runs while IsLoaded is still false. The object counts as
				// loaded only after the hook returns.
				OnLoadDataComplete(data);
				IsLoaded = true;
				
			}

		}
		#endregion LoadData methods

		/// <summary>
		/// Single-attempt refresh by the current OID: no alive check, no retry loop and no
		/// transaction. Any exception is logged and rethrown. For a loaded resource object,
		/// LoadData returns early and the fetched data is discarded.
		/// </summary>
		internal override void ReloadInitialize()
		{
			try
			{
				lock (LockObject)
				{
					ContractTypes.DedicatedBoardSupport tmp = GetChannel().LoadNi_Long(OID_Long);
					LoadData(tmp);
					SessionInstance.IsServiceAlive = true;
				}
			}
			catch (Exception ex)
			{
				Logger.DoLog("DedicatedBoardSupport.ReloadInitialize(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

	   /// <summary>
		/// Reload method
		/// </summary>
		public override void Reload()
		{
			// Public refresh by OID, with the probe-and-retry rules of the constructors but no
			// transaction scope; it only reads from the service.
			using (new Log4NetRuntimeContextScope("Reload"))
			{
				lock (LockObject)
				{
					for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; i++)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i); //throws CommunicationException after retry timeout
							}
							else
							{
								ContractTypes.DedicatedBoardSupport data = GetChannel().LoadNi_Long(OID_Long);
								LoadData(data);
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (CommunicationException ce)
						{
							ReliableChannelHelper.HandleCommunicationError(ref i, ce, SessionInstance);
						}
						catch (SocketException se)
						{
							ReliableChannelHelper.HandleCommunicationError(ref i, se, SessionInstance);
						}
						catch (Exception ex)
						{
							Logger.DoLog("DedicatedBoardSupport.Reload(): Got exception!", Logger.LogLevel.Error, ex);
							throw;
						}
					}
				}
			}
		}

		#region Collection event handler:  method Comments_Add
		/// <summary>
		/// Runs when the non-resource Comments dictionary is adding an entry. The key and value go
		/// to the service, and the long the service returns is handed back to the dictionary. There
		/// is no retry loop, so a communication error goes straight to the caller without Commit.
		/// </summary>
		long OnCommentsAdding(object sender, DictionaryChangeArgs args)
		{
			using (new Log4NetRuntimeContextScope("OnCommentsAdding"))
			{
				long addedId = -1;
				using (TransactionScope transaction = new TransactionScope(SessionInstance))
				{
					lock (LockObject)
					{
						// args.Key must unbox to int and args.Value must be a string; anything
						// else throws InvalidCastException before the call is made.
						addedId = GetChannel().CommentsAdd2_Long(OID_Long, (int)args.Key, (string)args.Value);
					}
					transaction.Commit();
				}
				return addedId;
			}
		}
		#endregion
		#region Collection event handler: method for RemoveCollectionRecord
		/// <summary>
		/// Sends only the key of the entry being removed. The method returns -1 because the removal
		/// call gives back nothing.
		/// </summary>
		long OnCommentsRemoving(object sender, DictionaryChangeArgs args)
		{
			using (new Log4NetRuntimeContextScope("OnCommentsRemoving"))
			{
				long addedId = -1;
				using (TransactionScope transaction = new TransactionScope(SessionInstance))
				{
					lock (LockObject)
					{
						GetChannel().CommentsRemove_Long(OID_Long, (int)args.Key);
					}
					transaction.Commit();
				}
				return addedId;
			}
		}
		#endregion
		#region Collection event handler: method for ClearCollection()
		/// <summary>
		/// Clears every comment of this record on the service in one call and returns -1.
		/// </summary>
		long OnCommentsClearing(object sender, DictionaryChangeArgs args)
		{
			using (new Log4NetRuntimeContextScope("OnCommentsClearing"))
			{
				long addedId = -1;
				using (TransactionScope transaction = new TransactionScope(SessionInstance))
				{
					lock (LockObject)
					{
						GetChannel().CommentsClear_Long(OID_Long);
					}
					transaction.Commit();
				}
				return addedId;
			}
		}
		#endregion
		#region List Handling
		/// <summary>
		/// ValidateObjectSessionInstances checks the item before the lock is taken, then the item's
		/// OID is sent. An item that is not an ExternalLink throws InvalidCastException. The method
		/// returns -1.
		/// </summary>
		long OnExternalLinksAdding(object sender, ListChangeArgs args)
		{
			using (new Log4NetRuntimeContextScope("OnExternalLinksAdding"))
			{
				long addedId = -1;
				using (TransactionScope transaction = new TransactionScope(SessionInstance))
				{
					ValidateObjectSessionInstances(args.Item);
					lock (LockObject)
					{
						GetChannel().ExternalLinksAdd_Long(OID_Long, ((ExternalLink)args.Item).OID_Long);
					}
					transaction.Commit();
				}
				return addedId;
			}
		}
		/// <summary>
		/// The service receives a position, not an OID: IndexOf looks the item up in ExternalLinks
		/// at the time the handler runs.
		/// </summary>
		long OnExternalLinksRemoving(object sender, ListChangeArgs args)
		{
			using (new Log4NetRuntimeContextScope("OnExternalLinksRemoving"))
			{
				long addedId = -1;
				using (TransactionScope transaction = new TransactionScope(SessionInstance))
				{
					lock (LockObject)
					{
						GetChannel().ExternalLinksRemove_Long(OID_Long, ExternalLinks.IndexOf((ExternalLink)args.Item));
					}
					transaction.Commit();
				}
				return addedId;
			}
		}
		/// <summary>
		/// Clears all links of this record on the service and returns -1.
		/// </summary>
		long OnExternalLinksClearing(object sender, ListChangeArgs args)
		{
			using (new Log4NetRuntimeContextScope("OnExternalLinksClearing"))
			{
				long addedId = -1;
				using (TransactionScope transaction = new TransactionScope(SessionInstance))
				{
					lock (LockObject)
					{
						GetChannel().ExternalLinksClear_Long(OID_Long);
					}
					transaction.Commit();
				}
				return addedId;
			}
		}
		/// <summary>
		/// Value1 and Value2 are passed unchanged as the two positions to swap; this method checks
		/// no ranges.
		/// </summary>
		long OnExternalLinksSwapping(object sender, ListChangeArgs args)
		{
			using (new Log4NetRuntimeContextScope("OnExternalLinksSwapping"))
			{
				long addedId = -1;
				using (TransactionScope transaction = new TransactionScope(SessionInstance))
				{
					lock (LockObject)
					{
						GetChannel().ExternalLinksSwap_Long(OID_Long, args.Value1, args.Value2);
					}
					transaction.Commit();
				}
				return addedId;
			}
		}
		/// <summary>
		/// Value1 and Value2 are passed to the move call in that order, without checks.
		/// </summary>
		long OnExternalLinksMoving(object sender, ListChangeArgs args)
		{
			using (new Log4NetRuntimeContextScope("OnExternalLinksMoving"))
			{
				long addedId = -1;
				using (TransactionScope transaction = new TransactionScope(SessionInstance))
				{
					lock (LockObject)
					{
						GetChannel().ExternalLinksMove_Long(OID_Long, args.Value1, args.Value2);
					}
					transaction.Commit();
				}
				return addedId;
			}
		}
		#endregion

		#region Property LastUpdateInDoraVersion
		/// <summary>
		/// LastUpdateInDoraVersion
		/// </summary>
		[RangeValue(255)]
		[DefaultValue("")]
		[Documentation("")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public string LastUpdateInDoraVersion
		{
			get
			{
				return _fieldLastUpdateInDoraVersion;
			}
			// All six primitive setters follow this flow. An equal value returns at once, with no
			// service call, transaction or rollback entry. Otherwise the service call comes first,
			// then the old value is recorded for rollback, then the field changes. If the call
			// throws, neither the rollback entry nor the field change happens.
			set
			{

				using (new Log4NetRuntimeContextScope("set_string LastUpdateInDoraVersion"))
				{
					// String.Equals compares ordinally and case-sensitively, so a change only in
					// letter case is still sent to the service.
					if (_fieldLastUpdateInDoraVersion.Equals(value))
					{
						return;
					}
					using (TransactionScope transaction = new TransactionScope(SessionInstance))
					{
						lock (LockObject)
						{
							for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; i++)
							{
								try
								{
									if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
									{
										ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i); //throws CommunicationException after retry timeout
									}
									else
									{
										GetChannel().set_LastUpdateInDoraVersion_Long(OID_Long, value);
										// rollback support for set on non multivalued / non composite property
										RollbackManager.Set(_fieldLastUpdateInDoraVersion, PropertyId.DedicatedBoardSupport_LastUpdateInDoraVersion, this); 
										// RollbackManager.Set has already been given the value
										// before this assignment, which is the value a rollback
										// restores.
										_fieldLastUpdateInDoraVersion = value;
										SessionInstance.IsServiceAlive = true;
										break;
									}
								}
								catch (CommunicationException ce)
								{
									ReliableChannelHelper.HandleCommunicationError(ref i, ce, SessionInstance);
								}
								catch (SocketException se)
								{
									ReliableChannelHelper.HandleCommunicationError(ref i, se, SessionInstance);
								}
								catch (Exception ex)
								{
									Logger.DoLog("DedicatedBoardSupport:string LastUpdateInDoraVersion: Got exception!", Logger.LogLevel.Error, ex);
									throw;
								}
							}
						}
						transaction.Commit();
					}
				}
			}
		}
		#endregion Property LastUpdateInDoraVersion

		#region Property FirstOrSecondPass
		/// <summary>
		/// FirstOrSecondPass
		/// </summary>
		[DefaultValue(BoardSideProductionSequence.Undefined)]
		[Documentation("")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public BoardSideProductionSequence FirstOrSecondPass
		{
			get
			{
				return _fieldFirstOrSecondPass;
			}
			// The enum is sent over the channel as its int value, while the rollback entry keeps
			// the enum value itself.
			set
			{

				using (new Log4NetRuntimeContextScope("set_ProxyBizTypes.BoardSideProductionSequence FirstOrSecondPass"))
				{
					// Enum Equals compares underlying values, so assigning the current member
					// again does nothing.
					if (_fieldFirstOrSecondPass.Equals(value))
					{
						return;
					}
					using (TransactionScope transaction = new TransactionScope(SessionInstance))
					{
						lock (LockObject)
						{
							for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; i++)
							{
								try
								{
									if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
									{
										ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i); //throws CommunicationException after retry timeout
									}
									else
									{
										GetChannel().set_FirstOrSecondPass_Int_Long(OID_Long, (int)value);
										// rollback support for set on non multivalued / non composite property
										RollbackManager.Set(_fieldFirstOrSecondPass, PropertyId.DedicatedBoardSupport_FirstOrSecondPass, this); 
										_fieldFirstOrSecondPass = value;
										SessionInstance.IsServiceAlive = true;
										break;
									}
								}
								catch (CommunicationException ce)
								{
									ReliableChannelHelper.HandleCommunicationError(ref i, ce, SessionInstance);
								}
								catch (SocketException se)
								{
									ReliableChannelHelper.HandleCommunicationError(ref i, se, SessionInstance);
								}
								catch (Exception ex)
								{
									Logger.DoLog("DedicatedBoardSupport:ProxyBizTypes.BoardSideProductionSequence FirstOrSecondPass: Got exception!", Logger.LogLevel.Error, ex);
									throw;
								}
							}
						}
						transaction.Commit();
					}
				}
			}
		}
		#endregion Property FirstOrSecondPass

		#region Property UseSupportVacuumWhilePrinting
		/// <summary>
		/// UseSupportVacuumWhilePrinting
		/// </summary>
		[DefaultValue(UseSupportVacuumWhilePrinting.NotAllowed)]
		[Documentation("")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public UseSupportVacuumWhilePrinting UseSupportVacuumWhilePrinting
		{
			get
			{
				return _fieldUseSupportVacuumWhilePrinting;
			}
			// Same flow as FirstOrSecondPass; the int cast is the only conversion before the call.
			set
			{

				using (new Log4NetRuntimeContextScope("set_ProxyBizTypes.UseSupportVacuumWhilePrinting UseSupportVacuumWhilePrinting"))
				{
					if (_fieldUseSupportVacuumWhilePrinting.Equals(value))
					{
						return;
					}
					using (TransactionScope transaction = new TransactionScope(SessionInstance))
					{
						lock (LockObject)
						{
							for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; i++)
							{
								try
								{
									if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
									{
										ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i); //throws CommunicationException after retry timeout
									}
									else
									{
										GetChannel().set_UseSupportVacuumWhilePrinting_Int_Long(OID_Long, (int)value);
										// rollback support for set on non multivalued / non composite property
										RollbackManager.Set(_fieldUseSupportVacuumWhilePrinting, PropertyId.DedicatedBoardSupport_UseSupportVacuumWhilePrinting, this); 
										_fieldUseSupportVacuumWhilePrinting = value;
										SessionInstance.IsServiceAlive = true;
										break;
									}
								}
								catch (CommunicationException ce)
								{
									ReliableChannelHelper.HandleCommunicationError(ref i, ce, SessionInstance);
								}
								catch (SocketException se)
								{
									ReliableChannelHelper.HandleCommunicationError(ref i, se, SessionInstance);
								}
								catch (Exception ex)
								{
									Logger.DoLog("DedicatedBoardSupport:ProxyBizTypes.UseSupportVacuumWhilePrinting UseSupportVacuumWhilePrinting: Got exception!", Logger.LogLevel.Error, ex);
									throw;
								}
							}
						}
						transaction.Commit();
					}
				}
			}
		}
		#endregion Property UseSupportVacuumWhilePrinting

		#region Property BoardSupportLength
		/// <summary>
		/// BoardSupportLength
		/// </summary>
		[DefaultValue(256)]
		[RangeValue(56, 600)]
		[Documentation("")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public double BoardSupportLength
		{
			get
			{
				return _fieldBoardSupportLength;
			}
			// The skip test uses double.Equals, which also treats NaN as equal to NaN, so
			// assigning NaN twice sends only the first one.
			set
			{

				using (new Log4NetRuntimeContextScope("set_double BoardSupportLength"))
				{
					if (_fieldBoardSupportLength.Equals(value))
					{
						return;
					}
					using (TransactionScope transaction = new TransactionScope(SessionInstance))
					{
						lock (LockObject)
						{
							for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; i++)
							{
								try
								{
									if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
									{
										ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i); //throws CommunicationException after retry timeout
									}
									else
									{
										// The new length is sent exactly as given, addressed by
										// this object's long OID.
										GetChannel().set_BoardSupportLength_Long(OID_Long, value);
										// rollback support for set on non multivalued / non composite property
										RollbackManager.Set(_fieldBoardSupportLength, PropertyId.DedicatedBoardSupport_BoardSupportLength, this); 
										_fieldBoardSupportLength = value;
										SessionInstance.IsServiceAlive = true;
										break;
									}
								}
								catch (CommunicationException ce)
								{
									ReliableChannelHelper.HandleCommunicationError(ref i, ce, SessionInstance);
								}
								catch (SocketException se)
								{
									ReliableChannelHelper.HandleCommunicationError(ref i, se, SessionInstance);
								}
								catch (Exception ex)
								{
									Logger.DoLog("DedicatedBoardSupport:double BoardSupportLength: Got exception!", Logger.LogLevel.Error, ex);
									throw;
								}
							}
						}
						transaction.Commit();
					}
				}
			}
		}
		#endregion Property BoardSupportLength

		#region Property BoardSupportWidth
		/// <summary>
		/// BoardSupportWidth
		/// </summary>
		[DefaultValue(238)]
		[RangeValue(38, 498)]
		[Documentation("")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public double BoardSupportWidth
		{
			get
			{
				return _fieldBoardSupportWidth;
			}
			// Same flow as BoardSupportLength. The property declares RangeValue(38, 498), and the
			// value is forwarded as given.
			set
			{

				using (new Log4NetRuntimeContextScope("set_double BoardSupportWidth"))
				{
					if (_fieldBoardSupportWidth.Equals(value))
					{
						return;
					}
					using (TransactionScope transaction = new TransactionScope(SessionInstance))
					{
						lock (LockObject)
						{
							for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; i++)
							{
								try
								{
									if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
									{
										ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i); //throws CommunicationException after retry timeout
									}
									else
									{
										GetChannel().set_BoardSupportWidth_Long(OID_Long, value);
										// rollback support for set on non multivalued / non composite property
										RollbackManager.Set(_fieldBoardSupportWidth, PropertyId.DedicatedBoardSupport_BoardSupportWidth, this); 
										_fieldBoardSupportWidth = value;
										SessionInstance.IsServiceAlive = true;
										break;
									}
								}
								catch (CommunicationException ce)
								{
									ReliableChannelHelper.HandleCommunicationError(ref i, ce, SessionInstance);
								}
								catch (SocketException se)
								{
									ReliableChannelHelper.HandleCommunicationError(ref i, se, SessionInstance);
								}
								catch (Exception ex)
								{
									Logger.DoLog("DedicatedBoardSupport:double BoardSupportWidth: Got exception!", Logger.LogLevel.Error, ex);
									throw;
								}
							}
						}
						transaction.Commit();
					}
				}
			}
		}
		#endregion Property BoardSupportWidth

		#region Property LengthIncludingStencilSupport
		/// <summary>
		/// LengthIncludingStencilSupport
		/// </summary>
		[DefaultValue(256)]
		[RangeValue(56, 600)]
		[Documentation("")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public double LengthIncludingStencilSupport
		{
			get
			{
				return _fieldLengthIncludingStencilSupport;
			}
			// Same flow as BoardSupportLength, with its own property id for rollback.
			set
			{

				using (new Log4NetRuntimeContextScope("set_double LengthIncludingStencilSupport"))
				{
					if (_fieldLengthIncludingStencilSupport.Equals(value))
					{
						return;
					}
					using (TransactionScope transaction = new TransactionScope(SessionInstance))
					{
						lock (LockObject)
						{
							for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; i++)
							{
								try
								{
									if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
									{
										ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i); //throws CommunicationException after retry timeout
									}
									else
									{
										GetChannel().set_LengthIncludingStencilSupport_Long(OID_Long, value);
										// rollback support for set on non multivalued / non composite property
										RollbackManager.Set(_fieldLengthIncludingStencilSupport, PropertyId.DedicatedBoardSupport_LengthIncludingStencilSupport, this); 
										_fieldLengthIncludingStencilSupport = value;
										SessionInstance.IsServiceAlive = true;
										break;
									}
								}
								catch (CommunicationException ce)
								{
									ReliableChannelHelper.HandleCommunicationError(ref i, ce, SessionInstance);
								}
								catch (SocketException se)
								{
									ReliableChannelHelper.HandleCommunicationError(ref i, se, SessionInstance);
								}
								catch (Exception ex)
								{
									Logger.DoLog("DedicatedBoardSupport:double LengthIncludingStencilSupport: Got exception!", Logger.LogLevel.Error, ex);
									throw;
								}
							}
						}
						transaction.Commit();
					}
				}
			}
		}
		#endregion Property LengthIncludingStencilSupport

		#region Property VerificationRules
		/// <summary>
		/// VerificationRules
		/// </summary>
		[TypeConverterAttribute(typeof(ExpandableObjectConverter))]
		[Documentation("")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Composite)]
		public VerificationRules VerificationRules
		{
			// This is a read-only composite child and can be null. It changes only through
			// LoadData and through create, update or delete notifications.
			get
			{
				return _fieldVerificationRules;
			}
			
		}
		#endregion Property VerificationRules

		#region Property CameraBarcodeReading
		/// <summary>
		/// CameraBarcodeReading
		/// </summary>
		[TypeConverterAttribute(typeof(ExpandableObjectConverter))]
		[Documentation("")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Composite)]
		public PrinterBarcodePlacement CameraBarcodeReading
		{
			// Read-only like VerificationRules; null when the loaded data had no barcode child.
			get
			{
				return _fieldCameraBarcodeReading;
			}
			
		}
		#endregion Property CameraBarcodeReading

		#region Property Comments
		/// <summary>
		/// Collection Comments
		/// </summary>
		[TypeConverterAttribute(typeof(ExpandableObjectConverter))]
		[CollectionType("int", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Int, PropertyId.CommentCollection_Token1)]
		[CollectionType("string", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.String, PropertyId.CommentCollection_Token2)]
		[Documentation("Comments")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Collection)]
		public DictionaryProxy<int,string> Comments
		{
			// The dictionary instance is created by the first LoadData and kept afterwards, so it
			// is null before any load.
			get
			{
				return _fieldComments;
			}
		}
		#endregion Property Comments

		#region Property ExternalLinks
		/// <summary>
		/// Collection of external links
		/// </summary>
		[TypeConverterAttribute(typeof(ExpandableObjectConverter))]
		[CollectionType("ExternalLink", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Object, PropertyId.ExternalLinkCollection_Token1)]
		[Documentation("Collection which contains references to external documents.")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Collection)]
		public ListProxy<ExternalLink> ExternalLinks
		{
			// Like Comments, this list is created by the first LoadData and then reused across
			// reloads.
			get
			{
				return _fieldExternalLinks;
			}
			
		}
		#endregion Property ExternalLinks

		#region GetChannel()......returns a reference to the primary channel for this server object
		/// <summary>
		/// The channel is fetched from SessionManager by interface name on each call, not stored in
		/// a field.
		/// </summary>
		IDedicatedBoardSupport GetChannel()
		{
			return SessionManager.GetChannel<IDedicatedBoardSupport>("IDedicatedBoardSupport", SessionInstance);
		}
		#endregion GetChannel()----returns a reference to the primary channel for this server object

		#region GetProxy()......for explicit implementation of IProxy

		/// <summary>
		/// IProxy callers receive the service channel itself, not this object.
		/// </summary>
		object IProxy.GetProxy()
		{
			return GetChannel();
		}

		#endregion GetProxy()----for explicit implementation of IProxy

		#region ProcessCreateNotification for subobjects
		/// <summary>
		/// Dispatches on the association id in the notification. A composite child is created only
		/// when it is missing or still has OID 0, so a notification for a child that is already
		/// loaded leaves it alone. Collection associations are forwarded to their proxies, and
		/// unknown ids go to the custom hook.
		/// </summary>
		internal override void ProcessCreateNotification(NotificationCreateSubObject notificationCreate)
		{
			switch ((AssociationId)notificationCreate.AID_Int)
			{
				case AssociationId.DedicatedBoardSupport_m_spVerificationRules:
					if (_fieldVerificationRules == null || _fieldVerificationRules.OID_Long == 0)
					{
						_fieldVerificationRules = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<VerificationRules>(SessionInstance, notificationCreate, this);
					}
					break;
				case AssociationId.DedicatedBoardSupport_m_spCameraBarcodeReading:
					if (_fieldCameraBarcodeReading == null || _fieldCameraBarcodeReading.OID_Long == 0)
					{
						_fieldCameraBarcodeReading = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<PrinterBarcodePlacement>(SessionInstance, notificationCreate, this);
					}
					break;
				case AssociationId.DedicatedBoardSupport_m_spComments:
					_fieldComments.ProcessCreateNotification(notificationCreate);
					break;
				case AssociationId.DedicatedBoardSupport_m_spExternalLinks:
					_fieldExternalLinks.ProcessCreateNotification(notificationCreate);
					break;
				default:
					OnCustomProcessCreateNotification(notificationCreate);
					break;
			}
		}
		#endregion ProcessCreateNotification for subobjects

		#region ProcessDeleteSubObjectNotifications
		/// <summary>
		/// Returns true when the deleted OID belongs to one of this object's children. A matching
		/// composite child is removed from the named server parent, if there is one, and its field
		/// is cleared. Otherwise each collection is asked in turn, and the custom hook decides
		/// last.
		/// </summary>
		internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
		{
			if (_fieldVerificationRules != null && _fieldVerificationRules.OID_Long == nDeleteSubObjectOid)
			{
				// With no named server parent, only the field is cleared.
				if (ServerParentNamed != null)
				{
					ServerParentNamed.RemoveSubObject(_fieldVerificationRules);
				}
				_fieldVerificationRules = null;
				return true;
			}
			if (_fieldCameraBarcodeReading != null && _fieldCameraBarcodeReading.OID_Long == nDeleteSubObjectOid)
			{
				if (ServerParentNamed != null)
				{
					ServerParentNamed.RemoveSubObject(_fieldCameraBarcodeReading);
				}
				_fieldCameraBarcodeReading = null;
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
		#endregion ProcessDeleteSubObjectNotifications

		#region ProcessUpdatePropertyNotification methods
		/// <summary>
		/// Applies server-side changes to local fields only, with no service call and no rollback
		/// entry. Each packet carries a property id, a version and a new value, and
		/// SetVersionAndUpdate receives the field by ref. A NewValue of the wrong type throws
		/// InvalidCastException and stops the loop, so later packets in the same notification are
		/// not applied.
		/// </summary>
		internal override void ProcessUpdateNotification(NotificationUpdate notificationUpdate)
		{
			foreach (NotificationUpdatePacket updatePacket in notificationUpdate.Packets)
			{
				int version = updatePacket.Version;
				switch ((PropertyId)updatePacket.PropertyId_Int)
				{
					case PropertyId.DedicatedBoardSupport_LastUpdateInDoraVersion:
						SetVersionAndUpdate<string>(PropertyId.DedicatedBoardSupport_LastUpdateInDoraVersion, version,ref _fieldLastUpdateInDoraVersion , (string)updatePacket.NewValue);
						break;
					case PropertyId.DedicatedBoardSupport_FirstOrSecondPass:
						SetVersionAndUpdate<BoardSideProductionSequence>(PropertyId.DedicatedBoardSupport_FirstOrSecondPass, version,ref _fieldFirstOrSecondPass , (BoardSideProductionSequence)updatePacket.NewValue);
						break;
					case PropertyId.DedicatedBoardSupport_UseSupportVacuumWhilePrinting:
						SetVersionAndUpdate<UseSupportVacuumWhilePrinting>(PropertyId.DedicatedBoardSupport_UseSupportVacuumWhilePrinting, version,ref _fieldUseSupportVacuumWhilePrinting , (UseSupportVacuumWhilePrinting)updatePacket.NewValue);
						break;
					case PropertyId.DedicatedBoardSupport_BoardSupportLength:
						SetVersionAndUpdate<double>(PropertyId.DedicatedBoardSupport_BoardSupportLength, version,ref _fieldBoardSupportLength , (double)updatePacket.NewValue);
						break;
					case PropertyId.DedicatedBoardSupport_BoardSupportWidth:
						SetVersionAndUpdate<double>(PropertyId.DedicatedBoardSupport_BoardSupportWidth, version,ref _fieldBoardSupportWidth , (double)updatePacket.NewValue);
						break;
					case PropertyId.DedicatedBoardSupport_LengthIncludingStencilSupport:
						SetVersionAndUpdate<double>(PropertyId.DedicatedBoardSupport_LengthIncludingStencilSupport, version,ref _fieldLengthIncludingStencilSupport , (double)updatePacket.NewValue);
						break;

					case PropertyId.DedicatedBoardSupport_VerificationRules:
						// An update packet can also replace a composite child outright, which
						// bypasses the reuse rule in LoadData.
						SetVersionAndUpdate<VerificationRules>(PropertyId.DedicatedBoardSupport_VerificationRules, version, ref _fieldVerificationRules, (VerificationRules)updatePacket.NewValue);
						break;
					case PropertyId.DedicatedBoardSupport_CameraBarcodeReading:
						SetVersionAndUpdate<PrinterBarcodePlacement>(PropertyId.DedicatedBoardSupport_CameraBarcodeReading, version, ref _fieldCameraBarcodeReading, (PrinterBarcodePlacement)updatePacket.NewValue);
						break;

					default:
						OnCustomProcessUpdateNotification(updatePacket);
						break;
				}
			}
		}
		#endregion ProcessUpdatePropertyNotification methods


		#region Recursive search methods
		/// <summary>
		/// The obsolete int overload widens the id to long and forwards it. The widening loses
		/// nothing.
		/// </summary>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject FindObject(int nOid)
		{
			return FindObject((long)nOid);
		}
		/// <summary>
		/// Public wrapper: the start is logged only at debug level, the work goes to
		/// InternalFindObject, and the result is logged in finally. Because of finally, a "did not
		/// find" line is written even when the search throws.
		/// </summary>
		public override IObject FindObject(long nOid)
		{
            if (Logger.IsDebugEnabled)
				Logger.DoLog("Starting {1}:FindObject({0})", nOid, ToString());

			IObject ret = null;
			try
			{
				ret = InternalFindObject(nOid); 
			}
			catch (Exception ex)
			{
				Logger.DoLog("DedicatedBoardSupport.FindObject(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				if (ret != null)
				{
					Logger.DoLog("{2}.FindObject({0}) found object type: {1}", nOid, ret.GetType().Name, ToString());
				}
				else
				{
					Logger.DoLog("{1}.FindObject({0}) did not find Object", nOid, ToString());
				}
			}

			return ret;
		}

		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject FindObjectDeep(int nOid)
		{
			return FindObjectDeep((long)nOid);
		}
		/// <summary>
		/// Same wrapper shape as FindObject, but inside a named log context and around the deep
		/// search.
		/// </summary>
		public override IObject FindObjectDeep(long nOid)
		{
			using (new Log4NetRuntimeContextScope("FindObjectDeep"))
			{
                if (Logger.IsDebugEnabled)
					Logger.DoLog("Starting {1}:FindObjectDeep({0})", nOid, ToString());

				IObject ret = null;
				try
				{
									
					ret = InternalFindObjectDeep(nOid); 
				}
				catch (Exception ex)
				{
					Logger.DoLog("DedicatedBoardSupport.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
					throw;
				}
				finally
				{
					if (ret != null)
					{
						Logger.DoLog("{2}.FindObjectDeep({0}) found object type: {1}", nOid, ret.GetType().Name, ToString());
					}
					else
					{
						Logger.DoLog("{1}.FindObjectDeep({0}) did not find Object", nOid, ToString());
					}
				}
				return ret;
			}
		}

		/// <summary>
		/// A null dictionary is rejected before any logging. The count logged in finally covers the
		/// whole dictionary, including entries the caller passed in.
		/// </summary>
		public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
		{
			using (new Log4NetRuntimeContextScope("GetChildServerObjects"))
			{
				if (dictServerObjects == null)
				{
					throw new ArgumentNullException("dictServerObjects");
				}

                if (Logger.IsDebugEnabled)
					Logger.DoLog("Starting {2}:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, ToString());

				try
				{
					InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects); 
				}
				catch (Exception ex)
				{
					Logger.DoLog("DedicatedBoardSupport.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
					throw;
				}
				finally
				{
					Logger.DoLog("{2}:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, ToString(), dictServerObjects.Count);
				}
			}
		}

		/// <summary>
		/// Rejects a null list, then delegates. Unlike the other wrappers, it writes no start or
		/// result log.
		/// </summary>
		public override void GetChildSubObjects(List<IObject> childObjects)
		{
			if (childObjects == null)
			{
				throw new ArgumentNullException("childObjects");
			}

			try
			{
				InternalGetChildSubObjects(childObjects); 
			}
			catch (Exception ex)
			{
				Logger.DoLog("DedicatedBoardSupport.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject FindServerObject(int nServerObjectId)
		{
			return FindServerObject((long)nServerObjectId);
		}
		/// <summary>
		/// Wrapper around InternalFindServerObject with the same logging shape as FindObject.
		/// </summary>
		public override IObject FindServerObject(long nServerObjectId)
		{
            if (Logger.IsDebugEnabled)
				Logger.DoLog("Starting {1}:FindServerObject({0})", nServerObjectId, ToString());

			IObject ret = null;
			try
			{
				ret = InternalFindServerObject(nServerObjectId); 
			}
			catch (Exception ex)
			{
				Logger.DoLog("DedicatedBoardSupport.FindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				if (ret != null)
				{
					Logger.DoLog("{2}.FindServerObject({0}) found object type: {1}", nServerObjectId, ret.GetType().Name, ToString());
				}
				else
				{
					Logger.DoLog("{1}.FindServerObject({0}) did not find Object", nServerObjectId, ToString());
				}
			}

			return ret;
		}

		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override bool IsReferencedInHierarchy(int nOid)
		{
			return IsReferencedInHierarchy((long)nOid);
		}
		/// <summary>
		/// ret starts false, so if the search throws, finally still logs "returning: False" before
		/// the exception propagates.
		/// </summary>
		public override bool IsReferencedInHierarchy(long nOid)
		{
			using (new Log4NetRuntimeContextScope("IsReferencedInHierarchy"))
			{
                if (Logger.IsDebugEnabled)
					Logger.DoLog("Starting {1}:IsReferencedInHierarchy({0})", nOid, ToString());

				bool ret = false;
				try
				{
					ret = InternalIsReferencedInHierarchy(nOid); 
				}
				catch (Exception ex)
				{
					Logger.DoLog("DedicatedBoardSupport.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
					throw;
				}
				finally
				{
					Logger.DoLog("{2}.IsReferencedInHierarchy({0}) returning: {1}", nOid, ret, ToString());
				}

				return ret;
			}
		}
		#endregion

		#region IUndo.Undo()
		/// <summary>
		/// Reads only the first property of the operation and swaps it with the local field: the
		/// field takes the stored value, and the stored value becomes the field's previous value.
		/// Example: with BoardSupportLength at 300 and 256 stored, the field becomes 256 and the
		/// operation now holds 300, so running Undo again restores 300. No service call is made.
		/// </summary>
		void IUndo.Undo(UndoOperation operation)
		{
			UndoProperty property = operation[0];
			PropertyId id = property.Id;
			object value = property.Value;

			switch (id)
			{
				case PropertyId.DedicatedBoardSupport_LastUpdateInDoraVersion:
					// This is logged before the swap, so "Value" shows the current field and "Orig
					// Value" shows the value being restored.
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + id + "] Value ] [" + _fieldLastUpdateInDoraVersion + "] Orig Value = [" + (value != null ? value.ToString() : null) + "].", "Undo");
					{
						// The string case keeps tmp typed as string. The other cases box the old
						// value into object, and that boxed value becomes property.Value.
						string tmp = _fieldLastUpdateInDoraVersion;
						_fieldLastUpdateInDoraVersion = (string)value;
						value = tmp;
					}
					break;
				case PropertyId.DedicatedBoardSupport_FirstOrSecondPass:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + id + "] Value ] [" + _fieldFirstOrSecondPass.ToString() + "] Orig Value = [" + (value != null ? value.ToString() : null) + "].", "Undo");
					{
						object tmp = _fieldFirstOrSecondPass;
						// A null or differently typed stored value throws here, before the field
						// changes.
						_fieldFirstOrSecondPass = (BoardSideProductionSequence)value;
						value = tmp;
					}
					break;
				case PropertyId.DedicatedBoardSupport_UseSupportVacuumWhilePrinting:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + id + "] Value ] [" + _fieldUseSupportVacuumWhilePrinting.ToString() + "] Orig Value = [" + (value != null ? value.ToString() : null) + "].", "Undo");
					{
						object tmp = _fieldUseSupportVacuumWhilePrinting;
						_fieldUseSupportVacuumWhilePrinting = (UseSupportVacuumWhilePrinting)value;
						value = tmp;
					}
					break;
				case PropertyId.DedicatedBoardSupport_BoardSupportLength:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + id + "] Value ] [" + _fieldBoardSupportLength.ToString() + "] Orig Value = [" + (value != null ? value.ToString() : null) + "].", "Undo");
					{
						object tmp = _fieldBoardSupportLength;
						_fieldBoardSupportLength = (double)value;
						value = tmp;
					}
					break;
				case PropertyId.DedicatedBoardSupport_BoardSupportWidth:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + id + "] Value ] [" + _fieldBoardSupportWidth.ToString() + "] Orig Value = [" + (value != null ? value.ToString() : null) + "].", "Undo");
					{
						object tmp = _fieldBoardSupportWidth;
						_fieldBoardSupportWidth = (double)value;
						value = tmp;
					}
					break;
				case PropertyId.DedicatedBoardSupport_LengthIncludingStencilSupport:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + id + "] Value ] [" + _fieldLengthIncludingStencilSupport.ToString() + "] Orig Value = [" + (value != null ? value.ToString() : null) + "].", "Undo");
					{
						object tmp = _fieldLengthIncludingStencilSupport;
						_fieldLengthIncludingStencilSupport = (double)value;
						value = tmp;
					}
					break;
				default:
					// Ids not handled above go to the custom hook, and its return value is stored
					// back into the operation the same way.
					value = OnCustomUndo(id, value);
					break;
			}
			property.Value = value;
		}
		#endregion IUndo.Undo()

		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject InternalFindObject(int nOid)
		{
			return InternalFindObject((long)nOid);
		}
		/// <summary>
		/// Shallow search: this object's own OID first, then InternalFindSubObject.
		/// </summary>
		public override IObject InternalFindObject(long nOid)
		{
			try
			{
				if (OID_Long == nOid)
				{
					return this;
				}

				return InternalFindSubObject(nOid);
			}
			catch (Exception ex)
			{
				Logger.DoLog("DedicatedBoardSupport.InternalFindObject(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject InternalFindObjectDeep(int nOid)
		{
			return InternalFindObjectDeep((long)nOid);
		}
		/// <summary>
		/// Depth-first search in a fixed order: this object, VerificationRules,
		/// CameraBarcodeReading, Comments, ExternalLinks, then the custom hook. Each child's own
		/// OID is tested before its subtree, and the first match ends the search.
		/// </summary>
		public override IObject InternalFindObjectDeep(long nOid)
		{
			try
			{
				IObject retValue_f1 = null;
				if (OID_Long == nOid)
				{
					return this;
				}


				if (_fieldVerificationRules != null)
				{
					if (_fieldVerificationRules.OID_Long == nOid)
					{
						return _fieldVerificationRules;
					}
					retValue_f1 = ((InternalIObject)_fieldVerificationRules).InternalFindObjectDeep(nOid);
					if (retValue_f1 != null)
					{
						return retValue_f1;
					}
				}

				if (_fieldCameraBarcodeReading != null)
				{
					if (_fieldCameraBarcodeReading.OID_Long == nOid)
					{
						return _fieldCameraBarcodeReading;
					}
					retValue_f1 = ((InternalIObject)_fieldCameraBarcodeReading).InternalFindObjectDeep(nOid);
					if (retValue_f1 != null)
					{
						return retValue_f1;
					}
				}

				if (_fieldComments != null)
				{
					if (_fieldComments.OID_Long == nOid)
					{
						return _fieldComments;
					}
					retValue_f1 = ((InternalIObject)_fieldComments).InternalFindObjectDeep(nOid);
					if (retValue_f1 != null)
					{
						return retValue_f1;
					}
				}

				if (_fieldExternalLinks != null)
				{
					if (_fieldExternalLinks.OID_Long == nOid)
					{
						return _fieldExternalLinks;
					}
					retValue_f1 = ((InternalIObject)_fieldExternalLinks).InternalFindObjectDeep(nOid);
					if (retValue_f1 != null)
					{
						return retValue_f1;
					}
				}

				
				retValue_f1 = OnInternalFindObjectDeep(nOid);
				return retValue_f1;
			}
			catch (Exception ex)
			{
				Logger.DoLog("DedicatedBoardSupport.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject InternalFindServerObject(int nServerObjectId)
		{
			return InternalFindServerObject((long)nServerObjectId);
		}
		/// <summary>
		/// Unlike the deep search, the children's own OIDs are not compared here. Each child's
		/// InternalFindServerObject decides whether it or something below it matches.
		/// </summary>
		public override IObject InternalFindServerObject(long nServerObjectId)
		{
			try
			{
				IObject retValue_f1 = null;
				if (OID_Long == nServerObjectId)
				{
					return this;
				}


				if (_fieldVerificationRules != null)
				{
					retValue_f1 = ((InternalIObject)_fieldVerificationRules).InternalFindServerObject(nServerObjectId);
					if (retValue_f1 != null)
					{
						return retValue_f1;
					}
				}

				if (_fieldCameraBarcodeReading != null)
				{
					retValue_f1 = ((InternalIObject)_fieldCameraBarcodeReading).InternalFindServerObject(nServerObjectId);
					if (retValue_f1 != null)
					{
						return retValue_f1;
					}
				}

				if (_fieldComments != null)
				{
					retValue_f1 = ((InternalIObject)_fieldComments).InternalFindServerObject(nServerObjectId);
					if (retValue_f1 != null)
					{
						return retValue_f1;
					}
				}

				if (_fieldExternalLinks != null)
				{
					retValue_f1 = ((InternalIObject)_fieldExternalLinks).InternalFindServerObject(nServerObjectId);
					if (retValue_f1 != null)
					{
						return retValue_f1;
					}
				}

				
				retValue_f1 = OnInternalFindServerObject(nServerObjectId);
				return retValue_f1;
			}
			catch (Exception ex)
			{
				Logger.DoLog("DedicatedBoardSupport.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		/// <summary>
		/// nHierarchyLevel is a value parameter, so the increment gives every child the same level,
		/// one more than this object's, without affecting the caller. Example: called with 2, each
		/// child and the hook receive 3. Resource children are skipped.
		/// </summary>
		public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
		{
			try
			{
				nHierarchyLevel++;

				if (_fieldVerificationRules != null && !_fieldVerificationRules.IsResourceObject)
				{
					((InternalIObject)_fieldVerificationRules).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}

				if (_fieldCameraBarcodeReading != null && !_fieldCameraBarcodeReading.IsResourceObject)
				{
					((InternalIObject)_fieldCameraBarcodeReading).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}

				if (_fieldComments != null && !_fieldComments.IsResourceObject)
				{
					((InternalIObject)_fieldComments).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}

				if (_fieldExternalLinks != null && !_fieldExternalLinks.IsResourceObject)
				{
					((InternalIObject)_fieldExternalLinks).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}

				OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			}
			catch (Exception ex)
			{
				Logger.DoLog("DedicatedBoardSupport.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		/// <summary>
		/// Collects sub-objects only from children that are neither resource objects nor named
		/// objects. This object itself is not added here.
		/// </summary>
		public override void InternalGetChildSubObjects(List<IObject> childObjects)
		{
			try
			{
				if (_fieldVerificationRules != null && !_fieldVerificationRules.IsResourceObject && !_fieldVerificationRules.IsNamedObject)
				{
					((InternalIObject)_fieldVerificationRules).InternalGetChildSubObjects(childObjects);
				}

				if (_fieldCameraBarcodeReading != null && !_fieldCameraBarcodeReading.IsResourceObject && !_fieldCameraBarcodeReading.IsNamedObject)
				{
					((InternalIObject)_fieldCameraBarcodeReading).InternalGetChildSubObjects(childObjects);
				}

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
			catch (Exception ex)
			{
				Logger.DoLog("DedicatedBoardSupport.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override bool InternalIsReferencedInHierarchy(int nOid)
		{
			return InternalIsReferencedInHierarchy((long)nOid);
		}
		/// <summary>
		/// Uses the same order as the deep search and returns true as soon as any child or subtree
		/// holds the OID. Otherwise the custom hook decides.
		/// </summary>
		public override bool InternalIsReferencedInHierarchy(long nOid)
		{
			try
			{
				if (OID_Long == nOid)
				{
					return true;
				}

				if (_fieldVerificationRules != null)
				{
					if (_fieldVerificationRules.OID_Long == nOid)
					{
						return true;
					}
					if (((InternalIObject)_fieldVerificationRules).InternalIsReferencedInHierarchy(nOid))
					{
						return true;
					}
				}

				if (_fieldCameraBarcodeReading != null)
				{
					if (_fieldCameraBarcodeReading.OID_Long == nOid)
					{
						return true;
					}
					if (((InternalIObject)_fieldCameraBarcodeReading).InternalIsReferencedInHierarchy(nOid))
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

				
				return OnInternalIsReferencedInHierarchy(nOid);
			}
			catch (Exception ex)
			{
				Logger.DoLog("DedicatedBoardSupport.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

	} // Class
} // Namespace
