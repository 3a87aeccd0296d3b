/*
 * Runs a WCF ServiceHost on its own background thread and lets other threads read its endpoints
 * and stop it. A Start overload packs its arguments into ThreadParameters and starts the thread at
 * StartHost. StartHost builds and opens the host, then sets the caller's readyFlag whether opening
 * succeeded or failed; a failure is kept in ExceptionOnStartHost. After that the thread polls
 * every 100 ms and logs state changes until Kill sets abortRequested. Kill closes or aborts the
 * host, clears the host field and joins the thread. hostLock guards the host field, which is
 * shared by the worker thread and callers.
 */
namespace Cyretix.As.Oib.Common.Utilities
{
	using System;
	using System.Collections.Generic;
	using System.Diagnostics;
	using System.ServiceModel;
	using System.ServiceModel.Channels;
	using System.ServiceModel.Description;
	using System.Text;
	using System.Threading;

	using Cyretix.As.Oib.Common.Proxy.Logging;

	internal class WorkerHost
	{
		internal string ClientId { get; } = string.Empty;
		/// <summary>
		/// Created in each constructor but started only by a Start overload. A Thread can be
		/// started once, so each instance supports one Start call.
		/// </summary>
		private readonly Thread threadObj = null;
		/// <summary>
		/// Written by Kill on the caller's thread and read by the worker, hence volatile. It ends
		/// the polling loop and stops a start failure from being recorded.
		/// </summary>
		private volatile bool abortRequested = false;
		/// <summary>
		/// Set by Kill before closing the host. It only lowers the log level of the closing and
		/// faulted state messages from Warn to Debug.
		/// </summary>
		private volatile bool aborting = false;
		private Exception exceptionOnStart = null;
		private ServiceHost host = null;
		/// <summary>
		/// Name handed to EndpointHelper.GetMutex on the explicit-endpoint path. The Global\ prefix
		/// puts the named object in the machine-wide namespace, so other processes and sessions see
		/// the same name.
		/// </summary>
		private const string MutexName = @"Global\1C96E559-F435-4738-B62E-DB0786967774_PortNumberMutex";
		private readonly object hostLock = new object();

		internal WorkerHost()
		{
			this.threadObj = new Thread(this.StartHost){IsBackground = true};
		}
		
		internal WorkerHost(string clientId)
		{
			this.ClientId = clientId;
			this.threadObj = new Thread(this.StartHost) { IsBackground = true };
		}
		
		/// <summary>
		/// Returns the ListenUri of the first endpoint. Returns an empty string when there is no
		/// host (before start, or after Kill) or the host has no endpoints.
		/// </summary>
		internal string ListenUri
		{
			get
			{
				lock (this.hostLock)
				{
					ServiceHost currentHost = this.host;
					if (currentHost?.Description != null && currentHost.Description.Endpoints.Count > 0)
					{
						return currentHost.Description.Endpoints[0].ListenUri.ToString();	
					}	
				}
				
				return string.Empty;
			}
		}

		/// <summary>
		/// Builds a fresh map from each endpoint's listen URI to its address. Only the host
		/// reference is read under hostLock, and the endpoints are enumerated outside it. Two
		/// endpoints with the same listen URI would make Add throw.
		/// </summary>
		internal Dictionary<string, string> ListenUrisAndEndpoints
		{
			get
			{
				Dictionary<string, string> listenUrisAndEndpoints = new Dictionary<string, string>();
				ServiceHost currentHost;
				lock (this.hostLock)
				{
					currentHost = this.host;
				}

				if (currentHost != null)
				{
					foreach (ServiceEndpoint se in currentHost.Description.Endpoints)
					{
						listenUrisAndEndpoints.Add(se.ListenUri.ToString(), se.Address.ToString());
					}
				}

				return listenUrisAndEndpoints;
			}
		}
		
		/// <summary>
		/// Only set when StartHost fails before abortRequested is set. Read it after the readyFlag
		/// passed to Start is signalled.
		/// </summary>
		internal Exception ExceptionOnStartHost => this.exceptionOnStart;

		internal int ManagedThreadId => this.threadObj?.ManagedThreadId ?? -1;

