/*
 * Fault detail carrying an error code and an extended message for the configuration service; the
 * parameterless constructor satisfies the new() constraint of the Logger.CreateFault overloads,
 * which set both properties in an object initializer.
 */
using System;
using System.ServiceModel;
using System.Runtime.Serialization;

using Cyretix.As.Oib.Common.Contracts.Data;
using Cyretix.As.Oib.Common.Contracts.Faults;

namespace Cyretix.As.Oib.ConfigurationManager.Contracts.Faults {
    /* @@generated_ObjHash[GENERATED_OBJ_NAME = CMFault, GENERATED_OBJ_HASH = 3693162428] @@ */
    [DataContract(Namespace = "http://www.oib-vendor.example/OIB/2008/05/ConfigurationManager/Contracts/Data"), Serializable]
    public class ConfigurationManagerFault : IOIBFault {
        public ConfigurationManagerFault() {
        }
        public ConfigurationManagerFault(int errorCode, String strExtendedMessage) {
            this.ErrorCode = errorCode;
            this.ExtendedMessage = strExtendedMessage;
        }

        [DataMember]
        public Int32 ErrorCode { get; set; }
        [DataMember]
        public String ExtendedMessage { get; set; }
    }
}
