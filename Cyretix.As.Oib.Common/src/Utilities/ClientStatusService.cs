namespace Cyretix.As.Oib.Common.Utilities
{
  using System;
  using System.Diagnostics;
  using System.ServiceModel;
  using Cyretix.As.Oib.Common.Contracts.Service;
  using System.ServiceModel.Channels;

  /// <summary>
  /// Liveness check for clients; only logs the caller and endpoint, and never fails the call.
  /// </summary>
  public class ClientStatusService : IClientStatus
  {
    /// <summary>
    /// Interface implementation for testing the client connection.  
    /// </summary>
    public void IsAlive()
    {
      // Any failure while building the trace line is swallowed so a logging problem never turns
      // into a fault for the caller.
      try
      {
        // Reads DateTime.Now three times, so the seconds and milliseconds may come from a later
        // instant than the short time.
        Trace.WriteLine(DateTime.Now.ToShortTimeString() + ":" + DateTime.Now.Second.ToString() + ":" + DateTime.Now.Millisecond.ToString() + ": ClientStatusService.IsAlive() called from: " + CurrentRemoteAddress + " to endpoint: "+ CurrentLocalAddress);
      }
      catch (Exception)
      {
        // Ignore exception based on documentation team who want us to not catch and automatically throw fault contracts. 
      }
    }

    /// <summary>
    /// Returns the current remote address in the format of "xxx.xxx.xxx.xxx:{port}"
    /// </summary>
    private static string CurrentRemoteAddress
    {
      get
      {
        string endpointAddress = "Unknown";
        try
        {
          // OperationContext.Current is null outside a WCF call, and some transports don't add the
          // remote endpoint property.
          if (OperationContext.Current != null && OperationContext.Current.IncomingMessageProperties.ContainsKey(RemoteEndpointMessageProperty.Name))
          {
            RemoteEndpointMessageProperty prop = OperationContext.Current.IncomingMessageProperties[RemoteEndpointMessageProperty.Name] as RemoteEndpointMessageProperty;

            if (prop != null)
            {
              endpointAddress = prop.Address + ":" + prop.Port.ToString();
            }
          }
        }
        catch (Exception)
        {
          // Ignore exceptions
        }

        return endpointAddress;
      }
    }

    /// <summary>
    /// Returns the current local address in URI format. 
    /// </summary>
    private static string CurrentLocalAddress
    {
      get
      {
        try
        {
          // Outside a WCF operation there is no context and the address falls back to "Unknown".
          if (OperationContext.Current != null)
          {
            return OperationContext.Current.IncomingMessageProperties.Via.AbsoluteUri;
          }
        }
        catch (Exception)
        {
          // no real reason to propogate an error up the stack on this
        }
        return "Unknown";
      }
    }
  }
}
