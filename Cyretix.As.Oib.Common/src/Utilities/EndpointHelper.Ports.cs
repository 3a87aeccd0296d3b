using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Reflection;
using System.Security.AccessControl;
using System.Security.Principal;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Text;
using System.Threading;
using Cyretix.As.Oib.Common.Proxy.Logging;

namespace Cyretix.As.Oib.Common.Utilities
{
	public partial class EndpointHelper
	{
		/// <summary>
		/// Creates a new Binding object according to the supplied endpoint string.
		/// </summary>
		/// <param name="parameters">The binding parameters to use.</param>
		/// <returns>A valid Binding.</returns>
		public static Binding CreateBindingFromParameters(BindingParameters parameters)
		{
			if (string.IsNullOrEmpty(parameters.Endpoint))
			{
				throw new ArgumentException("Please specify a valid endpoint, endpoint is empty!", "Endpoint");
			}

			Binding binding;
		    // Scheme prefixes are matched case-sensitively and include the colon, so "NET.TCP:" or
		    // "tcp:" fall through to the unsupported-endpoint exception.
		    if (parameters.Endpoint.StartsWith("net.tcp:"))
		    {
		        var netTcpBinding = CreateNetTcpBinding(parameters);

                // Ordered delivery can be turned off on either side, but the inactivity timeout is
                // applied only to client bindings. Service bindings keep the binding's own value.
                if (parameters.Reliable)
                {
                    if (parameters.ReliableBindingOrderedDisabled)
                    {
                        netTcpBinding.ReliableSession.Ordered = false;
                    }
                    if (parameters.IsBindingForClient)
                    {
                        netTcpBinding.ReliableSession.InactivityTimeout = parameters.ReliableBindingInactivityTimeout;
                    }
                }
                binding = netTcpBinding;
		    }
			else if (parameters.Endpoint.StartsWith("http:"))
			{
				var wsHttpBinding = CreateWsHttpBinding(parameters);

                if (parameters.Reliable)
                {
                    if (parameters.ReliableBindingOrderedDisabled)
                    {
                        wsHttpBinding.ReliableSession.Ordered = false;
                    }
                    if (parameters.IsBindingForClient)
                    {
                        wsHttpBinding.ReliableSession.InactivityTimeout = parameters.ReliableBindingInactivityTimeout;
                    }
                }
                binding = wsHttpBinding;
			}
			else if (parameters.Endpoint.StartsWith("https:"))
			{
				var wsHttpsBinding = CreateWsHttpsBinding(parameters);

                if (parameters.Reliable)
                {
                    if (parameters.ReliableBindingOrderedDisabled)
                    {
                        wsHttpsBinding.ReliableSession.Ordered = false;
                    }
                    if (parameters.IsBindingForClient)
                    {
                        wsHttpsBinding.ReliableSession.InactivityTimeout = parameters.ReliableBindingInactivityTimeout;
                    }
                }
                binding = wsHttpsBinding;
			}
			else if (parameters.Endpoint.StartsWith("net.msmq:"))
			{
				// MSMQ, named pipe and peer bindings take no reliable-session settings from the
				// parameters.
				binding = CreateNetMsmqBinding(parameters.SecurityEnabled, parameters.MaxBufferPoolSize, parameters.MaxReceivedMessageSize);
			}
			else if (parameters.Endpoint.StartsWith("net.pipe:"))
			{
				binding = CreateNetNamedPipeBinding(parameters.SecurityEnabled, parameters.MaxBufferPoolSize, parameters.MaxBufferSize, parameters.MaxReceivedMessageSize);
			}
			else if (parameters.Endpoint.StartsWith("net.p2p:"))
			{
				binding = CreateNetPeerTcpBinding();
			}
			else
			{
				throw new ArgumentException("Please specify a valid endpoint type, the current one is not supported: " + parameters.Endpoint, "Endpoint");
			}

			// Timeouts are set last so they apply to every binding type chosen above.
			binding.CloseTimeout = parameters.CloseTimeout;
			binding.OpenTimeout = parameters.OpenTimeout;
			binding.ReceiveTimeout = parameters.ReceiveTimeout;
			binding.SendTimeout = parameters.SendTimeout;

			return binding;
		}

		/// <summary>
		/// Creates a new Binding object according to the supplied endpoint string.
		/// </summary>
		/// <returns>A valid Binding.</returns>
		public static Binding CreateBindingFromEndpointString(string strEndpoint, string strBinding, 
			TimeSpan closeTimeout, 
			TimeSpan openTimeout, 
			TimeSpan receiveTimeout, 
			TimeSpan sendTimeout,
			bool bReliable,
			bool bTransactionFlow,
			bool portSharingEnabled,
			int tcpListenBacklogSize,
			bool securityEnabled,
            bool isBindingForClient
            )
		{
			return CreateBindingFromEndpointString(strEndpoint, strBinding, closeTimeout, openTimeout, receiveTimeout, 
				sendTimeout, bReliable, bTransactionFlow, portSharingEnabled, tcpListenBacklogSize, securityEnabled, isBindingForClient, false);
		}

