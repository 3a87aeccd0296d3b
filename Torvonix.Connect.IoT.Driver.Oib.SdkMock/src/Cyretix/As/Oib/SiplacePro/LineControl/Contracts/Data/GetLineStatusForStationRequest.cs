using System;
using System.Runtime.Serialization;

namespace Cyretix.As.Oib.SiplacePro.LineControl.Contracts.Data
{
    /// <summary>
    /// The GetLineStatusForStationRequest data contract.
    /// <para>
    /// Contains the station needed data to get the line status.
    /// </para>
    /// </summary>
    [DataContract(Namespace = "http://www.oib.example/OIB/2008/05/SiplacePro/LineControl/Contracts/Data")]
    public class GetLineStatusForStationRequest
    {
        /// <summary>
        /// The full path of the line for which line status needs to be get. 
        /// Optional Field.
        /// </summary>
        [DataMember]
        public string LineFullPath;

        /// <summary>
        /// The object id of the line contained in the full line path as a integer.
        /// Optional Field.
        /// </summary>
        [DataMember]
        [Obsolete("Please use the new LineOID_Long property instead.", false)]
        public int LineOID;

        /// <summary>
        /// The full path of the station for which line status needs to be get.
        /// Optional Field.
        /// </summary>
        [DataMember]
        public string StationFullPath;

        /// <summary>
        /// The index of the station for which line status needs to be get. 
        /// This property is optional and will only be used if UseStationIndexInLine is explicitly set to true.
        /// Optional Field.
        /// </summary>
        [DataMember]
        public int StationIndexInLine;

        /// <summary>
        /// The object id of the station contained in the full station path as a integer.
        /// Optional Field.
        /// </summary>
        [DataMember]
        [Obsolete("Please use the new StationOID_Long property instead.", false)]
        public int StationOID;

        /// <summary>
        /// The flag to indicate using of station index for getting line status.
        /// Optional Field.
        /// </summary>
        [DataMember]
        public bool UseStationIndexInLine;

        /// <summary>
        /// The ObjectType to indicate use of ObjectType property.
        /// Optional Field.
        /// </summary>
        [DataMember(Order = 1)]
        public string ObjectType;

        /// <summary>
        /// The object id of the line contained in the full line path as a integer.
        /// Optional Field.
        /// </summary>
        [DataMember(Order = 26)]
        public long? LineOID_Long { get; set; }

        /// <summary>
        /// The object id of the station contained in the full station path.
        /// Optional Field.
        /// </summary>
        [DataMember(Order = 26)]
        public long? StationOID_Long { get; set; }

        /// <summary>
        /// Property to check whether LineOID should be considered as request field.<br/>
        /// If property returns true LineOID is used in request.
        /// </summary>
        public bool UseLineOID
        {
            // The long value wins when it is set; otherwise the legacy int is used. Example:
            // LineOID_Long null and LineOID 7 gives true; LineOID_Long 0 gives false even if
            // LineOID is 7.
            get
            {
                // Zero and negative values count as unset.
                return (LineOID_Long ?? LineOID) > 0;
            }
        }

        /// <summary>
        /// Property to check whether StationOID should be considered as request field.<br/>
        /// If property returns true StationOID is used in request.
        /// </summary>
        public bool UseStationOID
        {
            // Same rule as UseLineOID: StationOID_Long 0 overrides any StationOID, and only values
            // above zero turn the flag on.
            get
            {
                return (StationOID_Long ?? StationOID) > 0;
            }
        }
    }
}
