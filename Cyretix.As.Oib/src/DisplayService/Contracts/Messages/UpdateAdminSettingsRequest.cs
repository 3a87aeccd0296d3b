/*
 * Sends new administration settings to the display service in a single body member, with a
 * ToString for troubleshooting.
 */
using System;
using System.ServiceModel;
using Cyretix.As.Oib.DisplayService.Contracts.Data;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.DisplayService.Contracts.Messages
{
    [MessageContract(WrapperNamespace = Cyretix.As.Oib.DisplayService.Contracts.Constants.NamespaceUriMessage)]
    public class UpdateAdminSettingsRequest
    {
        /// <summary>
        /// Starts as a new DisplayServiceAdminSettings, so callers can set individual values
        /// without creating the object first.
        /// </summary>
        [MessageBodyMember(Namespace = Cyretix.As.Oib.DisplayService.Contracts.Constants.NamespaceUriMessage)]
        public DisplayServiceAdminSettings Settings = new DisplayServiceAdminSettings();
        public UpdateAdminSettingsRequest() { }

        public override string ToString()
        {
            StringBuilder objResultString = new StringBuilder();
            try
            {
                // Any exception here is swallowed, and the method then returns "".
                objResultString.AppendFormatSafe("Administration Settings: '{0}'", this.Settings);
            }
            catch(Exception) { }
            return objResultString.ToString();
        }
    }
}
