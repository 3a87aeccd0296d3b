using System.IdentityModel.Selectors;
using System.ServiceModel;
using System.ServiceModel.Security;
using System.ServiceModel.Security.Tokens;

namespace Cyretix.As.Oib.UserManagement.Proxy.Tokens
{
    /// <summary>
    /// Token manager needed for the client OIB service to connect
    /// </summary>
    internal class OIBClientTokenManager : ClientCredentialsSecurityTokenManager
    {
        private readonly OIBClientCredentials _clientCredentials;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="clientCredentials">Client credentials needed for the token creation</param>
        public OIBClientTokenManager(OIBClientCredentials clientCredentials) :
            base(clientCredentials)
        {
            _clientCredentials = clientCredentials;
        }

        /// <summary>
        /// Method that creates a security token provider for a given token requirement
        /// </summary>
        /// <param name="tokenRequirement">Token requirement to create the token for</param>
        /// <returns>The created security token provider</returns>
        public override SecurityTokenProvider CreateSecurityTokenProvider(SecurityTokenRequirement tokenRequirement)
        {
            if (IsIssuedSecurityTokenRequirement(tokenRequirement))
            {
                // Both provider branches hand the credentials to OIBTokenProvider, so an empty
                // Account is created first rather than passing null.
                if (_clientCredentials.Account == null)
                {
                    _clientCredentials.Account = new Account();
                }
                // The base provider is cast to IssuedSecurityTokenProvider, so this branch relies
                // on the base manager returning that type for issued-token requirements; any other
                // type throws InvalidCastException here.
                return new OIBTokenProvider((IssuedSecurityTokenProvider)base.CreateSecurityTokenProvider(tokenRequirement), _clientCredentials);
            }
            // The custom client token type is matched by exact string, so a requirement with
            // different casing falls through to the default handling.
            if(tokenRequirement.TokenType == "OIB.Client") {
                if (_clientCredentials.Account == null)
                {
                    _clientCredentials.Account = new Account();
                }
                return new OIBTokenProvider(_clientCredentials);
            }

            // Every other requirement keeps the standard WCF behaviour.
            return base.CreateSecurityTokenProvider(tokenRequirement);
        }
    }
}
