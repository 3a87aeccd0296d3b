using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using log = Cyretix.As.Oib.Common.Proxy.Logging.Logger;
using DC = Cyretix.As.Oib.UserManagement.Proxy.References;

namespace Cyretix.As.Oib.UserManagement.Proxy.Business.Objects
{
    /// <summary>
    /// Wraps the DC.Product.CredentialPolicies so they can be bound and edited.
    /// </summary>
    public class ProductCredentials : ObservableCollection<Credential>
    {
        /// <summary>
        /// Used to indicate member variable is being initialized and the
        /// collection should not be maintained.
        /// </summary>
        readonly bool _initializing;

        /// <summary>
        /// Local member copy of the DataContract Product
        /// </summary>
        readonly DC.Product _product;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="product">DataContract Product</param>
        internal ProductCredentials(Product product)
        {
            // Any exception is logged and rethrown, and the finished entry is logged either way.
            // This keeps a failed constructor from passing unnoticed.
            try
            {
                _product = product.DataContract;
                // A missing list is replaced with an empty one, so InsertItem and RemoveItem can
                // always add to it and remove from it.
                if (_product.Credentials == null)
                {
                    _product.Credentials = new DC.Credentials();
                }
                else
                {
                    // While loading, credentials already in the data contract list are only
                    // wrapped. InsertItem skips them, so none is added to that list a second time.
                    _initializing = true;
                    foreach (var credential in _product.Credentials)
                    {
                        var tmpProductCredential = new Credential(credential);
                        Add(tmpProductCredential);
                    }
                    _initializing = false;
                }
            }
            catch (Exception ex)
            {
                log.DoLog("ProductCredentials(Product product).Constructor got exception!", log.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                log.DoLog("ProductCredentials(Product product).Constructor finished.");
            }
        }

        /// <summary>
        /// This method handles the event when ProductCredential is added
        /// to the collection.
        /// </summary>
        /// <param name="index">index at which Credential is being added</param>
        /// <param name="item">Credential being added</param>
        protected override void InsertItem(int index, Credential item)
        {
            // Outside loading, the data contract joins the product list before the base insert
            // raises its change notice. Listeners therefore see both lists already in step.
            if (!_initializing) _product.Credentials.Add(item.DataContract);
            base.InsertItem(index, item);
        }

        /// <summary>
        /// This method handles when a ProductCredential is removed
        /// from this ObservableCollection<ProductCredential>.
        /// </summary>
        /// <param name="index">The index the Credential is being removed from</param>
        protected override void RemoveItem(int index)
        {
            Credential daCredential = this[index];
            // The data contract entry is found by reference, else by Id. If no entry matches,
            // only the wrapper leaves this collection.
            var dc = _product.Credentials.FirstOrDefault(c => ReferenceEquals(c, daCredential.DataContract))
                     ?? _product.Credentials.FirstOrDefault(c => c.Id == daCredential.Id);
            if (dc != null) _product.Credentials.Remove(dc);
            base.RemoveItem(index);
        }
    }
}
