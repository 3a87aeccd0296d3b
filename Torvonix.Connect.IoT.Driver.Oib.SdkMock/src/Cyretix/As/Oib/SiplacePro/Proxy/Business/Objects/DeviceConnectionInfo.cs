
/*
 * Carries the machine ID for one connection entry in LineControlData's connection map.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    public class DeviceConnectionInfo
    {
        public string MachineID { get; set; }
    }
}