		/// <summary>
		/// Creates a new Binding object according to the supplied endpoint string.
		/// </summary>
		/// <returns>A valid Binding.</returns>
		public static Binding CreateBindingFromEndpointString(string strEndpoint, string strBinding,
			TimeSpan closeTimeout,
			TimeSpan openTimeout,
			TimeSpan receiveTimeout,
			TimeSpan sendTimeout,
			bool bReliable,
			bool bTransactionFlow,
			bool portSharingEnabled,
			int tcpListenBacklogSize,
			bool securityEnabled,
            bool isBindingForClient,
			bool isOrderedDisabled
			)
		{
			Binding newBinding;
			// An explicit binding name takes precedence over the endpoint's scheme. Both the short
			// and the namespace-qualified type name are accepted, matched case-sensitively.
			if (!string.IsNullOrEmpty(strBinding))
			{
				switch (strBinding)
				{
					case "System.ServiceModel.BasicHttpBinding":
					case "BasicHttpBinding":
						// This is rejected by name rather than falling through to the generic
						// error, so the message can point to WSHttpBinding.
						throw new ArgumentException("BasicHttpBinding is not supported, please use WSHttpBinding instead!", "strBinding");
					case "System.ServiceModel.WSHttpBinding":
					case "WSHttpBinding":
						var wsHttpBinding = CreateWsHttpBinding(bReliable, bTransactionFlow, securityEnabled, isBindingForClient);
						// Ordered is changed only when reliable sessions are on.
						if (isOrderedDisabled && bReliable)
						{
							wsHttpBinding.ReliableSession.Ordered = false;
						}
						newBinding = wsHttpBinding;
						break;
					case "System.ServiceModel.WSDualHttpBinding":
					case "WSDualHttpBinding":
						newBinding = CreateWsDualHttpBinding();
						break;
					case "System.ServiceModel.NetMsmqBinding":
					case "NetMsmqBinding":
						newBinding = CreateNetMsmqBinding(securityEnabled);
						break;
					case "System.ServiceModel.NetNamedPipeBinding":
					case "NetNamedPipeBinding":
						newBinding = CreateNetNamedPipeBinding(securityEnabled);
						break;
					case "System.ServiceModel.NetPeerTcpBinding":
					case "NetPeerTcpBinding":
						newBinding = CreateNetPeerTcpBinding();
						break;
					case "System.ServiceModel.NetTcpBinding":
					case "NetTcpBinding":
                        var netTcpBinding = CreateNetTcpBinding(bReliable, bTransactionFlow, portSharingEnabled, tcpListenBacklogSize, securityEnabled, isBindingForClient);
                        if (isOrderedDisabled && bReliable)
						{
							netTcpBinding.ReliableSession.Ordered = false;
						}
						newBinding = netTcpBinding;
						break;
					default:
						throw new ArgumentException("Please specify a valid binding type!", "strBinding");
				}
			}
			else
			{
				// With no binding name, the binding type is picked from the endpoint's scheme
				// instead; the timeout arguments are applied below.
				newBinding = CreateBindingFromParameters(new BindingParameters(strEndpoint)
				{
					Reliable = bReliable, 
					TransactionFlowEnabled = bTransactionFlow, 
					TcpPortSharingEnabled = portSharingEnabled, 
					TcpListenBacklogSize = tcpListenBacklogSize, 
					IsBindingForClient = isBindingForClient,
					ReliableBindingOrderedDisabled = isOrderedDisabled,
					SecurityEnabled = securityEnabled
				});
			}

			newBinding.CloseTimeout = closeTimeout;
			newBinding.OpenTimeout = openTimeout;
			newBinding.ReceiveTimeout = receiveTimeout;
			newBinding.SendTimeout = sendTimeout;

			return newBinding;
		}

		/// <summary>
		/// Creates a new Binding object according to the supplied endpoint string.
		/// </summary>
		/// <returns>A valid Binding.</returns>
		public static Binding CreateBindingFromEndpointString(string strEndpoint, string strBinding, 
			TimeSpan closeTimeout, 
			TimeSpan openTimeout, 
			TimeSpan receiveTimeout, 
			TimeSpan sendTimeout,
			bool bReliable
            )
		{
			return CreateBindingFromEndpointString(strEndpoint, strBinding, closeTimeout, openTimeout, receiveTimeout, sendTimeout, bReliable, false, false);
		}

