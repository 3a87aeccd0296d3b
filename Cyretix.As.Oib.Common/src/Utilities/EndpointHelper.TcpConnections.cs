using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Security;
using System.Net.Sockets;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Security.Cryptography.X509Certificates;
using System.ServiceModel;
using System.ServiceModel.Description;
using System.Text;

using Cyretix.As.Oib.Common.Proxy.Logging;

using Newtonsoft.Json;

namespace Cyretix.As.Oib.Common.Utilities
{
	/// <summary>
	/// This class has lots of stuff able to parse configuration data in app.config. Makes implementing client/server
	/// for wcf less complicated. Gets tcp/ip data of local server. 
	/// Contains the client status port configured in the GetClientStatusPort() method which is also used by the framework to get it.
	/// </summary>
	public partial class EndpointHelper
	{
		/// <summary>
		/// Type object for this class
		/// </summary>
		private static readonly Type EndpointHelperType = typeof (EndpointHelper);

		/// <summary>
		/// the port number of the client status endpoint that the IIS gateway is configured to know
		/// </summary>
		private static int s_clientStatusGatewayPort = -1;

		/// <summary>
		/// Indicates if the configuration section is available in the config file.
		/// </summary>
		private static bool s_configAvailable = true;

		/// <summary>
		/// the local core TCP port
		/// </summary>
		private static int s_coreTcpPort = -1;

		private static readonly object LockObj = new object();

		/// <summary>
		/// Friendly Host Name Mapping dictionary
		/// </summary>
		private static readonly ConcurrentDictionary<string, string> FriendlyNames = new ConcurrentDictionary<string, string>();

		/// <summary>
		/// Creates a <see cref="NetTcpBinding"/> according to the parameters given
		/// </summary>
		/// <param name="parameters">the configuration parameters</param>
		/// <returns>the requested binding</returns>
		public static NetTcpBinding CreateNetTcpBinding(BindingParameters parameters)
		{
			// The binding takes buffer, size, backlog, port sharing and transfer mode from the
			// parameters, but its own timeouts are fixed here; the timeout properties on
			// BindingParameters are not read by this method.
			var nbinding = new NetTcpBinding
			{
				HostNameComparisonMode = HostNameComparisonMode.StrongWildcard,
				PortSharingEnabled = parameters.TcpPortSharingEnabled,
				TransactionFlow = parameters.TransactionFlowEnabled,
				ListenBacklog = parameters.TcpListenBacklogSize,
				MaxBufferPoolSize = parameters.MaxBufferPoolSize,
				MaxBufferSize = parameters.MaxBufferSize,
				MaxReceivedMessageSize = parameters.MaxReceivedMessageSize,
				TransferMode = parameters.TcpTransferMode,
                
				ReceiveTimeout = TimeSpan.MaxValue,
				OpenTimeout = new TimeSpan(0, 1, 0, 0),
				CloseTimeout = new TimeSpan(0, 1, 0, 0),
				SendTimeout = new TimeSpan(0, 1, 0, 0),
				ReaderQuotas =
				{
					MaxArrayLength = 1100000000,
					MaxBytesPerRead = 2100000000,
					MaxDepth = 20002,
					MaxNameTableCharCount = 1230000000,
					MaxStringContentLength = 100000099
				},
				MaxConnections = 1000
			};
			// Mono's NetTcpBinding has no reliable session: the property is null there.
			if (nbinding.ReliableSession != null)
			{
				nbinding.ReliableSession.Enabled = parameters.Reliable;
				nbinding.ReliableSession.Ordered = true;
			}

            // Security is on only when BindingParameters.SecurityEnabled is set, which its
            // constructor derives from an endpoint address ending in "secure".
            if (parameters.SecurityEnabled)
			{
				nbinding.Security.Mode = SecurityMode.Transport;
				nbinding.Security.Transport.ProtectionLevel = ProtectionLevel.EncryptAndSign;
				// Client certificates are demanded only when certificate parameters exist and have
				// UseCertificate set; a null ClientCertificateParameters gives transport security
				// with no client credential.
				nbinding.Security.Transport.ClientCredentialType = parameters.ClientCertificateParameters != null && parameters.ClientCertificateParameters.UseCertificate
					? TcpClientCredentialType.Certificate
					: TcpClientCredentialType.None;
			}
			else
			{
				nbinding.Security.Mode = SecurityMode.None;
			}

			// This is set after the initializer, so it overrides any inactivity timeout from the
			// parameters: a server binding gets Int32.MaxValue milliseconds (about 24.8 days) and
			// a client binding gets 20 minutes.
			if (nbinding.ReliableSession != null)
				nbinding.ReliableSession.InactivityTimeout = !parameters.IsBindingForClient ? TimeSpan.FromMilliseconds(Int32.MaxValue) : TimeSpan.FromMinutes(20.0);

			return nbinding;
		}


