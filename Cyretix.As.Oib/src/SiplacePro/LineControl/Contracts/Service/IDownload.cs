using Cyretix.As.Oib.SiplacePro.LineControl.Contracts.Message;
using System.ServiceModel;
namespace Cyretix.As.Oib.SiplacePro.LineControl.Contracts.Service
{
	#region IDownload

	/// <summary>
	/// Receiver interface
	/// </summary>
	[ServiceContract(Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/LineControl/Contracts/Service")]
	public interface IDownload
	{
		/// <summary>
		/// This operation receives the download report.
		/// </summary>
		/// <param name="request">The report message containing the processed manufacturing 
		/// data extracted from the Production Data document.</param>
		[OperationContract(IsOneWay = true, Action = "http://www.siplace.com/OIB/2008/05/SiplacePro/LineControl/Contracts/Service\\Download")]
		void DownloadReport(DownloadReportRequest request);
	}

	#endregion

	#region IDownloadReceiver

	/// <summary>
	/// Receiver interface
	/// </summary>
	[ServiceContract(Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/LineControl/Contracts/Service")]
	public interface IDownloadReceiver
	{
		/// <summary>
		/// This operation receives the download report.
		/// </summary>
		/// <param name="request">The report message containing the processed manufacturing 
		/// data extracted from the Production Data document.</param>
		[OperationContract(Action = "http://www.siplace.com/OIB/2008/05/SiplacePro/LineControl/Contracts/Service\\Download")]
		void DownloadReport(DownloadReportRequest request);
	}

	#endregion
} // namespace Cyretix.As.Oib.SiplacePro.LineControl.Contracts.Service