		/// <summary>
		/// Returns the next available port number considering protocol and port sharing settings.
		/// This function is still here to stay compatible with existing client code.
		/// </summary>
		/// <param name="strEndpoint">The endpoint string to verify.</param>
		/// <param name="nPort">The port number to check.</param>
		/// <returns>The new port number to use.</returns>
		[Obsolete]
		public static int GetNextAvailablePortNumber(string strEndpoint, int nPort)
		{
			// This uses the global sharing flag and the configured bandwidth.
			return GetNextAvailablePortNumberInt(nPort, TcpPortSharingEnabled);
		}	

        /// <summary>
        /// Returns the next available port number considering protocol and port sharing settings.  This version
        /// checks the proposed port using the provided port sharing setting and the port bandwidth
        /// configured in the app.config or via command-line arguments.
        /// </summary>
        /// <param name="nPort">The port number to check.</param>
        /// <param name="bPortSharingEnabled">Whether or not to enable the TCP port sharing.</param>
        /// <returns>The new port number to use.</returns>
        public static int GetNextAvailablePortNumberInt(int nPort, bool bPortSharingEnabled)
		{
			// TcpPortBandWidth supplies the search window.
			return GetNextAvailablePortNumberInt(nPort, bPortSharingEnabled, TcpPortBandWidth);
		}
		
		/// <summary>
		/// Returns the next available port number considering protocol and port sharing settings.
		/// </summary>
		/// <param name="nPort">The port number to check.</param>
		/// <param name="bPortSharingEnabled">Whether or not to enable the TCP port sharing.</param>
		/// <param name="tcpPortBandWidth">The spare ports to check that may also be available.</param>
		/// <returns>The new port number to use.</returns>
		public static int GetNextAvailablePortNumberInt(int nPort, bool bPortSharingEnabled, int tcpPortBandWidth)
		{
			// origPort anchors the bandwidth window, so the allowed range stays fixed while nPort
			// moves. With origPort 8000 and a bandwidth of 10, ports 8000 to 8009 may be tried,
			// and stepping to 8010 throws.
			var origPort = nPort;
			var portList = GetUsedPortsList();
			// Without sharing, a taken port is always skipped. With sharing, a port is skipped
			// only when a process other than the port sharing service holds it. A free port, or
			// one that service already holds, comes back unchanged.
			var useOriginalPort = !bPortSharingEnabled;	
												
			if (bPortSharingEnabled && portList.ContainsKey(nPort))
		    {
		        var used = portList[nPort];
		        // A port held by any other process cannot be joined through sharing, so it is
		        // handled like the non-sharing case below.
		        if (!used.IsUsedByTcpPortSharingService)	// don't let them use if it is not being hosted by tcp port sharing svc
		            useOriginalPort = true;
		    }			

			// Previously port sharing may not have been enabled, but some other processes have already taken the next available port as well.
			if (!bPortSharingEnabled)
			{
				// Keep looking for next port until it is not used.
				if (portList.ContainsKey(nPort))
				{
					while (portList.ContainsKey(nPort))
					{
						nPort++;
						if (nPort > IPEndPoint.MaxPort)
						{
							// Past the top of the TCP range the search wraps back to 1025, not to
							// 1.
							nPort = MinimumStartPort;
						}
						// A bandwidth of zero or less puts no upper limit on the search.
						if (tcpPortBandWidth > 0 && nPort > origPort + tcpPortBandWidth - 1)
						{
							throw new ApplicationException("No more available ports in specified port bandwidth " +
								origPort.ToString() + " - " + (origPort + tcpPortBandWidth - 1).ToString() +
								"! Please adjust the tcpPortBandWidth setting.");
						}
					}
		            Logger.DoLog(Assembly.GetCallingAssembly(), EndpointHelperType, $"EndpointHelper.GetNextAvailablePortNumber(): *** Using next free port '{nPort}', original port: '{origPort}'");

				}
				else
				{
		            Logger.DoLog(Assembly.GetCallingAssembly(), EndpointHelperType, $"EndpointHelper.GetNextAvailablePortNumber(): *** Using provided port '{nPort}' which was not found to be in use!");

				}
			}
		    else if (useOriginalPort)
		    {             
		        // port sharing being used by someone else, need to use seperate port if socket is used via here
		        // However - we still go adjust the port if it is already being hosted by the tcp port sharing service
						
		        while (portList.ContainsKey(nPort))		/* probably using port 808 tcp port sharing, use a separate port not in use */
		        {
				    var used = portList[nPort];
				    // In this branch the sharing-specific bandwidth replaces the tcpPortBandWidth
				    // argument, so the caller's value has no effect here.
				    tcpPortBandWidth = TcpPortSharingPortBandwidth;
		            Logger.DoLog(Assembly.GetCallingAssembly(), EndpointHelperType, Logger.LogLevel.Warn, $"EndpointHelper.GetNextAvailablePortNumber(): *** Using TcpPortSharingPortBandwidth: '{TcpPortSharingPortBandwidth}' since port sharing is enabled and the original port '{origPort}' is currently in use by {used}");
						
		            if (!used.IsUsedByTcpPortSharingService)
		            {
		                nPort++;
		                if (nPort > IPEndPoint.MaxPort)
		                {
		                    nPort = MinimumStartPort;
		                }
		                if (tcpPortBandWidth > 0 && nPort > origPort + tcpPortBandWidth - 1)
		                {
		                    throw new ApplicationException("No more available ports in specified port bandwidth " +
		                                                   origPort.ToString() + " - " + (origPort + tcpPortBandWidth - 1).ToString() +
		                                                   "! Please adjust the \"Cyretix.As.Oib.Proxies.PortBandwidthForTcpPortSharing\" setting in the App.config file.");
		                }
		            }
		            else
		            {
		                // if TCPportsharing is enabled and port is already occupied by a tcpportsharingservice, just skip get next available port and just use granted port
		                // since tcpportsharing is enabled to support outside client access via load balancing
		                Logger.DoLog(Assembly.GetCallingAssembly(), EndpointHelperType, $"EndpointHelper.GetNextAvailablePortNumber(): *** Using port '{nPort}' which is currently hosted by the tcp port sharing service, original port: '{origPort}'");
		                // The sharing service already hosts this port, so the scan stops and the
		                // port is returned as is.
		                break;
		            }

		        }
		        // This only logs; nPort is returned either way.
		        if (!portList.ContainsKey(nPort))
		        {
		            Logger.DoLog(Assembly.GetCallingAssembly(), EndpointHelperType, $"EndpointHelper.GetNextAvailablePortNumber(): *** Using port '{nPort}' which was not found to be in use at all, original port: '{origPort}'");
		        }

		    }
		    
		    return nPort;
		}

