/*
 * Describes one download of recipe data as a serializable data contract. It records the recipe
 * path, when the download happened and a timestamp of the recipe files, and the schedule, job,
 * line and device names or GUIDs involved. It also holds stop and deactivation flags, integer mode
 * settings and the client computer and application names. Its only logic is ToString, which joins
 * the base text and most members into one trace line and swallows any failure while doing so.
 */
using System;
using System.Runtime.Serialization;

using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
    [DataContract(Namespace = "http://contracts.example/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
    public class LastDownloadRecipeData : NonServerObjectBase
    {
        /// <summary>
        /// Full path of the downloaded Recipe.
        /// </summary>
        [DataMember]
        public string RecipeDisplayPath { get; set; }

        /// <summary>
        /// Time stamp when the dataset was downloaded.
        /// </summary>
        [DataMember]
        public DateTime DownloadTimeStamp { get; set; }

        /// <summary>
        /// Time stamp of the Recipe data files.
        /// </summary>
        [DataMember]
        public Double RecipeTimeStamp { get; set; }

        /// <summary>
        /// The two timestamps above differ in type: RecipeTimeStamp is a double and
        /// DownloadTimeStamp is a DateTime, so comparing them requires converting one.
        /// </summary>
        [DataMember]
        public string ProductionScheduleDisplayName { get; set; }

        [DataMember]
        public string ProductionScheduleElementID { get; set; }

        [DataMember]
        public string JobDisplayName { get; set; }

        [DataMember]
        public string LineDisplayName { get; set; }

        [DataMember]
        public string StationDataGUID { get; set; }

        [DataMember(Order=3)]
        public string LineJobGUID { get; set; }

        /// <summary>
        /// IsStopped, IsDeactivated and ConveyorMode share Order 7, so the serializer sorts them by
        /// name: ConveyorMode, IsDeactivated, IsStopped.
        /// </summary>
        [DataMember(Order=7)]
        public bool IsStopped { get; set; }

        [DataMember(Order = 7)]
        public bool IsDeactivated { get; set; }

        /// <summary>
        /// ConveyorMode and ConveyorMode_Int are independent auto-properties, so neither value
        /// follows the other, and only the int is traced.
        /// </summary>
        [DataMember(Order = 7)]
        [Obsolete]
        public ConveyorMode ConveyorMode { get; set; }

        [DataMember(Order = 16)]
        public int ConveyorMode_Int { get; set; }

        /// <summary>
        /// The mode settings travel as plain ints, and this class gives them no range check or
        /// mapping.
        /// </summary>
        [DataMember(Order=18)]
        public int TeachMode_Int { get; set; }

        [DataMember(Order=20)]
        public int DownloadMode_Int { get; set; }

        [DataMember(Order=22)]
        public string DownloadableDeviceDataGUID { get; set; }

        #region ClientComputerName/ClientApplicationName

        /// <summary>
        /// Both client names share Order 31, so they are serialized after every other member of
        /// this class, ClientApplicationName first by name.
        /// </summary>
        [DataMember(Order = 31)]
        public string ClientComputerName { get; set; }

        [DataMember(Order = 31)]
        public string ClientApplicationName { get; set; }

        #endregion

        #region Implementation: ToString

        /// <summary>
        /// StationDataGUID, the obsolete ConveyorMode and the two client names are not traced.
        /// Every other member is appended as "Name: value, ", so the result ends with a separator.
        /// </summary>
        public override string ToString()
        {
            var sb = new System.Text.StringBuilder();

            // If a call throws, the empty catch keeps the pairs already appended and returns them.
            try
            {
                sb.AppendFormatSafe("{0}, ", base.ToString());
                sb.AppendFormatSafe("RecipeDisplayPath: {0}, ", RecipeDisplayPath);
                sb.AppendFormatSafe("DownloadTimeStamp: {0}, ", DownloadTimeStamp);
                sb.AppendFormatSafe("RecipeTimeStamp: {0}, ", RecipeTimeStamp);
                sb.AppendFormatSafe("ProductionScheduleDisplayName: {0}, ", ProductionScheduleDisplayName);
                sb.AppendFormatSafe("ProductionScheduleElementID: {0}, ", ProductionScheduleElementID);
                sb.AppendFormatSafe("JobDisplayName: {0}, ", JobDisplayName);
                sb.AppendFormatSafe("LineDisplayName: {0}, ", LineDisplayName);
                sb.AppendFormatSafe("DownloadableDeviceDataGUID: {0}, ", DownloadableDeviceDataGUID);
                sb.AppendFormatSafe("LineJobGUID: {0}, ", LineJobGUID);
                sb.AppendFormatSafe("IsStopped: {0}, ", IsStopped);
                sb.AppendFormatSafe("IsDeactivated: {0}, ", IsDeactivated);
                sb.AppendFormatSafe("ConveyorMode_Int: {0}, ", ConveyorMode_Int);
                sb.AppendFormatSafe("TeachMode_Int: {0}, ", TeachMode_Int);
                sb.AppendFormatSafe("DownloadMode_Int: {0}, ", DownloadMode_Int);
            }
            catch { }

            return sb.ToString();
        }

        #endregion
    }
}