		/// <summary>
		/// Gets the client certificate store name from the config section.
		/// </summary>
		/// <param name="prepender">the prefix id</param>
		/// <returns>the client certificate store name</returns>
		protected static StoreName GetClientCertificateStoreName(string prepender)
		{
			// A missing or unparsable setting yields null and falls back to the central value; any
			// parsed value, including the enum's zero member, is used as it is.
			var sn = GetAppSettingEnumNull<StoreName>(prepender + ".ClientCertificateStoreName");
			return sn == null ? CentralClientCertificateStoreName : sn.GetValueOrDefault();
		}

		/// <summary>
		/// Gets the client certificate value from the config section.
		/// </summary>
		/// <param name="prepender">the prefix id</param>
		/// <returns>the client certificate value</returns>
		protected static string GetClientCertificateValue(string prepender)
		{
			// An empty string counts the same as a missing setting and falls back to the central
			// find value.
			var sn = GetAppSettingStringNull(prepender + ".ClientCertificateValue");
			return string.IsNullOrEmpty(sn) ? CentralClientCertificateValue : sn;
		}

		/// <summary>
		/// Gets the client certificate store location from the config section.
		/// </summary>
		/// <param name="prepender">the prefix id</param>
		/// <returns>the client certificate store location</returns>
		protected static StoreLocation GetClientCertificateStoreLocation(string prepender)
		{
			var sn = GetAppSettingEnumNull<StoreLocation>(prepender + ".ClientCertificateStoreLocation");
			return sn == null ? CentralClientCertificateStoreLocation : sn.GetValueOrDefault();
		}

		/// <summary>
		/// Gets the client certificate X509 find type from the config section.
		/// </summary>
		/// <param name="prepender">the prefix id</param>
		/// <returns>the client certificate X509 find type</returns>
		protected static X509FindType GetClientCertificateX509FindType(string prepender)
		{
			var sn = GetAppSettingEnumNull<X509FindType>(prepender + ".ClientCertificateX509FindType");
			return sn == null ? CentralClientCertificateX509FindType : sn.GetValueOrDefault();
		}


		/// <summary>
		/// These values are the fallbacks used by the client certificate getters above whenever the
		/// per-prefix settings are absent.
		/// </summary>
		public static void SetCentralCertificateForClientAuthentication(StoreLocation storeLocation, X509FindType findType, StoreName storeName, string findValue)
		{
			CentralClientCertificateStoreLocation = storeLocation;
			CentralClientCertificateX509FindType = findType;
			CentralClientCertificateStoreName = storeName;
			CentralClientCertificateValue = findValue;
		}

		/// <summary>
		/// Gets the callback certificate's find value.
		/// </summary>
		/// <param name="prepender">the unique prefix</param>
		/// <returns>the callback certificate's find value</returns>
		protected static string GetCallbackCertificateValue(string prepender)
		{
			// An empty value falls back to the central callback find value, the same way a missing
			// one does.
			var v = GetAppSettingStringNull(prepender + ".CallbackCertificateValue");
			return string.IsNullOrEmpty(v) ? CentralCallbackCertificateValue : v;
		}

