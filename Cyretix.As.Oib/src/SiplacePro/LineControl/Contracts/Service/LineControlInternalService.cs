/*
 * Declares three WCF service contracts for line control: an internal sessionful contract with two
 * operations, plus a sender and a receiver contract for setup download reports. The sender and
 * receiver declare the same SetupDownloadReport operation under an identical Action string. WCF
 * dispatches incoming messages by Action, so a message sent through one contract matches the
 * operation on the other.
 */
namespace Cyretix.As.Oib.SiplacePro.LineControl.Contracts.Service
{
	using System;
	using System.Xml.Serialization;
	using System.ServiceModel;
	
	
	/// <summary>
	/// SessionMode.Required makes WCF reject any binding that cannot carry a session. Both
	/// operations carry the Obsolete attribute, so calls to them compile with a warning.
	/// </summary>
	[System.ServiceModel.ServiceContractAttribute(SessionMode=System.ServiceModel.SessionMode.Required, Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/LineControl/Contracts/Service")]
	public interface ILineControlInternal
	{
		
		[System.ServiceModel.OperationContractAttribute()]
		[System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.LineControl.Contracts.Faults.SiplaceProLineControlFault))]
		[System.ObsoleteAttribute()]
		void TestUpdateSetupFromLine(string setupFullPath);
		
		[System.ServiceModel.OperationContractAttribute()]
		[System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.LineControl.Contracts.Faults.SiplaceProLineControlFault))]
		[System.ObsoleteAttribute()]
		void RemoveLine(string lineFullPath);
	}
	
	[System.ServiceModel.ServiceContractAttribute(Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/LineControl/Contracts/Service")]
	public interface ISetupDownload
	{
		
		[System.ServiceModel.OperationContractAttribute(Action="http://www.siplace.com/OIB/2008/05/SiplacePro/LineControl/Contracts/Service\\SetupD" +
			"ownload", IsOneWay=true)]
		void SetupDownloadReport(Cyretix.As.Oib.SiplacePro.LineControl.Contracts.Message.SetupDownloadReportRequest request);
	}
	
	[System.ServiceModel.ServiceContractAttribute(Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/LineControl/Contracts/Service")]
	public interface ISetupDownloadReceiver
	{
		
		[System.ServiceModel.OperationContractAttribute(Action="http://www.siplace.com/OIB/2008/05/SiplacePro/LineControl/Contracts/Service\\SetupD" +
			"ownload")]
		void SetupDownloadReport(Cyretix.As.Oib.SiplacePro.LineControl.Contracts.Message.SetupDownloadReportRequest request);
	}
}