		#region Tcp Port Utility

		/// <summary>
        /// Utility for retrieving listening ports on this machine and what processes own them
        /// </summary>
        /// <returns>Dictionary of process name to the ports it owns</returns>
        public static IDictionary<int, TcpConnection> GetUsedPortsList()
		{
			// If the first table query throws, the list stays empty, because the catch blocks
			// below only log.
			var portList = new SortedDictionary<int, TcpConnection>();

			// The lock serialises callers within this process, and the named mutex serialises them
			// across processes. GetMutex may return null, in which case the query runs without the
			// cross-process guard. ReleaseMutex accepts null.
			lock (LockObj)
			{
				var mutex = GetMutex(MutexName);
				try
				{
					// try to get the LISTENING ports
					portList = GetTcpExTable();

					// In case we still don't have any ports, add some! (Used for e.g. in scenarios where network is still loading on startup and not yet initialized, which is the case sometimes on boot of servers!)

				    var tempPortList = new Dictionary<int, TcpConnection>();
				    var prop = IPGlobalProperties.GetIPGlobalProperties();

                    // Query for listeners and add those in, this we just have had in the 'GetTcpExTable();' implementation however we want to be slightly more robust
                    int tries = 0;
                    bool done = false;
				    // Up to three attempts are made. Each NetworkInformationException counts as
				    // one, and after the third the listeners are silently left out.
				    while (!done && tries < 3)
				    {
				        try
				        {
                            IPEndPoint[] endPoints = prop.GetActiveTcpListeners();
                            done = true;

                            foreach (IPEndPoint endPoint in endPoints)
                            {
                                // Ports the extended table already describes keep their richer
                                // entry, and port 0 is ignored. Placeholders are also kept in
                                // tempPortList so they can be filled in later.
                                if (!portList.ContainsKey(endPoint.Port) && endPoint.Port > 0)
                                {
                                    var connWithoutNetstatExt = new TcpConnection("Unknown Listener Process") { PortNumber = endPoint.Port };
                                    portList.Add(endPoint.Port, connWithoutNetstatExt);
                                    tempPortList[endPoint.Port] = connWithoutNetstatExt;
                                }
                            }
				        }
                        catch(NetworkInformationException)
                        {
                            tries++;
                        }
				    }

                    // Query for client connections and add those in, this we just have had in the 'GetTcpExTable();' implementation however we want to be slightly more robust
                    tries = 0;
                    done = false;
                    // Client-side connections use the same retry scheme. Their placeholders are
                    // not put in tempPortList, so they are never upgraded below.
                    while (!done && tries < 3)
                    {
                        try
                        {
                            TcpConnectionInformation[] tcpConnections = prop.GetActiveTcpConnections();
                            done = true;
                            foreach (TcpConnectionInformation conn in tcpConnections)
                            {
                                if (!portList.ContainsKey(conn.LocalEndPoint.Port) && conn.LocalEndPoint.Port > 0)
                                {
                                    var connWithoutNetstatExt = new TcpConnection("Unknown Client Side Connection Process") { PortNumber = conn.LocalEndPoint.Port };
                                    portList.Add(conn.LocalEndPoint.Port, connWithoutNetstatExt);
                                }
                            }
                        }
                        catch(NetworkInformationException)
                        {
                            tries++;
                        }
                    }

					// If there are ports we can try to put some more useful info in!
					if (tempPortList.Count > 0)
					{
						// A second table query, made after the listener query, may describe
						// listeners the first one missed. Matching entries replace the "Unknown"
						// placeholders.
						var extended = GetTcpExTable();				    
						foreach (var kvp in tempPortList)
						{
                            TcpConnection tempVal;
                            if (extended.TryGetValue(kvp.Key, out tempVal))
							{
								portList[kvp.Key] = tempVal;
							}
						}
					}
				}
				catch (ArgumentOutOfRangeException aoorx)
				{
					// Errors are only logged. The caller gets whatever ports were gathered up to
					// that point, possibly none, so an empty result does not prove that no port is
					// in use.
					Logger.DoLog(Assembly.GetCallingAssembly(), EndpointHelperType, Logger.LogLevel.Warn,
						"EndpointHelper.GetUsedPortsList(): Got ArgumentOutOfRangeException(This is a issue in the Framework or the network api of Windows 2003 Server): {0} ", aoorx);
				}
				catch (Exception x)
				{
					Logger.DoLog(Assembly.GetCallingAssembly(), EndpointHelperType, Logger.LogLevel.Warn,
						"EndpointHelper.GetUsedPortsList(): Got Exception: {0} ", x);
				}
				finally
				{
					// This runs on the thread that acquired the mutex, since Mutex ownership
					// belongs to a thread.
					ReleaseMutex(mutex);
				}
			}

            if (Logger.IsDebugEnabled)
            {
                var s = new StringBuilder(string.Format("Found {0} Ports:\n", portList.Count));
                foreach (var kvp in portList)
                {
                    s.AppendFormatSafeLine("Port: {0}: {1}", kvp.Key, kvp.Value);
                }
                Logger.DoLog(Assembly.GetCallingAssembly(), EndpointHelperType, $"GetUsedPortsList(): {s}");
            }
				
			return portList;
		}

