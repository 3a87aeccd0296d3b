/*
 * Observable list of Product objects that can start empty or be filled from any enumerable. The
 * copying constructor adds items one at a time in enumeration order. It logs and rethrows any
 * exception and logs completion in finally.
 */
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.UserManagement.Extensions;
using DC = Cyretix.As.Oib.UserManagement.Proxy.References;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Xml.Serialization;

namespace Cyretix.As.Oib.UserManagement.Proxy.Business.Objects
{
    public class Products : ObservableCollection<Product>
    {
        public Products() { Logger.DoLog("Products.Constructor finished."); }
        public Products(IEnumerable<Product> collectionToCopy)
        {
            try
            {
                // Each item is added by reference, in enumeration order. A null collectionToCopy
                // makes foreach throw, and that exception is logged and rethrown.
                foreach (Product item in collectionToCopy)
                    Add(item);
            }
            catch (Exception exc)
            {
                Logger.DoLog("Products(ObservableCollection<Product> collectionToCopy).Constructor got exception!", Logger.LogLevel.Error, exc);
                throw;
            }
            finally
            {
                Logger.DoLog("Products(ObservableCollection<Product> collectionToCopy).Constructor finished.");
            }
        }
    }
}
