/*
 * Observable list of Product objects that can be seeded from any sequence.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Cyretix.As.Oib.UserManagement.Proxy.Business.Objects;
using Cyretix.As.Oib.Common.Proxy.Logging;

namespace Cyretix.As.Oib.UserManagement.Proxy.Business.Objects
{
	public class Products : ObservableCollection<Product>
	{
		public Products()
		{
			Logger.DoLog("Products.Constructor finished.");
		}

		/// <summary>
		/// Copies the items one by one in enumeration order, keeping duplicates. A null sequence
		/// fails at the foreach, and that exception is logged and rethrown. No handler can be
		/// attached yet, so these adds reach no listener.
		/// </summary>
		public Products(IEnumerable<Product> collectionToCopy)
		{
			try
			{
				foreach (Product current in collectionToCopy)
					this.Add(current);
			}
			catch (Exception e)
			{
				Logger.DoLog("Products(ObservableCollection<Product> collectionToCopy).Constructor got exception!", Logger.LogLevel.Error, e);
				throw;
			}
			finally
			{
				Logger.DoLog("Products(ObservableCollection<Product> collectionToCopy).Constructor finished.");
			}
		}
	}
}