	    /// <summary>
		/// Try and get more descriptive info about whether the port requested is in use. 
		/// This version gets info of port from endpoint URL.
		/// </summary>
		/// <returns></returns>
		public static string GetApplicationDetailsForUsedPort(string strEndpoint)
		{
			// This throws UriFormatException for a string that is not an absolute URI.
			var endPointUri = new Uri(strEndpoint);
			return GetApplicationDetailsForUsedPort(endPointUri.Port);
		}

		/// <summary>
		/// Try and get more descriptive info about whether the port requested is in use. 
		/// This version uses port number directly.
		/// </summary>
		/// <returns>A description of the process using the given port.</returns>
		public static string GetApplicationDetailsForUsedPort(int portNumber)
		{
			// This is returned when the port is not in the list, including when the list could not
			// be read.
			var description = "Unknown";
			var tcpConnections = GetUsedPortsList();

			if (tcpConnections.ContainsKey(portNumber))
			{
				description = string.Format("Name: [{0}], Details:[{1}]", tcpConnections[portNumber].ProcessName, tcpConnections[portNumber]);
			}

			return description;
		}

        #endregion

        #region Mutex
        
        /// <summary>
        /// Return a mutex that has be obtained for thread
        /// safety
        /// </summary>
        /// <returns>A mutex to be safely released when done.</returns>
        public static Mutex GetMutex(string mutexName = MutexName)
        {
            Mutex m = null;
            try
			{
				bool holdsMutex;

				// initiallyOwned takes effect only when this call creates the mutex. In that case
				// holdsMutex is true and the calling thread already owns it.
				m = new Mutex(true, mutexName, out holdsMutex);
				if (holdsMutex)
				{
					try
					{
						//we just created this Mutex, so we have to change it's security settings so
						//other users can use it later, then continue and return
						var sid = new SecurityIdentifier(WellKnownSidType.WorldSid, null);
						var rule = new MutexAccessRule(sid, MutexRights.FullControl, AccessControlType.Allow);
						MutexSecurity sec = m.GetAccessControl();
						sec.AddAccessRule(rule);
						m.SetAccessControl(sec);
					}
					catch (UnauthorizedAccessException uaex)
					{
						Logger.DoLog(Assembly.GetCallingAssembly(), EndpointHelperType, Logger.LogLevel.Error,
							"EndpointHelper.GetMutex(): Getting mutex Unauthorized exception on set security: " + uaex);
						// On any failure the handle is closed and null is returned. Callers must
						// accept null and then run without the cross-process lock.
						CloseMutex(m);
						return null;
					}
					catch (Exception x)
					{
						Logger.DoLog(Assembly.GetCallingAssembly(), EndpointHelperType, Logger.LogLevel.Error,
							"EndpointHelper.GetMutex(): Can not set security on new mutex;  returning null." + x);
						CloseMutex(m);
						return null;
					}
				}
				//someone else owns this mutex, wait for it to release so we take ownership
				else
				{
					try
					{
						// This blocks with no timeout until the current owner releases the mutex.
						m.WaitOne();
					}
					catch (AbandonedMutexException amex)
					{
						// An abandoned mutex still passes ownership to this thread, so the caller
						// goes on holding it.
						Logger.DoLog(Assembly.GetCallingAssembly(), EndpointHelperType,
							"EndpointHelper.GetMutex():  got an abandoned mutex exception.  This is normal and operations will continue.", amex);
					}
					catch (Exception ex)
					{
						Logger.DoLog(Assembly.GetCallingAssembly(), EndpointHelperType, "EndpointHelper.GetMutex():  WaitOne() got an exception;  returning null.", Logger.LogLevel.Error, ex);
						CloseMutex(m);
						return null;
					}
				}
			}
			catch (Exception ex)
			{
				Logger.DoLog(Assembly.GetCallingAssembly(), EndpointHelperType,
					"EndpointHelper.GetMutex(): Can not create mutex;  returning null.", Logger.LogLevel.Error, ex);
				CloseMutex(m);
				return null;
			}

			return m;
		}

