using Cyretix.As.Oib.Monitoring.Proxy.Business.Objects;
using Cyretix.As.Oib.Monitoring.Proxy.Business.Types;
using System.Collections.Generic;

namespace Torvonix.Connect.IoT.Driver.Oib.Monitoring.Objects
{
    /// <summary>
    /// Information about BoardProcessedDetails
    /// </summary>
    public class BoardProcessedDetails
    {
        #region Component Info
        /// <summary>
        /// Used Component name
        /// </summary>
        public string Component { get; set; }

        /// <summary>
        /// Component full path
        /// </summary>
        public string ComponentFullPath { get; set; }

        /// <summary>
        /// Used Component shape
        /// </summary>
        public string ComponentShape { get; set; }

        /// <summary>
        /// Component shape full path
        /// </summary>
        public string ComponentShapeFullPath { get; set; }

        /// <summary>
        /// Feeder name/id
        /// </summary>
        public string Feeder { get; set; }

        /// <summary>
        /// Location in the feeder
        /// </summary>
        public int Location { get; set; }

        /// <summary>
        /// Track which the feeder is positioned
        /// </summary>
        public int FeederTrack { get; set; }
        #endregion

        #region Feeder Position
        /// <summary>
        /// Tower position
        /// </summary>
        public byte Tower { get; set; }

        /// <summary>
        /// Level position
        /// </summary>
        public short Level { get; set; }

        /// <summary>
        /// Position within the Level
        /// </summary>
        public short Division { get; set; }
        #endregion

        #region Metrics Info
        /// <summary>
        /// Number of used components by the feeder
        /// </summary>
        public int UsedComponents { get; set; }
        /// <summary>
        /// Number of components placed by the feeder
        /// </summary>
        public int PlacedComponents { get; set; }
        /// <summary>
        /// Number of pickup attempts
        /// </summary>
        public int AccessTotal { get; set; }
        /// <summary>
        /// Number os components rejected by the identification camera
        /// </summary>
        public int RejectIdent { get; set; }
        /// <summary>
        /// Number os components rejected by vacuum sensor
        /// </summary>
        public int RejectVacuum { get; set; }
        /// <summary>
        /// Extended Rejects 
        /// </summary>
        public int ExtendedRejectsIdentError { get; set; }
        /// <summary>
        /// Extended Rejects
        /// </summary>
        public int ExtendedRejectsPickupRetries { get; set; }
        /// <summary>
        /// Extended Rejects
        /// </summary>
        public int ExtendedRejectsTreatmentError { get; set; }
        /// <summary>
        /// Extended Rejects
        /// </summary>
        public int ExtendedRejectsAbsenceAfterPick { get; set; }
        /// <summary>
        /// Number of times the feeder track was empty
        /// </summary>
        public int TrackEmpty { get; set; }
        #endregion

        /// <returns>an object with all the properties</returns>
        public object ToJson()
        {
            // The property order here follows the class declaration, so serialized output groups
            // component, position and metrics fields in that order.
            return new
            {
                this.Component,
                this.ComponentFullPath,
                this.ComponentShape,
                this.ComponentShapeFullPath,
                this.Feeder,
                this.Location,
                this.FeederTrack,
                this.Tower,
                this.Level,
                this.Division,
                this.UsedComponents,
                this.PlacedComponents,
                this.AccessTotal,
                this.RejectIdent,
                this.RejectVacuum,
                this.ExtendedRejectsIdentError,
                this.ExtendedRejectsPickupRetries,
                this.ExtendedRejectsTreatmentError,
                this.ExtendedRejectsAbsenceAfterPick,
                this.TrackEmpty
            };
        }

        /// <summary>
        /// Parse a UsedDetails list and create a list of BoardProcessedDetails
        /// </summary>
        /// <param name="usedDetails"></param>
        /// <returns>List of BoardProcessedDetails</returns>
        public static List<BoardProcessedDetails> ParseCollection(List<UsedDetail> usedDetails)
        {
            // A null list throws in the foreach; an empty list yields an empty result.
            List<BoardProcessedDetails> collection = new List<BoardProcessedDetails>();

            // TrackEntry and ExtendedRejects are read without null checks. A detail missing either
            // one throws and stops the whole parse.
            foreach (var usedDetail in usedDetails)
            {
                // UsedComponents is derived as AccessTotal minus TrackEmpty: pickup attempts that
                // found the track empty did not consume a component. For example, AccessTotal =
                // 120 and TrackEmpty = 5 give UsedComponents = 115. The result is not clamped, so
                // it goes negative if TrackEmpty exceeds AccessTotal. All other metrics are copied
                // unchanged from the _Int fields. Location is taken from TableLocation and
                // FeederTrack from Track.
                collection.Add(new BoardProcessedDetails
                {
                    Component = usedDetail.TrackEntry.ComponentName,
                    ComponentFullPath = usedDetail.TrackEntry.ComponentFullPath,
                    ComponentShape = usedDetail.TrackEntry.ComponentShapeName,
                    ComponentShapeFullPath = usedDetail.TrackEntry.ComponentShapeFullPath,
                    Feeder = usedDetail.FeederId,
                    FeederTrack = usedDetail.TrackEntry.Track,
                    Location = usedDetail.TrackEntry.TableLocation,
                    Tower = usedDetail.TrackEntry.Tower,
                    Level = usedDetail.TrackEntry.Level,
                    Division = usedDetail.TrackEntry.Division,
                    UsedComponents = usedDetail.AccessTotal_Int - usedDetail.TrackEmpty_Int,
                    PlacedComponents = usedDetail.PlacedComponents_Int,
                    AccessTotal = usedDetail.AccessTotal_Int,
                    RejectIdent = usedDetail.RejectIdent_Int,
                    RejectVacuum = usedDetail.RejectVacuum_Int,
                    ExtendedRejectsIdentError = usedDetail.ExtendedRejects.IdentError_Int,
                    ExtendedRejectsPickupRetries = usedDetail.ExtendedRejects.PickupRetries_Int,
                    ExtendedRejectsTreatmentError = usedDetail.ExtendedRejects.TreatmentError_Int,
                    ExtendedRejectsAbsenceAfterPick = usedDetail.ExtendedRejects.ComponentAbsenceAfterPick_Int,
                    TrackEmpty = usedDetail.TrackEmpty_Int
                });
            }

            // One record per used detail, in input order; details for the same feeder are not
            // merged.
            return collection;
        }
    }
}
