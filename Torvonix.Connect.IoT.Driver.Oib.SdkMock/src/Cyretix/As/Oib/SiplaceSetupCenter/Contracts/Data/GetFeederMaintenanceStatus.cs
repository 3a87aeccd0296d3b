using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data
{
	/// <summary>
	/// Stores information about the feeder and error if
	/// it exists
	/// </summary>
	public class FeederMaintenanceStatusInfo : FeederLocation
    {
        /// <summary>
        /// In case of error this parameter contents the error reason description
        /// </summary>
        public String Reason { get; set; }

		/// <summary>
		/// Numeric result of the status check for this feeder. Read it together with Reason when it
		/// signals an error.
		/// </summary>
		public int ResultState { get; set; }

        /// <summary>
		/// Default constructor
		/// </summary>
        public FeederMaintenanceStatusInfo()
        {

        }
    }

    /// <summary>
	/// Represents request for getting feeder status
	/// </summary>
    public class GetFeederMaintenanceStatusRequest
    {
        /// <summary>
        /// a list of the feeder locations 
        /// that will be requested
        /// </summary>
        public List<FeederLocation> FeederLocations { get; set; } = new List<FeederLocation>();
    }
    /// <summary>
    /// NozzlesResponse has no initializer, so it is null until it is set or filled by
    /// deserialization.
    /// </summary>
    public class GetNozzleMaintenanceStatusResponse
    {
        public List<NozzleState> NozzlesResponse { get; set; }
        public GetNozzleMaintenanceStatusResponse()
        {

        }

    }
	/// <summary>
	/// Unlike the request list, this result list is not created up front and may be null.
	/// </summary>
	public class GetFeederMaintenanceStatusResponse
    {
        public List<FeederMaintenanceStatusInfo> FeederMaintenanceStatusInfos { get; set; }

        /// <summary>
		/// Default constructor
		/// </summary>
        public GetFeederMaintenanceStatusResponse()
        {

        }
    }
}