		/// <summary>
		/// Releases the given mutex and closes it (will need to be obtained from GetMutex again).
		/// </summary>
        /// <param name="mutex"></param>
		public static void ReleaseMutex(Mutex mutex)
        {
            try
            {
                if (mutex != null)
                {
                    // This must run on the owning thread. Otherwise ReleaseMutex throws, the
                    // exception is logged, and Close is skipped.
                    mutex.ReleaseMutex();
                    // After Close, each GetMutex result serves exactly one acquire and release.
                    mutex.Close();
                }
            }
            catch (Exception ex)
            {
                Logger.DoLog(Assembly.GetCallingAssembly(), EndpointHelperType, "EndpointHelper.ReleaseMutex(): Can not release mutex on Exception.", Logger.LogLevel.Error, ex);
            }
        }

		#endregion

		/// <summary>
		/// Convenience method for checking if a given endpoint is available. 
		/// </summary>
		/// <param name="strEndpoint">The endpoint in question.</param>
		/// <param name="nPort">The TCP port number in question.</param>
		/// <returns>Whether the port is already in use.</returns>
		public static bool PortInUse(string strEndpoint, int nPort)
		{
			// Any port in the list counts as in use, including local ports of outgoing client
			// connections.
			bool portInUse = GetUsedPortsList().ContainsKey(nPort);
		
			if (!portInUse)
			{
		                Logger.DoLog(Assembly.GetCallingAssembly(), EndpointHelperType, "EndpointHelper.PortInUse(): *** Using port " + nPort.ToString() + " which was not found to be in use!");
			}
			else
			{
		                Logger.DoLog(Assembly.GetCallingAssembly(), EndpointHelperType, "EndpointHelper.PortInUse(): Not using port " + nPort.ToString() + " !");
			}

			return portInUse;
		}

		/// <summary>
		/// Adjust the endpoint if port sharing is enabled so that port sharing still works.
		/// </summary>
		/// <param name="strEndpoint">The endpoint URL string.</param>
		/// <returns>The new endpoint adjusted for TCP port sharing if being used.  Otherwise the original one passed in.</returns>
		public static string AdjustEndpointTcpPortSharing(string strEndpoint)
		{
			return AdjustEndpointTcpPortSharing(strEndpoint, TcpPortSharingEnabled);
		}
		
