/*
 * Picks the WCF token provider for each security token requirement a client raises. Issued-token
 * requirements and requirements of type "OIB.Client" go to an OIBTokenProvider, and all other
 * requirements go to the standard client credentials behaviour. The manager keeps the
 * OIBClientCredentials it was built with. Before creating an OIB provider, it gives those
 * credentials an empty Account if none is set, so both OIB branches hand over credentials with a
 * non-null Account.
 */
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.Common.Utilities;

using System;
using System.IdentityModel.Claims;
using System.IdentityModel.Selectors;
using System.IdentityModel.Tokens;
using System.Linq;
using System.Security;
using System.Security.Cryptography.X509Certificates;
using System.Security.Principal;
using System.ServiceModel;
using System.ServiceModel.Description;
using System.ServiceModel.Dispatcher;
using System.ServiceModel.Security;
using System.ServiceModel.Security.Tokens;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using Cyretix.As.Oib.UserManagement.Common.Utilities;
using Cyretix.As.Oib.UserManagement.Proxy.Business;
using Cyretix.As.Oib.UserManagement.Proxy.Business.Objects;
using Cyretix.As.Oib.UserManagement.Proxy.ServiceModel;
using Cyretix.As.Oib.UserManagement.Proxy.UI;
using Cyretix.As.Oib.UserManagement.Proxy.Utilities;

namespace Cyretix.As.Oib.UserManagement.Proxy.Tokens
{

    internal class OIBClientTokenManager : ClientCredentialsSecurityTokenManager
    {
        /// <summary>
        /// This is the same object passed to the base constructor, kept with its OIB type so its
        /// Account can be read and set.
        /// </summary>
        private readonly OIBClientCredentials _clientCredentials;

        public OIBClientTokenManager(OIBClientCredentials clientCredentials)
            : base(clientCredentials)
        {
            _clientCredentials = clientCredentials;
        }

        public override SecurityTokenProvider CreateSecurityTokenProvider(SecurityTokenRequirement tokenRequirement)
        {
            // The issued-token check runs first, so an issued requirement takes this branch
            // whatever its token type is.
            if (IsIssuedSecurityTokenRequirement(tokenRequirement))
            {
                // Setting the Account changes the shared credentials object, so later requirements
                // see this Account.
                if (_clientCredentials.Account == null)
                {
                    _clientCredentials.Account = new Account();
                }

                // This is the token provider (known in WCF as the Client STS) that will be used to issue 
                // the SAML token from the OIB endpoint
                var innerTokenProvider = (IssuedSecurityTokenProvider) base.CreateSecurityTokenProvider(tokenRequirement);

                // Now create our OIB identity which in-turn uses the Client STS
                return new OIBTokenProvider(innerTokenProvider, _clientCredentials);
            }
            else if (tokenRequirement.TokenType == "OIB.Client")
            {
                if (_clientCredentials.Account == null)
                {
                    _clientCredentials.Account = new Account();
                }

                // No inner provider is passed here, so this OIBTokenProvider is built from the
                // credentials alone.
                return new OIBTokenProvider(_clientCredentials);
            }

            // Any other requirement gets the provider that ClientCredentialsSecurityTokenManager
            // creates by default.
            return base.CreateSecurityTokenProvider(tokenRequirement);
        }



    }
}
