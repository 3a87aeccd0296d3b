using System;
using System.ServiceModel;
using System.ServiceModel.Channels;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.SiplaceSetupCenter.Proxy
{
	/// <summary>
	///   Class to save you from constant recompilation during deployment-- instead, change the properties that are used to imitate the App.Config file!<br/>
	/// In addition this class can also create bindings whose settings depend on the endpoint name.
	///   
	///   Hint: All methods or properties with the The GetAppSetting prefix are provided by the base class.
	/// </summary>
	internal class ProxyEndpointHelper : EndpointHelper
	{
		#region CONSTRUCTOR

		#endregion CONSTRUCTOR


		#region FIELDS

		/// <summary>
		/// Empty string and -1 mark a value not yet read, and the getters then load it from the app
		/// settings. Setting a property back to one of these values makes the next read load the
		/// configuration again.
		/// </summary>
		private static string s_coreName = string.Empty;
		private static string s_callbackEndpoint = string.Empty;
		private static int s_callbackPort = -1;
		private static int s_corePort = -1;

		// name the global service endpoint
		private static string s_globalServiceEndpoint;
		// use core tcp endpoint
		private static bool? s_useCoreTcpEndpoint;
		// use callback tcp endpoint
		private static bool? s_useCallbackTcpEndpoint;

		/// <summary>
		/// TimeSpan.Zero marks a timeout not yet read, so a zero timeout is never kept. Assigning
		/// it makes the next read fall back to the configured or default value.
		/// </summary>
		private static TimeSpan s_receiveTimeout = TimeSpan.Zero;
		private static TimeSpan s_openTimeout = TimeSpan.Zero;
		private static TimeSpan s_closeTimeout = TimeSpan.Zero;
		private static TimeSpan s_sendTimeout = TimeSpan.Zero;

		#endregion FIELDS


		/// <summary>
		///   Entry point for other libraries and programs to create Communication Channels.
		/// </summary>
		internal static ChannelFactory<T> GetChannelFactory<T>(string strName, string strAppender)
		{
			// The timeouts go in close, open, receive, send order. All four are TimeSpan, so a
			// swapped order would still compile.
			ChannelFactory<T> cChannelFactory = EndpointHelper.GetChannelFactoryInternal<T>(strName, GlobalServiceEndpoint, false, CloseTimeout, OpenTimeout, ReceiveTimeout, SendTimeout);
			return cChannelFactory;
		}


		#region PROPERTIES

		/// <summary>
		///   Name to use for OIBCoreClient hosting
		/// </summary>
		internal static string OIBCoreName
		{
			get
			{
				// An empty configured name is not cached, so while the setting stays empty the
				// configuration is read on every access.
				if (string.IsNullOrEmpty(s_coreName))
				{
					s_coreName = GetAppSettingString("Cyretix.As.Oib.SetupCenter.Proxy.CoreName", "");
				}
				return s_coreName;
			}
			set
			{
				s_coreName = value;
			}
		} // OIBCoreName

		/// <summary>
		///   Corresponding TCP endpoint number to open the channel
		/// </summary>
		internal static int OIBCorePort
		{
			get
			{
				if (s_corePort == -1)
				{
					s_corePort = GetAppSettingInt("Cyretix.As.Oib.SetupCenter.Proxy.CorePort", 1405);
				}
				return s_corePort;
			}
			set
			{
				s_corePort = value;
			}
		} // OIBCorePort

		/// <summary>
		///   Specifies if we should connect via tcp port
		/// </summary>
		internal static bool UseCoreTcpEndpoint
		{
			get
			{
				// Once set, by configuration or by the setter, the flag is never read from
				// configuration again, because the setter cannot store null.
				if (!s_useCoreTcpEndpoint.HasValue)
				{
					s_useCoreTcpEndpoint = GetAppSettingBool("Cyretix.As.Oib.SetupCenter.Proxy.UseCoreTcpEndpoint", false);
				}
				return s_useCoreTcpEndpoint.Value;
			}
			set
			{
				s_useCoreTcpEndpoint = value;
			}
		} // UseCoreTcpEndpoint

		/// <summary>
		///   Specifies if we should use the tcp endpoint for the callback
		/// </summary>
		internal static bool UseCallbackTcpEndpoint
		{
			get
			{
				if (!s_useCallbackTcpEndpoint.HasValue)
				{
					s_useCallbackTcpEndpoint = GetAppSettingBool("Cyretix.As.Oib.SetupCenter.Proxy.UseCallbackTcpEndpoint", false);
				}
				return s_useCallbackTcpEndpoint.Value;
			}
			set
			{
				s_useCallbackTcpEndpoint = value;
			}
		} // UseCallbackTcpEndpoint

		/// <summary>
		///  Name to use for Callback hosting
		/// </summary>
		internal static string CallbackName
		{
			get
			{
				if (string.IsNullOrEmpty(s_callbackEndpoint))
				{
					s_callbackEndpoint = GetAppSettingString("Cyretix.As.Oib.SetupCenter.Proxy.CallbackName", "");
				}
				return s_callbackEndpoint;
			}
			set
			{
				s_callbackEndpoint = value;
			}
		} // CallbackName

		/// <summary>
		///   Corresponding Callback endpoint number to open the channel
		/// </summary>
		internal static int CallbackPort
		{
			get
			{
				if (s_callbackPort == -1)
				{
					s_callbackPort = GetAppSettingInt("Cyretix.As.Oib.SetupCenter.Proxy.CallbackPortNumber", 65535);
				}
				return s_callbackPort;
			}
			set
			{
				s_callbackPort = value;
			}
		} // CallbackPort		

		/// <summary>
		///   Name of the Global Service Endpoint as defined in the configuration file or set after initialization
		/// </summary>
		/// <remarks>
		///   If property is empty, no public endpoint can be found.
		/// </remarks>
		internal static string GlobalServiceEndpoint
		{
			// Unlike the other names, null rather than empty marks the unread value. An empty
			// configured value is therefore cached, and only assigning null forces a new read.
			get { return s_globalServiceEndpoint ?? (s_globalServiceEndpoint = GetAppSettingString("Cyretix.As.Oib.SetupCenter.Proxy.Endpoint", "")); }
			set { s_globalServiceEndpoint = value; }
		}

		#region SPECIAL TIMESPANS

		internal static TimeSpan ReceiveTimeout
		{
			get
			{
				if (s_receiveTimeout == TimeSpan.Zero)
				{
					// The default is TimeSpan.MaxValue, so without a setting receiving has no
					// practical limit. Open, close and send default to one hour.
					s_receiveTimeout = EndpointHelper.GetTS("Cyretix.As.Oib.SetupCenter.Proxy.ReceiveTimeout", TimeSpan.MaxValue);
				}
				return s_receiveTimeout;
			}
			set { s_receiveTimeout = value; }
		}


		internal static TimeSpan OpenTimeout
		{
			get
			{
				if (s_openTimeout == TimeSpan.Zero)
				{
					s_openTimeout = EndpointHelper.GetTS("Cyretix.As.Oib.SetupCenter.Proxy.OpenTimeout", TimeSpan.FromHours(1));
				}
				return s_openTimeout;
			}
			set { s_openTimeout = value; }
		}



		internal static TimeSpan CloseTimeout
		{
			get
			{
				if (s_closeTimeout == TimeSpan.Zero)
				{
					s_closeTimeout = EndpointHelper.GetTS("Cyretix.As.Oib.SetupCenter.Proxy.CloseTimeout", TimeSpan.FromHours(1));
				}
				return s_closeTimeout;
			}
			set { s_closeTimeout = value; }
		}



		internal static TimeSpan SendTimeout
		{
			get
			{
				if (s_sendTimeout == TimeSpan.Zero)
				{
					s_sendTimeout = EndpointHelper.GetTS("Cyretix.As.Oib.SetupCenter.Proxy.SendTimeout", TimeSpan.FromHours(1));
				}
				return s_sendTimeout;
			}
			set { s_sendTimeout = value; }
		}

		#endregion SPECIAL TIMESPANS

		#endregion PROPERTIES

		#region GetBindingFromEndpoint

		/// <summary>
		///   Get the binding to be used for a particular endpoint
		/// </summary>
		/// <param name="strEndpoint">
		///   Endpoint name
		/// </param>
		/// <returns>
		///   The binding to be used for the endpoint
		/// </returns>
		internal static new Binding CreateBindingFromEndpointString(string strEndpoint, string strBinding)
		{
			// Hides the base overload and always supplies this class's four timeouts, in close,
			// open, receive, send order.
			return
				EndpointHelper.CreateBindingFromEndpointString(strEndpoint, strBinding, CloseTimeout, OpenTimeout, ReceiveTimeout, SendTimeout, false)
					;
		} // GetBindingFromEndpoint

		#endregion GetBindingFromEndpoint
	}
}