		/// <summary>
		/// Port sharing is being used, so make sure that the port is not in use by someone other than a port-sharing service.
		/// Also make sure that a non-port sharing client is not using a port being used for port-sharing.
		/// </summary>
        /// <param name="strEndpoint">The endpoint URL</param>
        /// <param name="portSharingEnabled">Whether to treat the endpoint as using TCP port sharing.</param>
        /// <returns>The URL endpoint string with adjusted port number.</returns>
		public static string AdjustEndpointTcpPortSharing(string strEndpoint, bool portSharingEnabled)
		{
			var endpoint = strEndpoint;
			var endPointUri = new Uri(strEndpoint);

		   // Only net.tcp endpoints get their port adjusted. Every endpoint still goes through
		   // host replacement, and replacement of IP hosts follows the sharing flag.
		   if (endPointUri.Scheme == Uri.UriSchemeNetTcp) 
		   {
				endpoint = GetNextAvailablePortEndpointString(strEndpoint, portSharingEnabled);
		   }

			return ReplaceLocalhost(endpoint, portSharingEnabled);
		}
		
		/// <summary>
		/// Wrapper for GetNextAvailablePortNumber simplifying usage by mimicking GetResponse URL.
		/// </summary>
		/// <returns>A URL string that should have an available TCP port number in it (if it is a TCP URL).</returns>
		public static string GetNextAvailablePortEndpointString(string strEndpoint)
		{
			var endPointUri = new Uri(strEndpoint);		

			// Port Sharing only used for TCP!
			if (endPointUri.Scheme == Uri.UriSchemeNetTcp)
			{
				return GetNextAvailablePortEndpointString(strEndpoint, TcpPortSharingEnabled);
			}
			else
			{
				return GetNextAvailablePortEndpointString(strEndpoint, false);
			}
		}
		
		/// <summary>
		/// Wrapper for GetNextAvailablePortNumber simplifying usage by mimicking GetResponse URL.
		/// </summary>
		/// <param name="strEndpoint">The endpoint URL</param>
		/// <param name="portSharingEnabled">Whether to treat the endpoint as using TCP port sharing.</param>
		/// <returns>A URL string that should have an available TCP port number in it (if it is a TCP URL).</returns>
		public static string GetNextAvailablePortEndpointString(string strEndpoint, bool portSharingEnabled)
		{
			var endPointUri = new Uri(strEndpoint);
			int curPort = endPointUri.Port;
			var scheme = endPointUri.Scheme;		// use scheme from endpoint URL
			
			// Sharing is honoured only for net.tcp. For any other scheme the port is searched as
			// if sharing were off. Both operands of & are evaluated.
			curPort = GetNextAvailablePortNumberInt(curPort, ((scheme == Uri.UriSchemeNetTcp) & portSharingEnabled) );
			
			return ReplacePort(strEndpoint, curPort);
		}
		        
        /// <summary>
        /// Replaces localhost or 127.0.0.1 with a fully qualified machine name
        /// </summary>
        public static EndpointAddress ReplaceLocalhost(EndpointAddress endpointAddress)
        {
            // The identity is carried over, and only the URI is rewritten. The global sharing flag
            // decides whether IP hosts are replaced.
            return new EndpointAddress(new Uri(ReplaceLocalhost(endpointAddress.ToString(), TcpPortSharingEnabled)), endpointAddress.Identity);
        }

        /// <summary>
        /// Replaces localhost or 127.0.0.1 with a fully qualified machine name
        /// </summary>
        public static Uri ReplaceLocalhost(Uri uri)
        {
            return new Uri(ReplaceLocalhost(uri.ToString(), TcpPortSharingEnabled));
        }
		
	    /// <summary>
	    /// Replaces localhost or 127.0.0.1 with a fully qualified machine name
	    /// </summary>
	    public static string ReplaceLocalhost(string strEndpointAddress)
	    {
	        // The global sharing flag decides whether IP hosts are replaced.
	        return ReplaceLocalhost(strEndpointAddress, TcpPortSharingEnabled);
	    }        

