/*
 * Supplies the monitoring proxy's WCF settings and builds its channel factories and bindings.
 * Static properties load endpoints, timeouts, cache limits and certificate parameters through
 * base-class helpers on first read and keep the result in a static field. Each field has a marker
 * for "not loaded yet": null, TimeSpan.Zero, -1 or an empty nullable. GetChannelFactory picks an
 * endpoint and wraps it, with the cached timeouts and client certificate parameters, in
 * BindingParameters. It then attaches user-management and application behaviors to the factory.
 * The receiver addresses and security parameters switch to certificate-based forms only when a
 * callback or client certificate value is present.
 */
using System;
using System.Security.Cryptography.X509Certificates;
using System.ServiceModel;
using System.ServiceModel.Channels;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.Monitoring.Proxy
{
  /// <summary>
  /// Static holder of the proxy's endpoint, timeout, cache and certificate settings. Each value is
  /// read from app settings under the "Cyretix.As.Oib.Monitoring.Proxy" prefix on first use and
  /// then kept for the process lifetime, so later configuration edits are not seen until restart.
  /// </summary>
  internal class ProxyEndpointHelper : EndpointHelper
  {
    /// <summary>
    /// Raw endpoint strings, where null means not yet read. Once read, even an empty string is
    /// kept, so the setting is not looked up again.
    /// </summary>
    private static string s_strMonitoringEndpoint;
    private static string s_strSubscriptionManagerEndpoint;
    private static string s_strPublisherEndpoint;
    private static string s_strReceiver;
    private static string s_strReceiverReliable;
    private static string s_strReceiverBatchReliable;

    /// <summary>
    /// Callback certificate settings. A null string or an empty nullable means not loaded, and the
    /// internal setters below replace these values.
    /// </summary>
    private static string s_callbackCertificateValue;
    private static StoreLocation? s_callbackCertificateStoreLocation;
    private static X509FindType? s_callbackCertificateX509FindType;
    private static StoreName? s_callbackCertificateStoreName;

    /// <summary>
    /// Client certificate settings, loaded and overridden the same way as the callback ones.
    /// </summary>
    private static string s_clientCertificateValue;
    private static StoreLocation? s_clientCertificateStoreLocation;
    private static X509FindType? s_clientCertificateX509FindType;
    private static StoreName? s_clientCertificateStoreName;

    /// <summary>
    /// Passes an empty string as the default, which is then cached like any other value.
    /// </summary>
    internal static string ReceiverBatchReliable
    {
      get
      {
        return s_strReceiverBatchReliable ?? (s_strReceiverBatchReliable = GetAppSettingString("Cyretix.As.Oib.Monitoring.Proxy.ReceiverBatchReliable", ""));
      }
    }

    internal static string MonitoringEndpoint
    {
      get
      {
        return s_strMonitoringEndpoint ?? (s_strMonitoringEndpoint = GetAppSettingString("Cyretix.As.Oib.Monitoring.Proxy.MonitoringEndpoint", ""));
      }
    }

    internal static string SubscriptionManagerEndpoint
    {
      get
      {
        return s_strSubscriptionManagerEndpoint ?? (s_strSubscriptionManagerEndpoint = GetAppSettingString("Cyretix.As.Oib.Monitoring.Proxy.SubscriptionManagerEndpoint", ""));
      }
    }

    internal static string PublisherEndpoint
    {
      get
      {
        return s_strPublisherEndpoint ?? (s_strPublisherEndpoint = GetAppSettingString("Cyretix.As.Oib.Monitoring.Proxy.PublisherEndpoint", ""));
      }
    }

    /// <summary>
    /// Prefix handed to the base-class certificate getters. The endpoint, timeout and cache keys in
    /// this class spell the prefix out in full instead.
    /// </summary>
    private const string AppSettingsPrepender = "Cyretix.As.Oib.Monitoring.Proxy";
    /// <summary>
    /// TimeSpan.Zero marks an unloaded timeout here and in the timeout fields below. A setting that
    /// resolves to zero is therefore never cached, and GetTS runs again on every read.
    /// </summary>
    private static TimeSpan s_tsReceiveTimeout = TimeSpan.Zero;
    internal static TimeSpan ReceiveTimeout
    {
      get
      {
        if (s_tsReceiveTimeout == TimeSpan.Zero)
        {
          // The fallback passed here is TimeSpan.MaxValue. Open and close pass one minute and send
          // passes one hour.
          s_tsReceiveTimeout = GetTS("Cyretix.As.Oib.Monitoring.Proxy.ReceiveTimeout", TimeSpan.MaxValue);
        }
        return s_tsReceiveTimeout;
      }
    }

    private static TimeSpan s_tsOpenTimeout = TimeSpan.Zero;
    internal static TimeSpan OpenTimeout
    {
      get
      {
        if (s_tsOpenTimeout == TimeSpan.Zero)
        {
          s_tsOpenTimeout = GetTS("Cyretix.As.Oib.Monitoring.Proxy.OpenTimeout", TimeSpan.FromMinutes(1));
        }

        return s_tsOpenTimeout;
      }
    }

    private static TimeSpan s_tsCloseTimeout = TimeSpan.Zero;
    internal static TimeSpan CloseTimeout
    {
      get
      {
        if (s_tsCloseTimeout == TimeSpan.Zero)
        {
          s_tsCloseTimeout = GetTS("Cyretix.As.Oib.Monitoring.Proxy.CloseTimeout", TimeSpan.FromMinutes(1));
        }

        return s_tsCloseTimeout;
      }
    }

    private static TimeSpan s_tsSendTimeout = TimeSpan.Zero;
    internal static TimeSpan SendTimeout
    {
      get
      {
        if (s_tsSendTimeout == TimeSpan.Zero)
        {
          s_tsSendTimeout = GetTS("Cyretix.As.Oib.Monitoring.Proxy.SendTimeout", TimeSpan.FromHours(1));
        }

        return s_tsSendTimeout;
      }
    }

    private static TimeSpan s_tsSubscriptionTimeout = TimeSpan.Zero;
    internal static TimeSpan SubscriptionTimeout
    {
      get
      {
        if (s_tsSubscriptionTimeout == TimeSpan.Zero)
        {
          // Six-hour fallback. Unlike the other timeouts, this property also has a setter.
          s_tsSubscriptionTimeout = GetTS("Cyretix.As.Oib.Monitoring.Proxy.SubscriptionTimeout", TimeSpan.FromHours(6));
        }

        return s_tsSubscriptionTimeout;
      }

      // Assigning TimeSpan.Zero makes the next read load the configured value again.
      set { s_tsSubscriptionTimeout = value; }
    }

    private static TimeSpan s_tsCallbackReceiveTimeout = TimeSpan.Zero;
    internal static TimeSpan CallbackReceiveTimeout
    {
      get
      {
        // Callback timeouts use their own keys. Their fallbacks are MaxValue for receive and one
        // hour for open, close and send.
        if (s_tsCallbackReceiveTimeout == TimeSpan.Zero)
        {
          s_tsCallbackReceiveTimeout = GetTS("Cyretix.As.Oib.Monitoring.Proxy.CallbackReceiveTimeout", TimeSpan.MaxValue);
        }
        return s_tsCallbackReceiveTimeout;
      }
    }

    private static TimeSpan s_tsCallbackOpenTimeout = TimeSpan.Zero;
    internal static TimeSpan CallbackOpenTimeout
    {
      get
      {
        if (s_tsCallbackOpenTimeout == TimeSpan.Zero)
        {
          s_tsCallbackOpenTimeout = GetTS("Cyretix.As.Oib.Monitoring.Proxy.CallbackOpenTimeout", TimeSpan.FromHours(1));
        }

        return s_tsCallbackOpenTimeout;
      }
    }

    private static TimeSpan s_tsCallbackCloseTimeout = TimeSpan.Zero;
    internal static TimeSpan CallbackCloseTimeout
    {
      get
      {
        if (s_tsCallbackCloseTimeout == TimeSpan.Zero)
        {
          s_tsCallbackCloseTimeout = GetTS("Cyretix.As.Oib.Monitoring.Proxy.CallbackCloseTimeout", TimeSpan.FromHours(1));
        }

        return s_tsCallbackCloseTimeout;
      }
    }
    private static TimeSpan s_tsCallbackSendTimeout = TimeSpan.Zero;
    internal static TimeSpan CallbackSendTimeout
    {
      get
      {
        if (s_tsCallbackSendTimeout == TimeSpan.Zero)
        {
          s_tsCallbackSendTimeout = GetTS("Cyretix.As.Oib.Monitoring.Proxy.CallbackSendTimeout", TimeSpan.FromHours(1));
        }

        return s_tsCallbackSendTimeout;
      }
    }

    private static TimeSpan s_tsClearObjectCacheFrequency = TimeSpan.Zero;
    internal static TimeSpan ClearObjectCacheFrequency
    {
      get
      {
        if (s_tsClearObjectCacheFrequency == TimeSpan.Zero)
        {
          s_tsClearObjectCacheFrequency = GetTS("Cyretix.As.Oib.Monitoring.Proxy.ClearObjectCacheFrequency", TimeSpan.FromMinutes(10));
        }

        // Clamped on every read to the range of one minute to seven days. For example, 30 seconds
        // becomes 1 minute and 10 days becomes 7 days. Because the result is never zero, the
        // setting is read only once.
        if (s_tsClearObjectCacheFrequency > TimeSpan.FromDays(7))
        {
          s_tsClearObjectCacheFrequency = TimeSpan.FromDays(7);  //maximum allowed clear object frequency is 7 days
        }
        else if (s_tsClearObjectCacheFrequency < TimeSpan.FromMinutes(1))
        {
          s_tsClearObjectCacheFrequency = TimeSpan.FromMinutes(1); //minimum allow clear object frequence is 1 min.
        }

        return s_tsClearObjectCacheFrequency;
      }
    }

    private static TimeSpan s_tsMaxObjectCacheLifeSpan = TimeSpan.Zero;
    internal static TimeSpan MaxObjectCacheLifeSpan
    {
      get
      {
        if (s_tsMaxObjectCacheLifeSpan == TimeSpan.Zero)
        {
          // Eight-hour fallback. Unlike the cache frequency, no range is enforced here.
          s_tsMaxObjectCacheLifeSpan = GetTS("Cyretix.As.Oib.Monitoring.Proxy.MaxObjectCacheLifeSpan", TimeSpan.FromHours(8));
        }

        return s_tsMaxObjectCacheLifeSpan;
      }
    }

    //use -1 as flag that value is not yet filled in
    private static int s_clearOnlyIfNumberOfObjectsInCacheAreGreaterThan = -1;
    internal static uint ClearOnlyIfNumberOfObjectsInCacheAreGreaterThan
    {
      get
      {
        // -1 marks unloaded. A negative setting is stored as 0, for example -5 becomes 0. So after
        // the first read the marker never returns, and the cast to uint below cannot wrap.
        if (s_clearOnlyIfNumberOfObjectsInCacheAreGreaterThan == -1)
        {
          s_clearOnlyIfNumberOfObjectsInCacheAreGreaterThan = GetAppSettingInt("Cyretix.As.Oib.Monitoring.Proxy.ClearOnlyIfNumberOfObjectsInCacheAreGreaterThan", 0);

          if (s_clearOnlyIfNumberOfObjectsInCacheAreGreaterThan < 0)
            s_clearOnlyIfNumberOfObjectsInCacheAreGreaterThan = 0;
        }

        return (uint)s_clearOnlyIfNumberOfObjectsInCacheAreGreaterThan;
      }
    }

    internal static ServiceSecurityParameters CallbackSecurityParameters
    {
      get
      {
        // Without a callback certificate value, the central parameters from the base class are
        // returned. Otherwise a new instance is built on every read from the four callback
        // certificate properties, each loaded on first use.
        if (CallbackSecurityEnabled == false)
          return CentralCallbackSecurityParameters;

        return new ServiceSecurityParameters(
          CallbackCertificateStoreLocation,
          CallbackCertificateStoreName,
          CallbackCertificateX509FindType,
          CallbackCertificateValue);
      }
    }

    internal static bool CallbackSecurityEnabled
    {
      get
      {
        // Reading this triggers the lazy load of CallbackCertificateValue. A null or empty value
        // turns callback security off for the addresses and parameters below.
        return (string.IsNullOrEmpty(CallbackCertificateValue) == false);
      }
    }

    internal static string CallbackCertificateValue
    {
      get { return s_callbackCertificateValue ?? (s_callbackCertificateValue = GetCallbackCertificateValue(AppSettingsPrepender)); }
      // Setting null makes the next read load from configuration again. Setting an empty string
      // turns callback security off without a reload.
      set { s_callbackCertificateValue = value; }
    }

    internal static StoreLocation CallbackCertificateStoreLocation
    {
      get
      {
        // Loaded once from configuration. The setter takes a non-nullable StoreLocation, so it can
        // replace the value but never clear it back to unloaded.
        if (s_callbackCertificateStoreLocation.HasValue == false)
        {
          s_callbackCertificateStoreLocation = GetCallbackCertificateStoreLocation(AppSettingsPrepender);
        }
        return s_callbackCertificateStoreLocation.Value;
      }
      set { s_callbackCertificateStoreLocation = value; }
    }

    internal static X509FindType CallbackCertificateX509FindType
    {
      get
      {
        if (s_callbackCertificateX509FindType.HasValue == false)
        {
          s_callbackCertificateX509FindType = GetCallbackCertificateX509FindType(AppSettingsPrepender);
        }
        return s_callbackCertificateX509FindType.Value;
      }
      set { s_callbackCertificateX509FindType = value; }
    }

    internal static StoreName CallbackCertificateStoreName
    {
      get
      {
        if (s_callbackCertificateStoreName.HasValue == false)
        {
          s_callbackCertificateStoreName = GetCallbackCertificateStoreName(AppSettingsPrepender);
        }
        return s_callbackCertificateStoreName.Value;
      }
      set { s_callbackCertificateStoreName = value; }
    }

    internal static string CallbackCertificateCommonName
    {
      get
      {
        if (CallbackSecurityEnabled)
        {
          // The prefix check ignores case, so "cn=Host" yields "Host". A value without a CN=
          // prefix yields an empty string.
          if (CallbackCertificateValue.ToUpperInvariant().StartsWith("CN="))
          {
            return CallbackCertificateValue.Substring(3);
          }
        }
        return string.Empty;
      }
    }

    internal static ServiceSecurityParameters ClientSecurityParameters
    {
      get
      {
        // Same fallback rule as CallbackSecurityParameters, but tested directly on
        // ClientCertificateValue.
        if (string.IsNullOrEmpty(ClientCertificateValue))
          return CentralClientSecurityParameters;

        return new ServiceSecurityParameters(ClientCertificateStoreLocation, ClientCertificateStoreName,
          ClientCertificateX509FindType, ClientCertificateValue);
      }
    }

    internal static string ClientCertificateValue
    {
      get { return s_clientCertificateValue ?? (s_clientCertificateValue = GetClientCertificateValue(AppSettingsPrepender)); }
      set { s_clientCertificateValue = value; }
    }

    internal static string ClientCertificateCommonName
    {
      get
      {
        if (string.IsNullOrEmpty(ClientCertificateValue) == false)
        {
          // Unlike the callback variant, this prefix check is case-sensitive. "CN=Host" yields
          // "Host", while "cn=Host" yields an empty string.
          if (ClientCertificateValue.StartsWith("CN="))
          {
            return ClientCertificateValue.Substring(3);
          }
        }
        return string.Empty;
      }
    }

    internal static StoreLocation ClientCertificateStoreLocation
    {
      get
      {
        if (s_clientCertificateStoreLocation.HasValue == false)
        {
          s_clientCertificateStoreLocation = GetClientCertificateStoreLocation(AppSettingsPrepender);
        }
        return s_clientCertificateStoreLocation.Value;
      }
      set { s_clientCertificateStoreLocation = value; }
    }

    internal static X509FindType ClientCertificateX509FindType
    {
      get
      {
        if (s_clientCertificateX509FindType.HasValue == false)
        {
          s_clientCertificateX509FindType = GetClientCertificateX509FindType(AppSettingsPrepender);
        }
        return s_clientCertificateX509FindType.Value;
      }
      set { s_clientCertificateX509FindType = value; }
    }

    internal static StoreName ClientCertificateStoreName
    {
      get
      {
        if (s_clientCertificateStoreName.HasValue == false)
        {
          s_clientCertificateStoreName = GetClientCertificateStoreName(AppSettingsPrepender);
        }
        return s_clientCertificateStoreName.Value;
      }
      set { s_clientCertificateStoreName = value; }
    }

    internal static EndpointAddress ReceiverReliableAddress
    {
      get
      {
        // The address string is cached after the first read, and an empty setting yields null
        // rather than an address. With callback security on, the address is built with the
        // certificate common name, which is empty when the value lacks a CN= prefix.
        string strAddress = s_strReceiverReliable ?? (s_strReceiverReliable = GetAppSettingString("Cyretix.As.Oib.Monitoring.Proxy.ReceiverReliable", ""));
        if (string.IsNullOrEmpty(strAddress) == false)
        {
          if (CallbackSecurityEnabled)
            return ProxyEndpointHelper.GetSecureEndpointAddress(strAddress, CallbackCertificateCommonName);

          return new EndpointAddress(strAddress);
        }

        return null;
      }
    }

    internal static EndpointAddress ReceiverAddress
    {
      get
      {
        // Same steps as ReceiverReliableAddress, using the plain Receiver setting.
        string strAddress = s_strReceiver ?? (s_strReceiver = GetAppSettingString("Cyretix.As.Oib.Monitoring.Proxy.Receiver", ""));
        if (string.IsNullOrEmpty(strAddress) == false)
        {
          if (CallbackSecurityEnabled)
            return ProxyEndpointHelper.GetSecureEndpointAddress(strAddress, CallbackCertificateCommonName);

          return new EndpointAddress(strAddress);
        }

        return null;
      }
    }

    internal static ChannelFactory<T> GetChannelFactory<T>(string strServiceName, string strName)
    {
      // A null endpoint makes the overload below take the endpoint configured for the named
      // service.
      return GetChannelFactory<T>(strServiceName, strName, null);
    }

    /// <summary>
    /// Creates ChannelFactory by endpoint address given in strEndpoint. If strEndpoint is null it
    /// uses endpoint address defined in app.config.
    /// </summary>
    internal static ChannelFactory<T> GetChannelFactory<T>(string strServiceName, string strName, string strEndpoint)
    {
      string strEndpointValue;
      ChannelFactory<T> factory;
      // An explicit endpoint skips the service-name lookup. strName goes unused on this path,
      // because BindingParameters is built from the address alone.
      if (strEndpoint != null)
      {
        strEndpointValue = ReplaceLocalhost(strEndpoint);
        BindingParameters bindingParameters = new BindingParameters(strEndpointValue)
        {
          CloseTimeout = CloseTimeout,
          OpenTimeout = OpenTimeout,
          SendTimeout = SendTimeout,
          ReceiveTimeout = ReceiveTimeout,
          ClientCertificateParameters = ClientSecurityParameters
        };

        factory = GetChannelFactoryInternal<T>(bindingParameters);
      }
      else
      {
        // Exact, case-sensitive match: "SubscriptionManager" and "Publisher" get their own
        // endpoints. Any other name, including null, falls back to MonitoringEndpoint.
        if (strServiceName == "SubscriptionManager")
        {
          strEndpointValue = SubscriptionManagerEndpoint;
        }
        else
        {
          if (strServiceName == "Publisher")
          {
            strEndpointValue = PublisherEndpoint;
          }
          else
          {
            strEndpointValue = MonitoringEndpoint;
          }
        }
        // Both paths run the endpoint through ReplaceLocalhost and use the same cached timeouts
        // and client security parameters.
        strEndpointValue = ReplaceLocalhost(strEndpointValue);
        BindingParameters bindingParameters = new BindingParameters(strEndpointValue, strName)
        {
          CloseTimeout = CloseTimeout,
          OpenTimeout = OpenTimeout,
          SendTimeout = SendTimeout,
          ReceiveTimeout = ReceiveTimeout,
          ClientCertificateParameters = ClientSecurityParameters
        };

        factory = GetChannelFactoryInternal<T>(bindingParameters);
      }

      // These behaviors are added after either path, so every returned factory carries the
      // user-management and well-known application behaviors.
      Cyretix.As.Oib.UserManagement.Proxy.Utilities.CredentialManager.AddUMEndpointBehaviorToFactory(factory);
      AddWellKnownApplicationBehavior(factory.Endpoint);

      return factory;
    }

    /// <summary>
    /// The binding will be created using the given endpoint string
    /// </summary>
    internal static Binding CreateProxyBindingFromEndpointString(string strEndpoint, string strBinding)
    {
      // bReliable will not be set in app.config : only main application by product knows it as it depends on unknown application (Supervisor etc.) => considered as internal use
      bool bReliable = strEndpoint.EndsWith("Reliable") || strEndpoint.EndsWith("ReliableSecure");

      // bSecure will not be set in app.config :  only main application by product knows it as it depends on unknown application (Supervisor etc.) => considered as internal use
      bool bSecure = strEndpoint.ToLowerInvariant().EndsWith("secure");

      // The two suffix checks handle case differently. "…/ReceiverReliableSecure" sets both flags,
      // but "…/receiverreliable" is not reliable because that check is case-sensitive. The secure
      // check lowercases first, so "…SECURE" still counts. A null strEndpoint throws on the first
      // EndsWith. The four timeouts come from the cached properties above.
      return CreateBindingFromEndpointString(strEndpoint, strBinding,
        CloseTimeout, OpenTimeout, ReceiveTimeout, SendTimeout,
        bReliable,
        false, false /*bTransactional flag not used*/ , TcpListenBackLogSize, bSecure, true);
    }
    }
}
