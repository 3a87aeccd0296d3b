/*
 * Holds the settings for opening a callback service endpoint: the listen URIs with optional
 * endpoint names, either a ready service instance or a service class type with a binding, the
 * contract interface, and options for reliability, ports and security. Each of the three
 * constructors fills a different subset of these, and any member a constructor skips keeps its
 * default of null or false.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel.Channels;

namespace Cyretix.As.Oib.Common.Utilities
{
	public class CallbackParameters
  {
    /// <summary>
    /// Keys are listen URIs and values are endpoint names; the list constructors store null as the
    /// name. Because entries go in through Add, a URI that appears twice in the input throws
    /// ArgumentException.
    /// </summary>
    public Dictionary<string, string> ListenUrisAndEndpoints { get; } = new Dictionary<string, string>();
    public Dictionary<string, string> HostedListenUrisAndEndpoints { get; } = new Dictionary<string, string>();

    public CallbackParameters(List<string> listenUrisAndEndpoints, object serviceImplementation, Type interfaceType,
      bool reliable, bool? allowDifferentPort, bool applyWellKnownApplicationBehavior,
      ServiceSecurityParameters serviceSecurityParameters)
    {
      // Each URI is added with a null endpoint name; a null list throws when the loop starts.
      foreach (var listenUri in listenUrisAndEndpoints)
        ListenUrisAndEndpoints.Add(listenUri, null);

      ServiceImplementation = serviceImplementation;
      InterfaceType = interfaceType;
      Reliable = reliable;
      AllowDifferentPort = allowDifferentPort;
      ApplyWellKnownApplicationBehavior = applyWellKnownApplicationBehavior;
      ServiceSecurityParameters = serviceSecurityParameters;
    }

    /// <summary>
    /// The single-URI form leaves AllowDifferentPort null, ApplyWellKnownApplicationBehavior false,
    /// and Binding and ServiceClassType null.
    /// </summary>
    public CallbackParameters(string listenUri, string endpoint, object serviceImplementation, Type interfaceType, 
      bool reliable, ServiceSecurityParameters serviceSecurityParameters)
    {
      ListenUrisAndEndpoints.Add(listenUri, endpoint);

      ServiceImplementation = serviceImplementation;
      InterfaceType = interfaceType;
      Reliable = reliable;
      ServiceSecurityParameters = serviceSecurityParameters;
    }

    /// <summary>
    /// The type-based form supplies a Binding and a ServiceClassType in place of an instance, so
    /// ServiceImplementation stays null.
    /// </summary>
    public CallbackParameters(List<string> listenUrisAndEndpoints, Binding binding, Type serviceClassType, Type interfaceType,
      bool reliable, bool? allowDifferentPort, bool applyWellKnownApplicationBehavior,
      ServiceSecurityParameters serviceSecurityParameters)
    {
      foreach (var listenUri in listenUrisAndEndpoints)
        ListenUrisAndEndpoints.Add(listenUri, null);
      Binding = binding;
      ServiceClassType = serviceClassType;
      InterfaceType = interfaceType;
      ServiceSecurityParameters = serviceSecurityParameters;
      Reliable = reliable;
      AllowDifferentPort = allowDifferentPort;
      ApplyWellKnownApplicationBehavior = applyWellKnownApplicationBehavior;
    }

    public object ServiceImplementation { get; set; }

    public Type ServiceClassType { get; set; }

    public Binding Binding;

    public Type InterfaceType { get; set; }

    public bool Reliable { get; set; }

    public bool? AllowDifferentPort { get; set; }

    public bool ApplyWellKnownApplicationBehavior { get; set; }

    /// <summary>
    /// No constructor sets this, so it stays null unless a caller assigns it.
    /// </summary>
    public bool? UsePortSharing { get; set; }

    public ServiceSecurityParameters ServiceSecurityParameters { get; set; }
  }
}
