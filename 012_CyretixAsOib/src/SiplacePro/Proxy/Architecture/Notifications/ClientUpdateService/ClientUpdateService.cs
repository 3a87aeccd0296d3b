using System;
using System.Threading;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Notifications.ClientUpdateService
{
	#region Event handler delegates

	/// <summary>
	/// Each delegate pairs one event with its own argument type, so a subscriber gets a typed
	/// payload rather than a plain EventArgs.
	/// </summary>
	public delegate void FolderCreatedEvent(Object sender, FolderCreatedArgs e);
	public delegate void FolderDeletedEvent(Object sender, FolderDeletedArgs e);
	public delegate void FolderUpdateEvent(Object sender, FolderUpdatedArgs e);
	public delegate void FolderSecurityUpdatedEvent(Object sender, FolderSecurityUpdatedArgs e);
	public delegate void ObjectCreatedEvent(Object sender, ObjectCreatedArgs e);
	public delegate void ObjectDeletedEvent(Object sender, ObjectDeletedArgs e);
	public delegate void ObjectUpdatedEvent(Object sender, ObjectUpdatedArgs e);
	public delegate void ObjectUpdatedFastEvent(Object sender, ObjectUpdatedFastArgs e);
	public delegate void InvalidSecurityEvent(Object sender, InvalidSecurityArgs e);
	public delegate void ObjectBatchUpdatedEvent(Object sender, ObjectBatchUpdatedArgs e);
	public delegate void UserTextChangedEvent(Object sender, UserTextChangedArgs e);
	public delegate void IdentityUpdatedEvent(Object sender, IdentityUpdatedArgs e);
	public delegate void AliasDeletedEvent(Object sender, AliasDeletedArgs e);
	public delegate void AliasRenamedEvent(Object sender, AliasRenamedArgs e);
	public delegate void AliasMovedEvent(Object sender, AliasMovedArgs e);

	/// <summary>
	/// The Remote delegates carry changes made by other editor instances; the ones above carry
	/// changes made by this client.
	/// </summary>
	public delegate void RemoteFolderCreatedEvent(Object sender, RemoteFolderCreatedArgs e);
	public delegate void RemoteFolderUpdateEvent(Object sender, RemoteFolderUpdatedArgs e);
	public delegate void RemoteFolderDeletedEvent(Object sender, RemoteFolderDeletedArgs e);
	public delegate void RemoteObjectCreatedEvent(Object sender, RemoteObjectCreated e);
	public delegate void RemoteObjectDeletedEvent(Object sender, RemoteObjectDeletedArgs e);
	public delegate void RemoteObjectUpdatedEvent(Object sender, RemoteObjectUpdatedArgs e);
	public delegate void RemoteObjectBatchUpdatedEvent(Object sender, RemoteObjectBatchUpdatedArgs e);
	public delegate void RemoteUserTextChangedEvent(Object sender, RemoteUserTextChangedArgs e);
	public delegate void ObjectRequiresReloadEvent(Object sender, ObjectRequiresReloadArgs e);
	public delegate void RemoteInvalidSecurityEvent(Object sender, RemoteInvalidSecurityArgs e);
	public delegate void ObjectsRequireReloadEvent(Object sender, ObjectsRequireReloadArgs e);
	public delegate void NameChangedEvent(Object sender, NameChangedArgs e);
	public delegate void RemoteNameChangedEvent(Object sender, RemoteNameChangedArgs e);
	public delegate void RemoteAliasDeletedEvent(Object sender, RemoteAliasDeletedArgs e);
	public delegate void RemoteAliasRenamedEvent(Object sender, RemoteAliasRenamedArgs e);
	public delegate void RemoteAliasMovedEvent(Object sender, RemoteAliasMovedArgs e);
	public delegate void ObjectsReloadedEvent(Object sender, ObjectsReloadedArgs e);

	#endregion

	/// <summary>
	/// Provides operations for robots to notify its clients when changes happen on clients (within the robot).
	/// </summary>
	public class ClientUpdateService : IDisposable, IProxy
	{
		/// <summary>
		/// May be null. Every Fire method then calls its subscribers directly on the calling thread
		/// instead of handing them to the session.
		/// </summary>
		private Session _session;
		/// <summary>
		/// Volatile because Start and Stop may run on a different thread from the one raising
		/// events, and each Fire method must see the latest value without a lock.
		/// </summary>
		private volatile bool _started;

		/// <summary>
		/// Events raised for changes made by this client. None is raised while the service is
		/// stopped, even if handlers are attached.
		/// </summary>
		public event FolderCreatedEvent FolderCreated;
		public event FolderDeletedEvent FolderDeleted;
		public event FolderUpdateEvent FolderUpdated;
		public event FolderSecurityUpdatedEvent FolderSecurityUpdated;
		public event ObjectCreatedEvent ObjectCreated;
		public event ObjectDeletedEvent ObjectDeleted;
		public event ObjectUpdatedEvent ObjectUpdated;
		public event InvalidSecurityEvent InvalidSecurity;
		public event ObjectBatchUpdatedEvent ObjectBatchUpdated;
		public event UserTextChangedEvent UserTextChanged;
		public event IdentityUpdatedEvent IdentityUpdated;
		public event AliasDeletedEvent AliasDeleted;
		public event AliasRenamedEvent AliasRenamed;
		public event AliasMovedEvent AliasMoved;
		public event ObjectUpdatedFastEvent ObjectUpdatedFast;

		/// <summary>
		/// Events raised for changes reported from other editor instances. They pass through the
		/// same Started and session checks as the local events.
		/// </summary>
		public event RemoteFolderCreatedEvent RemoteFolderCreated;
		public event RemoteFolderUpdateEvent RemoteFolderUpdated;
		public event RemoteFolderDeletedEvent RemoteFolderDeleted;
		public event RemoteObjectCreatedEvent RemoteObjectCreated;
		public event RemoteObjectDeletedEvent RemoteObjectDeleted;
		public event RemoteObjectUpdatedEvent RemoteObjectUpdated;
		public event RemoteObjectBatchUpdatedEvent RemoteObjectBatchUpdated;
		public event RemoteUserTextChangedEvent RemoteUserTextChanged;
		public event ObjectRequiresReloadEvent ObjectRequiresReload;
		public event RemoteInvalidSecurityEvent RemoteInvalidSecurity;
		public event ObjectsRequireReloadEvent ObjectsRequireReload;
		public event NameChangedEvent NameChanged;
		public event RemoteNameChangedEvent RemoteNameChanged;
		public event RemoteAliasDeletedEvent RemoteAliasDeleted;
		public event RemoteAliasRenamedEvent RemoteAliasRenamed;
		public event RemoteAliasMovedEvent RemoteAliasMoved;
		public event ObjectsReloadedEvent ObjectsReloaded;
		
		/// <summary>
		/// True: Service is running
		/// False: Service is stopped
		/// </summary>
		internal bool Started
		{
			// Checked first by every Fire method. While it is false, events are dropped, not
			// queued, so nothing is replayed after a restart.
			get { return _started; }
			private set { _started = value; }
		}

		/// <summary>
		/// Internal, so only code in this assembly that owns the session can create the service.
		/// The session decides whether handlers run on the UI thread.
		/// </summary>
		internal ClientUpdateService(Session session)
		{
			_session = session;
		}

		/// <summary>
		/// Starts this notification service.
		/// If this notification service was stopped, it restarts.
		/// </summary>
		public void Start()
		{
			// Setting the flag is all Start does. Calling it again while running changes nothing,
			// and Stop followed by Start resumes delivery of new events only.
			try
			{
				// Set before logging so that events already arriving on other threads are
				// delivered from this point on.
				Started = true;
				Logger.DoLog("ClientUpdateService:Start() called.", Logger.LogLevel.Debug);
			}
			catch (Exception ex)
			{
				// Unlike the Fire methods, failures here are logged and then rethrown, so the
				// caller still sees the error.
				Logger.DoLog("ClientUpdateService:Start() got exception: " + ex, Logger.LogLevel.Error);
				throw;
			}
		}

		/// <summary>
		/// Stops this notification service
		/// </summary>
		public void Stop()
		{
			// Only later Fire calls are blocked. A callback already handed to the session still
			// runs after Stop.
			Started = false;
		}

		#region Fire event methods

		/// <summary>
		/// Every Fire method below follows the same pattern. It returns without effect when stopped
		/// or when no handler is attached. Otherwise it calls the handlers directly, or wraps the
		/// call in a SendOrPostCallback for the session to marshal. Any exception reaching this
		/// method is logged and never passed back to the notification source.
		/// </summary>
		internal void FireFolderDeleted(FolderDeletedArgs args)
		{
			try
			{
				// Need to send call back to GUI UI thread if the client process communicates
				// with multiple active robots. Otherwise, some events may not be handled correctly.
				if ((Started == true) && (FolderDeleted != null))
				{
					// The session is checked against null here and read again with ?. below. If it
					// became null in between, the callback is silently never sent.
					if ((_session != null) && (_session.NeedSendOrPostCallback == true))
					{
						// The event field is read again inside the delegate when it runs. If every
						// handler unsubscribes before then, the read gives null and the invocation
						// throws on whichever thread runs the callback.
						SendOrPostCallback callBackHandler = new SendOrPostCallback(delegate
						{
							FolderDeleted(this, args);
						});

						// Use SendOrPostCallback to handle controls/GUI running on different thread
						_session?.SendCallback(callBackHandler);
					}
					else
					{
						// Runs on the caller's thread. Handlers run in subscription order, and the
						// first one that throws stops the handlers after it; the catch below only
						// logs.
						FolderDeleted(this, args);
					}
				}
			}
			catch (Exception ex) // Event handler (client implementation) raise exception
			{
				// Exceptions from handlers are swallowed so that one faulty subscriber cannot
				// break the notification source. An exception raised inside a marshalled callback
				// is caught here only if SendCallback runs the callback synchronously on this
				// thread.
				Logger.DoLog("FolderDeleted callback got exception: " + ex, Logger.LogLevel.Error);
			}
		}

		internal void FireObjectDeleted(ObjectDeletedArgs args)
		{
			try
			{
				// Need to send call back to GUI UI thread if the client process communicates
				// with multiple active robots. Otherwise, some events may not be handled correctly.
				if ((Started == true) && (ObjectDeleted != null))
				{
					if ((_session != null) && (_session.NeedSendOrPostCallback == true))
					{
						SendOrPostCallback callBackHandler = new SendOrPostCallback(delegate
						{
							ObjectDeleted(this, args);
						});

						// Use SendOrPostCallback to handle controls/GUI running on different thread
						_session?.SendCallback(callBackHandler);
					}
					else
					{
						ObjectDeleted(this, args);
					}
				}
			}
			catch (Exception ex)
			{
				Logger.DoLog("ObjectDeleted callback got exception: " + ex, Logger.LogLevel.Error);
			}
		}

		internal void FireFolderCreated(FolderCreatedArgs args)
		{
			try
			{
				// Need to send call back to GUI UI thread if the client process communicates
				// with multiple active robots. Otherwise, some events may not be handled correctly.
				if ((Started == true) && (FolderCreated != null))
				{
					if ((_session != null) && (_session.NeedSendOrPostCallback == true))
					{
						SendOrPostCallback callBackHandler = new SendOrPostCallback(delegate
						{
							FolderCreated(this, args);
						});

						// Use SendOrPostCallback to handle controls/GUI running on different thread
						_session?.SendCallback(callBackHandler);
					}
					else
					{
						FolderCreated(this, args);
					}
				}
			}
			catch (Exception ex)
			{
				Logger.DoLog("FolderCreated callback got exception: " + ex, Logger.LogLevel.Error);
			}
		}

		internal void FireNameChange(NameChangedArgs args)
		{
			try
			{
				// Need to send call back to GUI UI thread if the client process communicates
				// with multiple active robots. Otherwise, some events may not be handled correctly.
				if ((Started == true) && (NameChanged != null))
				{
					if ((_session != null) && (_session.NeedSendOrPostCallback == true))
					{
						SendOrPostCallback callBackHandler = new SendOrPostCallback(delegate
						{
							NameChanged(this, args);
						});

						// Use SendOrPostCallback to handle controls/GUI running on different thread
						_session?.SendCallback(callBackHandler);
					}
					else
					{
						NameChanged(this, args);
					}
				}
			}
			catch (Exception ex)
			{
				Logger.DoLog("NameChanged callback got exception: " + ex, Logger.LogLevel.Error);
			}
		}

		internal void FireObjectCreated(ObjectCreatedArgs args)
		{
			try
			{
				// Need to send call back to GUI UI thread if the client process communicates
				// with multiple active robots. Otherwise, some events may not be handled correctly.
				if ((Started == true) && (ObjectCreated != null))
				{
					if ((_session != null) && (_session.NeedSendOrPostCallback == true))
					{
						SendOrPostCallback callBackHandler = new SendOrPostCallback(delegate
						{
							ObjectCreated(this, args);
						});

						// Use SendOrPostCallback to handle controls/GUI running on different thread
						_session?.SendCallback(callBackHandler);
					}
					else
					{
						ObjectCreated(this, args);
					}
				}
			}
			catch (Exception ex)
			{
				Logger.DoLog("ObjectCreated callback got exception: " + ex, Logger.LogLevel.Error);
			}
		}

		internal void FireUpdateFolder(FolderUpdatedArgs args)
		{
			try
			{
				// Need to send call back to GUI UI thread if the client process communicates
				// with multiple active robots. Otherwise, some events may not be handled correctly.
				if ((Started == true) && (FolderUpdated != null))
				{
					if ((_session != null) && (_session.NeedSendOrPostCallback == true))
					{
						SendOrPostCallback callBackHandler = new SendOrPostCallback(delegate
						{
							FolderUpdated(this, args);
						});

						// Use SendOrPostCallback to handle controls/GUI running on different thread
						_session?.SendCallback(callBackHandler);
					}
					else
					{
						FolderUpdated(this, args);
					}
				}
			}
			catch (Exception ex)
			{
				Logger.DoLog("FolderUpdated callback got exception: " + ex, Logger.LogLevel.Error);
			}
		}

		internal void FireUpdateFolderSecurity(FolderSecurityUpdatedArgs args)
		{
			try
			{
				// Need to send call back to GUI UI thread if the client process communicates
				// with multiple active robots. Otherwise, some events may not be handled correctly.
				if ((Started == true) && (FolderSecurityUpdated != null))
				{
					if ((_session != null) && (_session.NeedSendOrPostCallback == true))
					{
						SendOrPostCallback callBackHandler = new SendOrPostCallback(delegate
						{
							FolderSecurityUpdated(this, args);
						});

						// Use SendOrPostCallback to handle controls/GUI running on different thread
						_session?.SendCallback(callBackHandler);
					}
					else
					{
						FolderSecurityUpdated(this, args);
					}
				}
			}
			catch (Exception ex)
			{
				Logger.DoLog("FolderSecurityUpdated callback got exception: " + ex, Logger.LogLevel.Error);
			}
		}

		internal void FireInvalidSecurity(InvalidSecurityArgs args)
		{
			try
			{
				// Need to send call back to GUI UI thread if the client process communicates
				// with multiple active robots. Otherwise, some events may not be handled correctly.
				if ((Started == true) && (InvalidSecurity != null))
				{
					if ((_session != null) && (_session.NeedSendOrPostCallback == true))
					{
						SendOrPostCallback callBackHandler = new SendOrPostCallback(delegate
						{
							InvalidSecurity(this, args);
						});

						// Use SendOrPostCallback to handle controls/GUI running on different thread
						_session?.SendCallback(callBackHandler);
					}
					else
					{
						InvalidSecurity(this, args);
					}
				}
			}
			catch (Exception ex)
			{
				Logger.DoLog("InvalidSecurity callback got exception: " + ex, Logger.LogLevel.Error);
			}
		}

		internal void FireBatchObjectUpdate(ObjectBatchUpdatedArgs args)
		{
			try
			{
				// Need to send call back to GUI UI thread if the client process communicates
				// with multiple active robots. Otherwise, some events may not be handled correctly.
				if ((Started == true) && (ObjectBatchUpdated != null))
				{
					if ((_session != null) && (_session.NeedSendOrPostCallback == true))
					{
						SendOrPostCallback callBackHandler = new SendOrPostCallback(delegate
						{
							ObjectBatchUpdated(this, args);
						});

						// Use SendOrPostCallback to handle controls/GUI running on different thread
						_session?.SendCallback(callBackHandler);
					}
					else
					{
						ObjectBatchUpdated(this, args);
					}
				}
			}
			catch (Exception ex)
			{
				Logger.DoLog("ObjectBatchUpdated callback got exception: " + ex, Logger.LogLevel.Error);
			}
		}

		internal void FireIdentityUpdated(IdentityUpdatedArgs args)
		{
			try
			{
				// Need to send call back to GUI UI thread if the client process communicates
				// with multiple active robots. Otherwise, some events may not be handled correctly.
				if ((Started == true) && (IdentityUpdated != null))
				{
					if ((_session != null) && (_session.NeedSendOrPostCallback == true))
					{
						SendOrPostCallback callBackHandler = new SendOrPostCallback(delegate
						{
							IdentityUpdated(this, args);
						});

						// Use SendOrPostCallback to handle controls/GUI running on different thread
						_session?.SendCallback(callBackHandler);
					}
					else
					{
						IdentityUpdated(this, args);
					}
				}
			}
			catch (Exception ex)
			{
				Logger.DoLog("IdentityUpdated callback got exception: " + ex, Logger.LogLevel.Error);
			}
		}

		internal void FireObjectUpdatedFast(ObjectUpdatedFastArgs args)
		{
			try
			{
				// Need to send call back to GUI UI thread if the client process communicates
				// with multiple active robots. Otherwise, some events may not be handled correctly.
				if ((Started == true) && (ObjectUpdatedFast != null))
				{
					if ((_session != null) && (_session.NeedSendOrPostCallback == true))
					{
						SendOrPostCallback callBackHandler = new SendOrPostCallback(delegate
						{
							ObjectUpdatedFast(this, args);
						});

						// Use SendOrPostCallback to handle controls/GUI running on different thread
						_session?.SendCallback(callBackHandler);
					}
					else
					{
						ObjectUpdatedFast(this, args);
					}
				}
			}
			catch (Exception ex)
			{
				Logger.DoLog("ObjectUpdatedFast callback got exception: " + ex, Logger.LogLevel.Error);
			}
		}

		internal void FireObjectUpdated(ObjectUpdatedArgs args)
		{
			try
			{
				// Need to send call back to GUI UI thread if the client process communicates
				// with multiple active robots. Otherwise, some events may not be handled correctly.
				if ((Started == true) && (ObjectUpdated != null))
				{
					if ((_session != null) && (_session.NeedSendOrPostCallback == true))
					{
						SendOrPostCallback callBackHandler = new SendOrPostCallback(delegate
						{
							ObjectUpdated(this, args);
						});

						// Use SendOrPostCallback to handle controls/GUI running on different thread
						_session?.SendCallback(callBackHandler);
					}
					else
					{
						ObjectUpdated(this, args);
					}
				}
			}
			catch (Exception ex)
			{
				Logger.DoLog("ObjectUpdated callback got exception: " + ex, Logger.LogLevel.Error);
			}
		}

		internal void FireUserTextChanged(UserTextChangedArgs args)
		{
			try
			{
				// Need to send call back to GUI UI thread if the client process communicates
				// with multiple active robots. Otherwise, some events may not be handled correctly.
				if ((Started == true) && (UserTextChanged != null))
				{
					if ((_session != null) && (_session.NeedSendOrPostCallback == true))
					{
						SendOrPostCallback callBackHandler = new SendOrPostCallback(delegate
						{
							UserTextChanged(this, args);
						});

						// Use SendOrPostCallback to handle controls/GUI running on different thread
						_session?.SendCallback(callBackHandler);
					}
					else
					{
						UserTextChanged(this, args);
					}
				}
			}
			catch (Exception ex)
			{
				Logger.DoLog("UserTextChanged callback got exception: " + ex, Logger.LogLevel.Error);
			}
		}

		internal void FireAliasDeleted(AliasDeletedArgs args)
		{
			try
			{
				// Need to send call back to GUI UI thread if the client process communicates
				// with multiple active robots. Otherwise, some events may not be handled correctly.
				if ((Started == true) && (AliasDeleted != null))
				{
					if ((_session != null) && (_session.NeedSendOrPostCallback == true))
					{
						SendOrPostCallback callBackHandler = new SendOrPostCallback(delegate
						{
							AliasDeleted?.Invoke(this, args);
						});

						// Use SendOrPostCallback to handle controls/GUI running on different thread
						_session?.SendCallback(callBackHandler);
					}
					else
					{
						AliasDeleted(this, args);
					}
				}
			}
			catch (Exception ex)
			{
				Logger.DoLog("AliasDeleted callback got exception: " + ex, Logger.LogLevel.Error);
			}
		}

		internal void FireAliasRenamed(AliasRenamedArgs args)
		{
			try
			{
				// Need to send call back to GUI UI thread if the client process communicates
				// with multiple active robots. Otherwise, some events may not be handled correctly.
				if ((Started == true) && (AliasRenamed != null))
				{
					if ((_session != null) && (_session.NeedSendOrPostCallback == true))
					{
						SendOrPostCallback callBackHandler = new SendOrPostCallback(delegate
						{
							AliasRenamed(this, args);
						});

						// Use SendOrPostCallback to handle controls/GUI running on different thread
						_session?.SendCallback(callBackHandler);
					}
					else
					{
						AliasRenamed(this, args);
					}
				}
			}
			catch (Exception ex)
			{
				Logger.DoLog("AliasRenamed callback got exception: " + ex, Logger.LogLevel.Error);
			}
		}

		internal void FireAliasMoved(AliasMovedArgs args)
		{
			try
			{
				// Need to send call back to GUI UI thread if the client process communicates
				// with multiple active robots. Otherwise, some events may not be handled correctly.
				if ((Started == true) && (AliasMoved != null))
				{
					if ((_session != null) && (_session.NeedSendOrPostCallback == true))
					{
						SendOrPostCallback callBackHandler = new SendOrPostCallback(delegate
						{
							AliasMoved(this, args);
						});

						// Use SendOrPostCallback to handle controls/GUI running on different thread
						_session?.SendCallback(callBackHandler);
					}
					else
					{
						AliasMoved(this, args);
					}
				}
			}
			catch (Exception ex)
			{
				Logger.DoLog("AliasMoved callback got exception: " + ex, Logger.LogLevel.Error);
			}
		}

		// * -----------------------------------------------------------------
		//       Remote Events for the Editor (different GUI instance)
		// * -----------------------------------------------------------------		

		internal void FireRemoteNewFolder(RemoteFolderCreatedArgs args)
		{
			try
			{
				// Need to send call back to GUI UI thread if the client process communicates
				// with multiple active robots. Otherwise, some events may not be handled correctly.
				if ((Started == true) && (RemoteFolderCreated != null))
				{
					if ((_session != null) && (_session.NeedSendOrPostCallback == true))
					{
						SendOrPostCallback callBackHandler = new SendOrPostCallback(delegate
						{
							RemoteFolderCreated(this, args);
						});

						// Use SendOrPostCallback to handle controls/GUI running on different thread
						_session?.SendCallback(callBackHandler);
					}
					else
					{
						RemoteFolderCreated(this, args);
					}
				}
			}
			catch (Exception ex)
			{
				Logger.DoLog("RemoteFolderCreated callback got exception: " + ex, Logger.LogLevel.Error);
			}
		}
		
		internal void FireRemoteDeleteFolder(RemoteFolderDeletedArgs args)
		{
			try
			{
				// Need to send call back to GUI UI thread if the client process communicates
				// with multiple active robots. Otherwise, some events may not be handled correctly.
				if ((Started == true) && (RemoteFolderDeleted != null))
				{
					if ((_session != null) && (_session.NeedSendOrPostCallback == true))
					{
						SendOrPostCallback callBackHandler = new SendOrPostCallback(delegate
						{
							RemoteFolderDeleted(this, args);
						});

						// Use SendOrPostCallback to handle controls/GUI running on different thread
						_session?.SendCallback(callBackHandler);
					}
					else
					{
						RemoteFolderDeleted(this, args);
					}
				}
			}
			catch (Exception ex)
			{
				Logger.DoLog("RemoteFolderDeleted callback got exception: " + ex, Logger.LogLevel.Error);
			}
		}

		internal void FireRemoteUpdateFolder(RemoteFolderUpdatedArgs args)
		{
			try
			{
				// Need to send call back to GUI UI thread if the client process communicates
				// with multiple active robots. Otherwise, some events may not be handled correctly.
				if ((Started == true) && (RemoteFolderUpdated != null))
				{
					if ((_session != null) && (_session.NeedSendOrPostCallback == true))
					{
						SendOrPostCallback callBackHandler = new SendOrPostCallback(delegate
						{
							RemoteFolderUpdated(this, args);
						});

						// Use SendOrPostCallback to handle controls/GUI running on different thread
						_session?.SendCallback(callBackHandler);
					}
					else
					{
						RemoteFolderUpdated(this, args);
					}
				}
			}
			catch (Exception ex)
			{
				Logger.DoLog("RemoteFolderUpdated callback got exception: " + ex, Logger.LogLevel.Error);
			}
		}

		internal void FireRemoteNameChange(RemoteNameChangedArgs args)
		{
			try
			{
				// Need to send call back to GUI UI thread if the client process communicates
				// with multiple active robots. Otherwise, some events may not be handled correctly.
				if ((Started == true) && (RemoteNameChanged != null))
				{
					if ((_session != null) && (_session.NeedSendOrPostCallback == true))
					{
						SendOrPostCallback callBackHandler = new SendOrPostCallback(delegate
						{
							RemoteNameChanged(this, args);
						});

						// Use SendOrPostCallback to handle controls/GUI running on different thread
						_session?.SendCallback(callBackHandler);
					}
					else
					{
						RemoteNameChanged(this, args);
					}
				}
			}
			catch (Exception ex)
			{
				Logger.DoLog("RemoteNameChanged callback got exception: " + ex, Logger.LogLevel.Error);
			}
		}

		internal void FireRemoteInvalidSecurity(RemoteInvalidSecurityArgs args)
		{
			try
			{
				// Need to send call back to GUI UI thread if the client process communicates
				// with multiple active robots. Otherwise, some events may not be handled correctly.
				if ((Started == true) && (RemoteInvalidSecurity != null))
				{
					if ((_session != null) && (_session.NeedSendOrPostCallback == true))
					{
						SendOrPostCallback callBackHandler = new SendOrPostCallback(delegate
						{
							RemoteInvalidSecurity(this, args);
						});

						// Use SendOrPostCallback to handle controls/GUI running on different thread
						_session?.SendCallback(callBackHandler);
					}
					else
					{
						RemoteInvalidSecurity(this, args);
					}
				}
			}
			catch (Exception ex)
			{
				Logger.DoLog("RemoteInvalidSecurity callback got exception: " + ex, Logger.LogLevel.Error);
			}
		}

		internal void FireRemoteBatchObjectUpdate(RemoteObjectBatchUpdatedArgs args)
		{
			try
			{
				// Need to send call back to GUI UI thread if the client process communicates
				// with multiple active robots. Otherwise, some events may not be handled correctly.
				if ((Started == true) && (RemoteObjectBatchUpdated != null))
				{
					if ((_session != null) && (_session.NeedSendOrPostCallback == true))
					{
						SendOrPostCallback callBackHandler = new SendOrPostCallback(delegate
						{
							RemoteObjectBatchUpdated(this, args);
						});

						// Use SendOrPostCallback to handle controls/GUI running on different thread
						_session?.SendCallback(callBackHandler);
					}
					else
					{
						RemoteObjectBatchUpdated(this, args);
					}
				}
			}
			catch (Exception ex)
			{
				Logger.DoLog("RemoteObjectBatchUpdated callback got exception: " + ex, Logger.LogLevel.Error);
			}
		}

		internal void FireRemoteObjectDeleted(RemoteObjectDeletedArgs args)
		{
			try
			{
				// Need to send call back to GUI UI thread if the client process communicates
				// with multiple active robots. Otherwise, some events may not be handled correctly.
				if ((Started == true) && (RemoteObjectDeleted != null))
				{
					if ((_session != null) && (_session.NeedSendOrPostCallback == true))
					{
						SendOrPostCallback callBackHandler = new SendOrPostCallback(delegate
						{
							RemoteObjectDeleted(this, args);
						});

						// Use SendOrPostCallback to handle controls/GUI running on different thread
						_session?.SendCallback(callBackHandler);
					}
					else
					{
						RemoteObjectDeleted(this, args);
					}
				}
			}
			catch (Exception ex)
			{
				Logger.DoLog("RemoteObjectDeleted callback got exception: " + ex, Logger.LogLevel.Error);
			}
		}

		internal void FireRemoteNewObject(RemoteObjectCreated args)
		{
			try
			{
				// Need to send call back to GUI UI thread if the client process communicates
				// with multiple active robots. Otherwise, some events may not be handled correctly.
				if ((Started == true) && (this.RemoteObjectCreated != null))
				{
					if ((_session != null) && (_session.NeedSendOrPostCallback == true))
					{
						SendOrPostCallback callBackHandler = new SendOrPostCallback(delegate
						{
							this.RemoteObjectCreated(this, args);
						});

						// Use SendOrPostCallback to handle controls/GUI running on different thread
						_session?.SendCallback(callBackHandler);
					}
					else
					{
						this.RemoteObjectCreated(this, args);
					}
				}
			}
			catch (Exception ex)
			{
				Logger.DoLog("RemoteObjectCreated callback got exception: " + ex, Logger.LogLevel.Error);
			}
		}

		internal void FireRemoteUpdateObject(RemoteObjectUpdatedArgs args)
		{
			try
			{
				// Need to send call back to GUI UI thread if the client process communicates
				// with multiple active robots. Otherwise, some events may not be handled correctly.
				if ((Started == true) && (RemoteObjectUpdated != null))
				{
					if ((_session != null) && (_session.NeedSendOrPostCallback == true))
					{
						SendOrPostCallback callBackHandler = new SendOrPostCallback(delegate
						{
							RemoteObjectUpdated(this, args);
						});

						// Use SendOrPostCallback to handle controls/GUI running on different thread
						_session?.SendCallback(callBackHandler);
					}
					else
					{
						RemoteObjectUpdated(this, args);
					}
				}
			}
			catch (Exception ex)
			{
				Logger.DoLog("RemoteObjectUpdated callback got exception: " + ex, Logger.LogLevel.Error);
			}
		}

		internal void FireRemoteUserTextChanged(RemoteUserTextChangedArgs args)
		{
			try
			{
				// Need to send call back to GUI UI thread if the client process communicates
				// with multiple active robots. Otherwise, some events may not be handled correctly.
				if ((Started == true) && (RemoteUserTextChanged != null))
				{
					if ((_session != null) && (_session.NeedSendOrPostCallback == true))
					{
						SendOrPostCallback callBackHandler = new SendOrPostCallback(delegate
						{
							RemoteUserTextChanged(this, args);
						});

						// Use SendOrPostCallback to handle controls/GUI running on different thread
						_session?.SendCallback(callBackHandler);
					}
					else
					{
						RemoteUserTextChanged(this, args);
					}
				}
			}
			catch (Exception ex)
			{
				Logger.DoLog("RemoteUserTextChanged callback got exception: " + ex, Logger.LogLevel.Error);
			}
		}

		internal void FireObjectRequiresReload(ObjectRequiresReloadArgs args)
		{
			try
			{
				// Need to send call back to GUI UI thread if the client process communicates
				// with multiple active robots. Otherwise, some events may not be handled correctly.
				if ((Started == true) && (ObjectRequiresReload != null))
				{
					if ((_session != null) && (_session.NeedSendOrPostCallback == true))
					{
						SendOrPostCallback callBackHandler = new SendOrPostCallback(delegate
						{
							ObjectRequiresReload(this, args);
						});

						// Use SendOrPostCallback to handle controls/GUI running on different thread
						_session?.SendCallback(callBackHandler);
					}
					else
					{
						ObjectRequiresReload(this, args);
					}
				}
			}
			catch (Exception ex)
			{
				Logger.DoLog("ObjectRequiresReload callback got exception: " + ex, Logger.LogLevel.Error);
			}
		}

		internal void FireObjectsRequireReload(ObjectsRequireReloadArgs args)
		{
			try
			{
				// Need to send call back to GUI UI thread if the client process communicates
				// with multiple active robots. Otherwise, some events may not be handled correctly.
				if ((Started == true) && (ObjectsRequireReload != null))
				{
					if ((_session != null) && (_session.NeedSendOrPostCallback == true))
					{
						SendOrPostCallback callBackHandler = new SendOrPostCallback(delegate
						{
							ObjectsRequireReload(this, args);
						});

						// Use SendOrPostCallback to handle controls/GUI running on different thread
						_session?.SendCallback(callBackHandler);
					}
					else
					{
						ObjectsRequireReload(this, args);
					}
				}
			}
			catch (Exception ex)
			{
				Logger.DoLog("ObjectsRequireReload callback got exception: " + ex, Logger.LogLevel.Error);
			}
		}

		internal void FireObjectsReloaded(ObjectsReloadedArgs args)
		{
			try
			{
				// Need to send call back to GUI UI thread if the client process communicates
				// with multiple active robots. Otherwise, some events may not be handled correctly.
				if ((Started == true) && (ObjectsReloaded != null))
				{
					if ((_session != null) && (_session.NeedSendOrPostCallback == true))
					{
						SendOrPostCallback callBackHandler = new SendOrPostCallback(delegate
						{
							ObjectsReloaded(this, args);
						});

						// Use SendOrPostCallback to handle controls/GUI running on different thread
						_session?.SendCallback(callBackHandler);
					}
					else
					{
						ObjectsReloaded(this, args);
					}
				}
			}
			catch (Exception ex)
			{
				Logger.DoLog("ObjectsReloaded callback got exception: " + ex, Logger.LogLevel.Error);
			}
		}

		internal void FireRemoteAliasDeleted(RemoteAliasDeletedArgs args)
		{
			try
			{
				// Need to send call back to GUI UI thread if the client process communicates
				// with multiple active robots. Otherwise, some events may not be handled correctly.
				if ((Started == true) && (RemoteAliasDeleted != null))
				{
					if ((_session != null) && (_session.NeedSendOrPostCallback == true))
					{
						SendOrPostCallback callBackHandler = new SendOrPostCallback(delegate
						{
							RemoteAliasDeleted(this, args);
						});

						// Use SendOrPostCallback to handle controls/GUI running on different thread
						_session?.SendCallback(callBackHandler);
					}
					else
					{
						RemoteAliasDeleted(this, args);
					}
				}
			}
			catch (Exception ex)
			{
				Logger.DoLog("RemoteAliasDeleted callback got exception: " + ex, Logger.LogLevel.Error);
			}
		}

		internal void FireRemoteAliasRenamed(RemoteAliasRenamedArgs args)
		{
			try
			{
				// Need to send call back to GUI UI thread if the client process communicates
				// with multiple active robots. Otherwise, some events may not be handled correctly.
				if ((Started == true) && (RemoteAliasRenamed != null))
				{
					if ((_session != null) && (_session.NeedSendOrPostCallback == true))
					{
						SendOrPostCallback callBackHandler = new SendOrPostCallback(delegate
						{
							RemoteAliasRenamed(this, args);
						});

						// Use SendOrPostCallback to handle controls/GUI running on different thread
						_session?.SendCallback(callBackHandler);
					}
					else
					{
						RemoteAliasRenamed(this, args);
					}
				}
			}
			catch (Exception ex)
			{
				Logger.DoLog("RemoteAliasRenamed callback got exception: " + ex, Logger.LogLevel.Error);
			}
		}

		internal void FireRemoteAliasMoved(RemoteAliasMovedArgs args)
		{
			try
			{
				// Need to send call back to GUI UI thread if the client process communicates
				// with multiple active robots. Otherwise, some events may not be handled correctly.
				if ((Started == true) && (RemoteAliasMoved != null))
				{
					if ((_session != null) && (_session.NeedSendOrPostCallback == true))
					{
						SendOrPostCallback callBackHandler = new SendOrPostCallback(delegate
						{
							RemoteAliasMoved(this, args);
						});

						// Use SendOrPostCallback to handle controls/GUI running on different thread
						_session?.SendCallback(callBackHandler);
					}
					else
					{
						RemoteAliasMoved(this, args);
					}
				}
			}
			catch (Exception ex)
			{
				Logger.DoLog("RemoteAliasMoved callback got exception: " + ex, Logger.LogLevel.Error);
			}
		}
		
		#endregion

		#region IDisposable Members

		/// <summary>
		/// There is nothing to release. Handlers stay attached after Dispose, and Started keeps its
		/// value.
		/// </summary>
		public void Dispose()
		{

		}

		#endregion

		#region IProxy Members

		object IProxy.GetProxy()
		{
			// This service wraps no remote channel, so callers asking for a proxy through IProxy
			// get null and must handle it.
			return null;
		}

		#endregion
	}
}