		/// <summary>
		/// Gets the callback certificate's store location
		/// </summary>
		/// <param name="prepender">the unique prefix</param>
		/// <returns>the callback certificate's store location</returns>
		protected static StoreLocation GetCallbackCertificateStoreLocation(string prepender)
		{
			var v = GetAppSettingEnumNull<StoreLocation>(prepender + ".CallbackCertificateStoreLocation");
			return v == null ? CentralCallbackCertificateStoreLocation : v.GetValueOrDefault();
		}

		/// <summary>
		/// Gets the callback certificate's X509 find type
		/// </summary>
		/// <param name="prepender">the unique prefix</param>
		/// <returns>the callback certificate's X509 find type</returns>
		protected static X509FindType GetCallbackCertificateX509FindType(string prepender)
		{
			var v = GetAppSettingEnumNull<X509FindType>(prepender + ".CallbackCertificateX509FindType");
			return v == null ? CentralCallbackCertificateX509FindType : v.GetValueOrDefault();
		}

		/// <summary>
		/// Gets the callback certificate's store name
		/// </summary>
		/// <param name="prepender">the unique prefix</param>
		/// <returns>the callback certificate's store name</returns>
		protected static StoreName GetCallbackCertificateStoreName(string prepender)
		{
			var v = GetAppSettingEnumNull<StoreName>(prepender + ".CallbackCertificateStoreName");
			return v == null ? CentralCallbackCertificateStoreName : v.GetValueOrDefault();
		}
		/// <summary>
		/// Class describing a TCP/IP connection
		/// </summary>
		public class TcpConnection
		{
			/// <summary>
			/// Connection states
			/// </summary>
			public enum ConnectionState
			{
				/// <summary>
				/// No state
				/// </summary>
				NoError = 0,

				/// <summary>
				/// Connection is closed
				/// </summary>
				Closed = 1,

				/// <summary>
				/// Listening for incoming connections
				/// </summary>
				Listen = 2,

				/// <summary>
				/// Establishing a connection
				/// </summary>
				SynSent = 3,

				/// <summary>
				/// A connection request was received
				/// </summary>
				SynReceived = 4,

				/// <summary>
				/// The connection was established
				/// </summary>
				Established = 5,

				/// <summary>
				/// Sent connection exit request
				/// </summary>
				FinWait1 = 6,

				/// <summary>
				/// Waiting for the remote connection termination request
				/// </summary>
				FinWait2 = 7,

				/// <summary>
				/// The remaining members follow the same numbering as the Windows TCP state values,
				/// so a raw state read from the table casts straight into this enum.
				/// </summary>
				CloseWait = 8,

				Closing = 9,

				LastAck = 10,

				TimeWait = 11,

				DeleteTcp = 12
			}

			/// <summary>
			/// Local endpoint
			/// </summary>
			public IPEndPoint LocalEP;

			/// <summary>
			/// Id of the process owning the connection
			/// </summary>
			public int ProcessId = -1;
			/// <summary>
			/// A null name means it has not been looked up yet; ProcessName fills it in lazily from
			/// ProcessId.
			/// </summary>
			private string m_ProcessName;

			/// <summary>
			/// Local port number
			/// </summary>
			public int PortNumber;

			/// <summary>
			/// Remote port number
			/// </summary>
			public int RemotePortNumber;

			/// <summary>
			/// Remote endpoint
			/// </summary>
			public IPEndPoint RemoteEP;

			/// <summary>
			/// List of remote endpoints
			/// </summary>
			public List<IPEndPoint> RemoteEndpoints = new List<IPEndPoint>();

			/// <summary>
			/// Connection state
			/// </summary>
			public ConnectionState State;

