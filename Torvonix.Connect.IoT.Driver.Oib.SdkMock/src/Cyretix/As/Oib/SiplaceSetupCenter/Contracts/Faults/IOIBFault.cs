/*
 * Base fault class with no public members, only a parameterless constructor.
 */
namespace Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Faults
{
    public class IOIBFault
    {
        int ErrorCode { get; set; }
        string ExtendedMessage { get; set; }

        public IOIBFault()
        {
        }
    }
}
