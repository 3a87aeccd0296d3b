/*
 * Converts pickup error records from the monitoring proxy into flat objects that can be
 * serialized. ParseCollection maps each PickupError to a BoardProcessedPickupError, turns
 * StationTime into a long through the ToUnixTimestamp extension, and copies selected TrackEntry
 * fields into an anonymous object. ToJson then projects one instance's properties into another
 * anonymous object for output. Build items with ParseCollection first, then call ToJson on each
 * one.
 */
using Cyretix.As.Oib.Monitoring.Proxy.Business.Objects;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Extensions;
using System.Collections.Generic;

namespace Torvonix.Connect.IoT.Driver.Oib.Monitoring.Objects
{
    /// <summary>
    /// Information about BoardProcessedPickupError
    /// </summary>
    public class BoardProcessedPickupError
    {
        /// <summary>
        /// Gantry
        /// </summary>
        public int Gantry { get; set; }

        /// <summary>
        /// Error Description
        /// </summary>
        public string ErrorDescription { get; set; }

        /// <summary>
        /// Error Type
        /// </summary>
        public int ErrorType { get; set; }

        /// <summary>
        /// Nozzle
        /// </summary>
        public short Nozzle { get; set; }

        /// <summary>
        /// Segment
        /// </summary>
        public byte Segment { get; set; }

        /// <summary>
        /// Head
        /// </summary>
        public byte Head { get; set; }

        /// <summary>
        /// Feeder Id
        /// </summary>
        public string FeederId { get; set; }

        /// <summary>
        /// Station Time
        /// </summary>
        public long StationTime { get; set; }

        /// <summary>
        /// Track Entry
        /// </summary>
        public object TrackEntry { get; set; }


        /// <returns>an object with all the properties</returns>
        public object ToJson()
        {
            // The output keys come from the member names, so renaming a property changes the
            // serialized key. TrackEntry is passed through as the anonymous object that
            // ParseCollection built.
            return new
            {
                this.Gantry,
                this.ErrorDescription,
                this.ErrorType,
                this.Nozzle,
                this.Segment,
                this.Head,
                this.FeederId,
                this.StationTime,
                this.TrackEntry
            };
        }

        /// <summary>
        /// Parse a PickupError list and create a list of BoardProcessedPickupErrors
        /// </summary>
        /// <param name="pickupErrors"></param>
        /// <returns>List of BoardProcessedPickupErrors</returns>
        public static List<BoardProcessedPickupError> ParseCollection(List<PickupError> pickupErrors)
        {
            // The result has one item per input error, in input order, and an empty input list
            // gives an empty result. A null list throws NullReferenceException at the foreach.
            List<BoardProcessedPickupError> collection = new List<BoardProcessedPickupError>();

            // No filtering or de-duplication happens here, so duplicate errors produce duplicate
            // entries.
            foreach (var pickupError in pickupErrors)
            {
                // Only the TrackEntry fields listed below reach the output. Because each one is
                // read through pickupError.TrackEntry, a null TrackEntry throws at this point.
                collection.Add(new BoardProcessedPickupError
                {
                    Gantry = pickupError.Gantry,
                    StationTime = pickupError.StationTime.ToUnixTimestamp(true),
                    ErrorDescription = pickupError.ErrorDescription,
                    ErrorType = pickupError.ErrorType,
                    Nozzle = pickupError.Nozzle,
                    Segment = pickupError.Segment,
                    Head = pickupError.Head,
                    FeederId = pickupError.FeederId,
                    TrackEntry = new
                    {
                        pickupError.TrackEntry.TableLocation,
                        pickupError.TrackEntry.Track,
                        pickupError.TrackEntry.Tower,
                        pickupError.TrackEntry.Level,
                        pickupError.TrackEntry.Division,
                        pickupError.TrackEntry.FeederType,
                        pickupError.TrackEntry.FeederTypeName,
                        pickupError.TrackEntry.FeederLongType,
                        pickupError.TrackEntry.ComponentName,
                        pickupError.TrackEntry.ComponentFullPath,
                        pickupError.TrackEntry.ComponentShapeName,
                        pickupError.TrackEntry.ComponentShapeFullPath,
                        pickupError.TrackEntry.TableType,
                        pickupError.TrackEntry.TableTypeName,
                        pickupError.TrackEntry.Used
                    }
                });
            }

            // A fresh list is built on every call, and its items do not share state with the
            // source PickupError objects.
            return collection;
        }
    }
}