			/// <summary>
			/// Initializes a new instance of the <see cref="TcpConnection"/> class.
			/// </summary>
			/// <param name="tcpRow">IPv4 table structure</param>
			internal TcpConnection(MIB_TCPROW_OWNER_PID tcpRow)
			{
				try
				{
					PortNumber = tcpRow.LocalPort;
					// The raw row state is cast directly, so an unknown value becomes an unnamed
					// enum member rather than an error.
					State = (ConnectionState) (int) tcpRow.state;
					ProcessId = tcpRow.owningPid;
					RemotePortNumber = tcpRow.RemotePort;
					LocalEP = new IPEndPoint(tcpRow.localAddr, PortNumber);
					var itsEP = new IPEndPoint(tcpRow.remoteAddr, RemotePortNumber);

					// An all-zero remote address and port means there is no peer, for example on a
					// listener, so no remote endpoint is recorded.
					if (!EmptyEndpoint.Equals(itsEP))
					{
						RemoteEP = itsEP;
						RemoteEndpoints.Add(RemoteEP);
					}
				}
				catch (Exception e)
				{
					// A failure while reading the row is logged and swallowed, which leaves a
					// partly filled object; port 0 rows are later skipped by GetTcpExTable.
					Logger.DoLog(Logger.LogLevel.Warn, "TcpConnection() constructor got exception: " + e, new object[0]);
				}
			}

			/// <summary>
			/// Initializes a new instance of the <see cref="TcpConnection"/> class.
			/// </summary>
			/// <param name="strProcessName">Name of the process as given in the TPS table</param>
			internal TcpConnection(string strProcessName)
			{
				m_ProcessName = strProcessName;
			}

			/// <summary>
			/// Returns the process for the connection
			/// </summary>
			public string ProcessName
			{
				get
				{
					if (m_ProcessName == null)
					{
						try
						{
							// The name is set to empty before the lookup so that a process which
							// cannot be found is not looked up again on the next call.
							m_ProcessName = string.Empty;
							var theProcess = Process.GetProcessById(ProcessId);
							m_ProcessName = theProcess.ProcessName;
						}
						catch (Exception e)
						{
							Logger.DoLog(Assembly.GetCallingAssembly(), EndpointHelperType, string.Format("TcpConnection.ProcessName getter of {0} got exception: ", PortNumber) + e,
								new object[0]);
						}
					}

					return m_ProcessName;
				}
			}

			public bool IsUsedByTcpPortSharingService
			{
				// Ports owned by the WCF port sharing host process are recognised by its process
				// name.
				get { return ProcessName.ToLowerInvariant().Contains("smsvchost"); }
			}

			/// <summary>
			/// Overrides the ToString() method in this class
			/// </summary>
			/// <returns>Retunrs string representation for data in this class</returns>
			public override string ToString()
			{
				var strDescription = new StringBuilder();

				try
				{
					// Objects created from a process name keep ProcessId at -1 and are shown by
					// port and name only.
					if (ProcessId != -1)
					{
						strDescription.AppendFormatSafe("PortNumber: '{0}'", PortNumber);
						strDescription.AppendFormatSafe(", ProcessId: '{0}'", ProcessId);
						strDescription.AppendFormatSafe(", State: '{0}'", State);

						if (RemoteEndpoints.Count > 0)
						{
							if (RemoteEndpoints.Count > 1)
							{
								strDescription.AppendFormatSafe(", {0} RemoteEndpoints:", RemoteEndpoints.Count);

								for (int nCntr = 0; nCntr < RemoteEndpoints.Count; nCntr++)
								{
									var itsEndpoint = RemoteEndpoints[nCntr];
									strDescription.AppendFormatSafe("{0}", itsEndpoint);

									if (nCntr < (RemoteEndpoints.Count - 1))
									{
										strDescription.Append(", ");
									}
								}
							}
							else
							{
								strDescription.AppendFormatSafe(", RemoteEndpoint: {0}", RemoteEndpoints[0]);
							}
						}
					}
					else
					{
						strDescription.AppendFormatSafe("PortNumber: '{0}'", PortNumber);
						strDescription.AppendFormatSafe(", ProcessName: '{0}'", m_ProcessName);
					}
				}
				catch
				{
				}

				return strDescription.ToString();
			}

			/// <summary>
			/// Add a remote endpoint
			/// </summary>
			/// <param name="endpoint">Remote endpoint to add</param>
			internal void AddRemoteEndpoint(IPEndPoint endpoint)
			{
				// Empty peers are ignored; RemoteEP keeps the first real peer and the list holds
				// each distinct peer only once.
				if (endpoint == null || EmptyEndpoint.Equals(endpoint))
				{
					return;
				}

				if (RemoteEP == null)
				{
					RemoteEP = endpoint;
				}

				if (!RemoteEndpoints.Contains(endpoint))
				{
					RemoteEndpoints.Add(endpoint);
				}
			}

