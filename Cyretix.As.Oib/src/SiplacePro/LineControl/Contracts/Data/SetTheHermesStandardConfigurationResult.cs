/*
 * Returns only the error notifications from applying a Hermes standard configuration, keyed by
 * string, and logs them through Log.
 */
using System.Runtime.Serialization;
using System.Collections.Generic;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.SiplacePro.LineControl.Contracts.Data
{
    [DataContract(Namespace = "http://www.vendor.example/OIB/2008/05/SiplacePro/LineControl/Contracts/Data")]
    public class SetTheHermesStandardConfigurationResult
    {

        public override string ToString()
        {
            var builder = new StringBuilder();
            try
            {
                builder.AppendFormatSafe("ErrorNotifications: {0}, ", ErrorNotifications.Log());
            }
            catch
            {
            }
            return builder.ToString();
        }

        /// <summary>
        /// Starts empty for objects built with new. DataContractSerializer does not run this
        /// initializer, so an absent element leaves it null.
        /// </summary>
        [DataMember]
        public Dictionary<string, TheHermesStandardNotification> ErrorNotifications { get; set; } = new Dictionary<string, TheHermesStandardNotification>();

    }
}
