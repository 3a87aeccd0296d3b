namespace Cyretix.As.Oib.UserManagement.Proxy
{
    /// <summary>
    /// Constants for this project
    /// </summary>
    internal static class InternalConstants
    {
        /// <summary>
        /// STS endpoint - use the appSetting key
        /// </summary>
        internal const string STSAuthority = @"Cyretix.Siplace.STS.Authority";

        /// <summary>
        /// Identity Manager claimtypes
        /// </summary>
        internal const string STSUserName = "UserName";
        /// <summary>
        /// This claim-type name sits beside STSUserName and distinguishes Windows-based identities
        /// from user-name identities.
        /// </summary>
        internal const string STSWindows  = "Windows";

        /// <summary>
        /// SPN Ident for Service Connections
        /// </summary>
        internal const string STSSpnIdent = @"host/localhost";

        /// <summary>
        /// The OIB namespace specified to strings in XML segments representing WIF tokens
        /// </summary>
        internal const string XmlOIB = "OIB";

        /// <summary>
        /// The string in the incoming XML that will be replaced by 'tokentype'
        /// </summary>
        internal const string XmlTokenType = "TokenType";

        /// <summary>
        /// The XML schema for security tokens.
        /// </summary>
        internal const string XmlWsTrustNs = "http://schemas.xmlsoap.org/ws/2005/02/trust";

        /// <summary>
        /// The type for SAML tokens.
        /// </summary>
        internal const string XmlSaml = "http://docs.oasis-open.org/wss/oasis-wss-saml-token-profile-1.1#SAMLV1.1";

        /// <summary>
        /// This is the name of the element that carries the symmetric key type defined below.
        /// </summary>
        internal const string XmlKeyType = "KeyType";

        /// <summary>
        /// The symmetric key attribute namespace
        /// </summary>
        internal const string XmlWsTrustSym = "http://schemas.xmlsoap.org/ws/2005/02/trust/SymmetricKey";

        // Token element constants
        internal const string XmlSubject = "Subject";

        /// <summary>
        /// These element names are matched as plain strings, so their case must match the incoming
        /// XML exactly.
        /// </summary>
        internal const string XmlNameIdentifier = "NameIdentifier";

        internal const string XmlAttribute = "Attribute";

        internal const string XmlChanges = "Changes";

        /// <summary>
        /// These names are the Changes and Orig markers used within token XML segments.
        /// </summary>
        internal const string XmlOrig = "Orig";

        /// <summary>
        /// The header name for the OIB Security Token
        /// </summary>
        internal const string SecurityTokenHeaderName = "OIBSecurityToken";

        /// <summary>
        /// The namespace for the Security Token headers
        /// </summary>
        internal const string SecurityTokenHeaderNamespace = @"http://www.siplace.com/OIB/2009/07/Common/Headers";

        /// <summary>
        /// The message body that will be set when requesting the acceptor token
        /// </summary>
        internal const string SecurityTokenRequirementTokenType = "OIB.Client";

        /// <summary>
        /// Null header value to instruct the server not to return anything
        /// </summary>
        internal const string SecurityTokenHeaderNoToken = @"Cyretix.OIB.UserManagement.NoToken";
    }
}
