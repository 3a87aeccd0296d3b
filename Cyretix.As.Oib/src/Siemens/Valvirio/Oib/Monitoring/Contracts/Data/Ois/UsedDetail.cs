using System;
using System.Text;

using System.Linq;
using System.Runtime.Serialization;
using Siemens.Valvirio.Oib.Monitoring.Contracts.Data.Sis;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.Monitoring.Contracts.Data.Ois;

namespace Siemens.Valvirio.Oib.Monitoring.Contracts.Data.Ois
{
    /// <summary>
    /// Contains data for used item
    /// </summary>
    [Serializable]
    [DataContract(Name = "UsedDetail",
        Namespace = "http://www.valvirio.com/OIB/2009/06/Monitoring/Contracts/Data")]
    public sealed class UsedDetail
    {
        /// <summary>
        /// Use AccessTotal_Int instead
        /// </summary>
        [DataMember(Order = 0)]
        [Obsolete("Please use AccessTotal_Int instead")]
        public short AccessTotal;

        /// <summary>
        /// Use PlacedComponents_Int instead!
        /// number of missing picks + (2 * successful picks) = error from the view-point of pick units
        /// </summary>
        [DataMember(Order = 3)]
        [Obsolete("Please use PlacedComponents_Int instead")]
        public short PlacedComponents = -1;

        /// <summary>
        /// Use RejectIdent_Int instead
        /// </summary>
        [DataMember(Order = 0)]
        [Obsolete("Please use RejectIdent_Int instead")]
        public short RejectIdent;

        /// <summary>
        /// Use RejectVacuum_Int instead
        /// </summary>
        [DataMember(Order = 0)]
        [Obsolete("Please use RejectVacuum_Int instead")]
        public short RejectVacuum;

        /// <summary>
        /// Use TrackEmpty_Int instead
        /// </summary>
        [DataMember(Order = 1)]
        [Obsolete("Please use TrackEmpty_Int instead")]
        public short TrackEmpty;

        /// <summary>
        /// Use TrackEntryId_Long instead
        /// Internal TrackEntry Id
        /// </summary>
        [DataMember(Order = 0)]
        [Obsolete("Please use TrackEntryId_Long instead")]
        public int TrackEntryId;

        /// <summary>
        /// FeederId
        /// </summary>
        [DataMember(Order = 2)]
        public string FeederId;

        /// <summary>
        /// Contains all the different Rejects per Track
        /// </summary>
        [DataMember(Order = 3)]
        public RejectInfo ExtendedRejects;

        /// <summary>
        /// number of missing picks + (2 * successful picks) = error from the view-point of pick units
        /// </summary>
        [DataMember(Order = 4)]
        public int PlacedComponents_Int { get; set; } = -1;

        /// <summary>
        /// The deserializer runs no initializers, so a PlacedComponents_Int that the sender did not
        /// send would read 0; it starts at the unset marker -1 instead.
        /// </summary>
        [OnDeserializing]
        private void OnDeserializing(StreamingContext context)
        {
            PlacedComponents_Int = -1;
        }

        /// <summary>
        /// Replacement for AccessTotal. It is widened from short, so counts above 32767 only fit
        /// here.
        /// </summary>
        [DataMember(Order = 4)]
        public int AccessTotal_Int { get; set; }

        /// <summary>
        /// Only  valid for Stations with SW version < 708.
        /// Please use ExtendedRejects instead for 708 and higher
        /// </summary>
        [DataMember(Order = 4)]
        [Obsolete("Only  valid for Stations with SW version < 708. Please use ExtendedRejects instead for 708 and higher")]
        public int RejectIdent_Int { get; set; }

        /// <summary>
        /// Only  valid for Stations with SW version < 708.
        /// Please use ExtendedRejects instead for 708 and higher
        /// </summary>
        [DataMember(Order = 4)]
        [Obsolete("Only  valid for Stations with SW version < 708. Please use ExtendedRejects instead for 708 and higher")]
        public int RejectVacuum_Int { get; set; }