        /// <summary>
        /// Returns the non-loopback IP addresses of this machine.
        /// </summary>
        public static List<IPAddress> GetIpAddresses()
        {
            var ipAddresses = new List<IPAddress>();

            try
            {
                // DNS results can include IPv6 addresses; only loopback ones are dropped.
                var dnsEntry = Dns.GetHostEntry(Dns.GetHostName());
                ipAddresses.AddRange(dnsEntry.AddressList.Where(ip => !IPAddress.IsLoopback(ip)).ToList());
            }
            catch (Exception exc)
            {
                Logger.DoLog(Assembly.GetCallingAssembly(), EndpointHelperType, Logger.LogLevel.Warn, "GetIpAddresses(): Got exception {0}", exc);
            }

            try
            {
                // Interface addresses are limited to IPv4 on interfaces that are up, and are added
                // only if DNS did not already return them. Each source is queried on its own, so a
                // failure in one still leaves the other's results.
                foreach (var network in NetworkInterface.GetAllNetworkInterfaces())
                {
                    if (network.NetworkInterfaceType != NetworkInterfaceType.Loopback &&
                        network.OperationalStatus == OperationalStatus.Up)
                    {
                        foreach (var addrInfo in network.GetIPProperties().UnicastAddresses)
                        {
                            if (addrInfo.Address.AddressFamily == System.Net.Sockets.AddressFamily.InterNetwork)
                            {
                                if (!ipAddresses.Contains(addrInfo.Address))
                                    ipAddresses.Add(addrInfo.Address);
                            }
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                Logger.DoLog(Assembly.GetCallingAssembly(), EndpointHelperType, Logger.LogLevel.Warn, "GetIpAddresses(): Got exception {0}", exc);
            }

            return ipAddresses;
        }

        /// <summary>
        /// Returns the non-loopback IP addresses of this machine as strings.
        /// </summary>
        public static List<string> GetIpAddressStrings()
        {
            var addresses = GetIpAddresses();
            var addrStrings = new List<string>(addresses.Count);
            addrStrings.AddRange(addresses.Select(ip => ip.ToString()));
            return addrStrings;
        }
		
		/// <summary>
		/// Replaces localhost or 127.0.0.1 with a fully qualified machine name
		/// </summary>
		public static string ReplaceLocalhost(string strEndpointAddress, bool bReplaceLocalIpAddress)
		{
			// Null or empty input is returned unchanged.
			if ( string.IsNullOrEmpty(strEndpointAddress) )
			{
				return strEndpointAddress;
			}

			string replacedAddress = strEndpointAddress;
			UriBuilder ub = null;
			try 
			{    
				ub = new UriBuilder(strEndpointAddress);

				// The host name "localhost" is replaced in any letter case, whatever
				// bReplaceLocalIpAddress says. That flag governs only hosts given as IP addresses.
				if (ub.Host.ToLowerInvariant() == "localhost")
				{
					// Because: http://msdn2.microsoft.com/en-us/library/0k2yhsw8.aspx
					if (!string.IsNullOrEmpty(FullyQualifiedMachineName) && strEndpointAddress.ToLowerInvariant().StartsWith("net.pipe"))
					{
						ub.Host = FullyQualifiedMachineName;
						replacedAddress = ub.ToString();
	
					}
					else if (!string.IsNullOrEmpty(MachineName))
					{
						ub.Host = MachineName;
						replacedAddress = ub.ToString();
					}
				}
				else
				{
					// See if it is a loopback address in case localhost is not used 
                    IPAddress ip;
					if (bReplaceLocalIpAddress && IPAddress.TryParse(ub.Host, out ip) )
					{
						if (IPAddress.IsLoopback(ip))
						{
							// Because: http://msdn2.microsoft.com/en-us/library/0k2yhsw8.aspx
							if (!string.IsNullOrEmpty(FullyQualifiedMachineName) &&
							    strEndpointAddress.ToLowerInvariant().StartsWith("net.pipe"))
							{
								ub.Host = FullyQualifiedMachineName;
								replacedAddress = ub.ToString();

							}
							else if (!string.IsNullOrEmpty(MachineName))
							{
								ub.Host = MachineName;
								replacedAddress = ub.ToString();
							}
						}
						else 
						{
                            // A host equal to one of this machine's own addresses is also
                            // rewritten to the machine name. Each call queries DNS and the network
                            // interfaces again.
                            foreach (var address in GetIpAddresses())	// check for current ip addresses
							{
								if (ip.Equals(address))
								{
									// Because: http://msdn2.microsoft.com/en-us/library/0k2yhsw8.aspx
									if (!string.IsNullOrEmpty(FullyQualifiedMachineName) &&
									    strEndpointAddress.ToLowerInvariant().StartsWith("net.pipe"))
									{
										ub.Host = FullyQualifiedMachineName;
										replacedAddress = ub.ToString();

									}
									else if (!string.IsNullOrEmpty(MachineName))
									{
										ub.Host = MachineName;
										replacedAddress = ub.ToString();
									}
									break;
								}
							}
						}
					}
				}
			}
			catch (Exception ex)
			{
						// An address UriBuilder cannot parse is logged and returned unchanged.
						Logger.DoLog(Assembly.GetCallingAssembly(), EndpointHelperType, Logger.LogLevel.Warn, 
									"ReplaceLocalhost() Got exception: {0}", ex);
			}

		   return replacedAddress;
		}
	}
}
