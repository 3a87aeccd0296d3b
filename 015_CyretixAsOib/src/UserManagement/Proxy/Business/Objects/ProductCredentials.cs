/*
 * Mirrors the Credentials list of one product's data record as an observable collection of
 * Credential objects. The constructor wraps existing records with _initializing set, so they are
 * not appended again. The flag is readonly and stays false afterwards, so every later insert
 * appends the credential's record to the product. Removal drops the matching record as well,
 * keeping both lists aligned.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using Cyretix.As.Oib.Common.Proxy.Logging;
using DcCredential = Cyretix.As.Oib.UserManagement.Proxy.References.Credential;

namespace Cyretix.As.Oib.UserManagement.Proxy.Business.Objects
{
    public class ProductCredentials : ObservableCollection<Credential>
    {

        /// <summary>
        /// Only true inside the constructor's loading loop.
        /// </summary>
        private readonly bool _initializing;
        private readonly References.Product _product;

        internal ProductCredentials(Product product)
        {
            try
            {
                _product = product.DataContract;
                // A null list is replaced with an empty one so later inserts have somewhere to
                // write.
                if (_product.Credentials == null)
                {
                    _product.Credentials = new References.Credentials();
                }
                else
                {
                    _initializing = true;

                    foreach (DcCredential dcCredential in _product.Credentials)
                    {
                        var cred = new Credential(dcCredential);

                        Add(cred);
                    }

                    _initializing = false;
                }

            }
            catch (Exception ex)
            {
                Logger.DoLog("ProductCredentials(Product product).Constructor got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                Logger.DoLog("ProductCredentials(Product product).Constructor finished.");
            }

            
        }

        protected override void InsertItem(int index, Credential item)
        {
            if (!_initializing)
            {
                // The same record object is added, which lets RemoveItem find it later by
                // reference.
                _product.Credentials.Add(item.DataContract);
            }

            base.InsertItem(index, item);
        }


        protected override void RemoveItem(int index)
        {
            var claim = this[index];
            // Removal is by reference, else by Id; when no record matches, only this collection changes.
            var dcClaim = _product.Credentials.FirstOrDefault(c => ReferenceEquals(c, claim.DataContract))
                          ?? _product.Credentials.FirstOrDefault(c => c.Id == claim.Id);

            if (dcClaim != null)
            {
                _product.Credentials.Remove(dcClaim);
            }

            base.RemoveItem(index);
        }


 

        
    }
}