			/// <summary>
			/// Used for comparison to see if an IP endpoint is truly empty (Manged code gets it wrong)
			/// </summary>
			private static readonly IPEndPoint EmptyEndpoint = new IPEndPoint(0, 0);
		}

		/// <summary>
		/// Class containing some helper methods for reading TCP table data
		/// </summary>
		internal static class Utils
		{
			/// <summary>
			/// No error code
			/// </summary>
			internal const int NO_ERROR = 0;

			/// <summary>
			/// Insufficient buffer to hold the IP address data
			/// </summary>
			internal const int INSUFFICIENT_BUFFER = 122;

			/// <summary>
			/// Reads a little-endian integer from a buffer
			/// </summary>
			/// <param name="buffer">Buffer to read from</param>
			/// <param name="nOffset">Offset in the buffer to start reading from</param>
			/// <returns>The integer read</returns>
			internal static int BufferToInt(byte[] buffer, ref int nOffset)
			{
				// Example: the bytes 0x10 0x27 0x00 0x00 give 0x2710, which is 10000.
				int ret = (buffer[nOffset]) + (buffer[nOffset + 1] << 8) + (buffer[nOffset + 2] << 16) + (buffer[nOffset + 3] << 24);
				nOffset += 4;
				return ret;
			}

			/// <summary>
			/// Reads an IP endpoint from a byte buffer
			/// </summary>
			/// <param name="buffer">Buffer to read IP endpoint from</param>
			/// <param name="nOffset">Offset in the buffer to start reading from</param>
			/// <param name="isRemote">is the address in the buffer a remote endpoint?</param>
			/// <returns>A new IPEndPoint object</returns>
			internal static IPEndPoint BufferToIpEndPoint(byte[] buffer, ref int nOffset, bool isRemote)
			{
				// The address is read as a little-endian 32-bit value and masked to stay positive
				// for the long IPEndPoint constructor.
				long lAddr = (((buffer[nOffset + 3] << 24) | (buffer[nOffset + 2] << 16) | (buffer[nOffset + 1] << 8) | (buffer[nOffset])) & 0xFFFFFFFFL);
				nOffset += 4;

				// The port's first two bytes are in network order, so 0x07 0xD0 gives 2000; a
				// remote endpoint with a zero address gets port 0.
				int nPort = (isRemote && (lAddr == 0)) ? 0 : (((buffer[nOffset]) << 8) + (buffer[nOffset + 1]) + ((buffer[nOffset + 2]) << 24) + ((buffer[nOffset + 3]) << 16));
				// Anything outside 0..65535 would make the IPEndPoint constructor throw, so it is
				// clamped to 0.
				if ((nPort > 0xFFFF) || (nPort < 0))
				{
					nPort = 0;
				}

				nOffset += 4;

				return new IPEndPoint(lAddr, nPort);
			}

			/// <summary>
			/// Compare IP endpoints
			/// </summary>
			/// <param name="first">First endpoint to compare</param>
			/// <param name="second">Second endpoint to compare</param>
			/// <returns>The first non-zero difference of the address bytes, otherwise the difference of the ports</returns>
			internal static int CompareIpEndPoints(IPEndPoint first, IPEndPoint second)
			{
				byte[] v1 = first.Address.GetAddressBytes();
				byte[] v2 = second.Address.GetAddressBytes();

				// This assumes both addresses have the same byte length; comparing an IPv4 address
				// with an IPv6 one can index past the shorter array.
				for (int nCntr = 0; nCntr < v1.Length; nCntr++)
				{
					int nDiff = v1[nCntr] - v2[nCntr];
					if (nDiff != 0)
					{
						return nDiff;
					}
				}

				int n2 = first.Port - second.Port;
				if (n2 != 0)
				{
					return n2;
				}

				return 0;
			}
		}

