/*
 * Empty message contract asking the display service for its administration settings.
 */
using System.ServiceModel;
using Cyretix.As.Oib.DisplayService.Contracts.Data;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.DisplayService.Contracts.Messages
{
    [MessageContract(WrapperNamespace = Cyretix.As.Oib.DisplayService.Contracts.Constants.NamespaceUriMessage)]
    public class GetAdminSettingsRequest
    {
        public GetAdminSettingsRequest() { }
    }
}