		/// <summary>
		/// Carries the Start arguments to the worker thread as the single object parameter. Three
		/// constructors fill different fields: a Binding plus a service type, a service type only,
		/// or a service instance. All three forward to the private one, leaving the unused fields
		/// null.
		/// </summary>
		private struct ThreadParameters
		{
			internal readonly Dictionary<string, string> ListenUrisAndEndpoints;
			internal readonly Type SvcClass;
			internal readonly Type SvcInterface;
			internal readonly bool PortSharingEnabled;
			internal readonly bool? AllowDifferentPort;
			internal readonly object ServiceImplementation;
			internal readonly Binding Binding;
			internal readonly bool Reliable;
			internal readonly bool ApplyWellKnownApplicationBehavior;
			internal readonly ServiceSecurityParameters SecurityParameters; 
			private ManualResetEvent _readyFlag;
			
			internal ThreadParameters(Dictionary<string, string> listenUrisAndEndpoints,
					Type serviceClass,
					Type serviceInterface,
					ManualResetEvent readyFlag,
					bool portSharingEnabled,
					bool reliable,
					bool? allowDifferentPort,
					bool applyWellKnownApplicationBehavior,
					ServiceSecurityParameters parameters
			) :
				this(listenUrisAndEndpoints, null, null, serviceClass, serviceInterface, readyFlag,
					portSharingEnabled, reliable, allowDifferentPort, applyWellKnownApplicationBehavior, parameters)
			{
			}

			internal ThreadParameters(Dictionary<string, string> listenUrisAndEndpoints,
					object serviceImplementation,
					Type serviceInterface,
					ManualResetEvent readyFlag,
					bool portSharingEnabled,
					bool reliable,
					bool? allowDifferentPort,
					bool applyWellKnownApplicationBehavior,
					ServiceSecurityParameters parameters
			) :
				this(listenUrisAndEndpoints, null, serviceImplementation, null, serviceInterface, readyFlag,
					portSharingEnabled, reliable, allowDifferentPort, applyWellKnownApplicationBehavior, parameters)
			{
			}			
			
			internal ThreadParameters(Dictionary<string, string> listenUrisAndEndpoints,
				Binding binding,
				Type serviceClass,
				Type serviceInterface,
				ManualResetEvent readyFlag,
				bool portSharingEnabled,
				bool reliable,
				bool? allowDifferentPort,
				bool applyWellKnownApplicationBehavior,
				ServiceSecurityParameters parameters) :
				this(listenUrisAndEndpoints, binding, null, serviceClass, serviceInterface, readyFlag,
					portSharingEnabled, reliable, allowDifferentPort, applyWellKnownApplicationBehavior, parameters)
			{
			}
			
			private ThreadParameters(Dictionary<string, string> listenUrisAndEndpoints,
				Binding binding,
				object serviceImplementation,
				Type serviceClass, 
				Type serviceInterface, 
				ManualResetEvent readyFlag, 
				bool portSharingEnabled,
				bool reliable,
				bool? allowDifferentPort,
				bool applyWellKnownApplicationBehavior,
				ServiceSecurityParameters parameters
			)
			{
				this.ListenUrisAndEndpoints = listenUrisAndEndpoints;
				this.ServiceImplementation = serviceImplementation;
				this.Binding = binding;
				this.SvcClass = serviceClass;
				this.SvcInterface = serviceInterface;
				this._readyFlag = readyFlag;
				this.PortSharingEnabled = portSharingEnabled;
				this.AllowDifferentPort = allowDifferentPort;
				this.Reliable = reliable;
				this.ApplyWellKnownApplicationBehavior = applyWellKnownApplicationBehavior;
				this.SecurityParameters = parameters;
			}
			
			/// <summary>
			/// Signals the waiting caller at most once per copy. The field is cleared afterwards,
			/// so a second call does nothing.
			/// </summary>
			internal void SetReadyFlag()
			{
				this._readyFlag?.Set();

				this._readyFlag = null;
			}
		}
		
		internal void Start(Dictionary<string, string> listenUrisAndEndpoints,
				Binding binding,
				Type serviceClass,
				Type serviceInterface,
				ManualResetEvent readyFlag,
				bool bPortSharingEnabled,
				bool reliable,
				bool? allowDifferentPort,
				bool applyWellKnownApplicationBehavior,
				ServiceSecurityParameters parameters
			)
		{
			this.threadObj?.Start(new ThreadParameters(listenUrisAndEndpoints, binding, serviceClass, serviceInterface, readyFlag, bPortSharingEnabled, reliable, allowDifferentPort, applyWellKnownApplicationBehavior, parameters));
		}
		
