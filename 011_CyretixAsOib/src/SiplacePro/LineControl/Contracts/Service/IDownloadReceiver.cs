/*
 * Declares the receiving side of the download report, under the same namespace and Action as
 * IDownload.
 */
namespace Cyretix.As.Oib.SiplacePro.LineControl.Contracts.Service
{
    using System.ServiceModel;

    using Cyretix.As.Oib.SiplacePro.LineControl.Contracts.Message;

    [ServiceContract(
        Namespace = @"http://www.siplace.com/OIB/2008/05/SiplacePro/LineControl/Contracts/Service")]
    public interface IDownloadReceiver
    {
        /// <summary>
        /// Not one-way here, so this operation is request-reply even though it returns void.
        /// </summary>
        [OperationContract(
            Action = @"http://www.siplace.com/OIB/2008/05/SiplacePro/LineControl/Contracts/Service\Download")]
        void DownloadReport(DownloadReportRequest request);
    }
}
