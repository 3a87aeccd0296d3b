/*
 * Wraps one account's claim record. It either adopts an existing record from the service
 * references and links it to an Account, or starts from a fresh empty record that gets a type and
 * value. Construction goes through the base Claim. The first two constructors log any exception
 * and rethrow it, and they log the finished message whether or not construction failed.
 */
using System;
using Cyretix.As.Oib.Common.Proxy.Logging;
using DcClaim = Cyretix.As.Oib.UserManagement.Proxy.References.Claim;


namespace Cyretix.As.Oib.UserManagement.Proxy.Business.Objects
{

    public class AccountClaim : Claim
    {

        /// <summary>
        /// Used when loading an existing record, so the claim keeps that record and only gains its
        /// owning Account.
        /// </summary>
        internal AccountClaim(DcClaim coreClaim, Account account)
            : base(coreClaim)
        {
            try
            {
                Account = account;
              
            }
            catch (Exception ex)
            {
                Logger.DoLog("AccountClaim(DC.Claim coreClaim, Account account).Constructor got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                Logger.DoLog("AccountClaim(DC.Claim coreClaim, Account account).Constructor finished.");
            }

            
        }


        /// <summary>
        /// Starts from a new empty record and sets the type and value through the base class. The
        /// claim has no Account until that property is set.
        /// </summary>
        public AccountClaim(string claimValue, ClaimType claimType)
            : base(new DcClaim())
        {
            try
            {
                ClaimType = claimType;
                ClaimValue = claimValue;              
            }
            catch (Exception ex)
            {
                Logger.DoLog("AccountClaim(string claimValue, ClaimType claimType).Constructor got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                Logger.DoLog("AccountClaim(string claimValue, ClaimType claimType).Constructor finished.");
            }

            
        }

        public AccountClaim() : base(new DcClaim())
        {
            Logger.DoLog("AccountClaim().Constructor finished.");
        }

        /// <summary>
        /// Two claims are equal when their Id values match, and the other object may be any Claim,
        /// not only an AccountClaim.
        /// </summary>
        public override bool Equals(object obj)
        {
            var claim = obj as Claim;
            return claim != null && Id == claim.Id;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }


        public Account Account { get; set; }


    }
}
