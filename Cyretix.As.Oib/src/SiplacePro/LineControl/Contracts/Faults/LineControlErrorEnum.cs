using System;
using System.Runtime.Serialization;

namespace Cyretix.As.Oib.SiplacePro.LineControl.Contracts.Faults
{
	/// <summary>
	/// Error Enum of the Linecontrol.
	/// </summary>
	[DataContract(Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/LineControl/Contracts/Data")]
	public enum LineControlErrorEnum
	{
		/// <summary>
		/// Undefined error
		/// </summary>
		[EnumMember]
		Undefined = 0,

		/// <summary>
		/// A generic System exception.
		/// </summary>
		[EnumMember]
		GenericSystem = 1000,

		/// <summary>
		/// A generic business exception.
		/// </summary>
		[EnumMember]
		GenericBusiness = 2000,

		/// <summary>
		/// No Unit for the given object name found.
		/// </summary>
		[EnumMember]
		SpiObjectNameNotFound = 2004,

		/// <summary>
		/// No Unit for the given object is found.
		/// </summary>
		[EnumMember]
		SpiObjectIdNotFound = 2005,

		/// <summary>
		/// License not available
		/// </summary>
		[EnumMember]
		LicenseNotAvailable = 2006,
	}
} // namespace Cyretix.As.Oib.SiplacePro.LineControl.Contracts.Faults
