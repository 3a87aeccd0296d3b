/*
 * Returns the Hermes standard configurations read for a line together with error notifications.
 * Both are dictionaries keyed by string, and ToString renders each through the Log extension.
 */
using System.Runtime.Serialization;
using System.Collections.Generic;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.SiplacePro.LineControl.Contracts.Data
{
    [DataContract(Namespace = "http://www.vendor.example/OIB/2008/05/SiplacePro/LineControl/Contracts/Data")]
    public class GetTheHermesStandardConfigurationResult
    {

        public override string ToString()
        {
            var builder = new StringBuilder();
            try
            {

                builder.AppendFormatSafe("UploadedConfigurations: {0}, ", UploadedConfigurations.Log());
                builder.AppendFormatSafe("ErrorNotifications: {0}, ", ErrorNotifications.Log());
            }
            catch
            {
            }
            return builder.ToString();
        }

        /// <summary>
        /// Starts empty for objects built with new, so callers can add entries without a null
        /// check. DataContractSerializer does not run this initializer, so an absent element leaves
        /// it null.
        /// </summary>
        [DataMember]
        public Dictionary<string, TheHermesStandardConfiguration> UploadedConfigurations { get; set; } = new Dictionary<string, TheHermesStandardConfiguration>();


        [DataMember]
        public Dictionary<string, TheHermesStandardNotification> ErrorNotifications { get; set; } = new Dictionary<string, TheHermesStandardNotification>();

    }
}
