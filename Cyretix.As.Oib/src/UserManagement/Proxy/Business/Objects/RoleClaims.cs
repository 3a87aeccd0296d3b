using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using log = Cyretix.As.Oib.Common.Proxy.Logging.Logger;
using DC = Cyretix.As.Oib.UserManagement.Proxy.References;

namespace Cyretix.As.Oib.UserManagement.Proxy.Business.Objects
{
    ///<summary>
    /// A <code>ObservableCollection</code> of <code>RoleClaim</code> objects.
    ///</summary>
    public class RoleClaims : ObservableCollection<RoleClaim>
    {
        ///<summary>
        ///Local member copy of the DataContract Role.
        ///</summary>
        readonly DC.Role _role;

        /// <summary>
        /// True only while the constructor wraps existing claims, so they skip the duplicate check
        /// and are not appended to the data contract again.
        /// </summary>
        private readonly bool _initializing;

        /// <summary>
        /// A missing claims list on the role is replaced with an empty one. Otherwise the existing
        /// claims are wrapped in their stored order.
        /// </summary>
        internal RoleClaims(Role role)
        {
            try
            {
                _role = role.DataContract;
                if (_role.Claims == null)
                {
                    _role.Claims = new DC.Claims();
                }
                else
                {
                    _initializing = true;
                    foreach (var claim in _role.Claims)
                    {
                        var tmpClaim = new RoleClaim(claim, role);
                        Add(tmpClaim);
                    }
                    _initializing = false;
                }
            }
            catch (Exception ex)
            {
                log.DoLog("RoleClaims(Role role).Constructor got exception!", log.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                log.DoLog("RoleClaims(Role role).Constructor finished.");
            }
        }

        /// <summary>
        /// Matches by claim type Id, not by claim Id, so any second claim of a type already on the
        /// role counts as existing. The item must have a ClaimType.
        /// </summary>
        public bool Exists(RoleClaim item)
        {
            if (_role.Claims.FirstOrDefault(c => c.ClaimTypeId == item.ClaimType.Id) != null) return true;
            return false;

        }

        /// <summary>
        /// This method handles the event when a RoleClaim is added to the collection.
        /// </summary>
        /// <param name="index">index At which RoleClaim is being inserted.</param>
        /// <param name="item">Item to be inserted.</param>
        protected override void InsertItem(int index, RoleClaim item)
        {
            // The duplicate check runs before the data contract is appended, so a refused claim
            // changes neither list.
            if (!_initializing)
            {
                // first validate uniqueness of the ClaimType in this collection
                if (Exists(item)) throw new ArgumentException("A claim with the same type already exists in the collection.");
                // then add the DC item to DC.Role.Claims
                _role.Claims.Add(item.DataContract);
            }
            base.InsertItem(index, item);
        }

        /// <summary>
        /// when a RoleClaim is removed from this ObservableCollection<RoleClaim>.
        /// </summary>
        /// <param name="index">index of RoleClaim to be removed.</param>
        protected override void RemoveItem(int index)
        {
            RoleClaim daClaim = this[index];
            // The data contract entry is found by reference, else by Id. If none matches, only the
            // wrapper is removed.
            var dc = _role.Claims.FirstOrDefault(c => ReferenceEquals(c, daClaim.DataContract))
                     ?? _role.Claims.FirstOrDefault(c => c.Id == daClaim.Id);
            if (dc != null) _role.Claims.Remove(dc);
            base.RemoveItem(index);
        }
    }
}
