/*
 * Carries the details of one download to a line: the time, service computer and lanes, plus the
 * line, station, job, recipe and production schedule, each given by name and by object id. All
 * fields are public and serialized by DataContractSerializer. The only behavior is ToString, which
 * turns every member into one line of text.
 */
namespace Cyretix.As.Oib.SiplacePro.LineControl.Contracts.Data
{
    using System;
    using System.Runtime.Serialization;

    using Cyretix.As.Oib.Common.Utilities;



    /// <summary>
    /// The contract Name and Namespace set the element names on the wire, so changing either breaks
    /// exchange with peers built against the current contract.
    /// </summary>
    [DataContract(Name = "DownloadReport", Namespace = "http://www.vendor.example/OIB/2008/05/SiplacePro/LineControl/Contracts/Data")]
    public class DownloadReport
    {
        /// <summary>
        /// DataContractSerializer writes members without an Order first, alphabetically, then the
        /// Order 1, 2, 26 and 30 groups, each sorted alphabetically; giving a new member a lower
        /// Order than existing ones shifts that sequence.
        /// </summary>
        [DataMember]
        public DateTime DownloadTime;

        [DataMember]
        public string JobName;

        /// <summary>
        /// The obsolete 32-bit ids and their 64-bit counterparts are separate fields, and nothing
        /// here copies one into the other, so a sender must fill both if old and new readers are to
        /// see the id.
        /// </summary>
        [DataMember(Order = 1)]
        [System.Obsolete("Please use the new JobOID_Long property instead.")]
        public int JobOID;

        [DataMember]
        public ConveyorLanes Lanes;

        [DataMember]
        public string LineName;

        [DataMember(Order = 1)]
        [System.Obsolete("Please use the new LineOID_Long property instead.")]
        public int LineOID;

        [DataMember]
        public string ProductionScheduleElementId;

        [DataMember]
        public string ProductionScheduleName;

        [DataMember(Order = 1)]
        [System.Obsolete("Please use the new ProductionScheduleOID_Long property instead.")]
        public int ProductionScheduleOID;

        [DataMember]
        public string RecipeName;

        [DataMember(Order = 1)]
        [System.Obsolete("Please use the new RecipeOID_Long property instead.")]
        public int RecipeOID;

        [DataMember]
        public string ServiceComputer;

        [DataMember]
        public string StationName;

        [DataMember(Order = 1)]
        [System.Obsolete("Please use the new StationOID_Long property instead.")]
        public int StationOID;

        [DataMember(Order = 2)]
        public string FullyTypedDevicePath;

        #region public: new properties

        /// <summary>
        /// Unlike the request contracts, these 64-bit ids are not nullable, so an element missing
        /// from the message reads as 0.
        /// </summary>
        [DataMember(Order = 26)]
        public Int64 JobOID_Long { get; set; }

        [DataMember(Order = 26)]
        public Int64 LineOID_Long { get; set; }

        [DataMember(Order = 26)]
        public Int64 ProductionScheduleOID_Long { get; set; }

        [DataMember(Order = 26)]
        public Int64 RecipeOID_Long { get; set; }

        [DataMember(Order = 26)]
        public Int64 StationOID_Long { get; set; }

        [DataMember(Order = 30)]
        public string LineJobGUID { get; set; }

        #endregion

        #region public: Object overrides

        /// <summary>
        /// Writes each member as a labeled, quoted pair, both 32-bit and 64-bit forms of every id
        /// included. Any exception is swallowed, so a logging call gets the text built up to that
        /// point instead of a failure.
        /// </summary>
        public override string ToString()
        {
            var s = new System.Text.StringBuilder();
            try
            {
                s.AppendFormatSafe(", LineOID: '{0}'", this.LineOID);
                s.AppendFormatSafe(", StationOID: '{0}'", this.StationOID);
                s.AppendFormatSafe(", JobOID: '{0}'", this.JobOID);
                s.AppendFormatSafe(", RecipeOID: '{0}'", this.RecipeOID);
                s.AppendFormatSafe(", ProductionScheduleOID: '{0}'", this.ProductionScheduleOID);
                s.AppendFormatSafe("ServiceComputer: '{0}',", this.ServiceComputer);
                s.AppendFormatSafe(", DownloadTime: '{0}',", this.DownloadTime);
                s.AppendFormatSafe(", LineName: '{0}',", this.LineName);
                s.AppendFormatSafe(", LineOID_Long: '{0}'", this.LineOID_Long);
                s.AppendFormatSafe(", StationName: '{0}',", this.StationName);
                s.AppendFormatSafe(", StationOID_Long: '{0}'", this.StationOID_Long);
                s.AppendFormatSafe(", Lanes: '{0}',", this.Lanes);
                s.AppendFormatSafe(", JobName: '{0}'", this.JobName);
                s.AppendFormatSafe(", JobOID_Long: '{0}'", this.JobOID_Long);
                s.AppendFormatSafe(", RecipeName: '{0}'", this.RecipeName);
                s.AppendFormatSafe(", RecipeOID_Long: '{0}'", this.RecipeOID_Long);
                s.AppendFormatSafe(", ProductionScheduleName: '{0}'", this.ProductionScheduleName);
                s.AppendFormatSafe(", ProductionScheduleOID_Long: '{0}'", this.ProductionScheduleOID_Long);
                s.AppendFormatSafe(", ProductionScheduleElementId: '{0}'", this.ProductionScheduleElementId);
                s.AppendFormatSafe(", LineJobGUID: '{0}'", this.LineJobGUID);
            }
            catch
            {
            }

            return s.ToString();
        }
        #endregion
    }
}