		/// <summary>
		/// Row structure returned from GetExtendedTcpTable (IPv4)
		/// </summary>
		/// <remarks>
		/// 1798/3880. Fix to TCP_ROW_OWNER_PID structure has wrong type declarations for localPort and remotePort
		/// https://connect.microsoft.com/VisualStudio/feedback/details/477563/1798-3880-fix-to-tcp-row-owner-pid-structure-has-wrong-type-declarations-for-localport-and-remoteport
		/// Description:
		/// -----------------
		/// TCP_ROW_OWNER_PID structure is defined in tcpable.h header file as multiple array of ULONG data type. 
		/// However, the following TCP_ROW_OWNER_PID structure definition for managed code uses arrays of BYTE type.
		/// [StructLayout(LayoutKind.Sequential)]
		/// internal struct TCP_ROW_OWNER_PID { 
		///  public TcpState state;
		///  public uint localAddr;
		///  [MarshalAs(UnmanagedType.ByValArray, SizeConst=4)] public byte[] localPort;
		///  public uint remoteAddr;
		///  [MarshalAs(UnmanagedType.ByValArray, SizeConst=4)] public byte[] remotePort;
		///  public uint owningPid;
		/// }
		/// 
		/// It causes wrong port number when you convert it to byte array using Array.Copy API.
		/// To ensure correct sizes of data types used in managed code the following types and declaration are used instead:
		///public struct TCP_ROW_OWNER_PID
		///{ public TcpState state;
		///  public uint localAddr;
		///  public uint localPort;
		///  public uint remoteAddr;
		///  public uint remotePort;
		///  public uint owningPid;
		/// }
		/// </remarks>
		/// <since>4.0.0</since>
		internal struct MIB_TCPROW_OWNER_PID
		{
			/// <summary>
			/// State structure for the connection
			/// </summary>
			internal uint state;
			/// <summary>
			/// Local IPV4 address
			/// </summary>
			internal uint localAddr;
			/// <summary>
			/// First byte for local port. There are four byte addresses for the local port
			/// </summary>
			internal byte localPort1;
			/// <summary>
			/// Second byte for local port. There are four byte addresses for the local port
			/// </summary>
			internal byte localPort2;
			/// <summary>
			/// Third byte for local port. There are four byte addresses for the local port
			/// </summary>
			internal byte localPort3;
			/// <summary>
			/// Fourth byte for local port. There are four byte addresses for the local port
			/// </summary>
			internal byte localPort4;
			/// <summary>
			/// Remote address for the connection
			/// </summary>
			internal uint remoteAddr;
			/// <summary>
			/// First byte for the remote port. There are four byte addresses for the remote port
			/// </summary>
			internal byte remotePort1;
			/// <summary>
			/// Second byte for the remote port. There are four byte addresses for the remote port
			/// </summary>
			internal byte remotePort2;
			/// <summary>
			/// Third byte for the remote port. There are four byte addresses for the remote port
			/// </summary>
			internal byte remotePort3;
			/// <summary>
			/// Fourth byte for the remote port. There are four byte addresses for the remote port
			/// </summary>
			internal byte remotePort4;
			/// <summary>
			/// Id for the process owning this connection
			/// </summary>
			internal int owningPid;

			/// <summary>
			/// Returns the Port from the current structure instance
			/// </summary>
			internal ushort LocalPort
			{
				// The port bytes are in network order, so they are swapped for little-endian
				// BitConverter: bytes 0x07 0xD0 become 2000.
				get { return BitConverter.ToUInt16(new[] {localPort2, localPort1}, 0); }
			}

			/// <summary>
			/// Returns the Remote Port from the current structure instance
			/// </summary>
			internal ushort RemotePort
			{
				get { return BitConverter.ToUInt16(new[] {remotePort2, remotePort1}, 0); }
			}

			/// <summary>
			/// Custom Local Endpoint property to avoid mis-translated addresses and ports from endpoints to byte arrays
			/// </summary>
			internal IPEndPoint LocalEndpoint
			{
				get { return new IPEndPoint(localAddr, LocalPort); }
			}

