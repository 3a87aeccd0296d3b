/*
 * Declares the sending side of the download report as a contract with a single one-way operation.
 */
namespace Cyretix.As.Oib.SiplacePro.LineControl.Contracts.Service
{
    using System.ServiceModel;

    using Cyretix.As.Oib.SiplacePro.LineControl.Contracts.Message;

    // //////////////////////////////////////////////////////////////////////
    //    Name : IDownload
    // //////////////////////////////////////////////////////////////////////
    [ServiceContract(
        Namespace = @"http://www.siplace.com/OIB/2008/05/SiplacePro/LineControl/Contracts/Service")]
    // Do not change ^ ///////////////////////////////////////// Class header ///////////
    public interface IDownload
    {
        /// <summary>
        /// IsOneWay means the caller gets no reply and no fault back; the verbatim Action string,
        /// backslash included, must match IDownloadReceiver's exactly for the message to be
        /// dispatched there.
        /// </summary>
        [OperationContract(
            Action = @"http://www.siplace.com/OIB/2008/05/SiplacePro/LineControl/Contracts/Service\Download", 
            IsOneWay = true)]
        void DownloadReport(DownloadReportRequest request);
    }
}