		internal void Start(Dictionary<string, string> listenUrisAndEndpoints,
				Type serviceClass,
				Type serviceInterface,
				ManualResetEvent readyFlag,
				bool bPortSharingEnabled,
				bool reliable,
				bool? allowDifferentPort,
				bool applyWellKnownApplicationBehavior,
				ServiceSecurityParameters parameters
			)
		{
			this.threadObj?.Start(new ThreadParameters(listenUrisAndEndpoints, serviceClass, serviceInterface, readyFlag, bPortSharingEnabled, reliable, allowDifferentPort, applyWellKnownApplicationBehavior, parameters));
		}
		
		internal void Start(	Dictionary<string, string> listenUrisAndEndpoints,
								object serviceImplementation, 
								Type serviceInterface, 
								ManualResetEvent readyFlag, 
								bool bPortSharingEnabled,
								bool reliable,
								bool? allowDifferentPort,
								bool applyWellKnownApplicationBehavior,
								ServiceSecurityParameters parameters
							)
		{
			this.threadObj?.Start(new ThreadParameters(listenUrisAndEndpoints, serviceImplementation, serviceInterface, readyFlag, bPortSharingEnabled, reliable, allowDifferentPort, applyWellKnownApplicationBehavior, parameters));
		}
		
		/// <summary>
		/// The span is the timeout for a graceful Close, with zero meaning one second. If the
		/// thread has ended or was never started, the method returns early, so abortRequested stays
		/// unset.
		/// </summary>
		internal void Kill(TimeSpan span)
		{
			ServiceHost currentHost;
			lock( this.hostLock)
			{
				currentHost = this.host;		
			}

			if (currentHost != null)
			{
				// Handlers are detached before closing, so this deliberate close or abort is not
				// logged by HostOnClosed or HostOnFaulted.
				currentHost.Closed -= this.HostOnClosed;
				currentHost.Faulted -= this.HostOnFaulted;
			}

			if ( null != this.threadObj )
			{
				if (this.threadObj.IsAlive == false)
				{
					return;
				}
			}
			
			if (currentHost != null)
			{
				try
				{
					this.aborting = true;

					if (span == TimeSpan.Zero)
					{
						span = TimeSpan.FromSeconds(1);
						Logger.DoLog(Logger.LogLevel.Info, "WorkerHost().Kill called for host: " + currentHost.GetServiceHostInfo());
					}
					else
					{
						Logger.DoLog(Logger.LogLevel.Info, "WorkerHost({0}).Kill called for host: {1}", span, currentHost.GetServiceHostInfo());
					}
												
					// If a graceful Close fails or times out, the host is aborted instead.
					// Anything thrown by Abort is only logged at Debug.
					try
					{
						currentHost.Close(span);
					}
					catch (Exception)
					{
						currentHost.Abort();
					}
				}
				catch (Exception ex)
				{
					Logger.DoLog("WorkerHost.Kill: m_host.Abort() got Exception: " + ex, Logger.LogLevel.Debug);
				}
			}

			// Set after the host is closed. The worker's polling loop sees it within about 100 ms
			// and lets the thread finish, which is what the Join below waits for.
			this.abortRequested = true;
            
			if (this.threadObj != null)
			{
				Logger.DoLog("Setting m_host to null: threadId: {0}", this.threadObj.ManagedThreadId);
				lock (this.hostLock)
				{
					// Cleared under hostLock so that ListenUri, ListenUrisAndEndpoints and
					// ToString report no endpoints from now on.
					this.host = null;
				}

				// Join has no timeout. The worker runs in the background and does not keep the
				// process alive, but this call blocks until StartHost returns.
				this.threadObj?.Join();    
			}
		}
		
