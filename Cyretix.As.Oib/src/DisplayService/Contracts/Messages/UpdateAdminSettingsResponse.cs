/*
 * Empty message contract acknowledging that administration settings were updated.
 */
using System.ServiceModel;
using Cyretix.As.Oib.DisplayService.Contracts.Data;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.DisplayService.Contracts.Messages
{
    [MessageContract(WrapperNamespace = Cyretix.As.Oib.DisplayService.Contracts.Constants.NamespaceUriMessage)]
    public class UpdateAdminSettingsResponse
    {
        public UpdateAdminSettingsResponse() { }
    }
}