			/// <summary>
			/// Custom Remote Endpoint property to avoid mis-translated addresses and ports from endpoints to byte arrays
			/// </summary>
			internal IPEndPoint RemoteEndpoint
			{
				get { return new IPEndPoint(remoteAddr, RemotePort); }
			}
		}

		/// <summary>
		/// Header of the table returned by GetExtendedTcpTable; the rows follow the entry count.
		/// 
		/// Structure which holds the associativity between an IPv4 endpoint and an owning PID
		/// </summary>
		/// <since>4.0.0</since>
		internal struct MIB_TCPTABLE_OWNER_PID
		{
			/// <summary>
			/// Number of items in the structure
			/// </summary>
			public uint dwNumEntries;

			/// <summary>
			/// Table data
			/// </summary>
			private readonly MIB_TCPROW_OWNER_PID table;
		}

		/// <summary>
		/// Type of table requested from <see cref="EndpointHelper.GetExtendedTcpTable"/>.
		/// </summary>
		internal enum TCP_TABLE_CLASS
		{
			/// <summary>
			/// The order of these members must match the native enumeration values, because the
			/// value is passed to the native call as a number.
			/// </summary>
			TCP_TABLE_BASIC_LISTENER,
			TCP_TABLE_BASIC_CONNECTIONS,
			TCP_TABLE_BASIC_ALL,
			TCP_TABLE_OWNER_PID_LISTENER,
			TCP_TABLE_OWNER_PID_CONNECTIONS,
			TCP_TABLE_OWNER_PID_ALL,
			TCP_TABLE_OWNER_MODULE_LISTENER,
			TCP_TABLE_OWNER_MODULE_CONNECTIONS,
			TCP_TABLE_OWNER_MODULE_ALL
		}

