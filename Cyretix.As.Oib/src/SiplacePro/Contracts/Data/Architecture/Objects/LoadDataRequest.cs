using System.Runtime.Serialization;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects
{
    /// <summary>
    /// Asks the server for the session data and names the endpoint (and its certificate) where the
    /// client takes the transaction notifications.
    /// </summary>
    [DataContract(Name = "LoadDataRequest", Namespace = ContractsConstants.SiplaceContractsDataArchitectureObjectsNamespace)]
    public class LoadDataRequest
    {
        public LoadDataRequest(string callBackEndpoint, string certificateCommonName)
        {
            this.CallBackEndpoint = callBackEndpoint;
            this.CertificateCommonName = certificateCommonName;
        }

        [DataMember]
        public string CallBackEndpoint { get; set; }

        [DataMember]
        public string CertificateCommonName { get; set; }
    }
}