        /// <summary>
        /// Replacement for TrackEmpty, filled from the short field when left at 0.
        /// </summary>
        [DataMember(Order = 4)]
        public int TrackEmpty_Int { get; set; }

        /// <summary>
        /// Internal TrackEntry Id
        /// </summary>
        [DataMember(Order = 4)]
        public long TrackEntryId_Long { get; set; }

        /// <summary>
        /// Returns true if the UsedDetail contains a buggy reference (589 SW has the TrackEntryId set to 0!)
        /// </summary>
        public bool ContainsBuggyReference
        {
            // This checks both the obsolete int id and TrackEntryId_Long. A record carrying just
            // TrackEntryId_Long does not count as buggy.
            get { return TrackEntryId == 0 && TrackEntryId_Long == 0; }
        }

        /// <summary>
        /// Fill new properties for old monitoring service usage
        /// </summary>
        /// <remarks>
        /// It copies set properties from non deprecated (but already obsolete) members to the replacement members to be
        /// and copies it to fit the behaviour of the former contract.
        public void FillNewPropertiesForOldMonService()
        {
            // Zero means "not sent" for every counter pair below, so a real count of 0 in the new
            // field can be replaced by a nonzero legacy count.
            if (AccessTotal_Int == 0 && AccessTotal != 0)
            {
                AccessTotal_Int = AccessTotal;
            }

            // Both fields default to -1, not 0. The copy therefore runs only when the new field
            // is still unset (-1) and the legacy field was set.
            if (PlacedComponents_Int == -1 && PlacedComponents != -1)
            {
                PlacedComponents_Int = PlacedComponents;
            }

            // RejectIdent and RejectVacuum carry over even though the *_Int forms are themselves
            // obsolete, so older station data still reaches consumers.
            if (RejectIdent_Int == 0 && RejectIdent != 0)
            {
                RejectIdent_Int = RejectIdent;
            }

            if (RejectVacuum_Int == 0 && RejectVacuum != 0)
            {
                RejectVacuum_Int = RejectVacuum;
            }

            if (TrackEmpty_Int == 0 && TrackEmpty != 0)
            {
                TrackEmpty_Int = TrackEmpty;
            }

            // If the long prop isn't set but TrackEntryId is
            if (TrackEntryId_Long == 0 && TrackEntryId != 0)
            {
                // Implicit int-to-long widening keeps the id value unchanged.
                TrackEntryId_Long = TrackEntryId;
            }

            // Delegate the call
            if (ExtendedRejects != null)
            {
                // The nested reject data needs its own legacy-to-new copy. It is skipped when the
                // sender sent no extended rejects.
                ExtendedRejects.FillNewPropertiesForOldMonService();
            }
        }
        
        /// <summary>
        /// Logs the replacement values under the old names, for example "AccessTotal" shows
        /// AccessTotal_Int.
        /// </summary>
        public override string ToString()
        {
                StringBuilder sbLog = new StringBuilder();

                try
                {
                    sbLog.AppendFormatSafeLine("[UsedDetail]:");
                    sbLog.AppendFormatSafeLine("AccessTotal: {0}", AccessTotal_Int);
                    sbLog.AppendFormatSafeLine("RejectIdent: {0}", RejectIdent_Int);
                    sbLog.AppendFormatSafeLine("RejectVacuum: {0}", RejectVacuum_Int);
                    sbLog.AppendFormatSafeLine("TrackEntryId: {0}", TrackEntryId_Long);
                    sbLog.AppendFormatSafeLine("TrackEmpty: {0}", TrackEmpty_Int);
                    sbLog.AppendFormatSafeLine("FeederId: {0}", FeederId);
                    sbLog.AppendFormatSafeLine("PlacedComponents: {0}", PlacedComponents_Int);
                    // This relies on RejectInfo's own ToString. A null ExtendedRejects formats as
                    // empty text rather than throwing.
                    sbLog.AppendFormatSafeLine("ExtendedRejects: {0}", ExtendedRejects);
                    
                }
                catch (Exception)
                {
                }

                return sbLog.ToString();
            
        }
    }
}
