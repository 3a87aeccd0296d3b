using System;
using System.ServiceModel;
using System.Runtime.Serialization;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.Common.Proxy.Logging;
using NamedObjectBase = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.NamedObjectBase;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	#region Class Custom Attributes

	// The editor attribute names a UI type only by string. The class implements IUndo so rollback
	// can swap field values, IProxy so its channel can be reached without knowing the type, and
	// IDeserializationCallback so a deserialized instance is attached to a session again.
	[SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework")]

	#endregion // Class Custom Attributes
	[Serializable]
	public sealed class Job : ServerObjectBase, IReferableNamedObject, IObject, IDeserializationCallback, IProxy, IUndo
	{
		/// <summary>
		/// Runs once the serializer has rebuilt the object. The session is taken from
		/// Session.InitializingSessionForDeserialization, so that value has to be set before
		/// deserializing. If it is null, the cache registration is skipped.
		/// </summary>
		void IDeserializationCallback.OnDeserialization(Object sender)
		{
			SetSessionInstance(Session.InitializingSessionForDeserialization);
			if (_session != null && IsResourceObject)
			{
				// Only resource objects are entered, as static cache entries under their current
				// OID, so later OID lookups in the session find this deserialized instance rather
				// than loading another one.
				_session.ObjectCache.AddStaticObject(OID_Long, this);
			}
			// Parent links are restored last, after the session has been set, so this step runs
			// with the session already in place.
			this.SetParentsAfterDeserialization();
		}

		/// <summary>
		/// Returns this same instance typed as the proxy-side NamedObjectBase. The using alias at
		/// the top selects the proxy class rather than the contract class of the same name.
		/// </summary>
		[Model(false)]
		public NamedObjectBase AsNamedObjectBase
		{
			get
			{
				return this;
			}
		}

		/// <summary>
		/// Each reference is kept twice. A Coupler holds the target's OID as delivered by the
		/// server, and a matching field further down caches the resolved proxy. That field stays
		/// null until a getter, a search, a child walk or a setter fills it, and LoadData sets it
		/// back to null after updating the coupler, so the next read resolves from the new OID.
		/// </summary>
		private readonly Coupler _fieldSetupId = new Coupler();
		/// <summary>
		/// Starts as an empty string, so the setter's Equals check on the current value has an
		/// object to call on before the first LoadData; LoadData then overwrites it with
		/// data.OptimizerID.
		/// </summary>
		private string _fieldOptimizerID = "";
		private readonly Coupler _fieldInventoryId = new Coupler();
		private readonly Coupler _fieldRestrictionId = new Coupler();

		private Setup _fieldSetup;
		private DateTime _fieldOptDate;
		/// <summary>
		/// Like _fieldRecipes, _fieldComments and _fieldExternalLinks, this collection is created
		/// on the first LoadData and reused afterwards. The public collection properties therefore
		/// return null until the job has been loaded once, and the same instance survives all later
		/// reloads.
		/// </summary>
		private DictionaryProxy<Component, ComponentMaxSetupCount> _fieldCompMaxSetupCounts;
		private Inventory _fieldInventory;
		private OptRestrictions _fieldRestriction;
		/// <summary>
		/// Kept as one plain int: the setter, update notifications and Undo copy it whole and never
		/// look at single bits.
		/// </summary>
		private int _fieldLineControlDownloadSettings;

		#region Constructors

#pragma warning disable 0612
		/// <summary>
		/// This constructor only works when connecting to one SPI adapter. Use Job(Session session) if you are connecting to more than one adapter. 
		/// </summary>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use Job(ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public Job()
		{
			// Creates a new job on the server in the session's temporary folder for Job objects.
			// SessionInstance here comes from the base class's parameterless constructor, not from
			// an argument. The TransactionScope is opened before the lock and committed only after
			// the loop, so an exception leaving the loop disposes the scope without Commit.
			using (new Log4NetRuntimeContextScope("Job()"))
			using (var txScope = new TransactionScope(SessionInstance))
			{
				// retryCount is passed by ref to ForceCheckAlive and HandleCommunicationError, and
				// only those helpers advance it; the loop never increments it itself, and a
				// successful pass leaves it unchanged.
				var retryCount = 0;
				lock (LockObject)  // Make this operation atomic
				{
					while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							// When the service is flagged dead and the session is not
							// initializing, no creation call is tried. ForceCheckAlive probes and
							// may raise retryCount, and continue re-tests the loop condition.
							// While the session is initializing, the call goes ahead even with the
							// service flagged dead.
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
								continue;
							}

							// The temporary folder is looked up inside the loop, so every retry
							// asks the session for it again. Its OID becomes the parent of the new
							// job on the server.
							var tempFolderOid = SessionInstance.GetTempFolder(ObjectServerType.Job).OID_Long;
							// The server returns the contract data of the job it just created.
							// LoadData copies that data into this proxy, sets the OID, registers
							// the job in the session's object cache and builds the collections.
							LoadData(GetChannel().CreateFromFolder_Long(tempFolderOid));

                            // Flagging the service alive after a successful call lets later
                            // operations of the session skip the ForceCheckAlive probe.
                            SessionInstance.IsServiceAlive = true;
                            break; // Success
						}
						catch (CommunicationException communicationException)
						{
						    // Communication failures are not rethrown here.
						    // HandleCommunicationError gets retryCount by ref, and the new count
						    // decides whether the loop makes another pass.
						    ReliableChannelHelper.HandleCommunicationError(ref retryCount, communicationException, SessionInstance);
						}
                        catch (System.Net.Sockets.SocketException socketException)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryCount, socketException, SessionInstance);
                        }
						catch (Exception ex)
						{
							// Any other exception ends the loop at once. It is logged and rethrown
							// unchanged, so the using blocks dispose the TransactionScope without
							// committing it.
							Logger.DoLog(@"Job(): Got exception!", Logger.LogLevel.Error, ex);
							throw;
						}
					} // while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
				}

				// Reached either through the success break or because the loop condition failed;
				// in both cases the scope is committed.
				txScope.Commit();
			}
		}

		/// <summary>
		/// This constructor only works when connecting to one SPI adapter. Use Job(Folder folder, Session session) if you are connecting to more than one adapter. 
		/// </summary>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use JobProxyBiz.Folder folder, ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public Job(Folder folder)
		{
			// Same flow as the parameterless constructor, but the job is created under the given
			// folder. folder is dereferenced inside the try, so a null folder raises a
			// NullReferenceException, which the general catch logs and rethrows.
			using (new Log4NetRuntimeContextScope("Job(ProxyBiz.Folder folder)"))
			using (var txScope = new TransactionScope(SessionInstance))
			{
				var retryCount = 0;
				lock (LockObject)  // Make this operation atomic
				{
					while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
								continue;
							}

							// Only the folder's OID is sent; the folder proxy itself is not
							// changed by this call.
							LoadData(GetChannel().CreateFromFolder_Long(folder.OID_Long));

                            SessionInstance.IsServiceAlive = true;
                            break; // Success
						}
						catch (CommunicationException communicationException)
						{
                            ReliableChannelHelper.HandleCommunicationError(ref retryCount, communicationException, SessionInstance);
						}
                        catch (System.Net.Sockets.SocketException socketException)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryCount, socketException, SessionInstance);
                        }
						catch (Exception ex)
						{
							Logger.DoLog(@"Job(ProxyBiz.Folder folder): Got exception!", Logger.LogLevel.Error, ex);
							throw;
						}
					} // while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
				}

				txScope.Commit();
			}
		}

		/// <summary>
		/// This constructor only works when connecting to one SPI adapter. Use Job(string strName, string strUserText, Session session) if you are connecting to more than one adapter. 
		/// </summary>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use Job(string strName,string strUserText, ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public Job(string strName, string strUserText)
		{
			// Creates the job in the temporary Job folder with a name and user text. Both strings
			// go to CreateFromFolderWithNameUserText_Long unchanged; this proxy does no checking
			// of its own on them.
			using (new Log4NetRuntimeContextScope("Job(string strName,string strUserText)"))
			using (var txScope = new TransactionScope(SessionInstance))
			{
				var retryCount = 0;
				lock (LockObject)  // Make this operation atomic
				{
					while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
								continue;
							}

							var tempFolderOid = SessionInstance.GetTempFolder(ObjectServerType.Job).OID_Long;
                            // The name and user text travel with the creation call itself, so the
                            // returned data already holds them when LoadData runs.
                            LoadData(GetChannel().CreateFromFolderWithNameUserText_Long(tempFolderOid, strName, strUserText));

                            SessionInstance.IsServiceAlive = true;
                            break; // Success
						}
						catch (CommunicationException communicationException)
						{
						    ReliableChannelHelper.HandleCommunicationError(ref retryCount, communicationException, SessionInstance);
						}
                        catch (System.Net.Sockets.SocketException socketException)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryCount, socketException, SessionInstance);
                        }
						catch (Exception ex)
						{
							Logger.DoLog(@"Job(string strName,string strUserText): Got exception!", Logger.LogLevel.Error, ex);
							throw;
						}
					} // while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
				}

				txScope.Commit();
			}
		}

		/// <summary>
		/// This constructor only works when connecting to one SPI adapter. Use Job(Folder folder,string strName, string strUserText, Session session) if you are connecting to more than one adapter. 
		/// </summary>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use Job(ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public Job(Folder folder, string strName, string strUserText)
		{
			// Combines an explicit parent folder with name and user text in one server call; the
			// retry, lock and commit steps match the other creating constructors.
			using (new Log4NetRuntimeContextScope("Job(ProxyBiz.Folder folder,string strName,string strUserText)"))
			using (var txScope = new TransactionScope(SessionInstance))
			{
				var retryCount = 0;
				lock (LockObject)  // Make this operation atomic
				{
					while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
								continue;
							}

							LoadData(GetChannel().CreateFromFolderWithNameUserText_Long(folder.OID_Long, strName, strUserText));

                            SessionInstance.IsServiceAlive = true;
                            break; // Success
						}
						catch (CommunicationException communicationException)
						{
						    ReliableChannelHelper.HandleCommunicationError(ref retryCount, communicationException, SessionInstance);
						}
                        catch (System.Net.Sockets.SocketException socketException)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryCount, socketException, SessionInstance);
                        }
						catch (Exception ex)
						{
							Logger.DoLog(@"Job(ProxyBiz.Folder folder,string strName,string strUserText): Got exception!", Logger.LogLevel.Error, ex);
							throw;
						}
					} // while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
				}

				txScope.Commit();
			}
		}

		/// <summary>
		/// This constructor only works when connecting to one SPI adapter. Use Job(Folder folder, string strName, Session session) if you are connecting to more than one adapter. 
		/// </summary>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use Job(ProxyBiz.Folder folder,string strName, ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public Job(Folder folder, string strName)
		{
			// Creates the job under the folder with a name only, through
			// CreateFromFolderWithName_Long, so no user text is sent.
			using (new Log4NetRuntimeContextScope("Job(ProxyBiz.Folder folder,string strName)"))
			using (var txScope = new TransactionScope(SessionInstance))
			{
				var retryCount = 0;
				lock (LockObject)  // Make this operation atomic
				{
					while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
								continue;
							}

                            LoadData(GetChannel().CreateFromFolderWithName_Long(folder.OID_Long, strName));

                            SessionInstance.IsServiceAlive = true;
                            break; // Success
						}
						catch (CommunicationException communicationException)
						{
						    ReliableChannelHelper.HandleCommunicationError(ref retryCount, communicationException, SessionInstance);
						}
                        catch (System.Net.Sockets.SocketException socketException)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryCount, socketException, SessionInstance);
                        }
						catch (Exception ex)
						{
							Logger.DoLog(@"Job(ProxyBiz.Folder folder,string strName): Got exception!", Logger.LogLevel.Error, ex);
							throw;
						}
					} // while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
				}

				txScope.Commit();
			}
		}
