using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Security.AccessControl;
using System.Security.Cryptography.X509Certificates;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Text;
using System.Threading;
using System.Timers;
using Cyretix.As.Oib.Common;
using Cyretix.As.Oib.Common.ServiceModel.Behaviors;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Objects;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.Common.Proxy.Utilities;
using ISession = Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Objects.ISession;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects
{
	/// <summary>
	///  SessionManager
	/// </summary>
	[Serializable]
	public class SessionManager
	{
		#region private static variables

		/// <summary>
		/// Name of the global event that triggers a dump of the proxy caches
		/// </summary>
		private const string OibSpiProxyCacheDumpEventName = "Global\\OibSpiProxyCacheDumpEvent_6FFF27AA-A684-4321-BE5D-4683A079434F";

		/// <summary>
		/// current endpoint to connect
		/// </summary>
		private static EndpointAddress s_currentEndpoint;

		/// <summary>
		/// The callback endpoint url
		/// </summary>
		private static string s_currentCallbackEndpointBase = ProxyEndpointHelper.CallbackEndpointBase;

		/// <summary>
		/// dictionary with session cache information for each endpoint
		/// </summary>
		private static readonly Dictionary<EndpointAddress, SessionCacheInfo> Sessions = 
		    new Dictionary<EndpointAddress, SessionCacheInfo>();

		/// <summary>
		/// Object lock for Sessions dictionary lock
		/// </summary>
		private static readonly object LockObjectChannels = new object();
		/// <summary>
		///The Object for session manager
		/// </summary>
		private static readonly object _lockObjectSessionManager = new object();

		/// <summary>
		/// Dictionary for all the endpoint addresses
		/// </summary>
		private static readonly Dictionary<EndpointAddress, Dictionary<string, IFactoryAndChannelInfo>> DictChannelFactoriesAndChannels =
					 new Dictionary<EndpointAddress, Dictionary<string, IFactoryAndChannelInfo>>();

		/// <summary>
		///  This thread waits for the event set from the SpiProxyHandler and thereafter creates the dump file of the cache.
		/// </summary>
		private static Thread s_dumpBackgroundThread;

		/// <summary>
		/// File for specifying the folder location of the dump file.
		/// </summary>
		private static string s_spiProxyCacheDumpOutputFile;

		/// <summary>
		/// Time that fires and sends a ping to all facotryChannel every defined interval 
		/// </summary>
		private static System.Timers.Timer s_timerPingChannels = new System.Timers.Timer(60000);

		/// <summary>
		/// Define how often pings should be sent to underlying channel factory
		/// </summary>
		private static volatile uint s_keepAliveChannelsEveryMinutes;
		#endregion

		/// <summary>
		/// The ping timer ticks every 60 seconds, and it is enabled here. Each tick only asks every
		/// cached channel whether a ping is due, and the channel decides that from
		/// KeepAliveChannelsEveryMinutes.
		/// </summary>
		static SessionManager()
		{
			s_timerPingChannels.Elapsed += TimerPingChannelsOnElapsed;
			s_timerPingChannels.Enabled = true;
			// The app setting is read with a default of 10 and limited to the range 1 to 30. This
			// is the same range the property setter enforces. The cast to uint is safe because the
			// lower bound is 1.
			s_keepAliveChannelsEveryMinutes = (uint)EndpointHelper.GetAppSettingInt("Cyretix.As.Oib.SiplacePro.Proxies.ReliableChannel.KeepAliveChannelsEveryMinutes", 10, 1, 30);
			Logger.DoLog(Logger.LogLevel.Info, "SessionManager created, KeepAliveChannelsEveryMinutes is set to {0} Minutes", KeepAliveChannelsEveryMinutes);
		}

		private static void TimerPingChannelsOnElapsed(object sender, ElapsedEventArgs e)
		{
			// ExecuteTimerMethodSafe wraps the work so that an exception thrown while pinging is
			// handled there and does not escape the Elapsed handler.
			s_timerPingChannels.ExecuteTimerMethodSafe(CallPingOnChannelsIfNecessary);
		}

		private static void CallPingOnChannelsIfNecessary()
		{
			// The entries are copied under LockObjectChannels, the same lock used by code that adds
			// or removes entries, and pinged after it is released, so no ping holds up GetChannel.
			var factoryChannels = new List<IFactoryAndChannelInfo>();
			lock (LockObjectChannels)
			{
				foreach (var entry in DictChannelFactoriesAndChannels)
				{
					factoryChannels.AddRange(entry.Value.Values);
				}
			}
			foreach (var factoryChannel in factoryChannels)
			{
				factoryChannel.PingChannelIfNecessary(KeepAliveChannelsEveryMinutes);
			}
		}

		/// <summary>
		/// This is the number of minutes between client Ping attemps to the server. 
		/// To get help with IoT timeout related issues, please set this value to percentage of the server worker process timeout setting.
		/// This value must be between 1 and 30 mins. Default is 10 minutes
		/// </summary>
		public static uint KeepAliveChannelsEveryMinutes
		{
			get
			{
				return s_keepAliveChannelsEveryMinutes;
			}
			// Out-of-range values are clamped, not rejected. A value of 0 becomes 1 and a value of
			// 45 becomes 30. The volatile field lets the timer thread see the new value without
			// taking a lock.
			set
			{
				if (value < 1)
				{
					s_keepAliveChannelsEveryMinutes = 1;
				}
				else if (value > 30)
				{
					s_keepAliveChannelsEveryMinutes = 30;
				}
				else
				{
					s_keepAliveChannelsEveryMinutes = value;
				}

				Logger.DoLog(Logger.LogLevel.Info, "Setting KeepAliveChannelsEveryMinutes to {0} Minutes", s_keepAliveChannelsEveryMinutes);
			}
		}

		#region Wrapper for ReliableChannelHelper  (Need to have same names as the static fallback properties to be usable)
		/// <summary>
		/// These wrappers cast between uint and int. A uint above int.MaxValue wraps to a negative
		/// int in the helper, and a negative helper value reads back as a large uint.
		/// </summary>
		public static uint MaxNumberOfRetryAttempts
		{
			get { return (uint)Cyretix.As.Oib.Common.Proxy.Utilities.ReliableChannelHelper.MaxNumberOfRetryAttempts; }
			set { Cyretix.As.Oib.Common.Proxy.Utilities.ReliableChannelHelper.MaxNumberOfRetryAttempts = (int)value; }
		}

		public uint RetryFrequency
		{
			get { return (uint)Cyretix.As.Oib.Common.Proxy.Utilities.ReliableChannelHelper.RetryFrequency; }
			set { Cyretix.As.Oib.Common.Proxy.Utilities.ReliableChannelHelper.RetryFrequency = (int)value; }
		}
		#endregion
		#region Static Wrapper for EndpointHelper (Need to have same names as the static fallback properties to be usable)
		/// <summary>
		/// get current session. Save it in thread context for each thread
		/// </summary>
		[Obsolete("Only use this property in case you are connecting to one adapter. Otherwise please use GetOrCreateSession(EndpointAddress adapterEndpoint) instead")]
		public static Session CurrentSession
		{
			get
			{
				Session session;
				lock (_lockObjectSessionManager)
				{
					// While a session is being deserialized, that in-progress instance is
					// returned. This stops a second session from being created for the same
					// endpoint during deserialization.
					if (Session.InitializingSessionForDeserialization != null)
					{
						session = Session.InitializingSessionForDeserialization;
					}
					else
					{
						// The count is taken before the call so that the log below fires only when
						// a new session was added next to sessions that already existed. The very
						// first session created is not logged.
						var numSessionsBefore = Sessions.Count;
						bool newlyCreated;
						// s_currentEndpoint may still be null here. In that case
						// GetOrCreateSession skips the cache lookup and constructs a Session with
						// a null endpoint.
						var ses = GetOrCreateSession(s_currentEndpoint, out newlyCreated);
						if (numSessionsBefore > 0 && newlyCreated)
						{
							Logger.DoLog(Logger.LogLevel.Error, "Created new session when client accessed CurrentSession property although {0} Sessions are already there",
								 numSessionsBefore);
						}
						session = ses;
					}
				}
				return session;
			}
		}
		/// <summary>
		/// enable sharing the port used for net.tcp communication
		/// </summary>
		public static bool TcpPortSharingEnabled
		{
			get { return EndpointHelper.TcpPortSharingEnabled; }
			set { EndpointHelper.TcpPortSharingEnabled = value; }
		}

		/// <summary>
		/// net.tcp port bandwith
		/// </summary>
		public static int TcpPortBandWidth
		{
			get { return EndpointHelper.TcpPortBandWidth; }
			set { EndpointHelper.TcpPortBandWidth = value; }
		}

		/// <summary>
		/// Gets or sets the receive timeout.
		/// </summary>
		/// <value>The receive timeout.</value>
		public static TimeSpan ReceiveTimeout
		{
			get { return ProxyEndpointHelper.ReceiveTimeout; }
			set { ProxyEndpointHelper.ReceiveTimeout = value; }
		}

		/// <summary>
		/// Gets or sets the open timeout.
		/// </summary>
		/// <value>The open timeout.</value>
		public static TimeSpan OpenTimeout
		{
			get { return ProxyEndpointHelper.OpenTimeout; }
			set { ProxyEndpointHelper.OpenTimeout = value; }
		}

		/// <summary>
		/// Gets or sets the close timeout.
		/// </summary>
		/// <value>The close timeout.</value>
		public static TimeSpan CloseTimeout
		{
			get { return ProxyEndpointHelper.CloseTimeout; }
			set { ProxyEndpointHelper.CloseTimeout = value; }
		}

		/// <summary>
		/// Gets or sets the send timeout.
		/// </summary>
		/// <value>The send timeout.</value>
		public static TimeSpan SendTimeout
		{
			get { return ProxyEndpointHelper.SendTimeout; }
			set { ProxyEndpointHelper.SendTimeout = value; }
		}

		#endregion
		#region static public Properties

		/// <summary>
		/// Gets or sets the current session endpoint.
		/// </summary>
		/// <value>The current session endpoint.</value>
		public static EndpointAddress CurrentSessionEndpoint
		{
			get
			{
				return s_currentEndpoint;
			}

			set
			{
				lock (_lockObjectSessionManager)
				{
					s_currentEndpoint = value;
				}
			}
		}

		/// <summary>
		/// Gets or sets the current session endpoint string.
		/// </summary>
		/// <value>The current session endpoint string.</value>
		public static string CurrentSessionEndpointString
		{
			get
			{
				if (s_currentEndpoint != null)
				{
					return s_currentEndpoint.ToString();
				}

				return string.Empty;
			}

			set
			{
				lock (_lockObjectSessionManager)
				{
					// new EndpointAddress throws on a null or malformed URI string. When that
					// happens the current endpoint is left unchanged.
					s_currentEndpoint = new EndpointAddress(value);
				}
			}
		}

		public static string CurrentCallbackEndpointBase
		{
			get
			{
				return s_currentCallbackEndpointBase;
			}

			set
			{
				lock (_lockObjectSessionManager)
				{
					s_currentCallbackEndpointBase = value;
				}
			}
		}

		/// <summary>
		/// Gets or sets additional client info that should be transferred to other peer
		/// </summary>
		/// <value>additional client info.</value>
		public static string AdditionalClientInfo
		{
			get
			{
				return ClientIdMessageInspector.AdditionalClientInfo;
			}

			set
			{
				ClientIdMessageInspector.AdditionalClientInfo = value;
			}
		}

		/// <summary>
		/// after this time has elapsed, GetOrCreateSession() will re-check whether the Adapter is still there
		/// </summary>
		public static uint CheckAliveFrequency
		{
			get { return (uint)EndpointHelper.CheckAliveFrequency; }
			set { EndpointHelper.CheckAliveFrequency = (int)value; }
		}

		/// <summary>
		/// controls whether the resource object proxies will ask the server for all properties at one 
		/// the first time the client app accesses any of their properties
		/// </summary>
		public static bool LoadResourceObjectsOnDemand { get; set; }

		/// <summary>
		/// specifies a file for the location of the dump file.
		/// </summary>
		/// <returns>
		/// A file path containing the dump file.
		/// </returns>
		private static string SpiProxyCacheDumpOutputFile
		{
			get
			{
				// The path is built lazily on first use and cached from then on. Its first line
				// names the dump folder. A non-empty second line switches on the dumping of static
				// objects; see GetDumpDirectory.
				return s_spiProxyCacheDumpOutputFile ??
						 (s_spiProxyCacheDumpOutputFile = Path.Combine(ExtensionMethods.CommonApplicationData, @"Siplace\OIB\SpiProxy\SpiProxyCacheDumpOutputFolder.txt"));
			}
		}

		public static string SessionsString
		{
			get
			{
				StringBuilder sb = new StringBuilder();
				const string formatString = "Endpoint: '{0}', SessionId: '{1}', ClientId: '{2}', WorkerProcessId: '{3}', {4}";
				// Sessions is iterated without _lockObjectSessionManager. Any exception, such as a
				// collection modified during enumeration or a null Session, is swallowed, so the
				// text may be partial or empty.
				try
				{
					foreach (KeyValuePair<EndpointAddress, SessionCacheInfo> keyValuePair in Sessions)
					{
						sb.AppendLine(string.Format(formatString, 
							keyValuePair.Key, 
							keyValuePair.Value.SessionId, 
							keyValuePair.Value.ClientId,
							keyValuePair.Value.Session.WorkerProcessId, 
							keyValuePair.Value.Session.IsServiceAlive));
					}
				}
				catch
				{
				}

				return sb.ToString();
			}
		}
		#endregion
		/// <summary>Updates proxy's certificate information used to encrypt/sign messages sent by callback to the server. This is relevant if the server is configured to authorize client by checking client's certificate contents</summary>
		public static void SetCertificateForCallback(StoreLocation storeLocation, X509FindType findType, StoreName storeName, string findValue)
		{
			Session.SetCertificateForCallback(storeLocation, findType, storeName, findValue);
		}

		/// <summary>Updates proxy's certificate information used for client authentication at the server. This is relevant if the server is configured to authorize client by checking client's certificate contents</summary>
		public static void SetCertificateForClientAuthentication(StoreLocation storeLocation, X509FindType findType, StoreName storeName, string findValue)
		{
			Session.SetCertificateForClientAuthentication(storeLocation, findType, storeName, findValue);
		}

		/// <summary>
		/// Dumps the proxy caches of all sessions.
		/// </summary>
		/// <param name="folderPath">The folder path.</param>
		/// <param name="dumpStaticObjectsAsWell">controls if objects from the non-connection dependent static cache should also be serialized to disk.
		/// If set to <c>true</c> also cache info on access and create for static object caches is logged.
		/// All in all, if active, this will make this dump a lot more verbose.</param>
		public static List<Session.DumpProxyCacheResult> DumpProxyCachesOfAllSessions(string folderPath, bool dumpStaticObjectsAsWell)
		{
			var results = new List<Session.DumpProxyCacheResult>();
			lock (_lockObjectSessionManager)
			{
				// Every session is given the same file path, OIBSPIProxyCache.xml, inside
				// folderPath. The second argument, true, is passed to DumpProxyCacheInternal for
				// every session. Holding the lock keeps Sessions from changing while the dump
				// runs.
				results.AddRange(Sessions.Values.Select(info => info.Session.DumpProxyCacheInternal(Path.Combine(folderPath, "OIBSPIProxyCache.xml"), true, dumpStaticObjectsAsWell)));
			}
			return results;
		}

		/// <summary>
		/// Dumps the proxy caches of all sessions.
		/// Objects from the static cache are not dumped.
		/// </summary>
		/// <param name="folderPath">The folder path.</param>
		public static List<Session.DumpProxyCacheResult> DumpProxyCachesOfAllSessions(string folderPath)
		{
			return DumpProxyCachesOfAllSessions(folderPath, false);
		}

		/// <summary>
		/// Gets or Creates a session
		/// </summary>
		/// <param name="adapterEndpoint">Endpoint to create session with</param>
		/// <returns>new or existing session</returns>
		public static Session GetOrCreateSession(EndpointAddress adapterEndpoint)
		{
			if (adapterEndpoint == null)
			{
				throw new ArgumentNullException("adapterEndpoint", "You must provide a valid endpoint for the SPI Adapter");
			}
			else
			{
				bool created;
				return GetOrCreateSession(adapterEndpoint, out created);
			}
		}

		/// <summary>
		/// Gets or creates the session.
		/// </summary>
		/// <param name="adapterEndpoint">The adapter endpoint.</param>
		/// <param name="newlyCreated">if set to <c>true</c> [newly created].</param>
		public static Session GetOrCreateSession(EndpointAddress adapterEndpoint, out bool newlyCreated)
		{
			Session session = null;
			newlyCreated = false;
			// MakeComparable normalizes the address so that equivalent endpoints map to the same
			// dictionary key. Lookups in Sessions depend on this normalization.
			adapterEndpoint = adapterEndpoint != null ? Globals.MakeComparable(adapterEndpoint) : null;
			lock (_lockObjectSessionManager)
			{
				SessionCacheInfo sessionCacheInfo;
				if (adapterEndpoint != null && Sessions.TryGetValue(adapterEndpoint, out sessionCacheInfo))
				{
					var cacheSession = sessionCacheInfo.Session;
					if (!cacheSession.Disposed)
					{
						session = cacheSession;
					}
					else
					{
						//cached Session is disposed -> remove it
						Sessions.Remove(adapterEndpoint);
					}
				}
				if (session == null)
				{
					newlyCreated = true;
					session = new Session(adapterEndpoint);
				}
				// Every get-or-create call makes the returned session the current one, including
				// cache hits. This is what the obsolete CurrentSession property reads.
				s_currentEndpoint = session.EndpointAddress;
				s_currentCallbackEndpointBase = session.CallbackEndpointBase;
				// The dump listener thread is started again here if ShutDownDumpBackgroundThread
				// stopped it after the last session was removed.
				SetupDumpBackgroundThread();
			}
			return session;
		}

		/// <summary>
		/// Sets up the dump background thread.
		/// </summary>
		private static void SetupDumpBackgroundThread()
		{
			// At most one listener thread is kept. A dead or aborted thread is replaced, and a
			// live one is left as it is.
			if (s_dumpBackgroundThread == null || s_dumpBackgroundThread.IsAlive == false)
			{
				s_dumpBackgroundThread = new Thread(EndlessLoopWaitForSpiProxyCacheDumpEvent)
												{
													IsBackground = true,
													Name = "WaitForSpiProxyCacheDumpEvent"
												};
				s_dumpBackgroundThread.Start();
			}
		}

		/// <summary>
		/// Shuts down dump background thread.
		/// </summary>
		private static void ShutDownDumpBackgroundThread()
		{
			if (s_dumpBackgroundThread != null)
			{
				// Thread.Abort raises ThreadAbortException inside the wait loop. The loop catches
				// it, calls ResetAbort and exits cleanly.
				s_dumpBackgroundThread.Abort();
				s_dumpBackgroundThread = null;
			}
		}

		/// <summary>
		/// Gets the SPI proxy cache dump trigger event and tries to create one if non existing
		/// </summary>
		private static EventWaitHandle GetTriggerEvent()
		{
			EventWaitHandle triggerEventWaitHandle = null;
			bool tryCreate = false;
			bool tryUpdateEventSecurity = false;
			try
			{
				// The event is named in the Global namespace, so every process in every session on
				// the machine shares the same trigger.
				triggerEventWaitHandle = EventWaitHandle.OpenExisting(OibSpiProxyCacheDumpEventName);
			}
			catch (WaitHandleCannotBeOpenedException)
			{
				Logger.DoLog("Named event '{0}' does not exist.", OibSpiProxyCacheDumpEventName);
				tryCreate = true;
			}
			catch (UnauthorizedAccessException e)
			{
				Logger.DoLog("Unauthorized access for named event '{1}': {0}", e.Message, OibSpiProxyCacheDumpEventName);
				tryUpdateEventSecurity = true;
			}
			if (tryCreate)
			{
				//If Event does not exist then create it
				string eventAccountIdentity = SidTranslator.EveryoneGroupName;

				var security = new EventWaitHandleSecurity();
				var eventRule = new EventWaitHandleAccessRule(eventAccountIdentity, EventWaitHandleRights.FullControl, AccessControlType.Allow);
				security.AddAccessRule(eventRule);

				bool createdNew;
				// The event is manual-reset and created unsignaled. Once another process sets it,
				// every waiting process sees the signal.
				triggerEventWaitHandle = new EventWaitHandle(false, EventResetMode.ManualReset, OibSpiProxyCacheDumpEventName, out createdNew, security);

				// When createdNew is false, another process created the event between the failed
				// open and this call. The handle is then discarded and null is returned, so the
				// caller retries later.
				if (createdNew)
				{
					Logger.DoLog("Created the named event '{0}'.", OibSpiProxyCacheDumpEventName);
				}
				else
				{
					Logger.DoLog("Unable to create the named event '{0}'.", OibSpiProxyCacheDumpEventName);
					return null;
				}
			}
            else if (tryUpdateEventSecurity)
			{
                //If no Permissions
                try
                {
                    // On access denied, the existing event is reopened with rights that are
                    // limited to reading and changing its permissions. A deny rule for the current
                    // user is removed and an allow rule for Everyone is added. After that the
                    // event is opened normally.
                    triggerEventWaitHandle = EventWaitHandle.OpenExisting(OibSpiProxyCacheDumpEventName, EventWaitHandleRights.ChangePermissions | EventWaitHandleRights.ReadPermissions);
                    EventWaitHandleSecurity security = triggerEventWaitHandle.GetAccessControl();
                    var denyRule = new EventWaitHandleAccessRule(Environment.UserDomainName + "\\" + Environment.UserName,
                       EventWaitHandleRights.Modify | EventWaitHandleRights.Synchronize, AccessControlType.Deny);
                    security.RemoveAccessRule(denyRule);
                    var allowRule = new EventWaitHandleAccessRule(SidTranslator.EveryoneGroupName,
                       EventWaitHandleRights.Modify | EventWaitHandleRights.Synchronize, AccessControlType.Allow);
                    security.AddAccessRule(allowRule);
                    triggerEventWaitHandle.SetAccessControl(security);
                    Logger.DoLog("Updated event security.");
                    triggerEventWaitHandle = EventWaitHandle.OpenExisting(OibSpiProxyCacheDumpEventName);
                }
                catch (UnauthorizedAccessException e)
                {
                    Logger.DoLog(Logger.LogLevel.Warn, "Unable to change permissions: {0}", e);
                    return null;
                }
			}
			return triggerEventWaitHandle;
		}

		/// <summary>
		/// Gets the dump directory.
		/// </summary>
		/// <param name="dumpStaticObjectsAsWell">controls if objects from the non-connection dependent static cache should also be serialized to disk.
		/// If set to <c>true</c> also cache info on access and create for static object caches is logged.
		/// All in all, if active, this will make this dump a lot more verbose.</param>
		/// <returns>The dump folder path</returns>
		private static string GetDumpDirectory(out bool dumpStaticObjectsAsWell)
		{
			dumpStaticObjectsAsWell = false;
			TextReader reader = null;
			// TEMP is a machine environment variable
			var result = Environment.GetEnvironmentVariable("TEMP", EnvironmentVariableTarget.Machine);
			try
			{
				if (File.Exists(SpiProxyCacheDumpOutputFile))
				{
					reader = new StreamReader(SpiProxyCacheDumpOutputFile);
					string folder = reader.ReadLine();
					if (!string.IsNullOrEmpty(folder) && Directory.Exists(folder))
					{
						result = folder;
						// A trailing backslash is added so that the folder always ends with a
						// separator.
						if (!result.EndsWith(@"\"))
						{
							//Add seperator, if not present
							result += @"\";
						}
					}
					// Any non-empty second line turns on the dumping of static objects. Its
					// content is never inspected.
					if (string.IsNullOrEmpty(reader.ReadLine()) == false)
					{
						dumpStaticObjectsAsWell = true;
					}
				}
			}
			catch (Exception e)
			{
				Logger.DoLog(Logger.LogLevel.Warn, "GetDumpDirectory() got exception: {0}", e);
			}
			finally
			{
				if (reader != null)
				{
					reader.Close();
				}
			}
			return result;
		}


		/// <summary>
		/// Waits for a new dump event and writes out all session caches.
		/// </summary>
		/// <param name="state">object state. not used in this version</param>
		private static void EndlessLoopWaitForSpiProxyCacheDumpEvent(object state)
		{
			try
			{
				// If the event could not be obtained, the loop below sleeps 10 minutes before each
				// new attempt. A null handle therefore never leads to a busy loop.
				var triggerEventAfterFirstAttempt = GetTriggerEvent();
				bool signal = true;
				while (signal)
				{
					try
					{
						if (triggerEventAfterFirstAttempt == null)
						{
							//retry getting the event every 10 minutes
							Thread.Sleep(TimeSpan.FromMinutes(10));
							triggerEventAfterFirstAttempt = GetTriggerEvent();
						}

						if (triggerEventAfterFirstAttempt != null)
						{
							// This blocks with no timeout. The event is manual-reset, so it is reset
							// after the wait and the next WaitOne blocks until it is set again.
							triggerEventAfterFirstAttempt.WaitOne();
							triggerEventAfterFirstAttempt.Reset();
							Logger.DoLog(Logger.LogLevel.Warn, "Processing request to create an OIB SPI Proxy Cache Dump.");
							// get SpiProxyCacheDumpOutputFile file and dump caches to the configured folder or the machine TEMP folder
							bool dumpStaticObjectsAsWell;
							DumpProxyCachesOfAllSessions(GetDumpDirectory(out dumpStaticObjectsAsWell), dumpStaticObjectsAsWell);
							// give it a sec
							Thread.Sleep(30);
						}
					}
					catch (ThreadAbortException)
					{
						Logger.DoLog("EndlessLoopWaitForSpiProxyCacheDumpEvent() got ThreadAbortException, now stopping thread.");
						signal = false;
						// ResetAbort cancels the automatic rethrow of ThreadAbortException.
						// Clearing signal then ends the loop normally.
						Thread.ResetAbort();
					}
					catch (Exception e)
					{
						Logger.DoLog(Logger.LogLevel.Warn, "EndlessLoopWaitForSpiProxyCacheDumpEvent() got exception: {0}", e);
					}
				}
			}
			catch
			{
				// nothing that should abort the machine
			}
		}

		/// <summary>
		/// Gets all sessions from current thread
		/// </summary>
		/// <returns> Sessionss or null</returns>
		public static List<Session> GetSessionsByCurrentThread()
		{
			lock (_lockObjectSessionManager)
			{
				var id = Thread.CurrentThread.ManagedThreadId;
				// The result includes only sessions whose recorded ThreadId matches the calling
				// thread. An empty list is returned, never null, even though the summary says
				// otherwise.
				return Sessions.Values.Where(sessionInfo => sessionInfo.ThreadId == id).Where(sessionInfo => sessionInfo.Session != null).Select(sessionInfo => sessionInfo.Session).ToList();
			}
		}

		/// <summary>
		/// Gets the session.
		/// </summary>
		/// <param name="sessionId">The session id.</param>
		public static Session GetSessionById(string sessionId)
		{
			lock (_lockObjectSessionManager)
			{
				foreach (var sessionInfo in Sessions.Values)
				{
					if (sessionInfo.SessionId == sessionId)
					{
						if (sessionInfo.Session != null)
						{
							return sessionInfo.Session;
						}
					}
				}
				return null;
			}
		}

		public static List<Session> GetSessionsByEndpoint(string sessionEndpoint)
		{

			var sessions = new List<Session>();
			// An empty string returns an empty list at once. A null endpoint string reaches the
			// EndpointAddress constructor.
			if (sessionEndpoint != string.Empty)
			{
				lock (_lockObjectSessionManager)
				{
					SessionCacheInfo sessionCacheInfo;
					if (Sessions.TryGetValue(Globals.MakeComparable(new EndpointAddress(sessionEndpoint)), out sessionCacheInfo))
					{
						if (sessionCacheInfo.Session != null)
						{
							if (!sessionCacheInfo.Session.Disposed)
							{
								sessions.Add(sessionCacheInfo.Session);
							}
						}
					}
				}
			}

			return sessions;
		}

		/// <summary>
		/// Releases the sessions.
		/// </summary>
		public static void ReleaseAllSessions()
		{
			try
			{
				lock (_lockObjectSessionManager)
				{
					Logger.DoLog(Logger.LogLevel.Info, "ReleaseAllSessions() called.");
					// The loop iterates over a copy because entries are removed from Sessions
					// while it runs. Dispose may also call back into RemoveSession, which is
					// reentrant on this same lock.
					foreach (var sessionInfo in new List<SessionCacheInfo>(Sessions.Values))
					{
						if (sessionInfo.Session != null)
						{
							sessionInfo.Session.Dispose();
							if (Sessions.ContainsKey(sessionInfo.EndpointAddress))
							{
								Sessions.Remove(sessionInfo.EndpointAddress);
							}
							ShutDownDumpBackgroundThread();
						}
					}
					// Clear also drops entries whose Session was null, which the loop skipped.
					Sessions.Clear();
					foreach (var keyValuePair in DictChannelFactoriesAndChannels)
					{
						foreach (var factoryChannel in keyValuePair.Value)
						{
							// Every channel is aborted rather than closed, so the release does not
							// wait on unresponsive services.
							factoryChannel.Value.AbortChannel();
						}
					}
					// Make sure that any cached, but still unused channels are removed as well.
					DictChannelFactoriesAndChannels.Clear();
				}
			}
			catch (Exception e)
			{
				Logger.DoLog("SessionManager:ReleaseAllSessions(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
			finally
			{
				Logger.DoLog(Logger.LogLevel.Info, "ReleaseAllSessions() finished.");
			}
		}

		/// <summary>
		/// Sets the currentSessionEndpoint if not set before
		/// </summary>
		/// <param name="currentEndpoint">Endpoint address to conditionally set</param>
		internal static void SetCurrentSessionEndpointIfNotSet(EndpointAddress currentEndpoint)
		{
			if (s_currentEndpoint == null)
			{
				s_currentEndpoint = currentEndpoint;
			}
		}

		/// <summary>
		/// Adds the session.
		/// </summary>
		/// <param name="address">The address.</param>
		/// <param name="session">The session.</param>
		internal static void AddSession(EndpointAddress address, Session session)
		{
			try
			{
				lock (_lockObjectSessionManager)
				{
					var sessionCacheInfo = new SessionCacheInfo(session, address);
					if (!Sessions.ContainsKey(address))
					{
						Sessions.Add(address, sessionCacheInfo);
						// Logging starts only when the count goes past 2, which keeps the usual
						// one or two sessions out of the log. A duplicate address leaves the
						// existing entry unchanged.
						if(Sessions.Count > 2)
						{
							Logger.DoLog(Logger.LogLevel.Info, "SessionManager:AddSession() added {0}, current count is now: {1}", sessionCacheInfo, Sessions.Count);
						}
					}
				}
			}
			catch (Exception e)
			{
				Logger.DoLog("SessionManager:AddSession(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
		}

		/// <summary>
		/// removes session from global single instance Cache. 
		/// </summary>
		/// <param name="sessionId">the session id of the session closing</param>
		/// <param name="address">the endpoint address of the inner channel</param>
		/// <param name="session">the session</param>
		internal static void RemoveSession(EndpointAddress address, string sessionId, Session session)
		{
			//the underlying channel is already pointing to another session, so skip this call
			if (address == null)
			{
				return;
			}
			try
			{
				lock (_lockObjectSessionManager)
				{
					SessionCacheInfo sessionCacheInfo;
					if (Sessions.TryGetValue(address, out sessionCacheInfo))
					{	// Do not use Equals because of recursive call chain.
						// An entry is removed when it is the same instance or carries the same
						// session id. This lets a replacement instance from
						// CloseChannelsExceptISessionAndCheckSessionCache still be removed by its
						// original owner.
						if (ReferenceEquals(session, sessionCacheInfo.Session) || sessionCacheInfo.SessionId == sessionId)
						{
							Sessions.Remove(address);
							if(Sessions.Count > 1)
							{
								Logger.DoLog(Logger.LogLevel.Info, "SessionManager:RemoveSession() removed {0}, current count is now: {1}", sessionCacheInfo, Sessions.Count);
							}
						}
					}

					if (Sessions.Count == 0)
					{
						// When the last session is gone, the dump listener thread stops.
						// GetOrCreateSession restarts it.
						ShutDownDumpBackgroundThread();
					}
				}
				// This runs outside _lockObjectSessionManager and takes only LockObjectChannels.
				// It aborts and drops every channel for the address, because no channel is given
				// to keep.
				RemoveEndpointChannels(address);
			}
			catch (Exception e)
			{
				Logger.DoLog("SessionManager:RemoveSession(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
		}

		/// <summary>
		/// Gets the cached ISession channel which is used for server callbacks.
		/// </summary>
		/// <param name="session">The session.</param>
		/// <param name="recreatedChannel">Returns <c>true</c> if the cached channel was not usable and a new one was created.</param>
		internal static ISession GetSessionChannel(Session session, out bool recreatedChannel)
		{
            //get endpoint address of ISession interface in WCF server
			var adapterEp = session.EndpointAddress;
			if (adapterEp == null)
			{
				throw new Exception("Can't get a Channel for communicating to the SPI Adapter Service because local Session has been disposed.");
			}

			lock (LockObjectChannels)
			{
				ChannelFactory<ISession> factory = null;
                //get dictionary for all factories used to communicate with the WCF service
                var dictionaryChannels = GetEntryForEndpoint(adapterEp);
				IFactoryAndChannelInfo entry;
                //try to get our ISession channel from the this client dictionary
				if (dictionaryChannels.TryGetValue("ISession", out entry))
				{
                    //try to get client factory from the dictionary
					IChannelFactory ifactory = entry.ChannelFactory;
					if (ifactory == null)
					{
						// An entry whose factory has gone is removed, so that the Add below does
						// not throw on a duplicate key.
						dictionaryChannels.Remove("ISession");
					}
					else
					{
						// ReSharper disable once TryCastAlwaysSucceeds
						factory = ifactory as ChannelFactory<ISession>;
					}
				}
				if (factory == null)
				{
					factory = session.Factory;
					entry = new FactoryAndChannelInfo<ISession>(factory, adapterEp);
					dictionaryChannels.Add("ISession", entry);
                    //factory created so add it to the dictionary
					Logger.DoLog("SessionManager.GetSessionChannel(): Creating new FactoryAndChannelInfo with Endpoint Address: " + adapterEp);
				}

				// A recreated channel is new to the server. The out flag tells the caller that it
				// may need to set the channel up again before use.
				return entry.GetOrCreateChannel(session.EndpointAddress, out recreatedChannel) as ISession;
			}
		}

		/// <summary>
		/// Gets the channel.
		/// </summary>
		/// <typeparam name="T"></typeparam>
		/// <param name="strName">Name of the STR.</param>
		/// <param name="session">The session.</param>
		/// <exception cref="System.Exception"></exception>
		internal static T GetChannel<T>(string strName, Session session)
		{
			if (session.EndpointAddress == null)
			{
				throw new Exception("Can't get a Channel for communicating to the SPI Adapter Service because local Session has been disposed.");
			}

			bool bCreatedNewSinceOldWasInvalid;
			return GetChannel<T>(strName, session, out bCreatedNewSinceOldWasInvalid);
		}

		/// <summary>
		/// Gets the channel.
		/// </summary>
		/// <typeparam name="T"></typeparam>
		/// <param name="strName">Name of the STR.</param>
		/// <param name="session">The session.</param>
		/// <param name="bCreatedNewSinceOldWasInvalid">TRUE: if the cached channel is not valid DConnect will return a new one which will have to be logged in before soft events are sent.</param>
		internal static T GetChannel<T>(string strName, Session session, out bool bCreatedNewSinceOldWasInvalid)
		{
			return GetChannel<T>(strName, session.EndpointAddress, out bCreatedNewSinceOldWasInvalid);
		}
		internal static T GetChannel<T>(string strName, EndpointAddress epa, out bool bCreatedNewSinceOldWasInvalid)
		{
			bCreatedNewSinceOldWasInvalid = false;
			try
			{
				lock (LockObjectChannels)
				{
					ChannelFactory<T> factory = null;
					if (epa == null)
					{
						throw new Exception("Can't get a Channel for communicating to the SPI Adapter Service because local Session has been disposed.");
					}
					var dictionary = GetEntryForEndpoint(epa);

					IFactoryAndChannelInfo entry;
					// Channels are cached per endpoint and per contract name, so each strName has
					// at most one factory for each endpoint.
					if (dictionary.TryGetValue(strName, out entry))
					{
						IChannelFactory ifactory = entry.ChannelFactory;
						if (ifactory == null)
						{
							dictionary.Remove(strName);
						}
						else
						{
                            // ReSharper disable once TryCastAlwaysSucceeds
                            factory = (ifactory as ChannelFactory<T>);
						}
					}
					if (factory == null)
					{
						factory = ProxyEndpointHelper.CreateChannelFactory<T>(strName, epa);
						entry = new FactoryAndChannelInfo<T>(factory, epa);
						dictionary.Add(strName, entry);
						Logger.DoLog("SessionManager.GetChannel(): Creating new ChannelFactory for " + strName + " with Endpoint Address: " + epa);
					}

					// When a cached factory exists for strName but is not a ChannelFactory<T>, the
					// as-cast gives null. A second Add under the same key then throws.
					return (T)entry.GetOrCreateChannel(epa, out bCreatedNewSinceOldWasInvalid);
				}
			}
			catch (Exception e)
			{
				Logger.DoLog("SessionManager:GetChannel(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
		}

        /// <summary>
        /// Checks if the supplied ICommunicationObject is in a valid state.
        /// </summary>
        /// <param name="communicationObject">Object to check.</param>
        /// <returns><c>true</c> if the object is in a valid state otherwise <c>false</c>.</returns>
        internal static bool IsInUsableState(ICommunicationObject communicationObject)
        {
            if (communicationObject == null)
            {
                return false;
            }

            var state = communicationObject.State;
            // Created, Opening and Opened all count as usable. A channel that has been created but
            // not yet opened is therefore kept.
            if (state == CommunicationState.Closing || state == CommunicationState.Closed || state == CommunicationState.Faulted)
            {
                return false;
            }

            return true;
        }

		/// <summary>
		/// Gets the entry for endpoint.
		/// </summary>
		/// <param name="address">The address.</param>
		private static Dictionary<string, IFactoryAndChannelInfo> GetEntryForEndpoint(EndpointAddress address)
		{
			lock (LockObjectChannels)
			{
				Dictionary<string, IFactoryAndChannelInfo> dict;
				if (DictChannelFactoriesAndChannels.TryGetValue(address, out dict))
				{
					return dict;
				}
				dict = new Dictionary<string, IFactoryAndChannelInfo>();
				// An empty inner dictionary is created on the first request for an address.
				// Callers can then add factories without checking first.
				DictChannelFactoriesAndChannels[address] = dict;
				return dict;
			}
		}

		/// <summary>
		/// Adds the factory.
		/// </summary>
		/// <typeparam name="T"></typeparam>
		/// <param name="strName">Name of the STR.</param>
		/// <param name="epa">The epa.</param>
		/// <param name="factory">The factory.</param>
		internal static void AddFactory<T>(string strName, EndpointAddress epa, ChannelFactory<T> factory)
		{
			try
			{
				lock (LockObjectChannels)
				{
					var dictionary = GetEntryForEndpoint(epa);
					IFactoryAndChannelInfo entry;
					// An existing live factory takes precedence and the supplied factory is
					// ignored. Only a missing entry, or one with no factory, is replaced.
					if (dictionary.TryGetValue(strName, out entry) && entry.ChannelFactory != null)
					{
						return;
					}
					dictionary.Remove(strName);
					dictionary.Add(strName, new FactoryAndChannelInfo<T>(factory, epa));
					Logger.DoLog("SessionManager.AddFactory(): Adding ChannelFactory for " + strName + " with Endpoint Address: " + epa);
				}

			}
			catch (Exception e)
			{
				Logger.DoLog("SessionManager:AddFactory(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
		}

		/// <summary>
		/// Replaces a different cached session instance with the same session id and removes the channels of the endpoint
		/// </summary>
		/// <param name="address">Address of the endpoint of the channel that should be closed</param>
		/// <param name="sessionId">SessionId used to check whether session the same.</param>
		/// <param name="session">The session</param>
		/// <param name="channel">The active communication channel for the sessiona</param>
		internal static void CloseChannelsExceptISessionAndCheckSessionCache(EndpointAddress address, string sessionId, Session session, ISession channel)
		{
			Logger.DoLog("SessionManager.CloseChannelsExceptISessionAndCheckSessionCache({0}) called", session.AdapterHostName);
			lock (_lockObjectSessionManager)
			{
				SessionCacheInfo sessionCacheInfo;
				if (Sessions.TryGetValue(address, out sessionCacheInfo))
				{
					if (!ReferenceEquals(session, sessionCacheInfo.Session) && sessionCacheInfo.SessionId == sessionId)
					{ 	// Do not use Equals because of recursive call chain.
						// A different instance with the same session id takes over the cache
						// entry, so lookups return the instance that is now active.
						Sessions[address] = new SessionCacheInfo(session, address);
						Logger.DoLog(Logger.LogLevel.Warn, "SessionManager.CloseChannelsExceptISessionAndCheckSessionCache found a different session instance for the endpoint, but the session id is the same");
					}
				}

				// Passing the channel keeps the entry for the live ISession channel. Every other
				// cached channel for the endpoint is aborted and removed.
				RemoveEndpointChannels(address, channel);
			}
            
            Logger.DoLog("SessionManager.RemoveAndAddSession({0}) finished", session.AdapterHostName);
		}

		/// <summary>
		/// Removes session channel from SessionCache
		/// </summary>
		/// <param name="address"></param>
		/// <param name="channel"></param>
		internal static void RemoveEndpointChannels(EndpointAddress address, ISession channel = null)
		{
			//the underlying channel is already pointing to another session, so skip this call
			if (address == null)
			{
				return;
			}
			string stackTrace = "Unknown";
			try
			{
				// The stack trace is captured before the lock so that the warning log can show who
				// requested the removal.
				stackTrace = new StackTrace(true).ToString();
			}
			catch // Not critical, but shouldn't throw so we will not lose a thread.
			{
			}
			try
			{
				lock (LockObjectChannels)
				{
					Dictionary<string, IFactoryAndChannelInfo> dict = GetEntryForEndpoint(address);
					List<string> keysToRemove = new List<string>();
					var isession = channel as IClientChannel;
					StringBuilder sb = new StringBuilder("RemoveEndpointChannels for ");
					sb.AppendFormatSafe("'{0}': ", address.Uri);
					foreach (var keyValue in dict)
					{
						// The entry holding the given channel is kept while the channel is usable
						// and still has a factory; otherwise it is aborted and removed. All other
						// entries are aborted and removed.
						if (isession != null && ReferenceEquals(isession, keyValue.Value.Channel))
						{
							var factory = keyValue.Value.ChannelFactory;
							if (IsInUsableState(isession) && factory != null)
							{
								sb.AppendFormatSafeLine("NOT aborting ISession channel");
							}
							else
							{
								keysToRemove.Add(keyValue.Key);
								keyValue.Value.AbortChannel();
								sb.AppendFormatSafeLine("{0}", EndpointHelper.GetChannelFactoryInfo(factory));
							}
						}
						else if (isession != null)
						{
							keysToRemove.Add(keyValue.Key);
							keyValue.Value.AbortChannel();
							sb.AppendFormatSafeLine("{0}", EndpointHelper.GetChannelFactoryInfo(keyValue.Value.ChannelFactory));
						}
					}
					// Keys are collected first and removed afterwards, because a Dictionary cannot
					// be changed while it is being enumerated.
					foreach (var key in keysToRemove)
					{
						dict.Remove(key);
					}
					// With no channel given, every channel for the endpoint is aborted and the
					// whole endpoint entry is dropped. The next GetEntryForEndpoint call then
					// starts from an empty dictionary.
					if (channel == null)
					{
						sb.AppendFormatSafeLine("Aborting all {0} Channels !! ***", dict.Count);
						foreach (var keyValue in dict)
						{
							keyValue.Value.AbortChannel();
						}
						DictChannelFactoriesAndChannels.Remove(address);
					}

					Logger.DoLog(Logger.LogLevel.Warn, "RemoveEndpointChannels: {0}. Stack trace: {1}", sb, stackTrace);
				}
			}
			catch (Exception e)
			{
				Logger.DoLog("SessionManager:RemoveEndpointChannels(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
		}
	}
}
