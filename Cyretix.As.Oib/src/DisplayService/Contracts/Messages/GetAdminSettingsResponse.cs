/*
 * Reply carrying the display service's DisplayServiceAdminSettings, which ToString prints for
 * troubleshooting.
 */
using System;
using System.ServiceModel;
using System.Xml.Serialization;
using Cyretix.As.Oib.DisplayService.Contracts.Data;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.DisplayService.Contracts.Messages
{
    [MessageContract(WrapperNamespace = Cyretix.As.Oib.DisplayService.Contracts.Constants.NamespaceUriMessage)]
    public class GetAdminSettingsResponse
    {
        public GetAdminSettingsResponse() { }

        /// <summary>
        /// Stores the given settings reference as is; a null argument leaves AdminSettings null.
        /// </summary>
        public GetAdminSettingsResponse(DisplayServiceAdminSettings settings)
        {
            this.AdminSettings = settings;
        }

        /// <summary>
        /// Serialized as the single body member of the reply.
        /// </summary>
        [MessageBodyMember(Namespace = Cyretix.As.Oib.DisplayService.Contracts.Constants.NamespaceUriMessage)]
        public DisplayServiceAdminSettings AdminSettings { get; set; }

        public override string ToString()
        {
            StringBuilder objResultString = new StringBuilder();
            try
            {
                // Exceptions while formatting the settings are swallowed, so the result may be
                // empty.
                objResultString.AppendFormatSafe("Administration Settings: '{0}',", this.AdminSettings);
            }
            catch(Exception) { }
            return objResultString.ToString();
        }
    }
}
