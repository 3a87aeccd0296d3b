using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Cyretix.As.Oib.UserManagement.Common;
using Cyretix.As.Oib.UserManagement.Proxy.Architecture.Objects;
using log = Cyretix.As.Oib.Common.Proxy.Logging.Logger;
using DC = Cyretix.As.Oib.UserManagement.Proxy.References;

namespace Cyretix.As.Oib.UserManagement.Proxy.Business.Objects
{
    /// <summary>
    /// Wraps the DC.Credential.Claims so they can be bound and edited.
    /// </summary>
    public class CredentialClaims : ObservableCollection<CredentialClaim>
    {
        /// <summary>
        /// Local member copy of the DataContract Credential
        /// </summary>
        readonly DC.Credential _credential;

        /// <summary>
        /// Used to indicate member variable is being initialized and the
        /// collection should not be maintained.
        /// </summary>
        private readonly bool _initializing;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="credential"></param>
        internal CredentialClaims(Credential credential)
        {
            // Any exception is logged and rethrown, and the finished entry is logged either way.
            try
            {
                _credential = credential.DataContract;
                // A missing list is replaced with an empty one, so later inserts and removals can
                // always use it.
                if (_credential.Claims == null)
                {
                    _credential.Claims = new DC.Claims();
                }
                else
                {
                    // Claims already in the data contract are wrapped without being checked or
                    // appended again.
                    _initializing = true;
                    foreach (var claim in _credential.Claims)
                    {
                        // Each wrapper gets the owning Credential, so InsertItem can reach its
                        // Account and Product.
                        var tmpClaim = new CredentialClaim(claim, credential);
                        Add(tmpClaim);
                    }
                    _initializing = false;
                }
            }
            catch (Exception ex)
            {
                log.DoLog("CredentialClaims(Credential credential).Constructor got exception!", log.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                log.DoLog("CredentialClaims(Credential credential).Constructor finished.");
            }
        }

        /// <summary>
        /// This method handles the event when a CredentialClaim is added to the collection.
        /// </summary>
        /// <param name="index">index at which CredentialClaim is being inserted.</param>
        /// <param name="item">item to be inserted.</param>
        protected override void InsertItem(int index, CredentialClaim item)
        {
            // The checks below run only for claims added after construction. Any check that throws
            // does so before either list changes.
            if (!_initializing)
            {
                // first validate uniqueness of the ClaimType in this collection
                if (_credential.Claims.FirstOrDefault(c => c.ClaimTypeId == item.ClaimType.Id) != null) throw new ArgumentException("A claim with the same type already exists in the collection.");
                // validate the userid (claim) value is unique for this user.
                if (item.Credential.Account != null && item.Credential.Product != null && item.ClaimType.ClaimTypeString ==  Constants.ToClaimTypeString("Credentials/Custom/UserId"))
                {
                    // The user id is only checked when the credential has both an Account and a
                    // Product, and the claim type string matches the custom user id type string.
                    if (!Credential.IsUserNameUnique(item.Credential.Account, item.Credential.Product, item.ClaimValue))
                    {
                        throw new ArgumentException("The user id is already used by a Credential assigned to this account for the product " + item.Credential.Product.Name + ".  Please select a unique user name.");
                    }
                }
                // This compares against the literal type string. The add is refused only when the
                // name is already in use and this credential is login only.
                if(item.ClaimType.ClaimTypeString == "Claim/Name")
                {
                    if (!Session.GetInstance().IsWindowsCredentialUnique(item.ClaimValue) && _credential.IsLoginOnly)
                    {
                        throw new ArgumentException("A credential with this name is already assigned to an Account in the system.  Login Credentials can only be assigned to one Account.");
                    }
                }
                // then add the DC item to DC.Credential.Claims
                _credential.Claims.Add(item.DataContract);
            }
            // The data contract was appended above only after every check passed, so the two lists
            // stay the same length.
            base.InsertItem(index, item);
        }

        /// <summary>
        /// This methods handles when an CredentialClaim is removed from this ObservableCollection<CredentialClaim>.
        /// </summary>
        /// <param name="index">index where the CredentialClaim is being removed from.</param>
        protected override void RemoveItem(int index)
        {
            CredentialClaim daClaim = this[index];
            var dc = _credential.Claims.FirstOrDefault(c => c.Id == daClaim.Id);
            if (dc != null) _credential.Claims.Remove(dc);
            base.RemoveItem(index);
        }

    }
}
