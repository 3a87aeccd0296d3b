/*
 * Defines serializable data contracts for cameras, camera image blobs, camera positions, camera
 * types, carriers and carrier types, all in one XML contract namespace so they serialize as one
 * family. Several members are marked obsolete and are paired with an int or long twin that has a
 * higher DataMember Order. Both the obsolete member and its twin stay on the wire. Every ToString
 * override reports only the twin, appending "Name: value, " pairs through AppendFormatSafe. Each
 * of those appends sits in a try block whose empty catch returns whatever text was built before a
 * failure.
 */
namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
    using Cyretix.As.Oib.Common.Utilities;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types;
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Runtime.Serialization;
    using System.Text;

    /// <summary>
    /// Camera record whose only own data is the static camera number, exposed both as an obsolete
    /// int view and as the long value that actually stores it.
    /// </summary>
    [DataContract(Name="Camera", Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
    public class Camera : NonServerObjectBase
    {
        /// <summary>
        /// The obsolete int view has no backing field of its own; reading and writing both go
        /// through StaticCamera_Long, so the two members can never disagree in memory.
        /// </summary>
        [DataMember]
        [Obsolete("Please use the new StaticCamera_Long property instead.")]
        public int StaticCamera
        {
            get
            {
                // The explicit long-to-int cast keeps only the low 32 bits in an unchecked
                // context, for example 5000000000 reads back as 705032704, so callers that may
                // exceed int range must use StaticCamera_Long.
                return (int)this.StaticCamera_Long;
            }
            set
            {
                // The int widens to long without loss, so any value written here reads back
                // unchanged through either property.
                this.StaticCamera_Long = value;
            }
        }

        /// <summary>
        /// DataContractSerializer writes members without an Order first and ordered members after
        /// them, so this element follows StaticCamera; when both arrive, its setter runs last and
        /// its value wins.
        /// </summary>
        [DataMember(Order=26)]
        public long StaticCamera_Long { get; set; }

        /// <summary>
        /// Builds summary string.
        /// </summary>
        /// <returns>The summary string.</returns>
        public override string ToString()
        {
            StringBuilder result = new StringBuilder();

            // Any exception from the base summary or a format call is swallowed, so ToString never
            // throws; the result may then stop partway through.
            try
            {
                result.AppendFormatSafe("{0}, ", base.ToString());
                result.AppendFormatSafe("StaticCamera_Long: {0}, ", this.StaticCamera_Long);
            }
            catch
            {
            }
            // Every pair ends with ", ", so a non-empty result always carries a trailing
            // separator.
            return result.ToString();
        }
    }

    /// <summary>
    /// One stored camera image with its measurement time, creation time, raw data stream and
    /// numeric kind.
    /// </summary>
    [DataContract(Name="CameraBlob", Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
    public class CameraBlob : NonServerObjectBase
    {
        [DataMember]
        public double MeasureTimeOnStation { get; set; }

        [DataMember]
        public DateTime Created { get; set; }

        [DataMember]
        public StreamWrapper Stream { get; set; }

        /// <summary>
        /// Obsolete enum kind, still serialized for older peers; the summary below reports Type_Int
        /// instead, and nothing in this class keeps the two in step.
        /// </summary>
        [DataMember]
        [Obsolete]
        public BlobType Type { get; set; }

        [DataMember]
        public double TimeStamp { get; set; }

        /// <summary>
        /// Numeric replacement for Type; Order 16 places it after every unordered member when
        /// serialized.
        /// </summary>
        [DataMember(Order=16)]
        public int Type_Int { get; set; }

        /// <summary>
        /// Builds summary string.
        /// </summary>
        /// <returns>The summary string.</returns>
        public override string ToString()
        {
            StringBuilder result = new StringBuilder();

            try
            {
                result.AppendFormatSafe("{0}, ", base.ToString());
                result.AppendFormatSafe("MeasureTimeOnStation: {0}, ", this.MeasureTimeOnStation);
                result.AppendFormatSafe("Created: {0}, ", this.Created);
                // The stream is formatted through its own ToString, so what appears here depends
                // on StreamWrapper's override.
                result.AppendFormatSafe("Stream: {0}, ", this.Stream);
                result.AppendFormatSafe("Type_Int: {0}, ", this.Type_Int);
                result.AppendFormatSafe("TimeStamp: {0}, ", this.TimeStamp);
            }
            catch
            {
            }
            return result.ToString();
        }
    }

    /// <summary>
    /// Groups camera blobs by line, by station or by camera type, each keyed by nested key-value
    /// pairs whose innermost value names the blob kind.
    /// </summary>
    [DataContract(Name="CameraBlobContainer", Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
    public class CameraBlobContainer : NonServerObjectBase
    {
        /// <summary>
        /// Here CameraType resolves to the CameraType class of this namespace, not the enum in the
        /// Types namespace, because C# searches the enclosing namespace's own types before its
        /// using directives.
        /// </summary>
        [DataMember]
        [Obsolete]
        public Dictionary<KeyValuePair<KeyValuePair<Identity, CameraType>, BlobVisionType>, CameraBlob> LineCameraBlobs { get; set; }

        [DataMember]
        [Obsolete]
        public Dictionary<KeyValuePair<KeyValuePair<Identity, CameraType>, BlobVisionType>, CameraBlob> StationCameraBlobs { get; set; }

        [DataMember]
        [Obsolete]
        public Dictionary<KeyValuePair<CameraType, BlobVisionType>, CameraBlob> CameraBlobs { get; set; }

        /// <summary>
        /// Same shape as LineCameraBlobs but with the blob kind as an int, so kinds unknown to the
        /// enum still round-trip.
        /// </summary>
        [DataMember(Order=16)]
        public Dictionary<KeyValuePair<KeyValuePair<Identity, CameraType>, int>, CameraBlob> LineCameraBlobs_Int { get; set; }

        /// <summary>
        /// Int-keyed replacement for StationCameraBlobs; Order 16 places it after all unordered
        /// members.
        /// </summary>
        [DataMember(Order=16)]
        public Dictionary<KeyValuePair<KeyValuePair<Identity, CameraType>, int>, CameraBlob> StationCameraBlobs_Int { get; set; }

        /// <summary>
        /// Int-keyed replacement for CameraBlobs, keyed only by camera type and blob kind, with no
        /// identity.
        /// </summary>
        [DataMember(Order=16)]
        public Dictionary<KeyValuePair<CameraType, int>, CameraBlob> CameraBlobs_Int { get; set; }

        /// <summary>
        /// Builds summary string.
        /// </summary>
        /// <returns>The summary string.</returns>
        public override string ToString()
        {
            StringBuilder result = new StringBuilder();

            try
            {
                result.AppendFormatSafe("{0}, ", base.ToString());
                // Only the int-keyed dictionaries are summarized; if Log throws for a dictionary,
                // the catch leaves the text cut off at that point.
                result.AppendFormatSafe("LineCameraBlobs_Int: {0}, ", this.LineCameraBlobs_Int.Log());
                result.AppendFormatSafe("StationCameraBlobs_Int: {0}, ", this.StationCameraBlobs_Int.Log());
                result.AppendFormatSafe("CameraBlobs_Int: {0}, ", this.CameraBlobs_Int.Log());
            }
            catch
            {
            }
            return result.ToString();
        }
    }

    /// <summary>
    /// Camera mounting position given as an angle plus X, Y and Z offsets; it holds data only, with
    /// no behaviour beyond its summary.
    /// </summary>
    [DataContract(Name="CameraPosition", Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
    public class CameraPosition : NonServerObjectBase
    {
        [DataMember]
        public double Angle { get; set; }

        [DataMember]
        public double OffsetX { get; set; }

        [DataMember]
        public double OffsetY { get; set; }

        [DataMember]
        public double OffsetZ { get; set; }

        /// <summary>
        /// Builds summary string.
        /// </summary>
        /// <returns>The summary string.</returns>
        public override string ToString()
        {
            StringBuilder result = new StringBuilder();

            try
            {
                result.AppendFormatSafe("{0}, ", base.ToString());
                result.AppendFormatSafe("Angle: {0}, ", this.Angle);
                result.AppendFormatSafe("OffsetX: {0}, ", this.OffsetX);
                result.AppendFormatSafe("OffsetY: {0}, ", this.OffsetY);
                result.AppendFormatSafe("OffsetZ: {0}, ", this.OffsetZ);
            }
            catch
            {
            }
            return result.ToString();
        }
    }

    /// <summary>
    /// Static description of a camera model: fields of view, size limits, resolutions, minimum
    /// pitches and the component sizes it supports.
    /// </summary>
    [DataContract(Name="CameraType", Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
    public class CameraType : StaticObjectBase
    {
        /// <summary>
        /// The enum type is written out in full because, inside this class, the bare name
        /// CameraType refers to the class itself.
        /// </summary>
        [DataMember]
        [Obsolete]
        public Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.CameraType ID { get; set; }

        [DataMember]
        public double FieldOfViewX { get; set; }

        [DataMember]
        public double FieldOfViewY { get; set; }

        [DataMember]
        public double MaxSizeX { get; set; }

        [DataMember]
        public double MaxSizeY { get; set; }

        [DataMember]
        public double MinPitch { get; set; }

        /// <summary>
        /// Obsolete enum position, kept on the wire alongside AssemblyPosition_Int at Order 16.
        /// </summary>
        [DataMember]
        [Obsolete]
        public CameraAssemblyPosition AssemblyPosition { get; set; }

        [DataMember]
        public double FieldOfViewZ { get; set; }

        [DataMember]
        public bool Supports0201 { get; set; }

        [DataMember]
        public double FieldOfViewZOffset { get; set; }

        [DataMember]
        public double FocusHeight { get; set; }

        /// <summary>
        /// Obsolete enum species, kept on the wire alongside CameraSpecies_Int.
        /// </summary>
        [DataMember]
        [Obsolete]
        public Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.CameraSpecies CameraSpecies { get; set; }

        [DataMember]
        public double ResolutionX { get; set; }

        [DataMember]
        public double ResolutionY { get; set; }

        [DataMember]
        public double MinBallSize { get; set; }

        [DataMember]
        public double MinLeadWidth { get; set; }

        [DataMember]
        public double MinBallPitch { get; set; }

        [DataMember]
        public double MinLeadPitch { get; set; }

        [DataMember]
        public bool Supports01005 { get; set; }

        /// <summary>
        /// Order 1 and Order 2 members are written after all unordered ones, in ascending Order and
        /// then by name within each Order.
        /// </summary>
        [DataMember(Order=1)]
        public double BodySizeX { get; set; }

        [DataMember(Order=1)]
        public double BodySizeY { get; set; }

        [DataMember(Order=1)]
        public double BodyOffsetX { get; set; }

        [DataMember(Order=1)]
        public double BodyOffsetY { get; set; }

        [DataMember(Order=2)]
        public bool Supports03015 { get; set; }

        /// <summary>
        /// The three int replacements share Order 16 and are therefore written alphabetically among
        /// themselves.
        /// </summary>
        [DataMember(Order=16)]
        public int ID_Int { get; set; }

        [DataMember(Order=16)]
        public int CameraSpecies_Int { get; set; }

        [DataMember(Order=16)]
        public int AssemblyPosition_Int { get; set; }

        /// <summary>
        /// Plain int with no enum counterpart in this class; values are passed through unchecked.
        /// </summary>
        [DataMember(Order=19)]
        public int SupportedPrecisionClass { get; set; }

        [DataMember(Order=25)]
        public bool IsCompTopUndersideCorrelation { get; set; }

        /// <summary>
        /// Builds summary string.
        /// </summary>
        /// <returns>The summary string.</returns>
        public override string ToString()
        {
            StringBuilder result = new StringBuilder();

            try
            {
                result.AppendFormatSafe("{0}, ", base.ToString());
                // The summary lists the int replacements in place of the obsolete enum members, in
                // the order the enum members were declared.
                result.AppendFormatSafe("ID_Int: {0}, ", this.ID_Int);
                result.AppendFormatSafe("FieldOfViewX: {0}, ", this.FieldOfViewX);
                result.AppendFormatSafe("FieldOfViewY: {0}, ", this.FieldOfViewY);
                result.AppendFormatSafe("MaxSizeX: {0}, ", this.MaxSizeX);
                result.AppendFormatSafe("MaxSizeY: {0}, ", this.MaxSizeY);
                result.AppendFormatSafe("MinPitch: {0}, ", this.MinPitch);
                result.AppendFormatSafe("AssemblyPosition_Int: {0}, ", this.AssemblyPosition_Int);
                result.AppendFormatSafe("FieldOfViewZ: {0}, ", this.FieldOfViewZ);
                result.AppendFormatSafe("Supports0201: {0}, ", this.Supports0201);
                result.AppendFormatSafe("FieldOfViewZOffset: {0}, ", this.FieldOfViewZOffset);
                result.AppendFormatSafe("FocusHeight: {0}, ", this.FocusHeight);
                result.AppendFormatSafe("CameraSpecies_Int: {0}, ", this.CameraSpecies_Int);
                result.AppendFormatSafe("ResolutionX: {0}, ", this.ResolutionX);
                result.AppendFormatSafe("ResolutionY: {0}, ", this.ResolutionY);
                result.AppendFormatSafe("MinBallSize: {0}, ", this.MinBallSize);
                result.AppendFormatSafe("MinLeadWidth: {0}, ", this.MinLeadWidth);
                result.AppendFormatSafe("MinBallPitch: {0}, ", this.MinBallPitch);
                result.AppendFormatSafe("MinLeadPitch: {0}, ", this.MinLeadPitch);
                result.AppendFormatSafe("Supports01005: {0}, ", this.Supports01005);
                result.AppendFormatSafe("BodySizeX: {0}, ", this.BodySizeX);
                result.AppendFormatSafe("BodySizeY: {0}, ", this.BodySizeY);
                result.AppendFormatSafe("BodyOffsetX: {0}, ", this.BodyOffsetX);
                result.AppendFormatSafe("BodyOffsetY: {0}, ", this.BodyOffsetY);
                result.AppendFormatSafe("Supports03015: {0}, ", this.Supports03015);
                result.AppendFormatSafe("SupportedPrecisionClass: {0}, ", this.SupportedPrecisionClass);
                result.AppendFormatSafe("IsCompTopUndersideCorrelation: {0}, ", this.IsCompTopUndersideCorrelation);
            }
            catch
            {
            }
            return result.ToString();
        }
    }

    /// <summary>
    /// Carrier placed in a machine, holding its tray reserves, a level flag, an owning table number
    /// and its conveyor lane and board-relative position.
    /// </summary>
    [DataContract(Name="Carrier", Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
    public class Carrier : NonServerObjectBase
    {
        [DataMember]
        public List<TrayReserve> TrayReserves { get; set; }

        [DataMember(Order=3)]
        public bool OmitLevel { get; set; }

        /// <summary>
        /// Both obsolete enum members share Order 12 with their int replacements at Order 16; the
        /// class does not copy between them.
        /// </summary>
        [DataMember(Order=12)]
        [Obsolete]
        public ConveyorLaneType ConveyorTrayLane { get; set; }

        [DataMember(Order=12)]
        [Obsolete]
        public ConveyorTrayPosition ConveyorTrayPositionRelativeToBoard { get; set; }

        /// <summary>
        /// TableOwner is an int carried as given; this class assigns it no meaning or range.
        /// </summary>
        [DataMember(Order=14)]
        public int TableOwner { get; set; }

        [DataMember(Order=16)]
        public int ConveyorTrayLane_Int { get; set; }

        [DataMember(Order=16)]
        public int ConveyorTrayPositionRelativeToBoard_Int { get; set; }

        /// <summary>
        /// Builds summary string.
        /// </summary>
        /// <returns>The summary string.</returns>
        public override string ToString()
        {
            StringBuilder result = new StringBuilder();

            try
            {
                // The summary begins with TrayReserves and calls no base ToString, so inherited
                // fields do not appear in a carrier's text.
                result.AppendFormatSafe("TrayReserves: {0}, ", this.TrayReserves.Log());
                result.AppendFormatSafe("OmitLevel: {0}, ", this.OmitLevel);
                result.AppendFormatSafe("ConveyorTrayLane_Int: {0}, ", this.ConveyorTrayLane_Int);
                result.AppendFormatSafe("ConveyorTrayPositionRelativeToBoard_Int: {0}, ", this.ConveyorTrayPositionRelativeToBoard_Int);
                result.AppendFormatSafe("TableOwner: {0}, ", this.TableOwner);
            }
            catch
            {
            }
            return result.ToString();
        }
    }

    /// <summary>
    /// Carrier model description: reserve capacity, receptacle points, outer size, zero-point
    /// offset, display colour and a static height limit.
    /// </summary>
    [DataContract(Name="CarrierType", Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
    public class CarrierType : NonServerObjectBase
    {
        [DataMember]
        public int MaxReserveCount { get; set; }

        /// <summary>
        /// Each Point3d marks one receptacle; nothing here ties the list length to MaxReserveCount.
        /// </summary>
        [DataMember]
        public List<Point3d> ReceptacleLocations { get; set; }

        [DataMember]
        public double SizeY { get; set; }

        [DataMember]
        public double SizeZ { get; set; }

        [DataMember]
        public double SizeX { get; set; }

        [DataMember]
        public double OffsetZeroPointX { get; set; }

        [DataMember]
        public double OffsetZeroPointY { get; set; }

        [DataMember]
        public double OffsetZeroPointZ { get; set; }

        /// <summary>
        /// System.Drawing.Color is serialized as a data member, so both peers need that type
        /// available to read it.
        /// </summary>
        [DataMember]
        public System.Drawing.Color Color { get; set; }

        /// <summary>
        /// Obsolete enum corner written in full type form; TrayReferenceCorner_Int at Order 16
        /// carries the same information as an int.
        /// </summary>
        [DataMember(Order=3)]
        [Obsolete]
        public Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.TrayReferenceCorner TrayReferenceCorner { get; set; }

        [DataMember(Order=12)]
        public double StaticHeightRestriction { get; set; }

        [DataMember(Order=16)]
        public int TrayReferenceCorner_Int { get; set; }

        /// <summary>
        /// Builds summary string.
        /// </summary>
        /// <returns>The summary string.</returns>
        public override string ToString()
        {
            StringBuilder result = new StringBuilder();

            try
            {
                result.AppendFormatSafe("{0}, ", base.ToString());
                result.AppendFormatSafe("MaxReserveCount: {0}, ", this.MaxReserveCount);
                // Log formats the point list; a throw here skips every later field in the summary.
                result.AppendFormatSafe("ReceptacleLocations: {0}, ", this.ReceptacleLocations.Log());
                result.AppendFormatSafe("SizeY: {0}, ", this.SizeY);
                result.AppendFormatSafe("SizeZ: {0}, ", this.SizeZ);
                result.AppendFormatSafe("SizeX: {0}, ", this.SizeX);
                result.AppendFormatSafe("OffsetZeroPointX: {0}, ", this.OffsetZeroPointX);
                result.AppendFormatSafe("OffsetZeroPointY: {0}, ", this.OffsetZeroPointY);
                result.AppendFormatSafe("OffsetZeroPointZ: {0}, ", this.OffsetZeroPointZ);
                result.AppendFormatSafe("Color: {0}, ", this.Color);
                result.AppendFormatSafe("TrayReferenceCorner_Int: {0}, ", this.TrayReferenceCorner_Int);
                result.AppendFormatSafe("StaticHeightRestriction: {0}, ", this.StaticHeightRestriction);
            }
            catch
            {
            }
            return result.ToString();
        }
    }
}
