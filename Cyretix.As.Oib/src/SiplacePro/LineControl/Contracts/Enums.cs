using System.Runtime.Serialization;

namespace Cyretix.As.Oib.SiplacePro.LineControl.Contracts
{
	#region IntegrityCheckResult

	/// <summary>
	/// The result of the Integrity Check.
	/// </summary>
	[DataContract(Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/LineControl/Contracts/Service")]
	public enum IntegrityCheckResult
	{
		/// <summary>
		/// Integrity check is switched off
		/// </summary>
		[EnumMember]
		SwitchedOff,
		/// <summary>
		/// Manufacturing data form was analyzed. The data is ok
		/// No data changes by the line control
		/// </summary>
		[EnumMember]
		DataOk,
		/// <summary>
		/// Manufacturing data form has been analyzed. Headsteps recalculated
		/// </summary>
		[EnumMember]
		DataOkHeadstepsRecalculated,
		/// <summary>
		/// Manufacturing data form was analyzed. The data contains errors.
		/// The SPC will not start!
		/// </summary>
		[EnumMember]
		DataNotOk,
		/// <summary>
		/// Manufacturing data form was analyzed. The data contains errors.
		/// A recalculation of the headsteps is recommended.
		/// </summary>
		[EnumMember]
		DataNotOkHeadstepRecalculationRecommended,
		/// <summary>
		/// Reserved for future use.
		/// </summary>
		[EnumMember]
		Reserved1,
		/// <summary>
		/// Reserved for future use.
		/// </summary>
		[EnumMember]
		Reserved2,
		/// <summary>
		/// Reserved for future use.
		/// </summary>
		[EnumMember]
		Reserved3,
		/// <summary>
		/// Reserved for future use.
		/// </summary>
		[EnumMember]
		Reserved4,
		/// <summary>
		/// Reserved for future use.
		/// </summary>
		[EnumMember]
		Reserved5,
	}

	#endregion

	#region MessageLevel

	/// <summary>
	/// The messaging levels in the line control server.
	/// </summary>
	[DataContract(Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/LineControl/Contracts/Service")]
	public enum MessageLevel
	{
		/// <summary>
		/// Level none - no messages logged.
		/// </summary>
		[EnumMember]
		None,
		/// <summary>
		/// Debug message level for message which are useful in debugging phase.
		/// </summary>
		[EnumMember]
		Debug,
		/// <summary>
		/// Info message level for informal messages.
		/// </summary>
		[EnumMember]
		Info,
		/// <summary>
		/// Warning level for messages which do not interrupt business operations
		/// but which may indicate potential problems.
		/// </summary>
		[EnumMember]
		Warning,
		/// <summary>
		/// Error level for messages which interrupt current business operations 
		/// but for which operation can proceed.
		/// </summary>
		[EnumMember]
		Error,
		/// <summary>
		/// Fatal error level for messages which interrupt current business operations 
		/// and for which operation cannot proceed.
		/// </summary>
		[EnumMember]
		FatalError,
		/// <summary>
		/// Reserved for future use.
		/// </summary>
		[EnumMember]
		Reserved1,
		/// <summary>
		/// Reserved for future use.
		/// </summary>
		[EnumMember]
		Reserved2,
		/// <summary>
		/// Reserved for future use.
		/// </summary>
		[EnumMember]
		Reserved3,
		/// <summary>
		/// Reserved for future use.
		/// </summary>
		[EnumMember]
		Reserved4,
		/// <summary>
		/// Reserved for future use.
		/// </summary>
		[EnumMember]
		Reserved5,
	}

	#endregion

	#region StationwiseDownloadState

	/// <summary>
	/// The state of the download on placement machines and positioners station based.
	/// </summary>
	[DataContract(Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/LineControl/Contracts/Service")]
	public enum StationwiseDownloadState
	{
		/// <summary>
		/// Indicates that station based download is not active.
		/// </summary>
		[EnumMember]
		Inactive,
		/// <summary>
		/// Indicates that station based download has been requested by the 
		/// download initiator. No answer to the request has been received yet.
		/// </summary>
		[EnumMember]
		Requested,
		/// <summary>
		/// Indicates that station based download has been started.
		/// </summary>
		[EnumMember]
		Started,
		/// <summary>
		/// Indicates that station based download has been successfully finished.
		/// </summary>
		[EnumMember]
		Finished,
		/// <summary>
		/// Indicates that station based download has been aborted 
		/// by the download initiator.
		/// </summary>
		[EnumMember]
		Aborted,
		/// <summary>
		/// Reserved for future use.
		/// </summary>
		[EnumMember]
		Reserved1,
		/// <summary>
		/// Reserved for future use.
		/// </summary>
		[EnumMember]
		Reserved2,
		/// <summary>
		/// Reserved for future use.
		/// </summary>
		[EnumMember]
		Reserved3,
		/// <summary>
		/// Reserved for future use.
		/// </summary>
		[EnumMember]
		Reserved4,
		/// <summary>
		/// Reserved for future use.
		/// </summary>
		[EnumMember]
		Reserved5,
	}

	#endregion

	#region Subsystem

	/// <summary>
	/// The message subsystems of the line control server
	/// </summary>
	[DataContract(Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/LineControl/Contracts/Service")]
	public enum Subsystem
	{
		/// <summary>
		/// The line control server itself.
		/// </summary>
		[EnumMember]
		LineControlServer,
		/// <summary>
		/// The paper form controls and checks.
		/// </summary>
		[EnumMember]
		IntegrityCheck,
		/// <summary>
		/// Communication of the NextManufacturedDataCache with 
		/// third party systems.
		/// </summary>
		[EnumMember]
		NextManufacturedDataCache,
		/// <summary>
		/// Reserved for future use.
		/// </summary>
		[EnumMember]
		Reserved1,
		/// <summary>
		/// Reserved for future use.
		/// </summary>
		[EnumMember]
		Reserved2,
		/// <summary>
		/// Reserved for future use.
		/// </summary>
		[EnumMember]
		Reserved3,
		/// <summary>
		/// Reserved for future use.
		/// </summary>
		[EnumMember]
		Reserved4,
		/// <summary>
		/// Reserved for future use.
		/// </summary>
		[EnumMember]
		Reserved5,
	}

	#endregion

	#region UpdateModeComponentLibrary

	/// <summary>
	/// The update mode to use when updating the component library.
	/// </summary>
	[DataContract(Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/LineControl/Contracts/Service")]
	public enum UpdateModeComponentLibrary
	{
		/// <summary>
		/// Downloaded components are not stored in component library.
		/// </summary>
		[EnumMember]
		DontUpdateLibrary,
		/// <summary>
		/// Downloaded components are stored in component library.
		/// </summary>
		[EnumMember]
		UpdateComponentLibrary,
		/// <summary>
		/// Downloaded components and component shapes are stored in 
		/// component and shape library.
		/// </summary>
		[EnumMember]
		UpdateComponentShapeLibrary,
		/// <summary>
		/// Reserved for future use.
		/// </summary>
		[EnumMember]
		Reserved1,
		/// <summary>
		/// Reserved for future use.
		/// </summary>
		[EnumMember]
		Reserved2,
		/// <summary>
		/// Reserved for future use.
		/// </summary>
		[EnumMember]
		Reserved3,
		/// <summary>
		/// Reserved for future use.
		/// </summary>
		[EnumMember]
		Reserved4,
		/// <summary>
		/// Reserved for future use.
		/// </summary>
		[EnumMember]
		Reserved5,
	}

	#endregion

}
