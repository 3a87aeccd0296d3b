namespace Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Service
{
    using Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data;

    using System.ServiceModel;

    /// <summary>
    /// Printer material and tool verification, served by the driver for the setup center.
    /// </summary>
    [ServiceContractAttribute(Namespace = "http://www.placement.example/OIB/2008/05/SetupCenter/Contracts/Service")]
    public interface IZenverixPrinterExternalControl
    {
        /// <summary>
        /// Determine if the service is available.
        /// </summary>
        /// <param name="request">Request.</param>
        /// <returns>Ping result.</returns>
        [OperationContractAttribute(Name = "ZenverixPing")]
        PingResponse Ping(PingRequest request);

        /// <summary>
        /// Verify a printer tool.
        /// </summary>
        /// <param name="request">Request.</param>
        /// <returns>The tool with its validation status.</returns>
        [OperationContractAttribute]
        VerifyPrinterToolResponse VerifyPrinterTool(VerifyPrinterToolRequest request);

        /// <summary>
        /// Verify a printer material.
        /// </summary>
        /// <param name="request">Request.</param>
        /// <returns>The material with its validation status.</returns>
        [OperationContractAttribute]
        VerifyPrinterMaterialResponse VerifyPrinterMaterial(VerifyPrinterMaterialRequest request);
    }
}
