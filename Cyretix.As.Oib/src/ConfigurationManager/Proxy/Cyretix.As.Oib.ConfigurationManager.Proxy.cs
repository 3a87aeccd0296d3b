/*
 * Holds string constants used as keys, where each constant's value is the same text as its name.
 */
using System;

namespace Cyretix.As.Oib.ConfigurationManager.Proxy
{
    public class Constants
    {
        public const String SIPLACEProPath = "SIPLACEProPath";
        public const String SIPLACEProOID = "SIPLACEProOID";
        public const String SiplaceProDBId = "SiplaceProDBId";
        public const String SIPLACEProObjectType = "SIPLACEProObjectType";
    }
}
