/*
 * Declares delegate types for reporting station downloads, setup downloads, and a service becoming
 * unreachable or reachable again. The extended download and setup download delegates each come in
 * two forms. One takes OIDs as int and is marked Obsolete, and the other takes them as long with
 * otherwise the same parameters in the same order.
 */
namespace Cyretix.As.Oib.SiplacePro.LineControl.Proxy.Business.Objects
{
	using System;
	using Cyretix.As.Oib.SiplacePro.LineControl.Contracts;

	public delegate void DownloadEvent(
		string strServiceComputer, DateTime DownloadTime, string LineName, string StationName,
		ConveyorLanes Lanes, string JobName, string RecipeName, string ProductionScheduleName,
		string ProductionScheduleElementId);

	/// <summary>
	/// An OID above int.MaxValue, 2,147,483,647, cannot be passed through this delegate;
	/// DownloadExtendedLongEvent takes it as long.
	/// </summary>
	[Obsolete("Please use the event which uses OIDs of type long.")]
	public delegate void DownloadExtendedEvent(
		string strServiceComputer, DateTime DownloadTime, string LineName, string StationName,
		ConveyorLanes Lanes, string JobName, string RecipeName, string ProductionScheduleName,
		string ProductionScheduleElementId,
		int LineOID, int StationOID, int JobOID, int RecipOID, int ProductionScheduleOID);

	public delegate void DownloadExtendedLongEvent(
		string strServiceComputer, DateTime DownloadTime, string LineName, string StationName,
		ConveyorLanes Lanes, string JobName, string RecipeName, string ProductionScheduleName,
		string ProductionScheduleElementId,
		long LineOID, long StationOID, long JobOID, long RecipOID, long ProductionScheduleOID);

	/// <summary>
	/// ServiceReconnectEvent and ServiceUnreachableEvent have identical signatures but are distinct
	/// types: one handler method fits both, yet an instance of one cannot be assigned to the other.
	/// </summary>
	public delegate void ServiceReconnectEvent(
		string strServiceEndpoint, string strComment
		);

	public delegate void ServiceUnreachableEvent(
		string strServiceEndpoint, string strComment
		);

	[Obsolete("Please use the event which uses OIDs of type long.")]
	public delegate void SetupDownloadEvent(
	    string serviceComputer, DateTime downloadTime, string linePath, int lineOID, string fullyTypedDevicePath,
	    int deviceOID, string fullyTypedDeviceSetupPath, int deviceSetupOID);

	public delegate void SetupDownloadLongEvent(
	    string serviceComputer, DateTime downloadTime, string linePath, long lineOID, string fullyTypedDevicePath,
	    long deviceOID, string fullyTypedDeviceSetupPath, long deviceSetupOID);
}
