/*
 * Keeps a session's claims in three places: one flat claim set, plus lists of credential claim
 * sets and role claim sets. Name and Id are not stored; each read searches the flat Claims set for
 * a "Claim/Name" or "Claim/Id" claim with possess-property rights, so assigning a new Claims set
 * changes them at once. ToString dumps all three places as text, and Clear swaps in new empty
 * containers instead of emptying the current ones.
 */
using System.Collections.Generic;
using System.Globalization;
using System.IdentityModel.Claims;
using System.Linq;
using System.Text;

namespace Cyretix.As.Oib.UserManagement.Proxy.Tokens
{
    /// <summary>
    /// This class represents a session in the IAT system and provides convenience members
    /// to manage each of the role sets associated with the session.
    /// </summary>
    internal class Account
    {
        /// <summary>
        /// Starts as an empty claim set so Name, Id and ToString work on a fresh instance before
        /// any claims are assigned.
        /// </summary>
        internal DefaultClaimSet Claims = new DefaultClaimSet(new Claim[0]);
        /// <summary>
        /// Each entry is a separate claim set; ToString prints one header and block of claims per
        /// set.
        /// </summary>
        internal List<DefaultClaimSet> Credentials = new List<DefaultClaimSet>();
        internal List<DefaultClaimSet> Roles = new List<DefaultClaimSet>();

        /// <summary>
        /// Returns the user for the SessionToken. 
        /// </summary>
        internal string Name
        {
            get
            {
                // Only the first matching claim counts, so a second "Claim/Name" claim is ignored.
                Claim claimResource =
                        Claims.FindClaims("Claim/Name", Rights.PossessProperty).FirstOrDefault();

                // A missing claim or a claim with a null resource gives an empty string rather
                // than null.
                if (claimResource?.Resource != null)
                {
                    return claimResource.Resource.ToString();
                }
                return string.Empty;
            }
        }

        /// <summary>
        /// Returns the unique identifier for the User.
        /// </summary>
        /// <value>The id.</value>
        internal int Id
        {
            get
            {
                Claim claimResource =
                        Claims.FindClaims("Claim/Id", Rights.PossessProperty).FirstOrDefault();

                // Parsing uses the invariant culture with NumberStyles.Integer, so "42" gives 42
                // and " 42 " also gives 42, while "4.2" or "abc" fails and falls through to -1.
                if (claimResource?.Resource != null && int.TryParse(claimResource.Resource.ToString(),
                        NumberStyles.Integer, CultureInfo.InvariantCulture, out int result))
                {
                    return result;
                }

                return -1;
            }
        }

        public override string ToString()
        {
            // Output starts like "Claims (2)", followed by one "Claim Type: ... Resource: ..."
            // line per claim.
            StringBuilder sb = new StringBuilder("Claims");
            sb.AppendFormat(" ({0})", Claims.Count);
            sb.AppendLine();
            if (Claims.Count > 0)
            {
                foreach (Claim claim in Claims)
                {
                    sb.Append("Claim Type: ");
                    sb.Append(claim.ClaimType);
                    sb.Append(" Resource: ");
                    sb.AppendLine(claim.Resource.ToString());
                }
            }

            sb.Append("Credentials");
            sb.AppendFormat(" ({0})", Credentials.Count);
            sb.AppendLine();
            if (Credentials.Count > 0)
            {
                foreach (DefaultClaimSet credentialSet in Credentials)
                {
                    sb.AppendFormat("ClaimSet ({0}) : ", credentialSet.Count);
                    sb.AppendLine();

                    foreach (Claim claim in credentialSet)
                    {
                        sb.Append("Claim Type: ");
                        sb.Append(claim.ClaimType);
                        sb.Append(" Resource: ");
                        sb.AppendLine(claim.Resource.ToString());
                    }
                }
            }

            // Combined with the next line, this header reads "Roles:  (3)" for three role sets.
            sb.Append("Roles: ");
            sb.AppendFormat(" ({0})", Roles.Count);
            sb.AppendLine();
            if (Roles.Count > 0)
            {
                foreach (DefaultClaimSet roleSet in Roles)
                {
                    sb.AppendFormat("ClaimSet ({0}) : ", roleSet.Count);
                    sb.AppendLine();

                    foreach (Claim claim in roleSet)
                    {
                        sb.Append("Claim Type: ");
                        sb.Append(claim.ClaimType);
                        sb.Append(" Resource: ");
                        sb.AppendLine(claim.Resource.ToString());
                    }
                }
            }

            return sb.ToString();
        }

        /// <summary>
        /// Fresh objects are assigned, so any code still holding the old lists or claim set keeps
        /// their contents.
        /// </summary>
        internal void Clear()
        {
            Credentials = new List<DefaultClaimSet>();
            Claims = new DefaultClaimSet(new Claim[0]);
            Roles = new List<DefaultClaimSet>();
        }
    }
}
