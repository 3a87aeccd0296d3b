/*
 * Generic base class for service proxies of contract T. It never assigns the protected Factory, so
 * a derived class must set it before calling GetProxy. GetProxy passes _proxy by reference to
 * EndpointHelper, which can reuse it or replace it. Once the object is disposed, GetProxy throws
 * ObjectDisposedException.
 */
using System;
using System.ServiceModel;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.Common.Utilities;


namespace Cyretix.As.Oib.Monitoring.Proxy.Architecture.Base
{
	public class ProxyObjectBase<T> : IDisposable where T : class
    {

		private T _proxy;
		protected ChannelFactory<T> Factory;

		#region IDisposable Members
		internal bool IsDisposed { get; private set; }
		#endregion

		#region Public Members
		public string Endpoint
        {
			get
            {
				try
				{
					if (Factory != null)
					{
						return Factory.Endpoint.Address.ToString();
					}
				}
				catch (Exception x)
				{
					Logger.DoLog(Logger.LogLevel.Warn, "ProxyObjectBase.Endpoint getter: " + x);
				}
				// Returns an empty string when Factory is null or when reading the address throws;
				// a throw is also logged as a warning.
				return String.Empty;
			}
		}
		#endregion

		protected T GetProxy()
        {
			CheckDisposed();
			return EndpointHelper.GetProxyToService(Factory, ref _proxy, true, true);
		}
		protected void CheckDisposed()
        {
			if (IsDisposed)
			{
				throw new ObjectDisposedException(GetType().Name);
			}
		}

		#region IDisposable Members
		void IDisposable.Dispose()
        {
			try
			{
				EndpointHelper.CloseChannel(_proxy);
				_proxy = null;
				
				// call proxy dispose for derived
				OnDispose();
				GC.SuppressFinalize(this);
				// Set last, so it becomes true only when closing the channel and OnDispose both
				// finish without throwing.
				IsDisposed = true;
			}
			catch
			{
				// omit any dispose exceptions, this may happen if the server side was already disposed after a crash
			}
		}

		public void Dispose()
        {
			((IDisposable)this).Dispose();
		}
		protected virtual void OnDispose()
        {
		}
		#endregion
	}
}
