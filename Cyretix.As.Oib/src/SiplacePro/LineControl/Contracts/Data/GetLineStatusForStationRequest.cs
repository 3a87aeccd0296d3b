/*
 * Identifies the line and station whose status is requested. The line is given by object id or
 * full path; the station by object id, full path or its index in the line. UseLineOID and
 * UseStationOID settle which id applies, and ToString logs only the identifiers that are in
 * effect.
 */
namespace Cyretix.As.Oib.SiplacePro.LineControl.Contracts.Data
{
    using System;
    using System.Runtime.Serialization;

    using Cyretix.As.Oib.Common.Utilities;



    [DataContract(Namespace = "http://www.vendor.example/OIB/2008/05/SiplacePro/LineControl/Contracts/Data")]
    public class GetLineStatusForStationRequest
    {
        [DataMember]
        public string LineFullPath;

        [DataMember]
        [System.Obsolete("Please use the new LineOID_Long property instead.")]
        public int LineOID;

        [DataMember]
        public string StationFullPath;

        /// <summary>
        /// Only meaningful when UseStationIndexInLine is true; in ToString that flag outranks both
        /// the station id and the path.
        /// </summary>
        [DataMember]
        public int StationIndexInLine;

        [DataMember]
        [System.Obsolete("Please use the new StationOID_Long property instead.")]
        public int StationOID;

        [DataMember]
        public bool UseStationIndexInLine;

        [DataMember(Order = 1)]
        public string ObjectType;

        #region public: new properties

        [DataMember(Order = 26)]
        public Nullable<Int64> LineOID_Long { get; set; }

        [DataMember(Order = 26)]
        public Nullable<Int64> StationOID_Long { get; set; }

        #endregion

        #region public: read only properties

        /// <summary>
        /// Prefers the 64-bit id when present, else the 32-bit one, and requires it to be positive.
        /// Example: LineOID_Long 7 with LineOID 0 gives true; LineOID_Long null with LineOID -1
        /// gives false.
        /// </summary>
        public bool UseLineOID
        {
            get
            {
                return ((LineOID_Long ?? LineOID) > 0);
            }
        }

        public bool UseStationOID
        {
            get
            {
                return ((StationOID_Long ?? StationOID) > 0);
            }
        }

        #endregion

        #region public: Object overrides

        /// <summary>
        /// For the station, writes the index if flagged, else the ids when positive, else the full
        /// path together with ObjectType, which appears only in that last case. Exceptions are
        /// swallowed and the partial text is returned.
        /// </summary>
        public override string ToString()
        {
            var s = new System.Text.StringBuilder();
            try
            {
                if (this.UseLineOID)
                {
                    s.AppendFormatSafe("LineOID: '{0}', ", this.LineOID);
                    s.AppendFormatSafe("LineOID: '{0}', ", this.LineOID_Long);
                }
                else
                {
                    s.AppendFormatSafe("LineFullPath: '{0}', ", this.LineFullPath);
                }
                if (this.UseStationIndexInLine)
                {
                    s.AppendFormatSafe(", StationIndexInLine: '{0}', ", this.StationIndexInLine);
                }
                else if (this.UseStationOID)
                {
                    s.AppendFormatSafe(", StationOID: '{0}', ", this.StationOID);
                    s.AppendFormatSafe(", StationOID: '{0}', ", this.StationOID_Long);
                }
                else
                {
                    s.AppendFormatSafe(", StationFullPath: '{0}', ", this.StationFullPath);
                    s.AppendFormatSafe(", ObjectType: '{0}', ", this.ObjectType);
                }
            }
            catch
            {
            }

            return s.ToString();
        }

        #endregion
    }
}
