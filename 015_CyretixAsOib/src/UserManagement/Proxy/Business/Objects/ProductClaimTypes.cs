/*
 * Mirrors the ClaimTypes list of one product's data record as an observable collection of
 * ClaimType objects. While the constructor loads, each record is wrapped, linked to its Product
 * and passed through ObjectCache, and the instance the cache returns is the one stored. After
 * construction the readonly _initializing is false. Each insert then also appends the claim type's
 * record, and each removal deletes the first record with the same Id.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.UserManagement.Proxy.Architecture.Objects;
using DcClaimType = Cyretix.As.Oib.UserManagement.Proxy.References.ClaimType;

namespace Cyretix.As.Oib.UserManagement.Proxy.Business.Objects
{
    public class ProductClaimTypes : ObservableCollection<ClaimType>
    {

        private readonly bool _initializing;
        private readonly References.Product _product;

        internal ProductClaimTypes(Product product)
        {
            try
            {
                _product = product.DataContract;
                if (_product.ClaimTypes == null)
                {
                    _product.ClaimTypes = new References.ClaimTypes();
                }
                else
                {
                    _initializing = true;

                    foreach (DcClaimType dcClaimType in _product.ClaimTypes)
                    {
                        // Product is set before the object is handed to the cache.
                        var claimType = new ClaimType(dcClaimType) { Product = product };
                        // The collection keeps the object AddOrUpdate returns, which need not be
                        // the one built on the line above.
                        claimType = ObjectCache.AddOrUpdate(claimType) as ClaimType;

                        Add(claimType);
                    }

                    _initializing = false;
                }

            }
            catch (Exception ex)
            {
                Logger.DoLog("ProductClaimTypes(Product product).Constructor got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                Logger.DoLog("ProductClaimTypes(Product product).Constructor finished.");
            }

            
        }

        protected override void InsertItem(int index, ClaimType item)
        {
            if (!_initializing)
            {
                _product.ClaimTypes.Add(item.DataContract);
            }

            base.InsertItem(index, item);
        }


        protected override void RemoveItem(int index)
        {
            var claim = this[index];
            // With no record of that Id, the item still leaves this collection and the record list
            // is unchanged.
            var dcClaim = _product.ClaimTypes.FirstOrDefault(c => c.Id == claim.Id);

            if (dcClaim != null)
            {
                _product.ClaimTypes.Remove(dcClaim);
            }

            base.RemoveItem(index);
        }

        
    }
}
