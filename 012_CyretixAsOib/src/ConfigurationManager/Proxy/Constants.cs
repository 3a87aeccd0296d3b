/*
 * Defines four string constants whose values equal their own names, for use as shared keys.
 */
namespace Cyretix.As.Oib.ConfigurationManager.Proxy
{
    public class Constants
    {
        public const string SIPLACEProPath = "SIPLACEProPath";
        public const string SIPLACEProOID = "SIPLACEProOID";
        public const string SiplaceProDBId = "SiplaceProDBId";
        public const string SIPLACEProObjectType = "SIPLACEProObjectType";
    }
}