		private void StartHost(object param)
		{
			ThreadParameters threadParams = (ThreadParameters) param;
			Logger.DoLog(string.Format("ThreadedCallbackHost [{0}] ({1}) starting", Thread.CurrentThread.ManagedThreadId, threadParams.SvcInterface));

			ServiceHost workingHost = null;
			
			try
			{
				// Becomes true if any listen-URI key is null or empty. Together with an empty
				// dictionary, this selects the default path, where the host keeps the endpoints it
				// builds for itself (for example from application configuration).
				bool catchAllExceptions = false;
			
				foreach(string curEndpoint in threadParams.ListenUrisAndEndpoints.Keys)
				{
					if (string.IsNullOrEmpty(curEndpoint))
					{
						catchAllExceptions = true;
						break;
					}
				}

                bool startHostDefault = (threadParams.ListenUrisAndEndpoints.Count == 0 || catchAllExceptions == true);
				if (startHostDefault)
				{
					lock (this.hostLock)
					{
						// A ServiceImplementation, when given, is hosted as the single service
						// instance. Otherwise the host creates instances of SvcClass.
						this.host = threadParams.ServiceImplementation == null
							? new ServiceHost(threadParams.SvcClass)
							: new ServiceHost(threadParams.ServiceImplementation);

						workingHost = this.host;
					}
					
					EndpointHelper.ApplyThrottlingBehavior(workingHost.Description);

					ServiceDebugBehavior sb = new ServiceDebugBehavior
					{
						IncludeExceptionDetailInFaults = false,
						HttpHelpPageEnabled = true
					};

					// Any existing ServiceDebugBehavior is replaced, so exception details stay out
					// of faults whatever the configuration says.
					workingHost.Description.Behaviors.RemoveAll<ServiceDebugBehavior>();

					workingHost.Description.Behaviors.Add(sb);

					if (threadParams.ApplyWellKnownApplicationBehavior)
					{
						EndpointHelper.AddWellKnownApplicationBehavior(workingHost.Description.Endpoints);
					}

					this.SetupHostEvents(workingHost);
					EndpointHelper.OpenServiceHost(workingHost, true);
				}
				else
				{
					bool hostStarted = false;
					// Because of the post-decrement in the loop test, the body runs at most 10
					// times: values 10 down to 1 pass, and 0 stops the loop.
					int retryLimit = 10; // Highly unlikely case in which multiple components start concurrently
					Exception lastException = null;
					// This is the same dictionary object the caller passed to Start, so the port
					// changes made on retry below also change the caller's dictionary.
					Dictionary<string, string> luAndEpDictionary = threadParams.ListenUrisAndEndpoints;
					Dictionary<string, string> actualEpDictionary = new Dictionary<string, string>(luAndEpDictionary.Count);
					Mutex mutex = null;
					try
					{
						//wait for any portsharing of other callback hosts to take place
						mutex = EndpointHelper.GetMutex(MutexName);
						while (!hostStarted && retryLimit-- > 0)
						{
							string currentEp = string.Empty; 
							try
							{
								lock (this.hostLock)
								{
									this.host = threadParams.ServiceImplementation == null
										? new ServiceHost(threadParams.SvcClass)
										: new ServiceHost(threadParams.ServiceImplementation);
									
									workingHost = this.host;
									// Endpoints the host picked up on its own are removed, so only
									// those from luAndEpDictionary are exposed.
									this.host.Description.Endpoints.Clear();

									var sb = new ServiceDebugBehavior
									{
										IncludeExceptionDetailInFaults = false,
										HttpHelpPageEnabled = true
									};
									
									this.host.Description.Behaviors.RemoveAll<ServiceDebugBehavior>();
									
									this.host.Description.Behaviors.Add(sb);

									var securityParameters = threadParams.SecurityParameters;
									foreach (var curEntry in luAndEpDictionary)
									{
										// When AllowDifferentPort is true or null, each key is
										// passed through AdjustEndpointTcpPortSharing. Only an
										// explicit false uses the key unchanged.
										if ((threadParams.AllowDifferentPort.HasValue && threadParams.AllowDifferentPort.Value) || (threadParams.AllowDifferentPort == null))
										{
											currentEp = EndpointHelper.AdjustEndpointTcpPortSharing(curEntry.Key);
										}
										else
										{
											currentEp = curEntry.Key;
										}

										System.ServiceModel.Channels.Binding binding;
										bool useCertificate = securityParameters?.UseCertificate ?? false;
										if (threadParams.Binding != null)
										{
											binding = threadParams.Binding;
										}
									    else
									    {
									        binding = EndpointHelper.CreateBindingFromEndpointString(currentEp, null, TimeSpan.FromHours(1), TimeSpan.FromHours(1), TimeSpan.FromHours(5), TimeSpan.FromHours(1), threadParams.Reliable, false, threadParams.PortSharingEnabled, Utilities.EndpointHelper.TcpListenBackLogSize, useCertificate, false);
									    }
							
										// A non-null value is used as the endpoint address, with
										// the key as its separate listen URI. A null value makes
										// the key serve as both.
										if (curEntry.Value != null)
										{
											this.host.AddServiceEndpoint(threadParams.SvcInterface, binding, curEntry.Value, new Uri(currentEp));
										}
										else
										{
											this.host.AddServiceEndpoint(threadParams.SvcInterface, binding, currentEp);
										}

										if (useCertificate)
										{
											this.host.Credentials.ServiceCertificate.SetCertificate(securityParameters.CertificateStoreLocation, securityParameters.CertificateStoreName, securityParameters.CertificateFindType, securityParameters.CertificateValue);
										}
										// Records each endpoint as actually added. A duplicate
										// adjusted key throws ArgumentException, which the retry
										// filter does not catch, so start fails.
										actualEpDictionary.Add(currentEp, curEntry.Value);

									}

								}
								
								this.SetupHostEvents(workingHost);
								EndpointHelper.OpenServiceHost(workingHost, true);
								hostStarted = true;
								lastException = null;
							}
							catch (ThreadAbortException)
							{
								this.CleanupHostEvents(workingHost);
							}
							catch (Exception ex) when (ex is AddressAlreadyInUseException || 
							                           ex is CommunicationException || 
							                           ex is InvalidOperationException)
							{
								// A retry is only attempted with port sharing off,
								// AllowDifferentPort true or null, and at least one endpoint
								// already added. In every other case the exception fails the
								// start.
								if (threadParams.PortSharingEnabled || 
								    (threadParams.AllowDifferentPort != null && !threadParams.AllowDifferentPort.Value) ||
								    actualEpDictionary.Count == 0)
								{
									throw;
								}

								// Each added endpoint is rebuilt with a new port: first
								// IncrementPortNumber, then GetNextAvailablePortEndpointString.
								// The next pass of the loop creates a new host with these
								// endpoints.
								luAndEpDictionary.Clear();
								foreach (KeyValuePair<string, string> curEntry in actualEpDictionary)
								{
									string portInfo = EndpointHelper.GetApplicationDetailsForUsedPort(curEntry.Key);
									string oldEp = curEntry.Key;
									lastException = ex;
									currentEp = EndpointHelper.IncrementPortNumber(curEntry.Key);
									currentEp = EndpointHelper.GetNextAvailablePortEndpointString(currentEp, false);
									Logger.DoLog(Logger.LogLevel.Warn, 
										"ThreadedCallbackHost.StartHost() got AddressAlreadyInUseException for {0}, will retry with {1}. Application Details for used port: {2}", 
										oldEp, currentEp, portInfo);
									luAndEpDictionary.Add(currentEp, curEntry.Value);
								}
								actualEpDictionary.Clear();
								this.CleanupHostEvents(workingHost);
							}
						}

						// Reached after 10 failed passes. The last bind error is rethrown, so it
						// becomes the start exception.
						if (lastException != null && !hostStarted)
						{
							throw lastException;
						}
					}
					catch (ThreadAbortException)
					{
						this.CleanupHostEvents(workingHost);
					}
					finally
					{
						// Runs on every exit from the explicit-endpoint path, including a rethrow,
						// so whatever GetMutex returned always reaches ReleaseMutex.
						EndpointHelper.ReleaseMutex(mutex);
					}
				}

				// Names the worker thread after the service interface and the first endpoint
				// address.
				if ((workingHost != null) && (workingHost.Description.Endpoints.Count > 0))
				{
					string hostBaseAddress = workingHost.Description.Endpoints[0].Address.ToString();
					string interfaceName = threadParams.SvcInterface.Name;
					Thread.CurrentThread.Name = "OIB Worker: " + interfaceName + 
						" *Endpoint*: " + hostBaseAddress;					
				}
			}
			catch (ThreadAbortException)
			{
				this.CleanupHostEvents(workingHost);
			}
			catch (Exception ex)
			{
				// A failure during a Kill-driven shutdown is not logged and not recorded. The host
				// is still aborted.
				if (this.abortRequested == false)
				{
					Logger.DoLog(Logger.LogLevel.Error, "Service Callback initialization error for Service {0} : {1}", workingHost.GetServiceHostInfo(), ex);
				
					this.exceptionOnStart = ex;
				}

				this.CleanupHostEvents(workingHost);
				// Now abort the host. If we close it, then another exception is thrown asking us to abort
				// we need to abort it anyway, because if start fails, portsharing cleanup isn't done.
				workingHost?.Abort(); 
				
				return;
			}
			finally
			{
				// Runs on success and also after the early return on failure, so a caller waiting
				// on readyFlag always wakes. It checks ExceptionOnStartHost to tell the two apart.
				threadParams.SetReadyFlag();
			}
			
			try
			{
				// Starting from Faulted means the first observed state is logged unless the host
				// is already Faulted. For example, a host found Opened logs once, then again only
				// when its state changes.
				CommunicationState currentState = CommunicationState.Faulted;
				while (!this.abortRequested)
				{
					Thread.Sleep(100);

					if (this.abortRequested == false && 
						null != workingHost &&
						currentState != workingHost.State)
					{
						try
						{
							currentState = workingHost.State;
							switch (currentState)
							{
                                case CommunicationState.Opening:
                                case CommunicationState.Opened:
                                case CommunicationState.Created:
                                    Logger.DoLog("ThreadedCallbackHost [" + Thread.CurrentThread.ManagedThreadId + "] host is " + workingHost.State);
                                    break;
                                // Closing, Closed and Faulted are logged at Warn. After Kill has
                                // set aborting, they are logged at Debug instead.
                                default: // Do not treat host closing event as Error. Otherwise, OIB log will be filled with Error level messages.
                                    Logger.DoLog("ThreadedCallbackHost [" + Thread.CurrentThread.ManagedThreadId + "] host is " + currentState, (this.aborting ? Logger.LogLevel.Debug : Logger.LogLevel.Warn));
                                    break;
							}
						}
						catch {}
					}
				}

				Logger.DoLog("ThreadedCallbackHost [" + Thread.CurrentThread.ManagedThreadId + "] exiting", Logger.LogLevel.Debug);
			}
			catch (ThreadAbortException )
			{
			}
			catch (Exception ex)
			{
				try
				{
					Logger.DoLog("ThreadedCallbackHost [" + Thread.CurrentThread.ManagedThreadId + "] exiting because it got exception while in processing loop: " + ex, Logger.LogLevel.Error);
				}
				catch {}
			}
		}