#pragma warning restore 0612

		/// <summary>
		/// Use this constructor to create a new Job instance.
		/// </summary>
		/// <param name="session">ProxyArch.Session instance that is used when creating an object. It contains information about the SPI adapter the object will be created from, if the object will be a Named or Server Object, if the SPI client should load the object or not, and stores what objects have been loaded, among others.</param>
		public Job(Session session) : base(session)
		{
			// The session is handed to the base constructor first, so SessionInstance, LockObject
			// and GetChannel all refer to that session's adapter before the creation call runs.
			// The new job then lands in that session's temporary Job folder.
			using (new Log4NetRuntimeContextScope("Job(ProxyArch.Session session)"))
			using (var txScope = new TransactionScope(SessionInstance))
			{
				var retryCount = 0;
				lock (LockObject)  // Make this operation atomic
				{
					while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
								continue;
							}

							// The temporary folder comes from the session passed in, so jobs
							// created through different sessions go to different folders on their
							// own adapters.
							var tempFolderOid = SessionInstance.GetTempFolder(ObjectServerType.Job).OID_Long;
							LoadData(GetChannel().CreateFromFolder_Long(tempFolderOid));

                            SessionInstance.IsServiceAlive = true;
                            break; // Success
						}
						catch (CommunicationException communicationException)
						{
						    ReliableChannelHelper.HandleCommunicationError(ref retryCount, communicationException, SessionInstance);
						}
                        catch (System.Net.Sockets.SocketException socketException)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryCount, socketException, SessionInstance);
                        }
						catch (Exception ex)
						{
							Logger.DoLog(@"Job(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
							throw;
						}
					} // while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
				}

				txScope.Commit();
			}
		}

		/// <summary>
		/// Use this constructor to create a new Job instance.
		/// </summary>
		/// <param name="folder">Parent folder.</param>
		/// <param name="session">ProxyArch.Session instance that is used when creating an object. It contains information about the SPI adapter the object will be created from, if the object will be a Named or Server Object, if the SPI client should load the object or not, and stores what objects have been loaded, among others.</param>
		public Job(Folder folder, Session session) : base(session)
		{
			// Session-bound counterpart of the folder constructor. The job is created under
			// folder.OID_Long on the adapter of the given session, and the lock, retry and commit
			// rules are the same.
			using (new Log4NetRuntimeContextScope("Job(ProxyBiz.Folder folder, ProxyArch.Session session)"))
			using (var txScope = new TransactionScope(SessionInstance))
			{
				var retryCount = 0;
				lock (LockObject)  // Make this operation atomic
				{
					while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
								continue;
							}

							LoadData(GetChannel().CreateFromFolder_Long(folder.OID_Long));

                            SessionInstance.IsServiceAlive = true;
                            break; // Success
						}
						catch (CommunicationException communicationException)
						{
						    ReliableChannelHelper.HandleCommunicationError(ref retryCount, communicationException, SessionInstance);
						}
                        catch (System.Net.Sockets.SocketException socketException)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryCount, socketException, SessionInstance);
                        }
						catch (Exception ex)
						{
							Logger.DoLog(@"Job(ProxyBiz.Folder folder, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
							throw;
						}
					} // while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
				}

				txScope.Commit();
			}
		}

		/// <summary>
		/// Use this constructor to create a new Job instance.
		/// </summary>
		/// <param name="strName">The unique name of the object the SPI server will be created.</param>
		/// <param name="strUserText">User Text of the object the SPI server will be created.</param>
		/// <param name="session">ProxyArch.Session instance that is used when creating an object. It contains information about the SPI adapter the object will be created from, if the object will be a Named or Server Object, if the SPI client should load the object or not, and stores what objects have been loaded, among others.</param>
		public Job(string strName, string strUserText, Session session) : base(session)
		{
			// Session-bound creation with name and user text in the session's temporary Job
			// folder; the base constructor has bound the session before the folder lookup.
			using (new Log4NetRuntimeContextScope("Job(string strName,string strUserText, ProxyArch.Session session)"))
			using (var txScope = new TransactionScope(SessionInstance))
			{
				var retryCount = 0;
				lock (LockObject)  // Make this operation atomic
				{
					while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
								continue;
							}

							var tempFolderOid = SessionInstance.GetTempFolder(ObjectServerType.Job).OID_Long;
                            LoadData(GetChannel().CreateFromFolderWithNameUserText_Long(tempFolderOid, strName, strUserText));

                            SessionInstance.IsServiceAlive = true;
                            break; // Success
						}
						catch (CommunicationException communicationException)
						{
						    ReliableChannelHelper.HandleCommunicationError(ref retryCount, communicationException, SessionInstance);
						}
                        catch (System.Net.Sockets.SocketException socketException)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryCount, socketException, SessionInstance);
                        }
						catch (Exception ex)
						{
							Logger.DoLog(@"Job(string strName,string strUserText, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
							throw;
						}
					} // while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
				}

				txScope.Commit();
			}
		}

		/// <summary>
		/// Use this constructor to create a new Job instance.
		/// </summary>
		/// <param name="folder">Parent folder.</param>
		/// <param name="strName">The unique name of the object the SPI server will be created.</param>
		/// <param name="strUserText">User Text of the object the SPI server will be created.</param>
		/// <param name="session">ProxyArch.Session instance that is used when creating an object. It contains information about the SPI adapter the object will be created from, if the object will be a Named or Server Object, if the SPI client should load the object or not, and stores what objects have been loaded, among others.</param>
		public Job(Folder folder, string strName, string strUserText, Session session) : base(session)
		{
			// Session-bound creation with folder, name and user text in one call; a null folder
			// fails in the general catch as in the other folder overloads.
			using (new Log4NetRuntimeContextScope("Job(ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session)"))
			using (var txScope = new TransactionScope(SessionInstance))
			{
				var retryCount = 0;
				lock (LockObject)  // Make this operation atomic
				{
					while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
								continue;
							}

							LoadData(GetChannel().CreateFromFolderWithNameUserText_Long(folder.OID_Long, strName, strUserText));

                            SessionInstance.IsServiceAlive = true;
                            break; // Success
						}
						catch (CommunicationException communicationException)
						{
						    ReliableChannelHelper.HandleCommunicationError(ref retryCount, communicationException, SessionInstance);
						}
                        catch (System.Net.Sockets.SocketException socketException)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryCount, socketException, SessionInstance);
                        }
						catch (Exception ex)
						{
							Logger.DoLog(@"Job(ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
							throw;
						}
					} // while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
				}

				txScope.Commit();
			}
		}
		/// <summary>
		/// Use this constructor to create a new Job instance.
		/// </summary>
		/// <param name="folder">Parent folder.</param>
		/// <param name="strName">The unique name of the object the SPI server will be created.</param>
		/// <param name="session">ProxyArch.Session instance that is used when creating an object. It contains information about the SPI adapter the object will be created from, if the object will be a Named or Server Object, if the SPI client should load the object or not, and stores what objects have been loaded, among others.</param>
		public Job(Folder folder, string strName, Session session) : base(session)
		{
			// Session-bound creation under a folder with a name only; no user text is sent.
			using (new Log4NetRuntimeContextScope("Job(ProxyBiz.Folder folder,string strName, ProxyArch.Session session)"))
			using (var txScope = new TransactionScope(SessionInstance))
			{
				var retryCount = 0;
				lock (LockObject)  // Make this operation atomic
				{
					while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
								continue;
							}

                            LoadData(GetChannel().CreateFromFolderWithName_Long(folder.OID_Long, strName));

                            SessionInstance.IsServiceAlive = true;
                            break; // Success
						}
						catch (CommunicationException communicationException)
						{
						    ReliableChannelHelper.HandleCommunicationError(ref retryCount, communicationException, SessionInstance);
						}
                        catch (System.Net.Sockets.SocketException socketException)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryCount, socketException, SessionInstance);
                        }
						catch (Exception ex)
						{
							Logger.DoLog(@"Job(ProxyBiz.Folder folder,string strName, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
							throw;
						}
					} // while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
				}

				txScope.Commit();
			}
		}

		/// <summary>
		/// This constructor is used internally to create an object with Load(nOid).
		/// </summary>
		/// <param name="nOid">Oid of the object to load.</param>
		/// <param name="session">ProxyArch.Session instance that is used when creating an object. It contains information about the SPI adapter the object will be created from, if the object will be a Named or Server Object, if the SPI client should load the object or not, and stores what objects have been loaded, among others.</param>
		internal Job(long nOid, Session session) : base(session)
		{
			// Loads an existing job by OID. The base constructor has already bound the session,
			// which Load needs. No TransactionScope is opened because nothing is written on the
			// server.
			Load(nOid);
		}

		/// <summary>
		/// This constructor is used internally to create an object with Load(strPath).
		/// </summary>
		/// <param name="strPath">Path of the object to load.</param>
		/// <param name="session">ProxyArch.Session instance that is used when creating an object. It contains information about the SPI adapter the object will be created from, if the object will be a Named or Server Object, if the SPI client should load the object or not, and stores what objects have been loaded, among others.</param>
		internal Job(string strPath, Session session) : base(session)
		{
			// Loads an existing job by its path string through LoadNi, with the same retry rules
			// as loading by OID.
			Load(strPath);
		}

		/// <summary>
		/// This constructor is used internally to construct an object from LoadData(Data).
		/// </summary>
		/// <param name="data">Data used in LoadData(Data).</param>
		/// <param name="session">ProxyArch.Session instance that is used when creating an object. It contains information about the SPI adapter the object will be created from, if the object will be a Named or Server Object, if the SPI client should load the object or not, and stores what objects have been loaded, among others.</param>
		internal Job(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Job data, Session session) : base(session)
		{
			// Wraps contract data that has already been fetched, for example by LoadObjects,
			// without a server round trip.
			LoadData(data);
		}

		/// <summary>
		/// This constructor is used internally to construct an object from LoadData(Data).
		/// </summary>
		/// <param name="data">Data used in LoadData(Data).</param>
		/// <param name="session">ProxyArch.Session instance that is used when creating an object. It contains information about the SPI adapter the object will be created from, if the object will be a Named or Server Object, if the SPI client should load the object or not, and stores what objects have been loaded, among others.</param>
		internal Job(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.NamedObjectBase data, Session session) : base(session)
		{
			// The cast throws InvalidCastException when the data is a named object of another
			// contract type. A null argument passes the cast, and LoadData then throws when it
			// reads data.OID_Long for its log line.
			LoadData((Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Job) data);
		}

		#endregion  // Constructors

		#region Static LoadObjects() Method

		/// <summary>
		/// Loads the Job objects from the Create service in one SPI round-trip
		/// </summary>
		/// <param name="idsOfObjects">A list of Job ids that should be loaded. OIDs are guaranteed to not be trans-oids. I.e. they don't not need to be mapped by Session.MapOids.</param>
		/// <param name="session">ProxyArch.Session instance that is used when creating an object. It contains information about the SPI adapter the object will be created from, if the object will be a Named or Server Object, if the SPI client should load the object or not, and stores what objects have been loaded, among others.</param>
		/// <returns>Dictionary with Job objects; [Job OID; ProxyBiz.Job Object]</returns>
		internal static Dictionary<long, NamedObjectBase> LoadObjects(
			List<long> idsOfObjects, Session session)
		{
			// Batch loader. Ids already cached as Job instances are taken from the cache and
			// removed from idsOfObjects, so the caller's list is changed. The rest are fetched in
			// one LoadMultiple call, and ids whose data comes back null are left out. Example: ids
			// [10, 11, 12] with 11 cached leave [10, 12] to fetch. If the server returns null for
			// 12, the result holds 11 and 10 only.
			var namedObjects = new Dictionary<long, NamedObjectBase>(idsOfObjects.Count);
			Dictionary<long, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Job> dataList = null;

			// First, check if any of these object are already loaded. Remember those, and remove them from below list.
			foreach (var id in idsOfObjects)
			{
				// The as-cast means that a cached object of another type under the same id does
				// not count as loaded; that id stays in the list and is fetched.
				var namedObject = session.ObjectCache.GetServerObject(id) as Job;
				if (namedObject != null)
				{
					namedObjects.Add(id, namedObject);
				}
			}

			// Remove the already exisiting objects from list of missing objects.
			foreach (var item in namedObjects)
			{
				// Ids are removed in a second loop because the list cannot be changed while the
				// first foreach enumerates it.
				idsOfObjects.Remove(item.Key);
			}

			// Early exit if all objects are already loaded
			if (idsOfObjects.Count == 0)
			{
				// When every id was cached, no channel is opened and no lock is taken.
				return namedObjects;
			}

			var retryCount = 0;
			// This method is static and has no instance, so it locks the session's LockObject and
			// talks to the session directly rather than going through GetChannel.
			lock (session.LockObject)  // Make this operation atomic
			{
				while (retryCount < session.MaxNumberOfRetryAttempts)
				{
					try
					{
						if (!session.IsServiceAlive && !session.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(session, ref retryCount);
							continue;
						}

						// LoadMultiple returns data keyed by OID. If the loop ends without a
						// successful call, dataList stays null and only the cached objects are
						// returned.
						dataList = SessionManager.GetChannel<IJob>("IJob", session).LoadMultiple(idsOfObjects);

						session.IsServiceAlive = true;
						break; // Success
					}
					catch (CommunicationException communicationException)
					{
						ReliableChannelHelper.HandleCommunicationError(ref retryCount, communicationException, session);
					}
                    catch (System.Net.Sockets.SocketException socketException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retryCount, socketException, session);
                    }
					catch (Exception ex)
					{
						Logger.DoLog(@"Job.LoadObjects(List<long> idsOfObjects, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
						throw;
					}
				} // while (retryCount < session.MaxNumberOfRetryAttempts)
			}

			// Create new objects
			if (dataList != null)
			{
				foreach (var item in dataList)
				{
					// Data may be null if the server could not find the object.
					if (item.Value != null)
					{
						// Create and LoadData
						var newObject = new Job(item.Value, session);
						namedObjects.Add(item.Key, newObject);
					}
				}
			}

			return namedObjects;
		}

		#endregion Static LoadObjects() Method

		#region Load() Implementation

		/// <summary>
		/// Fetches the job by OID through LoadNi_Long and passes the data to LoadData. On success
		/// the method returns straight away instead of breaking, since nothing follows the loop.
		/// </summary>
		private void Load(long nOid)
		{
			var retryCount = 0;
			lock (LockObject)  // Make this operation atomic
			{
				while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
							continue;
						}

						LoadData(GetChannel().LoadNi_Long(nOid));

						SessionInstance.IsServiceAlive = true;
						return; // Success
					}
					catch (CommunicationException communicationException)
					{
						ReliableChannelHelper.HandleCommunicationError(ref retryCount, communicationException, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException socketException)
					{
						ReliableChannelHelper.HandleCommunicationError(ref retryCount, socketException, SessionInstance);
					}
					catch (Exception ex)
					{
						Logger.DoLog(@"Job.Load(int nOid): Got exception!", Logger.LogLevel.Error, ex);
						throw;
					}
				} // while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
			}
		}

		/// <summary>
		/// Same retry pattern as loading by OID, but the server locates the job by path through
		/// LoadNi.
		/// </summary>
		private void Load(string strPath)
		{
			var retryCount = 0;
			lock (LockObject)  // Make this operation atomic
			{
				while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
							continue;
						}

						LoadData(GetChannel().LoadNi(strPath));

						SessionInstance.IsServiceAlive = true;
						return; // Success
					}
					catch (CommunicationException communicationException)
					{
						ReliableChannelHelper.HandleCommunicationError(ref retryCount, communicationException, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException socketException)
					{
						ReliableChannelHelper.HandleCommunicationError(ref retryCount, socketException, SessionInstance);
					}
					catch (Exception ex)
					{
						Logger.DoLog(@"Job.Load(string strPath): Got exception!", Logger.LogLevel.Error, ex);
						throw;
					}
				} // while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
			}
		}

		#endregion // Load() Implementation

		#region LoadData() Implementation

		/// <summary>
		/// Entry point for base-class code that only holds an ObjectBase. Data of any other
		/// contract type is ignored rather than cast, so no exception arises.
		/// </summary>
		internal override sealed void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data)
		{
			var job = data as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Job;
			if (job != null)
			{
				LoadData(job);
			}
		}

		internal void LoadData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Job data)
		{
            lock (LockObject)  // Make this operation atomic
            {
                // The OID is logged before the mapping below, so the log line can show a negative
                // temporary OID.
                Logger.DoLog("Loading Job with OID: {0}", data.OID_Long);

                // A resource object that is already loaded is never reloaded. Reload,
                // ReloadInitialize and fresh server data therefore leave such an instance
                // unchanged.
                if (IsLoaded && IsResourceObject)
                {
                    return;
                }

                // IsLoaded stays false during the whole update and turns true only as the last
                // step, so an exception partway through leaves the object marked not loaded.
                IsLoaded = false;

                // Map trans-oid to real oid
                if (data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey(data.OID_Long))
                {
                    // Negative OIDs are temporary ones. When the session has a mapping, the real
                    // OID overwrites the value in the data object itself before SetOid, so the
                    // cache entry below uses the real value. Example: data.OID_Long -7 with
                    // MapOids[-7] = 4711 yields OID 4711, while -7 without a mapping is kept.
                    data.OID_Long = SessionInstance.MapOids[data.OID_Long];
                }

                // SetOid has to come before base.LoadData and AddNamedObject, because both of them
                // use this object's OID.
                SetOid(data.OID_Long);

                // Process Base attributes
                base.LoadData(data);

                // Registration uses the OID just set, which is the mapped value when a mapping
                // existed, so the cache is never keyed by a temporary OID that was replaced above.
                SessionInstance.ObjectCache.AddNamedObject(OID_Long, this);

                // Process myself
                _fieldOptimizerID = data.OptimizerID;

                // The scalar fields are assigned directly rather than through their setters, so
                // loading makes no server call and adds no rollback entry.
                _fieldOptDate = data.OptDate;

                _fieldLineControlDownloadSettings = data.LineControlDownloadSettings;

                // Handle collection, recipes
                if (_fieldRecipes == null)
                {
                    // Resource objects get a list without an association id and without handlers,
                    // so edits to their recipes never reach the handlers of this class. Every
                    // other job subscribes all five list events, and each add, remove, clear, swap
                    // or move is then sent to the server.
                    if (IsResourceObject)
                    {
                        _fieldRecipes = new ListProxy<RecipeElement>(SessionInstance, this, false, false);
                    }
                    else
                    {
                        _fieldRecipes = new ListProxy<RecipeElement>(SessionInstance, this, AssociationId.Job_m_spRecipes, false, false);
                        _fieldRecipes.ListAdding += OnRecipesAdding;
                        _fieldRecipes.ListRemoving += OnRecipesRemoving;
                        _fieldRecipes.ListClearing += OnRecipesClearing;
                        _fieldRecipes.ListSwapping += OnRecipesSwapping;
                        _fieldRecipes.ListMoving += OnRecipesMoving;
                    }

                    if (data.Recipes != null)
                    {
                        foreach (var item in data.Recipes)
                        {
                            // Each contract element is turned into an existing or new
                            // RecipeElement bound to this list and association. Elements are added
                            // one by one in the order the server sent them.
                            var newItem = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.RecipeElement, RecipeElement>(SessionInstance, item, _fieldRecipes, AssociationId.Job_m_spRecipes, false);
                            _fieldRecipes.AddInternal(newItem, -1);
                        }
                    }
                }
                else
                {
                    if (data.Recipes != null)
                    {
                        // On later loads the list is reconciled rather than rebuilt.
                        // GetNewIndexesAndObjects maps positions in data.Recipes to proxies that
                        // already exist, and those proxies reload their data in place; other
                        // positions get a proxy from GetOrCreateNonserver; SyncInternal then
                        // receives the whole list in server order. Example: a map with keys 0 and
                        // 2 reuses those two proxies, while item 1 is obtained anew.
                        var newDataListIndex = CollectionHelper.GetNewIndexesAndObjects<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.RecipeElement, RecipeElement>(_fieldRecipes, data.Recipes);
                        // Capacity equals the incoming count because exactly one proxy is added
                        // per incoming element.
                        var dataObjectsSorted = new List<RecipeElement>(data.Recipes.Count);
                        var index = 0;

                        foreach (var item in data.Recipes)
                        {
                            RecipeElement newItem = null;

                            if (newDataListIndex.ContainsKey(index))
                            {
                                newItem = newDataListIndex[index];
                                newItem.LoadData(item);
                            }
                            else
                            {
                                newItem = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.RecipeElement, RecipeElement>(SessionInstance, item, _fieldRecipes, AssociationId.Job_m_spRecipes, false);
                            }

                            dataObjectsSorted.Add(newItem);

                            // index counts positions in data.Recipes and has to advance for every
                            // element, matched or not, so that it keeps lining up with the keys of
                            // newDataListIndex.
                            index++;
                        }

                        _fieldRecipes.SyncInternal(dataObjectsSorted);
                    }
                    else
                    {
                        // A null recipe list from the server empties the local list rather than
                        // leaving old items behind.
                        _fieldRecipes.ClearInternal();
                    }
                }

                // Handle coupler, Setup
                _fieldSetupId.SetOID(data.Setup_Long, SessionInstance);
                // The coupler takes the new OID and the cached proxy is dropped, so the Setup
                // getter resolves the target again on its next use, even when the OID did not
                // change.
                _fieldSetup = null;

                // Handle collection, CompMaxSetupCounts
                if (_fieldCompMaxSetupCounts == null)
                {
                    var flags = new List<bool> {false};

                    if (IsResourceObject)
                    {
                        // As with recipes, resource objects get a dictionary without association
                        // id or handlers. Other jobs subscribe adding, removing and clearing;
                        // dictionaries raise no swap or move events.
                        _fieldCompMaxSetupCounts = new DictionaryProxy<Component, ComponentMaxSetupCount>(SessionInstance, this, false, flags);
                    }
                    else
                    {
                        _fieldCompMaxSetupCounts = new DictionaryProxy<Component, ComponentMaxSetupCount>(SessionInstance, this, AssociationId.Job_m_spCompMaxSetupCounts, false, flags);
                        _fieldCompMaxSetupCounts.DictionaryAdding += OnCompMaxSetupCountsAdding;
                        _fieldCompMaxSetupCounts.DictionaryRemoving += OnCompMaxSetupCountsRemoving;
                        _fieldCompMaxSetupCounts.DictionaryClearing += OnCompMaxSetupCountsClearing;
                    }

                    if (data.CompMaxSetupCounts != null)
                    {
                        foreach (var pair in data.CompMaxSetupCounts)
                        {
                            var pair_key = pair.Key;
                            // Keys are server objects resolved through GetOrCreateServer, and
                            // values are sub-objects bound to this dictionary. When a key cannot
                            // be resolved, the pair is skipped, even though its value proxy has
                            // already been obtained.
                            var pair_key_new = ObjectInstanceHelper.GetOrCreateServer<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Component, Component>(SessionInstance, pair_key);

                            var pair_value = pair.Value;
                            var pair_value_new = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ComponentMaxSetupCount, ComponentMaxSetupCount>(SessionInstance, pair_value, _fieldCompMaxSetupCounts, AssociationId.Job_m_spCompMaxSetupCounts, false);

                            if (pair_key_new != null)
                            {
                                _fieldCompMaxSetupCounts.AddInternal(pair_key_new, pair_value_new, -1);
                            }
                        }
                    }
                }
                else
                {
                    if (data.CompMaxSetupCounts != null)
                    {
                        // The keys to drop are worked out from the current contents before any
                        // incoming pair is applied. The removal loop runs last, so the
                        // replacements and additions in between do not disturb it.
                        var pairsToBeRemoved = CollectionHelper.GetItemsToBeRemoved(ref _fieldCompMaxSetupCounts, data.CompMaxSetupCounts);

                        foreach (var pair in data.CompMaxSetupCounts)
                        {
                            var pair_key = pair.Key;
                            var pair_key_new = ObjectInstanceHelper.GetOrCreateServer<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Component, Component>(SessionInstance, pair_key);

                            var pair_value = pair.Value;
                            var pair_value_new = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ComponentMaxSetupCount, ComponentMaxSetupCount>(SessionInstance, pair_value, _fieldCompMaxSetupCounts, AssociationId.Job_m_spCompMaxSetupCounts, false);

                            if (pair_key_new != null)
                            {
                                var keyExists = _fieldCompMaxSetupCounts.ContainsKey(pair_key_new);
                                // An existing key is replaced only when the resolved value is a
                                // different instance. When GetOrCreateNonserver returned the very
                                // proxy already stored, nothing changes. A key that is missing is
                                // simply added.
                                if (keyExists && !ReferenceEquals(pair_value_new, _fieldCompMaxSetupCounts[pair_key_new]))
                                {
                                    _fieldCompMaxSetupCounts.RemoveInternal(pair_key_new);
                                    _fieldCompMaxSetupCounts.AddInternal(pair_key_new, pair_value_new, -1);
                                }
                                else if (!keyExists)
                                {
                                    _fieldCompMaxSetupCounts.AddInternal(pair_key_new, pair_value_new, -1);
                                }
                            }
                        }

                        foreach (var item in pairsToBeRemoved)
                        {
                            _fieldCompMaxSetupCounts.RemoveInternal(item);
                        }
                    }
                    else
                    {
                        // A null dictionary from the server clears the local one.
                        _fieldCompMaxSetupCounts.ClearInternal();
                    }
                }

                // Handle coupler, Inventory
                _fieldInventoryId.SetOID(data.Inventory_Long, SessionInstance);
                // The Inventory and Restriction couplers follow the Setup rule: new OID stored,
                // cached proxy cleared.
                _fieldInventory = null;

                // Handle coupler, Restriction
                _fieldRestrictionId.SetOID(data.Restriction_Long, SessionInstance);
                _fieldRestriction = null;

                // Handle collection, Comments
                if (_fieldComments == null)
                {
                    var flags = new List<bool> {false};

                    if (IsResourceObject)
                    {
                        // Comments use the same resource rule as the other collections; only
                        // non-resource jobs forward adding, removing and clearing to the server.
                        _fieldComments = new DictionaryProxy<int, string>(SessionInstance, this, false, flags);
                    }
                    else
                    {
                        _fieldComments = new DictionaryProxy<int, string>(SessionInstance, this, AssociationId.Job_m_spComments, false, flags);
                        _fieldComments.DictionaryAdding += OnCommentsAdding;
                        _fieldComments.DictionaryRemoving += OnCommentsRemoving;
                        _fieldComments.DictionaryClearing += OnCommentsClearing;
                    }

                    if (data.Comments_CR_Long != null)
                    {
                        foreach (var item in data.Comments_CR_Long)
                        {
                            var item_key = item.Key;
                            var item_value = item.Value;

                            // Each incoming value is a pair. Its Value is the comment text, and
                            // its Key goes in as the third AddInternal argument, which
                            // ContainsCollectionRecord later checks together with the comment key.
                            var item_value_f1 = item_value.Value;
                            var item_value_f2 = item_value.Key;

                            _fieldComments.AddInternal(item_key, item_value_f1, item_value_f2);
                        }
                    }
                }
                else
                {
                    if (data.Comments_CR_Long != null)
                    {
                        // GetItemsToBeRemovedSimple gives the comment keys to drop, and it is
                        // computed before the update loop changes anything.
                        var toBeRemoved = CollectionHelper.GetItemsToBeRemovedSimple(ref _fieldComments, data.Comments_CR_Long);

                        foreach (var item in data.Comments_CR_Long)
                        {
                            var item_key = item.Key;
                            var item_value = item.Value;

                            var item_value_f1 = item_value.Value;
                            var item_value_f2 = item_value.Key;

                            // When the same key with the same record value is already present, the
                            // entry is left alone. Otherwise any entry under that key is removed
                            // and added again with the incoming text and record value.
                            if (!_fieldComments.ContainsCollectionRecord(item_key, item_value_f2))
                            {
                                if (_fieldComments.ContainsKey(item_key))
                                {
                                    _fieldComments.RemoveInternal(item_key);
                                    // Taking the key out of toBeRemoved keeps the final loop from
                                    // deleting the entry that is added again on the next line.
                                    toBeRemoved.Remove(item_key);
                                }

                                _fieldComments.AddInternal(item_key, item_value_f1, item_value_f2);
                            }
                        }

                        foreach (var item in toBeRemoved)
                        {
                            _fieldComments.RemoveInternal(item);
                        }
                    }
                    else
                    {
                        // A null comment dictionary from the server clears every local comment.
                        _fieldComments.ClearInternal();
                    }
                }

                // Handle collection, ExternalLinks
                if (_fieldExternalLinks == null)
                {
                    if (IsResourceObject)
                    {
                        // External links follow the recipe rules exactly: resource jobs get a list
                        // without handlers, and other jobs subscribe all five list events.
                        _fieldExternalLinks = new ListProxy<ExternalLink>(SessionInstance, this, false, false);
                    }
                    else
                    {
                        _fieldExternalLinks = new ListProxy<ExternalLink>(SessionInstance, this, AssociationId.Job_m_spExternalLinks, false, false);
                        _fieldExternalLinks.ListAdding += OnExternalLinksAdding;
                        _fieldExternalLinks.ListRemoving += OnExternalLinksRemoving;
                        _fieldExternalLinks.ListClearing += OnExternalLinksClearing;
                        _fieldExternalLinks.ListSwapping += OnExternalLinksSwapping;
                        _fieldExternalLinks.ListMoving += OnExternalLinksMoving;
                    }

                    if (data.ExternalLinks != null)
                    {
                        foreach (var item in data.ExternalLinks)
                        {
                            var newItem = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ExternalLink, ExternalLink>(SessionInstance, item, _fieldExternalLinks, AssociationId.Job_m_spExternalLinks, false);
                            _fieldExternalLinks.AddInternal(newItem, -1);
                        }
                    }
                }
                else
                {
                    if (data.ExternalLinks != null)
                    {
                        // Later loads reconcile links by position: matched proxies reload their
                        // data in place, other positions get a proxy from GetOrCreateNonserver,
                        // and SyncInternal receives the list in server order.
                        var newDataListIndex = CollectionHelper.GetNewIndexesAndObjects<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ExternalLink, ExternalLink>(_fieldExternalLinks, data.ExternalLinks);
                        var dataObjectsSorted = new List<ExternalLink>(data.ExternalLinks.Count);
                        var index = 0;

                        foreach (var item in data.ExternalLinks)
                        {
                            ExternalLink newItem = null;

                            if (newDataListIndex.ContainsKey(index))
                            {
                                newItem = newDataListIndex[index];
                                newItem.LoadData(item);
                            }
                            else
                            {
                                newItem = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ExternalLink, ExternalLink>(SessionInstance, item, _fieldExternalLinks, AssociationId.Job_m_spExternalLinks, false);
                            }

                            dataObjectsSorted.Add(newItem);

                            index++;
                        }

                        _fieldExternalLinks.SyncInternal(dataObjectsSorted);
                    }
                    else
                    {
                        // A null link list from the server clears the local list.
                        _fieldExternalLinks.ClearInternal();
                    }
                }

                // These last steps run only once every field and collection is consistent.
                // OnLoadDataComplete therefore sees the fully loaded state, and IsLoaded turns
                // true at the very end.
                UpdateObjectType(ObjectType.Job);
                OnLoadDataComplete(data);
                IsLoaded = true;
            }
        }

        /// <summary>
        /// A single attempt with no liveness check and no retry loop. Any exception, communication
        /// errors included, is logged and rethrown, and the service is flagged alive only after
        /// success.
        /// </summary>
        internal override void ReloadInitialize()
		{
			try
			{
				lock (LockObject)  // Make this operation atomic
				{
					var data = GetChannel().LoadNi_Long(OID_Long);
					LoadData(data);
					SessionInstance.IsServiceAlive = true;
				}
			}
			catch (Exception ex)
			{
				Logger.DoLog(@"Job.ReloadInitialize(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}

		}

        /// <summary>
        /// Reloads the object from the SPI server
        /// </summary>
        public override void Reload()
        {
            // Fetches this job's data again by its current OID with the usual retry loop and runs
            // it through LoadData, which reconciles the existing collections in place. For a
            // resource object that is already loaded, LoadData returns at once and nothing
            // changes. No TransactionScope is used.
            using (new Log4NetRuntimeContextScope("Reload"))
            {
                var retryCount = 0;
                lock (LockObject)  // Make this operation atomic
                {
                    while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                continue;
                            }

                            var data = GetChannel().LoadNi_Long(OID_Long);
                            LoadData(data);
                            SessionInstance.IsServiceAlive = true;
                            break;                         // Success
                        }
                        catch (CommunicationException communicationException)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryCount, communicationException, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException socketException)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryCount, socketException, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog(@"Job.Reload(): Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    } // while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                }
            }
        }

		#endregion // LoadData() Implementation

		#region ListProxy Member Variable

		/// <summary>
		/// Null until the first LoadData. After that LoadData keeps this same instance and only
		/// reconciles its contents, so references handed out by Recipes stay valid across reloads.
		/// </summary>
		private ListProxy<RecipeElement> _fieldRecipes;

		#endregion // ListProxy Member Variable

		#region Collection ListProxy

		/// <summary>
		/// Contains a list of recipes in a Job.
		/// </summary>
		[Documentation("Contains a list of recipes in a Job.")]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[Model(true)]
		[CollectionType("RecipeElement", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Object, PropertyId.RecipeCollection_Token1)]
		[PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Collection)]
		public ListProxy<RecipeElement> Recipes
		{
			get
			{
				return _fieldRecipes;
			}
		}

		/// <summary>
		/// Bound to ListAdding only for non-resource jobs. The item's session is checked first,
		/// then the server is told to add the element by its OID. There is no retry loop, so a
		/// channel exception leaves the list operation uncommitted and propagates. The returned -1
		/// is fixed.
		/// </summary>
		private long OnRecipesAdding(object sender, ListChangeArgs args)
		{
			using (new Log4NetRuntimeContextScope("OnRecipesAdding"))
			{
				var nRes = (long)-1;
				using (var txScope = new TransactionScope(SessionInstance))
				{
                    ValidateObjectSessionInstances(args.Item);

                    lock (LockObject)  // Make this operation atomic
                    {
                        // The cast requires the list item to be a RecipeElement; only its OID is
                        // sent, not its contents.
                        GetChannel().RecipesAdd_Long(OID_Long, ((RecipeElement)args.Item).OID_Long);
                    }

					txScope.Commit();
				}
				return nRes;
			}
		}

		/// <summary>
		/// The server identifies the recipe to remove by position. That position is taken with
		/// IndexOf from the local list while the handler runs.
		/// </summary>
		private long OnRecipesRemoving(object sender, ListChangeArgs args)
		{
			using (new Log4NetRuntimeContextScope("OnRecipesRemoving"))
			{
				var nRes = (long)-1;
				using (var txScope = new TransactionScope(SessionInstance))
				{
                    lock (LockObject)  // Make this operation atomic
                    {
                        GetChannel().RecipesRemove_Long(OID_Long, Recipes.IndexOf((RecipeElement)args.Item));
                    }

					txScope.Commit();
				}
				return nRes;
			}
		}

		/// <summary>
		/// One call keyed only by this job's OID removes all recipes on the server side.
		/// </summary>
		private long OnRecipesClearing(object sender, ListChangeArgs args)
		{
			using (new Log4NetRuntimeContextScope("OnRecipesClearing"))
			{
				var nRes = (long)-1;
				using (var txScope = new TransactionScope(SessionInstance))
				{
                    lock (LockObject)  // Make this operation atomic
                    {
                        GetChannel().RecipesClear_Long(OID_Long);
                    }

					txScope.Commit();
				}
				return nRes;
			}
		}

		/// <summary>
		/// Value1 and Value2 carry the two positions from the list event and are forwarded
		/// unchanged; this handler does no range check.
		/// </summary>
		private long OnRecipesSwapping(object sender, ListChangeArgs args)
		{
			using (new Log4NetRuntimeContextScope("OnRecipesSwapping"))
			{
				var nRes = (long)-1;
				using (var txScope = new TransactionScope(SessionInstance))
				{
                    lock (LockObject)  // Make this operation atomic
                    {
                        GetChannel().RecipesSwap_Long(OID_Long, args.Value1, args.Value2);
                    }

					txScope.Commit();
				}
				return nRes;
			}
		}

		/// <summary>
		/// The two values of the move event are forwarded in the order received, as in swapping,
		/// and the server call decides what each means.
		/// </summary>
		private long OnRecipesMoving(object sender, ListChangeArgs args)
		{
			using (new Log4NetRuntimeContextScope("OnRecipesMoving"))
			{
				var nRes = (long)-1;
				using (var txScope = new TransactionScope(SessionInstance))
				{
                    lock (LockObject)  // Make this operation atomic
                    {
                        GetChannel().RecipesMove_Long(OID_Long, args.Value1, args.Value2);
                    }

					txScope.Commit();
				}
				return nRes;
			}
		}

		#endregion // Collection ListProxy

		#region Coupler set/get

		/// <summary>
		/// Link to relevant Setup object, which describes the equipment needed to produce boards in a job.  Use this type of link to maintain a live connection to a Setup.Note: The 'Start' Setup object, associated with a Job, is an object from which an optimizer reads the configuration information about equipment available to produce a board or boards based on the stations in the line.  The Result Setup, associated with a Recipe, is the object to which an optimizer writes optimized equipment configuration information.
		/// </summary>
		[Documentation("Links to relevant Setup object, which describes the equipment needed to produce boards in a job.  Use this type of link to maintain a live connection to a Setup.Note: The 'Start' Setup object, associated with a Job, is an object from which an optimizer reads the configuration information about equipment available to produce a board or boards based on the stations in the line.  The Result Setup, associated with a Recipe, is the object to which an optimizer writes optimized equipment configuration information.")]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework")]
		[DefaultValue(null)]
		[Model(true)]
		[PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Coupler)]
		public Setup Setup
		{
			// Resolves the proxy lazily from the coupler and caches it. When the coupler holds no
			// loaded OID, the getter returns null without any server call. Errors during
			// resolution are logged and rethrown.
			get
			{
				using (new Log4NetRuntimeContextScope("get_ProxyBiz.Setup Setup"))
				{
					try
					{
						if (_fieldSetup == null && _fieldSetupId.IsLoaded)
						{
							_fieldSetup = ObjectInstanceHelper.GetOrCreateServerFromCoupler<Setup>(SessionInstance, _fieldSetupId);
						}

						return _fieldSetup;
					}
					catch (Exception ex)
					{
						Logger.DoLog(@"Job:ProxyBiz.Setup Setup: Got exception!", Logger.LogLevel.Error, ex);
						throw;
					}
				}
			}

			set
			{
				using (new Log4NetRuntimeContextScope("set_ProxyBiz.Setup Setup"))
				{
					// Nothing is sent when the cached Setup already equals value, or when value is
					// null and the coupler holds no OID, meaning the reference is already empty. A
					// coupler that is loaded but not yet resolved into _fieldSetup still goes to
					// the server, even for the same target.
					if ((_fieldSetup != null && _fieldSetup.Equals(value)) || (!_fieldSetupId.IsLoaded && value == null))
					{
						return;
					}

                    // The new Setup is checked against this job's session before any server call,
                    // outside the TransactionScope.
                    ValidateObjectSessionInstances(value);

			using (var txScope = new TransactionScope(SessionInstance))
					{
						var retryCount = 0;
						lock (LockObject)  // Make this operation atomic
						{
							while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
									{
										ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
										continue;
									}

									if (value != null)
									{
										// A non-null Setup is linked by OID through
										// set_SetupRef_Long, while clearing goes through
										// set_Setup_Long with null. The same local updates follow
										// either call, and only after it has returned.
										GetChannel().set_SetupRef_Long(OID_Long, value.OID_Long);

										_fieldSetupId.SetOID(value.OID_Long, SessionInstance);
										// The old proxy is handed to RollbackManager before
										// _fieldSetup is overwritten, so Undo can put back the
										// earlier reference. In the other order the new value
										// would be recorded instead.
										RollbackManager.Set(_fieldSetup, PropertyId.Job_SetupRef, this);
										_fieldSetup = value;
									}
									else
									{
										GetChannel().set_Setup_Long(OID_Long, null);

										// OID 0 is what this class writes into a coupler for an
										// empty reference, here and in Undo.
										_fieldSetupId.SetOID(0, SessionInstance);
										RollbackManager.Set(_fieldSetup, PropertyId.Job_SetupRef, this);
										_fieldSetup = null;
									}

                                    SessionInstance.IsServiceAlive = true;
                                    break; // Success
								}
								catch (CommunicationException communicationException)
								{
								    ReliableChannelHelper.HandleCommunicationError(ref retryCount, communicationException, SessionInstance);
								}
                                catch (System.Net.Sockets.SocketException socketException)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryCount, socketException, SessionInstance);
                                }
								catch (Exception ex)
								{
									Logger.DoLog(@"Job:ProxyBiz.Setup Setup: Got exception!", Logger.LogLevel.Error, ex);
									throw;
								}
							} // while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
						}

						txScope.Commit();
					}
				}
			}
		}

		#endregion // Coupler set/get

		#region primitive set/get

		/// <summary>
		/// Optimizer name (e.g., Siemens, Fabmaster) retrieved from the OptParamCollection.
		/// </summary>
		[Documentation("Optimizer name (e.g., Siemens, Fabmaster) retrieved from the OptParamCollection.")]
		[RangeValue(50)]
		[DefaultValue("")]
		[Model(true)]
		[PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
		public string OptimizerID
		{
			get
			{
				return _fieldOptimizerID;
			}

			set
			{
				using (new Log4NetRuntimeContextScope("set_string OptimizerID"))
				{
					// Assigning the value already held does nothing: no server call and no
					// rollback entry.
					if (_fieldOptimizerID.Equals(value))
					{
						return;
					}

			using (var txScope = new TransactionScope(SessionInstance))
					{
						var retryCount = 0;
						lock (LockObject)  // Make this operation atomic
						{
							while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
									{
										ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
										continue;
									}

									// Server first, local second. The rollback entry and the field
									// change only after set_OptimizerID_Long returns, so a failed
									// call leaves the proxy showing the old value.
									GetChannel().set_OptimizerID_Long(OID_Long, value);
									RollbackManager.Set(_fieldOptimizerID, PropertyId.Job_OptimizerID, this);
									_fieldOptimizerID = value;

                                    SessionInstance.IsServiceAlive = true;
                                    break; // Success
								}
								catch (CommunicationException communicationException)
								{
								    ReliableChannelHelper.HandleCommunicationError(ref retryCount, communicationException, SessionInstance);
								}
                                catch (System.Net.Sockets.SocketException socketException)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryCount, socketException, SessionInstance);
                                }
								catch (Exception ex)
								{
									Logger.DoLog(@"Job:string OptimizerID: Got exception!", Logger.LogLevel.Error, ex);
									throw;
								}
							} // while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
						}

						txScope.Commit();
					}
				}
			}
		}

		/// <summary>
		/// Timestamp indicating when optimization was performed. Default: 0.
		/// </summary>
		[Documentation("Timestamp indicating when optimization was performed. Default: 0.")]
		[DefaultValue(null)]
		[Model(true)]
		[PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
		public DateTime OptDate
		{
			get
			{
				return _fieldOptDate;
			}

			set
			{
				using (new Log4NetRuntimeContextScope("set_System.DateTime OptDate"))
				{
					// DateTime.Equals compares ticks only, so a value that differs just in Kind
					// counts as unchanged and is not sent.
					if (_fieldOptDate.Equals(value))
					{
						return;
					}

			using (var txScope = new TransactionScope(SessionInstance))
					{
						var retryCount = 0;
						lock (LockObject)  // Make this operation atomic
						{
							while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
									{
										ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
										continue;
									}

									// Same server-then-local order as OptimizerID; RollbackManager
									// records the old date before it is replaced.
									GetChannel().set_OptDate_Long(OID_Long, value);
									RollbackManager.Set(_fieldOptDate, PropertyId.Job_OptDate, this);
									_fieldOptDate = value;

                                    SessionInstance.IsServiceAlive = true;
                                    break; // Success
								}
								catch (CommunicationException communicationException)
								{
								    ReliableChannelHelper.HandleCommunicationError(ref retryCount, communicationException, SessionInstance);
								}
                                catch (System.Net.Sockets.SocketException socketException)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryCount, socketException, SessionInstance);
                                }
								catch (Exception ex)
								{
									Logger.DoLog(@"Job:System.DateTime OptDate: Got exception!", Logger.LogLevel.Error, ex);
									throw;
								}
							} // while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
						}

						txScope.Commit();
					}
				}
			}
		}

		#endregion // primitive set/get

		#region DictionaryProxy Member Variable

		/// <summary>
		/// Link to associated Component Max Setup Counts
		/// </summary>
		[Documentation("Link to associated Component Max Setup Counts")]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[Model(true)]
		[CollectionType("Component", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.ServerObject, PropertyId.CompMaxSetupCountCollection_Token1)]
		[CollectionType("ComponentMaxSetupCount", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Object, PropertyId.CompMaxSetupCountCollection_Token2)]
		[PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Collection)]
		public DictionaryProxy<Component, ComponentMaxSetupCount> CompMaxSetupCounts
		{
			get
			{
				return _fieldCompMaxSetupCounts;
			}
		}

		/// <summary>
		/// Both key and value are checked against the session, then the pair is sent as two OIDs.
		/// The key has to be a Component and the value a ComponentMaxSetupCount, or the casts
		/// throw.
		/// </summary>
		private long OnCompMaxSetupCountsAdding(object sender, DictionaryChangeArgs args)
		{
			using (new Log4NetRuntimeContextScope("OnCompMaxSetupCountsAdding"))
			{
				var nRes = (long)-1;
				using (var txScope = new TransactionScope(SessionInstance))
				{
                    ValidateObjectSessionInstances(args.Key);
                    ValidateObjectSessionInstances(args.Value);

                    lock (LockObject)  // Make this operation atomic
                    {
                        GetChannel().CompMaxSetupCountsAdd_Long(OID_Long, ((Component)args.Key).OID_Long, ((ComponentMaxSetupCount)args.Value).OID_Long);
                    }

					txScope.Commit();
				}
				return nRes;
			}
		}

		/// <summary>
		/// The entry is removed by the Component key's OID; the value is not sent.
		/// </summary>
		private long OnCompMaxSetupCountsRemoving(object sender, DictionaryChangeArgs args)
		{
			using (new Log4NetRuntimeContextScope("OnCompMaxSetupCountsRemoving"))
			{
				var nRes = (long)-1;
				using (var txScope = new TransactionScope(SessionInstance))
				{
                    lock (LockObject)  // Make this operation atomic
                    {
                        GetChannel().CompMaxSetupCountsRemove_Long(OID_Long, ((Component)args.Key).OID_Long);
                    }

					txScope.Commit();
				}
				return nRes;
			}
		}

		/// <summary>
		/// One call clears every component entry of this job on the server.
		/// </summary>
		private long OnCompMaxSetupCountsClearing(object sender, DictionaryChangeArgs args)
		{
			using (new Log4NetRuntimeContextScope("OnCompMaxSetupCountsClearing"))
			{
				var nRes = (long)-1;
				using (var txScope = new TransactionScope(SessionInstance))
				{
                    lock (LockObject)  // Make this operation atomic
                    {
                        GetChannel().CompMaxSetupCountsClear_Long(OID_Long);
                    }

					txScope.Commit();
				}
				return nRes;
			}
		}

		#endregion // DictionaryProxy Member Variable


		#region Coupler set/get

		/// <summary>
		/// Inventory
		/// </summary>
		[Documentation("Inventory")]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework")]
		[DefaultValue(null)]
		[Model(true)]
		[PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Coupler)]
		public Inventory Inventory
		{
			get
			{
				using (new Log4NetRuntimeContextScope("get_ProxyBiz.Inventory Inventory"))
				{
					try
					{
						// Same lazy resolution as the Setup getter: the coupler is resolved only
						// when it holds an OID and no proxy is cached yet.
						if (_fieldInventory == null && _fieldInventoryId.IsLoaded)
						{
							_fieldInventory = ObjectInstanceHelper.GetOrCreateServerFromCoupler<Inventory>(SessionInstance, _fieldInventoryId);
						}

						return _fieldInventory;
					}
					catch (Exception ex)
					{
						Logger.DoLog(@"Job:ProxyBiz.Inventory Inventory: Got exception!", Logger.LogLevel.Error, ex);
						throw;
					}
				}
			}

			set
			{
				using (new Log4NetRuntimeContextScope("set_ProxyBiz.Inventory Inventory"))
				{
					// Same rules as the Setup setter. An equal value or an already empty reference
					// returns early; non-null values go through set_InventoryRef_Long and null
					// through set_Inventory_Long; the old proxy is recorded before it is replaced.
					if ((_fieldInventory != null && _fieldInventory.Equals(value)) || (!_fieldInventoryId.IsLoaded && value == null))
					{
						return;
					}

                    ValidateObjectSessionInstances(value);

			using (var txScope = new TransactionScope(SessionInstance))
					{
						var retryCount = 0;
						lock (LockObject)  // Make this operation atomic
						{
							while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
									{
										ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
										continue;
									}

									if (value != null)
									{
										GetChannel().set_InventoryRef_Long(OID_Long, value.OID_Long);

										_fieldInventoryId.SetOID(value.OID_Long, SessionInstance);
										RollbackManager.Set(_fieldInventory, PropertyId.Job_InventoryRef, this);
										_fieldInventory = value;
									}
									else
									{
										GetChannel().set_Inventory_Long(OID_Long, null);

										_fieldInventoryId.SetOID(0, SessionInstance);
										RollbackManager.Set(_fieldInventory, PropertyId.Job_InventoryRef, this);
										_fieldInventory = null;
									}

                                    SessionInstance.IsServiceAlive = true;
                                    break; // Success
								}
								catch (CommunicationException communicationException)
								{
								    ReliableChannelHelper.HandleCommunicationError(ref retryCount, communicationException, SessionInstance);
								}
                                catch (System.Net.Sockets.SocketException socketException)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryCount, socketException, SessionInstance);
                                }
								catch (Exception ex)
								{
									Logger.DoLog(@"Job:ProxyBiz.Inventory Inventory: Got exception!", Logger.LogLevel.Error, ex);
									throw;
								}
							} // while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
						}

						txScope.Commit();
					}
				}
			}
		}

		#endregion // Coupler set/get

		#region Coupler set/get

		/// <summary>
		/// Restriction object containing all the Restricition rules.
		/// </summary>
		[Documentation("Restriction object containing all the Restricition rules.")]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework")]
		[DefaultValue(null)]
		[Model(true)]
		[PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Coupler)]
		public OptRestrictions Restriction
		{
			get
			{
				using (new Log4NetRuntimeContextScope("get_ProxyBiz.OptRestrictions Restriction"))
				{
					try
					{
						// Resolved lazily from the coupler and cached, like Setup and Inventory.
						if (_fieldRestriction == null && _fieldRestrictionId.IsLoaded)
						{
							_fieldRestriction = ObjectInstanceHelper.GetOrCreateServerFromCoupler<OptRestrictions>(SessionInstance, _fieldRestrictionId);
						}

						return _fieldRestriction;
					}
					catch (Exception ex)
					{
						Logger.DoLog(@"Job:ProxyBiz.OptRestrictions Restriction: Got exception!", Logger.LogLevel.Error, ex);
						throw;
					}
				}
			}

			set
			{
				using (new Log4NetRuntimeContextScope("set_ProxyBiz.OptRestrictions Restriction"))
				{
					// Mirrors the Setup and Inventory setters: early exit on an equal or already
					// empty value, a Ref call for non-null, a plain call with null for clearing,
					// and the rollback entry made before the field changes.
					if ((_fieldRestriction != null && _fieldRestriction.Equals(value)) || (!_fieldRestrictionId.IsLoaded && value == null))
					{
						return;
					}

                    ValidateObjectSessionInstances(value);

			using (var txScope = new TransactionScope(SessionInstance))
					{
						var retryCount = 0;
						lock (LockObject)  // Make this operation atomic
						{
							while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
									{
										ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
										continue;
									}

									if (value != null)
									{
										GetChannel().set_RestrictionRef_Long(OID_Long, value.OID_Long);

										_fieldRestrictionId.SetOID(value.OID_Long, SessionInstance);
										RollbackManager.Set(_fieldRestriction, PropertyId.Job_RestrictionRef, this);
										_fieldRestriction = value;
									}
									else
									{
										GetChannel().set_Restriction_Long(OID_Long, null);

										_fieldRestrictionId.SetOID(0, SessionInstance);
										RollbackManager.Set(_fieldRestriction, PropertyId.Job_RestrictionRef, this);
										_fieldRestriction = null;
									}

                                    SessionInstance.IsServiceAlive = true;
                                    break; // Success
								}
								catch (CommunicationException communicationException)
								{
								    ReliableChannelHelper.HandleCommunicationError(ref retryCount, communicationException, SessionInstance);
								}
                                catch (System.Net.Sockets.SocketException socketException)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryCount, socketException, SessionInstance);
                                }
								catch (Exception ex)
								{
									Logger.DoLog(@"Job:ProxyBiz.OptRestrictions Restriction: Got exception!", Logger.LogLevel.Error, ex);
									throw;
								}
							} // while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
						}

						txScope.Commit();
					}
				}
			}
		}

		#endregion // Coupler set/get

		#region DictionaryProxy Member Variable

		/// <summary>
		/// Maps an int key to a comment text. During loads each entry also receives the record
		/// value passed as AddInternal's third argument.
		/// </summary>
		private DictionaryProxy<int, string> _fieldComments;

		#endregion // DictionaryProxy Member Variable

		#region Collection DictionaryProxy

		/// <summary>
		/// Comments
		/// </summary>
		[Documentation("Comments")]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[Model(true)]
		[CollectionType("int", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Int, PropertyId.CommentCollection_Token1)]
		[CollectionType("string", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.String, PropertyId.CommentCollection_Token2)]
		[PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Collection)]
		public DictionaryProxy<int, string> Comments
		{
			get
			{
				return _fieldComments;
			}
		}

		/// <summary>
		/// The only handler that passes on a server result: the return value of CommentsAdd2_Long
		/// goes back to the dictionary proxy, while every other handler returns -1.
		/// </summary>
		private long OnCommentsAdding(object sender, DictionaryChangeArgs args)
		{
			using (new Log4NetRuntimeContextScope("OnCommentsAdding"))
			{
				var nRes = (long)-1;
				using (var txScope = new TransactionScope(SessionInstance))
				{
                    lock (LockObject)  // Make this operation atomic
                    {
                        nRes = GetChannel().CommentsAdd2_Long(OID_Long, (int)args.Key, (string)args.Value);
                    }

					txScope.Commit();
				}
				return nRes;
			}
		}

		/// <summary>
		/// The comment is removed by its int key; the text is not sent.
		/// </summary>
		private long OnCommentsRemoving(object sender, DictionaryChangeArgs args)
		{
			using (new Log4NetRuntimeContextScope("OnCommentsRemoving"))
			{
				var nRes = (long)-1;
				using (var txScope = new TransactionScope(SessionInstance))
				{
                    lock (LockObject)  // Make this operation atomic
                    {
                        GetChannel().CommentsRemove_Long(OID_Long, (int)args.Key);
                    }

					txScope.Commit();
				}
				return nRes;
			}
		}

		/// <summary>
		/// One call clears all comments of this job on the server.
		/// </summary>
		private long OnCommentsClearing(object sender, DictionaryChangeArgs args)
		{
			using (new Log4NetRuntimeContextScope("OnCommentsClearing"))
			{
				var nRes = (long)-1;
				using (var txScope = new TransactionScope(SessionInstance))
				{
                    lock (LockObject)  // Make this operation atomic
                    {
                        GetChannel().CommentsClear_Long(OID_Long);
                    }

					txScope.Commit();
				}
				return nRes;
			}
		}

		#endregion // Collection DictionaryProxy

		#region primitive set/get

		/// <summary>
		/// Bit wise coded download settings (DownloadSetting) which is used in line control.
		/// </summary>
		[Documentation("Bit wise coded download settings (DownloadSetting) which is used in line control.")]
		[DefaultValue(0)]
		[Model(true)]
		[PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
		public int LineControlDownloadSettings
		{
			get
			{
				return _fieldLineControlDownloadSettings;
			}

			set
			{
				using (new Log4NetRuntimeContextScope("set_int LineControlDownloadSettings"))
				{
					// Same early exit for an unchanged value as the other primitive setters; the
					// int is then sent unchanged, and the field and rollback entry change only
					// after the call returns.
					if (_fieldLineControlDownloadSettings.Equals(value))
					{
						return;
					}

			using (var txScope = new TransactionScope(SessionInstance))
					{
						var retryCount = 0;
						lock (LockObject)  // Make this operation atomic
						{
							while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
									{
										ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
										continue;
									}

									GetChannel().set_LineControlDownloadSettings_Long(OID_Long, value);
									RollbackManager.Set(_fieldLineControlDownloadSettings, PropertyId.Job_LineControlDownloadSettings, this);
									_fieldLineControlDownloadSettings = value;

                                    SessionInstance.IsServiceAlive = true;
                                    break; // Success
								}
								catch (CommunicationException communicationException)
								{
								    ReliableChannelHelper.HandleCommunicationError(ref retryCount, communicationException, SessionInstance);
								}
                                catch (System.Net.Sockets.SocketException socketException)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryCount, socketException, SessionInstance);
                                }
								catch (Exception ex)
								{
									Logger.DoLog(@"Job:int LineControlDownloadSettings: Got exception!", Logger.LogLevel.Error, ex);
									throw;
								}
							} // while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
						}

						txScope.Commit();
					}
				}
			}
		}

		#endregion // primitive set/get

		#region ListProxy Member Variable

		/// <summary>
		/// Same lifetime as _fieldRecipes: created on the first LoadData, then reconciled in place
		/// on every later load.
		/// </summary>
		private ListProxy<ExternalLink> _fieldExternalLinks;

		#endregion // ListProxy Member Variable

		#region Collection ListProxy

		/// <summary>
		/// Collection which contains references to external documents.
		/// </summary>
		[Documentation("Collection which contains references to external documents.")]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[Model(true)]
		[CollectionType("ExternalLink", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Object, PropertyId.ExternalLinkCollection_Token1)]
		[PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Collection)]
		public ListProxy<ExternalLink> ExternalLinks
		{
			get
			{
				return _fieldExternalLinks;
			}
		}

		/// <summary>
		/// Mirrors OnRecipesAdding: the link's session is checked, then its OID is sent, without a
		/// retry loop.
		/// </summary>
		private long OnExternalLinksAdding(object sender, ListChangeArgs args)
		{
			using (new Log4NetRuntimeContextScope("OnExternalLinksAdding"))
			{
				var nRes = (long)-1;
				using (var txScope = new TransactionScope(SessionInstance))
				{
                    ValidateObjectSessionInstances(args.Item);

                    lock (LockObject)  // Make this operation atomic
                    {
                        GetChannel().ExternalLinksAdd_Long(OID_Long, ((ExternalLink)args.Item).OID_Long);
                    }

					txScope.Commit();
				}
				return nRes;
			}
		}

		/// <summary>
		/// The link to remove is identified by its position in ExternalLinks at the time the
		/// handler runs, as for recipes.
		/// </summary>
		private long OnExternalLinksRemoving(object sender, ListChangeArgs args)
		{
			using (new Log4NetRuntimeContextScope("OnExternalLinksRemoving"))
			{
				var nRes = (long)-1;
				using (var txScope = new TransactionScope(SessionInstance))
				{
                    lock (LockObject)  // Make this operation atomic
                    {
                        GetChannel().ExternalLinksRemove_Long(OID_Long, ExternalLinks.IndexOf((ExternalLink)args.Item));
                    }

					txScope.Commit();
				}
				return nRes;
			}
		}

		/// <summary>
		/// One call removes all external links of this job on the server.
		/// </summary>
		private long OnExternalLinksClearing(object sender, ListChangeArgs args)
		{
			using (new Log4NetRuntimeContextScope("OnExternalLinksClearing"))
			{
				var nRes = (long)-1;
				using (var txScope = new TransactionScope(SessionInstance))
				{
                    lock (LockObject)  // Make this operation atomic
                    {
                        GetChannel().ExternalLinksClear_Long(OID_Long);
                    }

					txScope.Commit();
				}
				return nRes;
			}
		}

		/// <summary>
		/// The two positions of the swap event are forwarded unchanged.
		/// </summary>
		private long OnExternalLinksSwapping(object sender, ListChangeArgs args)
		{
			using (new Log4NetRuntimeContextScope("OnExternalLinksSwapping"))
			{
				var nRes = (long)-1;
				using (var txScope = new TransactionScope(SessionInstance))
				{
                    lock (LockObject)  // Make this operation atomic
                    {
                        GetChannel().ExternalLinksSwap_Long(OID_Long, args.Value1, args.Value2);
                    }

					txScope.Commit();
				}
				return nRes;
			}
		}

		/// <summary>
		/// The move event's two values are forwarded in the order received.
		/// </summary>
		private long OnExternalLinksMoving(object sender, ListChangeArgs args)
		{
			using (new Log4NetRuntimeContextScope("OnExternalLinksMoving"))
			{
				var nRes = (long)-1;
				using (var txScope = new TransactionScope(SessionInstance))
				{
                    lock (LockObject)  // Make this operation atomic
                    {
                        GetChannel().ExternalLinksMove_Long(OID_Long, args.Value1, args.Value2);
                    }

					txScope.Commit();
				}
				return nRes;
			}
		}

		#endregion // Collection ListProxy

		#region Coupler get

		/// <summary>
		/// The Initial Setup's Line
		/// </summary>
		[Documentation("The Initial Setup's Line")]
		[Model(false)]
		public Line InitialLine
		{
			// Asked from the server on every read and never cached. Without a session the loop is
			// skipped and null is returned. A null reply also gives null; otherwise the data is
			// turned into a Line proxy through GetOrCreateServer.
			get
			{
				using (new Log4NetRuntimeContextScope("get_ProxyBiz.Line InitialLine"))
				{
					Line res = null;
					Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Line nRes = null;
					var retryCount = 0;
					if (SessionInstance != null)
					{
						lock (LockObject)  // Make this operation atomic
						{
							while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
									{
										ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
										continue;
									}

									nRes = GetChannel().get_InitialLineNi_Long(OID_Long);

                                    SessionInstance.IsServiceAlive = true;
                                    break; // Success
								}
								catch (CommunicationException communicationException)
								{
								    ReliableChannelHelper.HandleCommunicationError(ref retryCount, communicationException, SessionInstance);
								}
                                catch (System.Net.Sockets.SocketException socketException)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryCount, socketException, SessionInstance);
                                }
								catch (Exception ex)
								{
									Logger.DoLog(@"Job:ProxyBiz.Line InitialLine: Got exception!", Logger.LogLevel.Error, ex);
									throw;
								}
							} // while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
						}
					}

					// If the loop ends without a successful call, nRes is still null and the
					// property returns null.
					if (nRes != null)
					{
						res = ObjectInstanceHelper.GetOrCreateServer<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Line, Line>(SessionInstance, nRes);
					}

					return res;
				}
			}
		}

		#endregion // Coupler get

		#region Coupler get

		/// <summary>
		/// The Optimized Setup of the Job.
		/// </summary>
		[Documentation("The Optimized Setup of the Job.")]
		[Model(false)]
		public Setup OptimizedSetup
		{
			// Fetched from the server on each read and not cached. It is separate from the Setup
			// property, which follows the coupler.
			get
			{
				using (new Log4NetRuntimeContextScope("get_ProxyBiz.Setup OptimizedSetup"))
				{
					Setup res = null;
					Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Setup nRes = null;
					var retryCount = 0;
					if (SessionInstance != null)
					{
						lock (LockObject)  // Make this operation atomic
						{
							while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
									{
										ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
										continue;
									}

									nRes = GetChannel().get_OptimizedSetupNi_Long(OID_Long);

                                    SessionInstance.IsServiceAlive = true;
                                    break; // Success
								}
								catch (CommunicationException communicationException)
								{
								    ReliableChannelHelper.HandleCommunicationError(ref retryCount, communicationException, SessionInstance);
								}
                                catch (System.Net.Sockets.SocketException socketException)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryCount, socketException, SessionInstance);
                                }
								catch (Exception ex)
								{
									Logger.DoLog(@"Job:ProxyBiz.Setup OptimizedSetup: Got exception!", Logger.LogLevel.Error, ex);
									throw;
								}
							} // while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
						}
					}

					if (nRes != null)
					{
						res = ObjectInstanceHelper.GetOrCreateServer<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Setup, Setup>(SessionInstance, nRes);
					}

					return res;
				}
			}
		}

		#endregion // Coupler get

		#region Primitive Method_get

		/// <summary>
		/// Returns a static string Array of the available Optimizers
		/// </summary>
		[Documentation("Returns a static string Array of the available Optimizers")]
		[Model(false)]
		public ArrayList OptimizerNameList
		{
			// Returns the ArrayList as the server sent it. The result is null when there is no
			// session or no successful call.
			get
			{
				using (new Log4NetRuntimeContextScope("get_System.Collections.ArrayList OptimizerNameList"))
				{
					ArrayList nRes = null;
					var retryCount = 0;
					if (SessionInstance != null)
					{
						lock (LockObject)  // Make this operation atomic
						{
							while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
									{
										ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
										continue;
									}

									nRes = GetChannel().get_OptimizerNameList_Long(OID_Long);

                                    SessionInstance.IsServiceAlive = true;
                                    break; // Success
								}
								catch (CommunicationException communicationException)
								{
								    ReliableChannelHelper.HandleCommunicationError(ref retryCount, communicationException, SessionInstance);
								}
                                catch (System.Net.Sockets.SocketException socketException)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryCount, socketException, SessionInstance);
                                }
								catch (Exception ex)
								{
									Logger.DoLog(@"Job:System.Collections.ArrayList OptimizerNameList: Got exception!", Logger.LogLevel.Error, ex);
									throw;
								}
							} // while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
						}
					}

					return nRes;
				}
			}
		}

		#endregion // Primitive Method_get

		#region Primitive Method_get/set

		/// <summary>
		/// Controls the Split Table Mode of the optimizer.
		/// </summary>
		[Documentation("Controls the Split Table Mode of the optimizer.")]
		[SPIEditor("Siemens.SiplacePro.Windows.UI.Editors.LookupEditor", "Siemens.SiplacePro.Framework")]
		[Lookup("SplitTableModeSettingList")]
		[Model(false)]
		public SplitTableMode SplitTableModeSetting
		{
			// The server's int is cast to SplitTableMode without a range check, so a number
			// outside the enum comes through as an unnamed value. Undefined is returned only when
			// no call succeeds. Unlike InitialLine, this getter does not test SessionInstance for
			// null first.
			get
			{
				using (new Log4NetRuntimeContextScope("get_ProxyBizTypes.SplitTableMode SplitTableModeSetting"))
				{
					SplitTableMode nRes = SplitTableMode.Undefined;
					var retryCount = 0;
					lock (LockObject)  // Make this operation atomic
					{
						while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
									continue;
								}

								nRes = (SplitTableMode)GetChannel().get_SplitTableModeSetting_Int_Long(OID_Long);

                                SessionInstance.IsServiceAlive = true;
                                break; // Success
							}
							catch (CommunicationException communicationException)
							{
							    ReliableChannelHelper.HandleCommunicationError(ref retryCount, communicationException, SessionInstance);
							}
                            catch (System.Net.Sockets.SocketException socketException)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryCount, socketException, SessionInstance);
                            }
							catch (Exception ex)
							{
								Logger.DoLog(@"Job:ProxyBizTypes.SplitTableMode SplitTableModeSetting: Got exception!", Logger.LogLevel.Error, ex);
								throw;
							}
						} // while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
					}
					return nRes;
				}
			}

            // There is no early exit for an unchanged value and no rollback entry. Every
            // assignment is sent as its int value and nothing is stored locally, so the getter
            // always asks the server.
            set
			{
				using (new Log4NetRuntimeContextScope("set_ProxyBizTypes.SplitTableMode SplitTableModeSetting"))
				{
			using (var txScope = new TransactionScope(SessionInstance))
					{
						var retryCount = 0;
						lock (LockObject)  // Make this operation atomic
						{
							while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
									{
										ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
										continue;
									}

									GetChannel().set_SplitTableModeSetting_Int_Long(OID_Long, (int)value);

                                    SessionInstance.IsServiceAlive = true;
                                    break; // Success
								}
								catch (CommunicationException communicationException)
								{
								    ReliableChannelHelper.HandleCommunicationError(ref retryCount, communicationException, SessionInstance);
								}
                                catch (System.Net.Sockets.SocketException socketException)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryCount, socketException, SessionInstance);
                                }
								catch (Exception ex)
								{
									Logger.DoLog(@"Job:ProxyBizTypes.SplitTableMode SplitTableModeSetting: Got exception!", Logger.LogLevel.Error, ex);
									throw;
								}
							} // while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
						}

						txScope.Commit();
					}
				}
			}
		}
		#endregion // Primitive Method_get/set
		#region Proxy Wire methods

		/// <summary>
		/// A channel is requested from SessionManager on every call, keyed by the contract name and
		/// this object's session. Every instance method in this class reaches the server through
		/// it.
		/// </summary>
		private IJob GetChannel()
		{
			return SessionManager.GetChannel<IJob>("IJob", SessionInstance);
		}

		/// <summary>
		/// Hands the same channel object to code that only knows the IProxy interface.
		/// </summary>
		Object IProxy.GetProxy()
		{
			return GetChannel();
		}

		#endregion // Proxy Wire methods

		#region Notifications

		/// <summary>
		/// Routes the creation of a sub-object to the collection whose association id matches, and
		/// sends any other id to OnCustomProcessCreateNotification. The collections have to exist,
		/// so such notifications are handled only after LoadData has run.
		/// </summary>
		internal override void ProcessCreateNotification(NotificationCreateSubObject notificationCreate)
		{
			switch ((AssociationId)notificationCreate.AID_Int)
			{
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

				default:
					// Call partial method if further processing is required
					OnCustomProcessCreateNotification(notificationCreate);
					break;
			}
		}

		/// <summary>
		/// The collections are asked in turn: recipes, component counts, comments, external links,
		/// then the custom hook. The first one that claims the OID ends the search with true.
		/// </summary>
		internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
		{
			if (_fieldRecipes.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
				return true;
			if (_fieldCompMaxSetupCounts.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
				return true;
			if (_fieldComments.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
				return true;
			if (_fieldExternalLinks.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
				return true;

			// Method has not returned yet.
			// Call partial method if further processing is required
			return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
		}

		/// <summary>
		/// Each packet updates one property without a server call or a rollback entry. The three
		/// references, OptimizerID and LineControlDownloadSettings go through the versioned helpers
		/// with the packet's version, while OptDate is written straight from DateTimeValue.
		/// </summary>
		internal override void ProcessUpdateNotification(NotificationUpdate notificationUpdate)
		{
			foreach (var notificationUpdatePacket in notificationUpdate.Packets)
			{
				var nVersion = notificationUpdatePacket.Version;
				switch ((PropertyId)notificationUpdatePacket.PropertyId_Int)
				{
					case PropertyId.Job_SetupRef:
						// NewValue is cast to long as the referenced object's OID. The helper
						// receives both the cache field by ref and its coupler.
						SetVersionAndUpdateReference(PropertyId.Job_SetupRef, nVersion, ref _fieldSetup, _fieldSetupId, (long)notificationUpdatePacket.NewValue);
						break;
					case PropertyId.Job_OptimizerID:
						SetVersionAndUpdate(PropertyId.Job_OptimizerID, nVersion, ref _fieldOptimizerID, (string)notificationUpdatePacket.NewValue);
						break;
					case PropertyId.Job_OptDate:
						// Unlike the other properties, OptDate passes no version through a helper;
						// the packet's value simply replaces the field.
						_fieldOptDate = notificationUpdatePacket.DateTimeValue;
						break;
					case PropertyId.Job_InventoryRef:
						SetVersionAndUpdateReference(PropertyId.Job_InventoryRef, nVersion, ref _fieldInventory, _fieldInventoryId, (long)notificationUpdatePacket.NewValue);
						break;
					case PropertyId.Job_RestrictionRef:
						SetVersionAndUpdateReference(PropertyId.Job_RestrictionRef, nVersion, ref _fieldRestriction, _fieldRestrictionId, (long)notificationUpdatePacket.NewValue);
						break;
					case PropertyId.Job_LineControlDownloadSettings:
						// NewValue has to be a boxed int for this cast; the versioned helper then
						// stores it.
						SetVersionAndUpdate(PropertyId.Job_LineControlDownloadSettings, nVersion, ref _fieldLineControlDownloadSettings, (int)notificationUpdatePacket.NewValue);
						break;

					default:
						// Call partial method if further processing is required
						OnCustomProcessUpdateNotification(notificationUpdatePacket);
						break;
				}
			}
		}

		#endregion // Notifications


		#region Find Object

		/// <summary>
		/// Generic method to find an object instance that this object instance owns.
		/// </summary>
		/// <param name="nOid">Oid of requested object.</param>
		/// <returns>Reference to instance or null if not found</returns>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject FindObject(int nOid)
		{
			// The int overloads widen the OID to long and delegate, so the results are identical.
			return this.FindObject((long)nOid);
		}

		/// <summary>
		/// Generic method to find an object instance that this object instance owns.
		/// </summary>
		/// <param name="nOid">Oid of requested object.</param>
		/// <returns>Reference to instance or null if not found</returns>
		public override IObject FindObject(long nOid)
		{
			// Wraps InternalFindObject with logging. The finally block logs the outcome even when
			// the search throws; res is then still null, so "did not find" is logged before the
			// exception leaves.
			IObject res = null;

			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting {1}:FindObject({0})", nOid, ToString());
			}

			try
			{
				res = this.InternalFindObject(nOid);
			}
			catch (Exception ex)
			{
				Logger.DoLog(@"Job.FindObject(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				if (res != null)
				{
					Logger.DoLog("{2}.FindObject({0}) found object type: {1}", nOid, res.GetType().Name, ToString());
				}
				else
				{
					Logger.DoLog("{1}.FindObject({0}) did not find Object", nOid, ToString());
				}
			}
			return res;
		}

		/// <summary>
		/// Generic, deep search method to find an object instance that this object instance or one of its owned objects own.
		/// </summary>
		/// <param name="nOid">Oid of requested object.</param>
		/// <returns>Reference to instance or null if not found</returns>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject FindObjectDeep(int nOid)
		{
			return this.FindObjectDeep((long)nOid);
		}

		/// <summary>
		/// Generic, deep search method to find an object instance that this object instance or one of its owned objects own.
		/// </summary>
		/// <param name="nOid">Oid of requested object.</param>
		/// <returns>Reference to instance or null if not found</returns>
		public override IObject FindObjectDeep(long nOid)
		{
			// Deep search wrapper. It logs entry only when debug logging is enabled, but always
			// logs the outcome in finally, with the same null-result wording if the search throws.
			using (new Log4NetRuntimeContextScope("FindObjectDeep"))
			{
				IObject res = null;

				if (Logger.IsDebugEnabled)
				{
					Logger.DoLog("Starting {1}:FindObjectDeep({0})", nOid, ToString());
				}

				try
				{
					res = this.InternalFindObjectDeep(nOid);
				}
				catch (Exception ex)
				{
					Logger.DoLog(@"Job.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
					throw;
				}
				finally
				{
					if (res != null)
					{
						Logger.DoLog("{2}.FindObjectDeep({0}) found object type: {1}", nOid, res.GetType().Name, ToString());
					}
					else
					{
						Logger.DoLog("{1}.FindObjectDeep({0}) did not find Object", nOid, ToString());
					}
				}
				return res;
			}
		}

		#endregion // Find Object

		#region Server Object Tools

		/// <summary>
		/// Returns ServerObjectBase childs of this instance in a dictionary, where value is the hierarchy level of the object. If "child" of another instance is an object, first a call to get the object is given before call to get the childs.
		/// </summary>
		/// <param name="bOnlyIncludeLoaded">Whether to include only the actual loaded objects (true) or the objects' reference with Oid set (false)</param>
		/// <param name="nHierarchyLevel">Initial hierarchy level (use 0 from UI)</param>
		/// <param name="dictServerObjects">Reference to dictionary to be used for returning result (use new instance of Dictionary from UI)</param>
		public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
		{
			using (new Log4NetRuntimeContextScope("GetChildServerObjects"))
			{
				// The null check comes before the try, so the finally block below can read
				// dictServerObjects.Count without meeting a null reference. Its count includes any
				// entries the caller put in beforehand.
				if (dictServerObjects == null)
				{
					throw new ArgumentNullException("dictServerObjects");
				}

				if (Logger.IsDebugEnabled)
				{
					Logger.DoLog("Starting {2}:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, ToString());
				}

				try
				{
					this.InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}
				catch (Exception ex)
				{
					Logger.DoLog(@"Job.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
					throw;
				}
				finally
				{
					Logger.DoLog("{2}:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, ToString(), dictServerObjects.Count);
				}
			}
		}


		#endregion // Server Object Tools

		#region Child Objects

		/// <summary>
		/// Populate a List of IObject instances of the sub-objects of this instance.
		/// </summary>
		/// <param name="childObjects">An empty List of IObjects</param>
		public override void GetChildSubObjects(List<IObject> childObjects)
		{
			// Only checks the argument and delegates; found sub-objects are appended to the
			// caller's list.
			if (childObjects == null)
			{
				throw new ArgumentNullException("childObjects");
			}

			try
			{
				this.InternalGetChildSubObjects(childObjects);
			}
			catch (Exception ex)
			{
				Logger.DoLog(@"Job.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		#endregion // Child Objects


		#region FindServerObject method

		/// <summary>
		/// Method to find and return a server object contained by this object.
		/// </summary>
		/// <param name="nServerObjectId">Oid of requested server object.</param>
		/// <returns>Reference to object instance or null, if none found.</returns>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject FindServerObject(int nServerObjectId)
		{
			return this.FindServerObject((long)nServerObjectId);
		}
		/// <summary>
		/// Method to find and return a server object contained by this object.
		/// </summary>
		/// <param name="nServerObjectId">Oid of requested server object.</param>
		/// <returns>Reference to object instance or null, if none found.</returns>
		public override IObject FindServerObject(long nServerObjectId)
		{
			// Wraps InternalFindServerObject with the same logging pattern as FindObject.
			IObject res = null;

			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting {1}:FindServerObject({0})", nServerObjectId, ToString());
			}

			try
			{
				res = this.InternalFindServerObject(nServerObjectId);
			}
			catch (Exception ex)
			{
				Logger.DoLog(@"Job.FindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				if (res != null)
				{
					Logger.DoLog("{2}.FindServerObject({0}) found object type: {1}", nServerObjectId, res.GetType().Name, ToString());
				}
				else
				{
					Logger.DoLog("{1}.FindServerObject({0}) did not find Object", nServerObjectId, ToString());
				}
			}
			return res;
		}

		#endregion // FindServerObject

		#region IsReferencedInHierarchy

		/// <summary>
		/// Deep search to determine if an object is referenced by the hierarchy
		/// </summary>
		/// <param name="nOid">Oid of object</param>
		/// <returns>True if object is referenced in Job's object hierarchy - false otherwise</returns>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override bool IsReferencedInHierarchy(int nOid)
		{
			return this.IsReferencedInHierarchy((long)nOid);
		}

		/// <summary>
		/// Deep search to determine if an object is referenced by the hierarchy
		/// </summary>
		/// <param name="nOid">Oid of object</param>
		/// <returns>True if object is referenced in Job's object hierarchy - false otherwise</returns>
		public override bool IsReferencedInHierarchy(long nOid)
		{
			// bRes is still false when the internal check throws, and the finally block logs that
			// value before the exception propagates.
			using (new Log4NetRuntimeContextScope("IsReferencedInHierarchy"))
			{
				var bRes = false;
				if (Logger.IsDebugEnabled)
				{
					Logger.DoLog("Starting {1}:IsReferencedInHierarchy({0})", nOid, ToString());
				}

				try
				{
					bRes = this.InternalIsReferencedInHierarchy(nOid);
				}
				catch (Exception ex)
				{
					Logger.DoLog(@"Job.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
					throw;
				}
				finally
				{
					Logger.DoLog("{2}.IsReferencedInHierarchy({0}) returning: {1}", nOid, bRes, ToString());
				}
				return bRes;
			}
		}

		#endregion // IsReferencedInHierarchy


		#region Undo

		/// <summary>
		/// Only the first property of the operation is handled. The field is swapped with the
		/// stored value, and the value it held is written back into undoProp.Value, so applying the
		/// same operation again restores the newer value. No server call is made, and the reference
		/// cases also re-point their coupler, using OID 0 for null.
		/// </summary>
		void IUndo.Undo(UndoOperation operation)
		{
			var undoProp = operation[0];
			var propId = undoProp.Id;
			var propValue = undoProp.Value;

			switch (propId)
			{
				case PropertyId.Job_SetupRef:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propId + "] " + "Value ] [" + _fieldSetup + "] Orig Value = [" + propValue + "].", "Undo");
					var propValue_Setup = _fieldSetup;
					// The stored value has to be a Setup or null; null clears the reference and
					// sets the coupler to 0.
					_fieldSetup = (Setup)propValue;

					if (_fieldSetup != null)
					{
						_fieldSetupId.SetOID(_fieldSetup.OID_Long, SessionInstance);
					}
					else
					{
						_fieldSetupId.SetOID(0, SessionInstance);
					}

					propValue = propValue_Setup;
					break;

				case PropertyId.Job_OptimizerID:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propId + "] " + "Value ] [" + _fieldOptimizerID + "] Orig Value = [" + propValue + "].", "Undo");
					var propValue_OptimizerID = _fieldOptimizerID;
					// The stored value has to be a string, as recorded by the OptimizerID setter.
					_fieldOptimizerID = (string)propValue;

					propValue = propValue_OptimizerID;
					break;

				case PropertyId.Job_OptDate:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propId + "] " + "Value ] [" + _fieldOptDate + "] Orig Value = [" + propValue + "].", "Undo");
					var propValue_OptDate = _fieldOptDate;
					// The stored value has to be a boxed DateTime, as recorded by the OptDate
					// setter.
					_fieldOptDate = (DateTime)propValue;

					propValue = propValue_OptDate;
					break;

				case PropertyId.Job_InventoryRef:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propId + "] " + "Value ] [" + _fieldInventory + "] Orig Value = [" + propValue + "].", "Undo");
					var propValue_Inventory = _fieldInventory;
					// The stored value has to be an Inventory or null; the coupler follows the
					// restored proxy's OID.
					_fieldInventory = (Inventory)propValue;

					if (_fieldInventory != null)
					{
						_fieldInventoryId.SetOID(_fieldInventory.OID_Long, SessionInstance);
					}
					else
					{
						_fieldInventoryId.SetOID(0, SessionInstance);
					}

					propValue = propValue_Inventory;
					break;

				case PropertyId.Job_RestrictionRef:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propId + "] " + "Value ] [" + _fieldRestriction + "] Orig Value = [" + propValue + "].", "Undo");
					var propValue_Restriction = _fieldRestriction;
					// The stored value has to be an OptRestrictions or null; the coupler follows
					// as for the other references.
					_fieldRestriction = (OptRestrictions)propValue;

					if (_fieldRestriction != null)
					{
						_fieldRestrictionId.SetOID(_fieldRestriction.OID_Long, SessionInstance);
					}
					else
					{
						_fieldRestrictionId.SetOID(0, SessionInstance);
					}

					propValue = propValue_Restriction;
					break;

				case PropertyId.Job_LineControlDownloadSettings:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propId + "] " + "Value ] [" + _fieldLineControlDownloadSettings + "] Orig Value = [" + propValue + "].", "Undo");
					var propValue_LineControlDownloadSettings = _fieldLineControlDownloadSettings;
					// The stored value has to be a boxed int, as recorded by the
					// LineControlDownloadSettings setter.
					_fieldLineControlDownloadSettings = (int)propValue;

					propValue = propValue_LineControlDownloadSettings;
					break;

				default:
					// Call partial method if further processing is required
					propValue = OnCustomUndo(propId, propValue);
					break;

			} // switch(propId)

			// Writing the swapped-out value back makes every Undo reversible by the same
			// operation.
			undoProp.Value = propValue;
		}

		#endregion // Undo

		#region Internal Find Object

		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject InternalFindObject(int nOid)
		{
			return this.InternalFindObject((long)nOid);
		}

		/// <summary>
		/// Shallow search: this job is matched by OID, otherwise InternalFindSubObject is asked;
		/// couplers are not followed here.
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
				Logger.DoLog(@"Job.InternalFindObject(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject InternalFindObjectDeep(int nOid)
		{
			return this.InternalFindObjectDeep((long)nOid);
		}

		/// <summary>
		/// Search order is this job, recipes, Setup, component counts, Inventory, Restriction,
		/// comments, external links, then OnInternalFindObjectDeep, and the first hit wins. Each
		/// collection is compared by its own OID before its contents are searched.
		/// </summary>
		public override IObject InternalFindObjectDeep(long nOid)
		{
			try
			{
				IObject res = null;

				if (OID_Long == nOid)
				{
					return this;
				}

				if (_fieldRecipes != null)
				{
					if (_fieldRecipes.OID_Long == nOid)
					{
						return _fieldRecipes;
					}

					res = ((InternalIObject)_fieldRecipes).InternalFindObjectDeep(nOid);
					if (res != null)
					{
						return res;
					}
				}

				if (_fieldSetup == null && _fieldSetupId.IsLoaded)
				{
					// Resolving here lasts beyond the search: the proxy stays cached in
					// _fieldSetup, and the search then goes into the Setup's own hierarchy.
					// Inventory and Restriction below behave the same way.
					_fieldSetup = ObjectInstanceHelper.GetOrCreateServerFromCoupler<Setup>(SessionInstance, _fieldSetupId);
				}

				if (_fieldSetup != null)
				{
					if (_fieldSetup.OID_Long == nOid)
					{
						return _fieldSetup;
					}

					res = ((InternalIObject)_fieldSetup).InternalFindObjectDeep(nOid);
					if (res != null)
					{
						return res;
					}
				}

				if (_fieldCompMaxSetupCounts != null)
				{
					if (_fieldCompMaxSetupCounts.OID_Long == nOid)
					{
						return _fieldCompMaxSetupCounts;
					}

					res = ((InternalIObject)_fieldCompMaxSetupCounts).InternalFindObjectDeep(nOid);
					if (res != null)
					{
						return res;
					}
				}

				if (_fieldInventory == null && _fieldInventoryId.IsLoaded)
				{
					_fieldInventory = ObjectInstanceHelper.GetOrCreateServerFromCoupler<Inventory>(SessionInstance, _fieldInventoryId);
				}

				if (_fieldInventory != null)
				{
					if (_fieldInventory.OID_Long == nOid)
					{
						return _fieldInventory;
					}

					res = ((InternalIObject)_fieldInventory).InternalFindObjectDeep(nOid);
					if (res != null)
					{
						return res;
					}
				}

				if (_fieldRestriction == null && _fieldRestrictionId.IsLoaded)
				{
					_fieldRestriction = ObjectInstanceHelper.GetOrCreateServerFromCoupler<OptRestrictions>(SessionInstance, _fieldRestrictionId);
				}

				if (_fieldRestriction != null)
				{
					if (_fieldRestriction.OID_Long == nOid)
					{
						return _fieldRestriction;
					}

					res = ((InternalIObject)_fieldRestriction).InternalFindObjectDeep(nOid);
					if (res != null)
					{
						return res;
					}
				}

				if (_fieldComments != null)
				{
					if (_fieldComments.OID_Long == nOid)
					{
						return _fieldComments;
					}

					res = ((InternalIObject)_fieldComments).InternalFindObjectDeep(nOid);
					if (res != null)
					{
						return res;
					}
				}

				if (_fieldExternalLinks != null)
				{
					if (_fieldExternalLinks.OID_Long == nOid)
					{
						return _fieldExternalLinks;
					}

					res = ((InternalIObject)_fieldExternalLinks).InternalFindObjectDeep(nOid);
					if (res != null)
					{
						return res;
					}
				}

				res = OnInternalFindObjectDeep(nOid);
				return res;
			}
			catch (Exception ex)
			{
				Logger.DoLog(@"Job.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject InternalFindServerObject(int nServerObjectId)
		{
			return this.InternalFindServerObject((long)nServerObjectId);
		}

		/// <summary>
		/// Couplers are compared by their stored OID before anything is resolved, so only a
		/// matching reference is turned into a proxy. Collections are searched for server objects
		/// they contain, but unlike in the deep search they are not compared by their own OID.
		/// </summary>
		public override IObject InternalFindServerObject(long nServerObjectId)
		{
			try
			{
				IObject res = null;

				if (OID_Long == nServerObjectId)
				{
					return this;
				}

				if (_fieldRecipes != null)
				{
					res = ((InternalIObject)_fieldRecipes).InternalFindServerObject(nServerObjectId);
					if (res != null)
					{
						return res;
					}
				}

				if (_fieldSetupId.IsLoaded && _fieldSetupId.OID == nServerObjectId)
				{
					if (_fieldSetup == null)
					{
						_fieldSetup = ObjectInstanceHelper.GetOrCreateServerFromCoupler<Setup>(SessionInstance, _fieldSetupId);
					}

					Logger.DoLog("FindServerObject({0}) found {1}.", nServerObjectId, _fieldSetup.ObjectType);
					return _fieldSetup;
				}

				if (_fieldCompMaxSetupCounts != null)
				{
					res = ((InternalIObject)_fieldCompMaxSetupCounts).InternalFindServerObject(nServerObjectId);
					if (res != null)
					{
						return res;
					}
				}

				if (_fieldInventoryId.IsLoaded && _fieldInventoryId.OID == nServerObjectId)
				{
					if (_fieldInventory == null)
					{
						_fieldInventory = ObjectInstanceHelper.GetOrCreateServerFromCoupler<Inventory>(SessionInstance, _fieldInventoryId);
					}

					Logger.DoLog("FindServerObject({0}) found {1}.", nServerObjectId, _fieldInventory.ObjectType);
					return _fieldInventory;
				}

				if (_fieldRestrictionId.IsLoaded && _fieldRestrictionId.OID == nServerObjectId)
				{
					if (_fieldRestriction == null)
					{
						_fieldRestriction = ObjectInstanceHelper.GetOrCreateServerFromCoupler<OptRestrictions>(SessionInstance, _fieldRestrictionId);
					}

					Logger.DoLog("FindServerObject({0}) found {1}.", nServerObjectId, _fieldRestriction.ObjectType);
					return _fieldRestriction;
				}

				if (_fieldComments != null)
				{
					res = ((InternalIObject)_fieldComments).InternalFindServerObject(nServerObjectId);
					if (res != null)
					{
						return res;
					}
				}

				if (_fieldExternalLinks != null)
				{
					res = ((InternalIObject)_fieldExternalLinks).InternalFindServerObject(nServerObjectId);
					if (res != null)
					{
						return res;
					}
				}

				res = OnInternalFindServerObject(nServerObjectId);
				return res;
			}
			catch (Exception ex)
			{
				Logger.DoLog(@"Job.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		#endregion // Internal Find Object

		#region Internal Child Objects

		public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
		{
			try
			{
				// The level is raised once on entry, so each direct child is recorded at the
				// parent's level plus one and passes that level on. Example: called with 0, the
				// Setup is stored at level 1 and its own children are reported from there.
				nHierarchyLevel++;

				// Resource collections are skipped, so server objects reachable only through them
				// are not reported.
				if (_fieldRecipes != null && !_fieldRecipes.IsResourceObject)
				{
					((InternalIObject)_fieldRecipes).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}

				// With bOnlyIncludeLoaded false, an unresolved coupler is resolved first so its
				// target is reported. With true, only proxies already cached count.
				if (!bOnlyIncludeLoaded && _fieldSetup == null && _fieldSetupId.IsLoaded)
				{
					_fieldSetup = ObjectInstanceHelper.GetOrCreateServerFromCoupler<Setup>(SessionInstance, _fieldSetupId);
				}

				if (_fieldSetup != null && _fieldSetup.IsServerObject)
				{
					// ContainsKey keeps the first level recorded for an object reached along
					// several paths; the recursive call still runs for that object.
					if (!dictServerObjects.ContainsKey(_fieldSetup))
					{
						dictServerObjects.Add(_fieldSetup, nHierarchyLevel);
					}

					((InternalIObject)_fieldSetup).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}

				if (_fieldCompMaxSetupCounts != null && !_fieldCompMaxSetupCounts.IsResourceObject)
				{
					((InternalIObject)_fieldCompMaxSetupCounts).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}

				if (!bOnlyIncludeLoaded && _fieldInventory == null && _fieldInventoryId.IsLoaded)
				{
					_fieldInventory = ObjectInstanceHelper.GetOrCreateServerFromCoupler<Inventory>(SessionInstance, _fieldInventoryId);
				}

				if (_fieldInventory != null && _fieldInventory.IsServerObject)
				{
					if (!dictServerObjects.ContainsKey(_fieldInventory))
					{
						dictServerObjects.Add(_fieldInventory, nHierarchyLevel);
					}

					((InternalIObject)_fieldInventory).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}

				if (!bOnlyIncludeLoaded && _fieldRestriction == null && _fieldRestrictionId.IsLoaded)
				{
					_fieldRestriction = ObjectInstanceHelper.GetOrCreateServerFromCoupler<OptRestrictions>(SessionInstance, _fieldRestrictionId);
				}

				if (_fieldRestriction != null && _fieldRestriction.IsServerObject)
				{
					if (!dictServerObjects.ContainsKey(_fieldRestriction))
					{
						dictServerObjects.Add(_fieldRestriction, nHierarchyLevel);
					}

					((InternalIObject)_fieldRestriction).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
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
				Logger.DoLog(@"Job.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		public override void InternalGetChildSubObjects(List<IObject> childObjects)
		{
			try
			{
				// Only collections that are neither resource nor named objects contribute. The
				// coupled Setup, Inventory and Restriction are not visited here.
				if (_fieldRecipes != null && !_fieldRecipes.IsResourceObject && !_fieldRecipes.IsNamedObject)
				{
					((InternalIObject)_fieldRecipes).InternalGetChildSubObjects(childObjects);
				}

				if (_fieldCompMaxSetupCounts != null && !_fieldCompMaxSetupCounts.IsResourceObject && !_fieldCompMaxSetupCounts.IsNamedObject)
				{
					((InternalIObject)_fieldCompMaxSetupCounts).InternalGetChildSubObjects(childObjects);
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
				Logger.DoLog(@"Job.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		#endregion // Internal Child Objects

		#region Internal IsReferencedInHierarchy

		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override bool InternalIsReferencedInHierarchy(int nOid)
		{
			return this.InternalIsReferencedInHierarchy((long)nOid);
		}

		/// <summary>
		/// Unlike the deep find, this check never resolves couplers. A Setup, Inventory or
		/// Restriction not yet cached in its field is not examined, even when its coupler holds the
		/// requested OID.
		/// </summary>
		public override bool InternalIsReferencedInHierarchy(long nOid)
		{
			try
			{
				if (OID_Long == nOid)
				{
					return true;
				}

				if (_fieldRecipes != null)
				{
					if (_fieldRecipes.OID_Long == nOid)
					{
						return true;
					}

					if (((InternalIObject)_fieldRecipes).InternalIsReferencedInHierarchy(nOid))
					{
						return true;
					}
				}

				if (_fieldSetup != null)
				{
					if (_fieldSetup.OID_Long == nOid)
					{
						return true;
					}

					if (((InternalIObject)_fieldSetup).InternalIsReferencedInHierarchy(nOid))
					{
						return true;
					}
				}

				if (_fieldCompMaxSetupCounts != null)
				{
					if (_fieldCompMaxSetupCounts.OID_Long == nOid)
					{
						return true;
					}

					if (((InternalIObject)_fieldCompMaxSetupCounts).InternalIsReferencedInHierarchy(nOid))
					{
						return true;
					}
				}

				if (_fieldInventory != null)
				{
					if (_fieldInventory.OID_Long == nOid)
					{
						return true;
					}

					if (((InternalIObject)_fieldInventory).InternalIsReferencedInHierarchy(nOid))
					{
						return true;
					}
				}

				if (_fieldRestriction != null)
				{
					if (_fieldRestriction.OID_Long == nOid)
					{
						return true;
					}

					if (((InternalIObject)_fieldRestriction).InternalIsReferencedInHierarchy(nOid))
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

				// When nothing above matched, the hook decides the result.
				return OnInternalIsReferencedInHierarchy(nOid);
			}
			catch (Exception ex)
			{
				Logger.DoLog(@"Job.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		#endregion // Internal IsReferencedInHierarchy
    }
}