		/// <summary>
		/// Reads the IPv4 TCP connection table and maps each local port to its connection and owning process
		/// </summary>
		/// <returns>A sorted dictionary in which the integer is the local port and the TcpConnection describes the connection on that port</returns>
		private static SortedDictionary<int, TcpConnection> GetTcpExTable()
		{
			var itsDict = new SortedDictionary<int, TcpConnection>();
			var buffer = IntPtr.Zero;

			try
			{
				// how much memory do we need?
				int size = 0;
				// The first call passes a null buffer with size 0 only to learn the needed size;
				// 122 (insufficient buffer) is the expected result.
				uint ret = GetExtendedTcpTable(buffer, ref size, true, 2, TCP_TABLE_CLASS.TCP_TABLE_OWNER_PID_ALL, 0);
				switch (ret)
				{
					case Utils.NO_ERROR: // This being the classic result
					// The table can grow between the two calls, in which case the second call
					// fails and an empty dictionary is returned.
					case Utils.INSUFFICIENT_BUFFER: // This is needed to determine true size of struct
						// allocate the memory
						buffer = Marshal.AllocHGlobal(size);

						// read the table
						ret = GetExtendedTcpTable(buffer, ref size, true, 2, TCP_TABLE_CLASS.TCP_TABLE_OWNER_PID_ALL, 0);

						if (ret != Utils.NO_ERROR)
						{
							Logger.DoLog("GetTcpExTable returning empty list. GetExtendedTcpTable returned result: {0}, res", new object[0]);
							return itsDict;
						}

						//unmarshall manually
						var tcpRowTable = (MIB_TCPTABLE_OWNER_PID) Marshal.PtrToStructure(buffer, typeof (MIB_TCPTABLE_OWNER_PID));
						// The rows start straight after the 4-byte entry count.
						IntPtr ptrTcpTable = (IntPtr) ((long) buffer + Marshal.SizeOf(tcpRowTable.dwNumEntries));
						Trace.WriteLine(string.Format("GetTcpExTable returned {0} Entries", tcpRowTable.dwNumEntries));

						for (int i = 0; i < (long) (ulong) tcpRowTable.dwNumEntries; i++)
						{
							var tcpRow = ((MIB_TCPROW_OWNER_PID) Marshal.PtrToStructure(ptrTcpTable, typeof (MIB_TCPROW_OWNER_PID)));
							TcpConnection newConnection = new TcpConnection(tcpRow);

							// Rows with local port 0 are dropped, which includes rows whose
							// construction threw.
							if (newConnection.PortNumber > 0)
							{
								TcpConnection orgConnection;
								// Several rows can share a local port, such as a listener and its
								// accepted connections; they are merged into the first entry for
								// that port.
								if (!itsDict.TryGetValue(newConnection.PortNumber, out orgConnection))
								{
									itsDict.Add(newConnection.PortNumber, newConnection);
								}
								else
								{
									// A real owning process replaces a PID of 0 that was recorded
									// first; a second, different process is only logged and not
									// stored.
									if ((orgConnection.ProcessId == 0) && (newConnection.ProcessId > 0))
									{
										orgConnection.ProcessId = newConnection.ProcessId;
									}
									else if ((newConnection.ProcessId > 0) && (newConnection.ProcessId != orgConnection.ProcessId))
									{
										Logger.DoLog("Trying to add another entry for Port {0}: RemotePort: {1}, PID: {2}", newConnection.PortNumber, newConnection.RemotePortNumber,
											newConnection.ProcessId);
										Logger.DoLog("This is the original added one Port {0}: RemotePort: {1}, PID: {2}", newConnection.PortNumber, orgConnection.RemotePortNumber,
											orgConnection.ProcessId);
									}

									orgConnection.AddRemoteEndpoint(newConnection.RemoteEP);
								}
							}

							// Each step advances by one marshalled row (24 bytes) to reach the
							// next entry.
							ptrTcpTable = (IntPtr) ((long) ptrTcpTable + Marshal.SizeOf(tcpRow));
						}

						break;
					default:
						Logger.DoLog("GetTcpExTable returning empty list. GetExtendedTcpTable returned result: {0}, res", new object[0]);
						return itsDict;
				}
			}
			catch (ArgumentOutOfRangeException aoore)
			{
				Logger.DoLog(Assembly.GetCallingAssembly(), EndpointHelperType, Logger.LogLevel.Warn,
					"EndpointHelper.GetTcpExTable(): Got ArgumentOutOfRangeException(This is a issue in the Framework or the network api of Windows 2003 Server): {0} ", aoore);
			}
			catch (Exception e)
			{
				Logger.DoLog(Assembly.GetCallingAssembly(), EndpointHelperType, Logger.LogLevel.Warn, "EndpointHelper.GetTcpExTable(): Got Exception: {0} ", e);
			}
			finally
			{
				// FreeHGlobal accepts IntPtr.Zero, so this is also run on the paths where nothing
				// was allocated.
				Marshal.FreeHGlobal(buffer);
			}

			return itsDict;
		}
		#region Nested type: DiscoveryDescription

		/// <summary>
		/// Encapsulate an annoucement such as a server going online/offline or finding services
		/// </summary>
		public class DiscoveryDescription
		{
			/// <summary>
			/// The endpoint to use for WCF
			/// </summary>
			public string Endpoint;

			/// <summary>
			/// The unique ID of the service
			/// </summary>
			public string Id;

			/// <summary>
			/// The topic of the discovery service
			/// </summary>
			public string Topic;

			/// <summary>
			/// Initializes a new instance of the <see cref="DiscoveryDescription"/> class.
			/// </summary>
			/// <param name="strEndpoint">endpoint to store</param>
			/// <param name="strId">id to store</param>
			/// <param name="strTopic">topic to store</param>
			public DiscoveryDescription(string strEndpoint, string strId, string strTopic)
			{
				Endpoint = strEndpoint;
				Id = strId;
				Topic = strTopic;
			}

			/// <summary>
			/// Returns the string representation of this object
			/// </summary>
			/// <returns>the string representation of this object</returns>
			public override string ToString()
			{
				var strDescription = new StringBuilder();

				try
				{
					strDescription.AppendFormatSafe("Topic: '{0}',", Topic);
					strDescription.AppendFormatSafe(" Id: '{0}',", Id);
					strDescription.AppendFormatSafe(" Endpoint: '{0}',", Endpoint);
				}
				catch
				{
				}

				return strDescription.ToString();
			}
		}

		#endregion
	}
}