		/// <summary>
		/// Logs the host's endpoints at the time the event fires, using the same snapshot as
		/// ListenUrisAndEndpoints.
		/// </summary>
		private void HostOnClosed(object sender, EventArgs eventArgs)
		{
			Logger.DoLog(Logger.LogLevel.Info, "ThreadedCallbackHost.HostOnClosed(): Host on '{0}' was closed.", this.ListenUrisAndEndpoints.Log());
		}

		private void HostOnFaulted(object sender, EventArgs e)
		{
			Logger.DoLog(Logger.LogLevel.Info, "ThreadedCallbackHost.HostOnFaulted(): Host on '{0}' was faulted.", this.ListenUrisAndEndpoints.Log());
		}

		/// <summary>
		/// Detaches both handlers before a retry or abort, so a discarded host does not log. Null
		/// hosts are ignored.
		/// </summary>
		private void CleanupHostEvents(ServiceHostBase host)
		{
			if (host != null)
			{
				host.Closed -= this.HostOnClosed;
				host.Faulted -= this.HostOnFaulted;	
			}
		}

		/// <summary>
		/// Attached just before each open attempt. CleanupHostEvents detaches them again on retry
		/// or failure.
		/// </summary>
		private void SetupHostEvents(ServiceHostBase host)
		{
			if (host != null)
			{
				host.Closed += this.HostOnClosed;
				host.Faulted += this.HostOnFaulted;
			}
		}

		/// <summary>
		/// Any exception while building the text is swallowed, so the method returns whatever had
		/// been appended by then.
		/// </summary>
		public override string ToString()
		{
			StringBuilder sb = new StringBuilder();

			try
			{
				sb.AppendFormat("ListenUrisAndEndpoints: '{0}', ", this.ListenUrisAndEndpoints.Log());
				sb.AppendFormat("ManagedThreadId: {0}, ", this.ManagedThreadId);
				sb.AppendFormat("ClientId: {0}", this.ClientId);
			}
			catch (Exception)
			{
			}

			return sb.ToString();
		}
	}
}
