/*
 * Data contract describing a table type. It covers physical size and zero-point offsets on three
 * axes, pin-one offsets, pin width, track counts and track steps. It also holds a list of
 * TableLocation objects, int-keyed draw points and per-feeder-type track areas. Each obsolete
 * enum-typed member (ID, AllowedFeederTypes, SupportedFeederGeneration, BaseTypeID) has an int
 * replacement that is a separate property, so values are not carried over between them. The
 * obsolete feeder map is keyed by ResourceIDs while its replacement is keyed by int, so moving
 * entries across needs a per-key cast. ToString writes one long line covering the int forms and
 * most plain members.
 */
namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects {
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types;
    using System;
    using System.Runtime.Serialization;
    using Cyretix.As.Oib.Common.Utilities;
    using System.Text;
    using System.Collections.Generic;

    // TableType
    [DataContract(Name = "TableType", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
    public class TableType : StaticObjectBase {
        
        // SupportsRandomSetupDuringOnlinePreparation
        [DataMember(Order=5)]
        public bool SupportsRandomSetupDuringOnlinePreparation { get; set; }
        
        // SupportsSplitTableMode
        [DataMember(Order=5)]
        public bool SupportsSplitTableMode { get; set; }

        // ID_Int
        [DataMember(Order=16)]
        public int ID_Int { get; set; }

        // SupportedFeederGeneration_Int
        [DataMember(Order=16)]
        public int SupportedFeederGeneration_Int { get; set; }

        // BaseTypeID_Int
        [DataMember(Order=16)]
        public int BaseTypeID_Int { get; set; }

        // AllowedFeederTypes_Int
        [DataMember(Order=16)]
        public Dictionary<int, StartEndTrackArea> AllowedFeederTypes_Int { get; set; }
        
        // MinimumFeederTrackStep
        [DataMember(Order=7)]
        public int MinimumFeederTrackStep { get; set; }
        
        // StationDeviceId
        [DataMember(Order=8)]
        public int StationDeviceId { get; set; }

        // PinWidth
        [DataMember]
        public double PinWidth { get; set; }
        
        // DefaultFeederTracks
        [DataMember]
        public int DefaultFeederTracks { get; set; }
        
        // TrackCount
        [DataMember]
        public int TrackCount { get; set; }
        
        // SizeX
        [DataMember]
        public double SizeX { get; set; }
        
        // SizeY
        [DataMember]
        public double SizeY { get; set; }
        
        // SizeZ
        [DataMember]
        public double SizeZ { get; set; }
        
        // OffsetZeroPointX
        [DataMember]
        public double OffsetZeroPointX { get; set; }
        
        // OffsetZeroPointY
        [DataMember]
        public double OffsetZeroPointY { get; set; }
        
        // OffsetZeroPointZ
        [DataMember]
        public double OffsetZeroPointZ { get; set; }

        // OffsetPinOneX
        [DataMember]
        public double OffsetPinOneX { get; set; }
        
        // OffsetPinOneY
        [DataMember]
        public double OffsetPinOneY { get; set; }

        // TrackPinOffset
        [DataMember(Order=7)]
        public int TrackPinOffset { get; set; }

        // OffsetPinToTrackEdge
        [DataMember(Order=7)]
        public double OffsetPinToTrackEdge { get; set; }

        // FixedAssembled
        [DataMember(Order=7)]
        public bool FixedAssembled { get; set; }

        // TableLocations
        [DataMember]
        public List<TableLocation> TableLocations { get; set; }
        
        // DrawPoints
        [DataMember]
        public Dictionary<int, Point3d> DrawPoints { get; set; }

        // ID
        [Obsolete()]
        [DataMember]
        public Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.TableType ID { get; set; }
        
        // AllowedFeederTypes
        [Obsolete()]
        [DataMember]
        public Dictionary<ResourceIDs, StartEndTrackArea> AllowedFeederTypes { get; set; }
        
        // SupportedFeederGeneration
        [Obsolete()]
        [DataMember]
        public FeederGeneration SupportedFeederGeneration { get; set; }

        // BaseTypeID
        [Obsolete()]
        [DataMember]
        public ResourceIDs BaseTypeID { get; set; }

        public override string ToString() {
            StringBuilder s = new StringBuilder();
            
            // Any exception while formatting is dropped, and the caller receives only the fields
            // appended before it.
            try
            {
                // The base text comes first. The order that follows matches neither declaration
                // nor DataMember order, so log readers should find fields by their label.
                s.AppendFormatSafe("{0}, ", base.ToString());
                s.AppendFormatSafe("TableLocations: {0}, ", TableLocations.Log());
                s.AppendFormatSafe("PinWidth: {0}, ", PinWidth);
                s.AppendFormatSafe("DefaultFeederTracks: {0}, ", DefaultFeederTracks);
                s.AppendFormatSafe("TrackCount: {0}, ", TrackCount);
                s.AppendFormatSafe("ID_Int: {0}, ", ID_Int);
                s.AppendFormatSafe("SizeX: {0}, ", SizeX);
                s.AppendFormatSafe("SizeY: {0}, ", SizeY);
                s.AppendFormatSafe("SizeZ: {0}, ", SizeZ);
                s.AppendFormatSafe("OffsetZeroPointX: {0}, ", OffsetZeroPointX);
                s.AppendFormatSafe("OffsetZeroPointY: {0}, ", OffsetZeroPointY);
                s.AppendFormatSafe("OffsetZeroPointZ: {0}, ", OffsetZeroPointZ);
                s.AppendFormatSafe("DrawPoints: {0}, ", DrawPoints.Log());
                // Only the int-keyed feeder map is printed; entries set solely in the obsolete
                // ResourceIDs-keyed map never show up in the log.
                s.AppendFormatSafe("AllowedFeederTypes_Int: {0}, ", AllowedFeederTypes_Int.Log());
                s.AppendFormatSafe("OffsetPinOneX: {0}, ", OffsetPinOneX);
                s.AppendFormatSafe("OffsetPinOneY: {0}, ", OffsetPinOneY);
                s.AppendFormatSafe("SupportedFeederGeneration_Int: {0}, ", SupportedFeederGeneration_Int);
                s.AppendFormatSafe("BaseTypeID_Int: {0}, ", BaseTypeID_Int);
                s.AppendFormatSafe("StationDeviceId: {0}, ", StationDeviceId);
                // SupportsRandomSetupDuringOnlinePreparation has no entry among these, so its
                // value is absent from the text.
                s.AppendFormatSafe("SupportsSplitTableMode: {0}, ", SupportsSplitTableMode);
                s.AppendFormatSafe("MinimumFeederTrackStep: {0}, ", MinimumFeederTrackStep);
                s.AppendFormatSafe("TrackPinOffset: {0}, ", TrackPinOffset);
                s.AppendFormatSafe("OffsetPinToTrackEdge: {0}, ", OffsetPinToTrackEdge);
                s.AppendFormatSafe("FixedAssembled: {0}, ", FixedAssembled);
            }
            catch { }
            
            return s.ToString();
        }

    }
}
