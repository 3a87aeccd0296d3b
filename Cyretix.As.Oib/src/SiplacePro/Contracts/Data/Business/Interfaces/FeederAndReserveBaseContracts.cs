using System;
using System.Collections.Generic;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Interfaces
{

   /// <summary>
   /// Base interface for all feeders both on the assembly and the processing class.
   /// </summary>
   [System.Runtime.Serialization.DataContract(Name = "IFeeder", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Interfaces/")]
   [System.Runtime.Serialization.KnownType(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LinearFeeder))]
   [System.Runtime.Serialization.KnownType(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.MatrixTrayFeeder))]
   [System.Runtime.Serialization.KnownType(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TapeFeeder))]
   [System.Runtime.Serialization.KnownType(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayFeeder))]
   [System.Runtime.Serialization.KnownType(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ProcessingFeeder))]
   public class IFeeder : Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.NonServerObjectBase
   {
      /// <summary>
      ///  FCC is 0-based, HAM is 1-based
      /// </summary>
      [System.Runtime.Serialization.DataMember]
      public int StartTrack { get; set; }

      /// <summary>
      /// True, if the feeder is a built-in feeder.
      /// </summary>
      [System.Runtime.Serialization.DataMember]
      public bool Fixed { get; set; }

      /// <summary>
      /// Offset in X-direction from orign of carrier (rail)
      /// Note: For Tray Feeders and Rotary Plate Feeders the offset is TrayStationZeroPointX-OffsetTrack1!!
      /// </summary>
      [System.Runtime.Serialization.DataMember]
      public double OffsetX { get; set; }

      /// <summary>
      /// Offset in Y-direction from orign of carrier (rail)
      /// Note: For Tray Feeders and Rotary Plate Feeders the offset is TrayStationZeroPointY!!
      /// </summary>
      [System.Runtime.Serialization.DataMember]
      public double OffsetY { get; set; }

      /// <summary>
      /// Offset in Z-direction from orign of carrier (rail)
      /// Note: For Tray Feeders and Rotary Plate Feeders the offset is TrayStationZeroPointZ!!
      /// </summary>
      [System.Runtime.Serialization.DataMember]
      public double OffsetZ { get; set; }

      /// <summary>
      /// Obsolete. This information is also available in the FeederType object.
      /// Apart from that, this information could be invalid, since feeder type in production data file was wrong.
      /// </summary>
      [System.Runtime.Serialization.DataMember]
      [Obsolete()]
      public Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.FeederSpecies Species { get; set; }

      /// <summary>
      /// The id of the feeder which is the owner of this feeder used to access the carrier
      /// (used for rotary plate and tray feeders), e.g. more than one rotary plate can be attached to the same carrier table.
      /// </summary>
      [System.Runtime.Serialization.DataMember]
      public int TableOwner { get; set; }

      /// <summary>
      /// ICT Tray Feeder: Determines whether it will be consumed the whole tray at once (false) or that each track(= magazine level) could have
      /// multiple trays and each one would be consumed independently.
      /// </summary>
      [System.Runtime.Serialization.DataMember(Order = 7)]
      public bool MultipleTraysPerLevel { get; set; }

      /// <summary>
      /// X offset of track 1 from carrier origin (rail origin)
      /// </summary>
      [System.Runtime.Serialization.DataMember(Order = 14)]
      public double CarrierOffsetX { get; set; }

      /// <summary>
      /// Y offset of track 1 from carrier origin (rail origin)
      /// </summary>
      [System.Runtime.Serialization.DataMember(Order = 14)]
      public double CarrierOffsetY { get; set; }

      /// <summary>
      /// Provides 'Species' as integer. 
      /// Obsolete. This information is also available in the FeederType object.
      /// Apart from that, this information could be invalid, since feeder type in production data file was wrong.
      /// </summary>
      [System.Runtime.Serialization.DataMember(Order = 16)]
      public int Species_Int { get; set; }

      /// <summary>
      /// Outputs a formatted string with the properties of this instance.
      /// </summary>
      /// <returns>Formatted string with this instance's properties.</returns>
      public override string ToString()
      {
         // The same pattern is used in every ToString here: fields are appended one by one, and
         // any exception stops the dump at that point but still returns whatever text was built so
         // far, so logging never throws.
         System.Text.StringBuilder sBuilder = new System.Text.StringBuilder();
         try
         {
            // Starts with the base class dump so the shared identity fields come first, followed
            // by this class's own fields, each ending in ", ".
            sBuilder.AppendFormatSafe("{0}, ", base.ToString());
            sBuilder.AppendFormatSafe("StartTrack: {0}, ", StartTrack);
            sBuilder.AppendFormatSafe("Fixed: {0}, ", Fixed);
            // Offsets print with the current culture's number formatting, so the decimal separator
            // can vary between machines.
            sBuilder.AppendFormatSafe("OffsetX: {0}, ", OffsetX);
            sBuilder.AppendFormatSafe("OffsetY: {0}, ", OffsetY);
            sBuilder.AppendFormatSafe("OffsetZ: {0}, ", OffsetZ);
            sBuilder.AppendFormatSafe("TableOwner: {0}, ", TableOwner);
            sBuilder.AppendFormatSafe("MultipleTraysPerLevel: {0}, ", MultipleTraysPerLevel);
            sBuilder.AppendFormatSafe("CarrierOffsetX: {0}, ", CarrierOffsetX);
            sBuilder.AppendFormatSafe("CarrierOffsetY: {0}, ", CarrierOffsetY);
            // The obsolete enum Species is not printed; only its integer mirror is, so values that
            // are not defined in the enum still appear.
            sBuilder.AppendFormatSafe("Species_Int: {0}, ", Species_Int);
         }
         catch
         {
            // nop
         }
         // Reached after success or after a swallowed exception, so the result may be truncated
         // but is never null.
         return sBuilder.ToString();
      }
   }

   /// <summary>
   /// Basic interface for all feeder types as part of the device database.
   /// </summary>
   [System.Runtime.Serialization.DataContract(Name = "IFeederType", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Interfaces/")]
   [System.Runtime.Serialization.KnownType(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LinearFeederType))]
   [System.Runtime.Serialization.KnownType(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.MatrixTrayFeederType))]
   [System.Runtime.Serialization.KnownType(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TapeFeederType))]
   [System.Runtime.Serialization.KnownType(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayFeederType))]
   [System.Runtime.Serialization.KnownType(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ProcessingFeederType))]
   public class IFeederType : Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.StaticObjectBase
   {
      /// <summary>
      /// Obsolete. This information is also available in the FeederType object.
      /// Apart from that, this information could be invalid, since feeder type in production data file was wrong.
      /// </summary>
      [System.Runtime.Serialization.DataMember]
      [Obsolete()]
      public Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.FeederSpecies Species { get; set; }

      /// <summary>
      /// True = custom definable, False = predefined modules (provided with the B1 base release), cannot be changed.
      /// </summary>
      [System.Runtime.Serialization.DataMember]
      public bool IsCustomObject { get; set; }

      /// <summary>
      /// Obsolete. This information is also available in the FeederType object.
      /// Apart from that, this information could be invalid, since feeder type in production data file was wrong.
      /// </summary>
      [System.Runtime.Serialization.DataMember]
      [Obsolete()]
      public Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.FeederSubclass Subclass { get; set; }

      /// <summary>
      /// Code of the part on the feeder.
      /// </summary>
      [System.Runtime.Serialization.DataMember]
      public int Code { get; set; }

      /// <summary>
      /// Distance between two adjacent tracks (Linear Feeder only).
      /// </summary>
      [System.Runtime.Serialization.DataMember]
      public int TrackStep { get; set; }

      /// <summary>
      /// Number of tracks numbering starts with 1.
      /// </summary>
      [System.Runtime.Serialization.DataMember]
      public int TrackCount { get; set; }

      /// <summary>
      /// X per/hole distance between Hole1 and Hole2 (TrayFeeder only).
      /// </summary>
      [System.Runtime.Serialization.DataMember]
      public double OffsetHole1Hole2X { get; set; }

      /// <summary>
      /// Y per/hole distance between Hole1 and Hole2 (TrayFeeder only).
      /// </summary>
      [System.Runtime.Serialization.DataMember]
      public double OffsetHole1Hole2Y { get; set; }

      /// <summary>
      /// (LinearFeeder) width in Y-direction.
      /// </summary>
      [System.Runtime.Serialization.DataMember]
      public double SizeY { get; set; }

      /// <summary>
      /// (LinearFeeder) height in Z-direction.
      /// </summary>
      [System.Runtime.Serialization.DataMember]
      public double SizeZ { get; set; }

      /// <summary>
      /// (x-dimension).
      /// </summary>
      [System.Runtime.Serialization.DataMember]
      public double SizeX { get; set; }

      /// <summary>
      /// X offset of feeder track 1.
      /// </summary>
      [System.Runtime.Serialization.DataMember]
      public double OffsetZeroPointX { get; set; }

      /// <summary>
      /// Y offset of feeder.
      /// </summary>
      [System.Runtime.Serialization.DataMember]
      public double OffsetZeroPointY { get; set; }

      /// <summary>
      /// Z offset of feeder.
      /// </summary>
      [System.Runtime.Serialization.DataMember]
      public double OffsetZeroPointZ { get; set; }

      /// <summary>
      /// Specifies whether or not TrackStep is evaluated by the NC.
      /// </summary>
      [System.Runtime.Serialization.DataMember]
      public bool HasTrackStep { get; set; }

      /// <summary>
      /// Gets or sets the color.
      /// </summary>
      /// <value>
      /// The color.
      /// </value>
      [System.Runtime.Serialization.DataMember]
      public System.Drawing.Color Color { get; set; }

      /// <summary>
      /// True = 0201 parts can be used with these feeders.
      /// </summary>
      [System.Runtime.Serialization.DataMember]
      public bool Supports0201 { get; set; }

      /// <summary>
      /// Temporary placeholder for the GroupSetupId used in the SW libraries below SiplaceServices.
      /// </summary>
      [System.Runtime.Serialization.DataMember]
      public int FeederGroup { get; set; }

      /// <summary>
      /// Obsolete. This information is also available in the FeederType object.
      /// Apart from that, this information could be invalid, since feeder type in production data file was wrong.
      /// </summary>
      [System.Runtime.Serialization.DataMember]
      [Obsolete()]
      public Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.DeviceSpecies DeviceSpecies { get; set; }

      /// <summary>
      /// Obsolete. This information is also available in the FeederType object.
      /// Apart from that, this information could be invalid, since feeder type in production data file was wrong.
      /// </summary>
      [System.Runtime.Serialization.DataMember]
      [Obsolete()]
      public Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.FeederGeneration FeederGeneration { get; set; }

      /// <summary>
      /// Value is always 0. This value is still in the interface since the NC handles this parameter in the device database but
      /// the value should always be 0 - do not change the value.
      /// </summary>
      [System.Runtime.Serialization.DataMember]
      public double StaticCollisionBorderZ { get; set; }

      /// <summary>
      /// True = The optimization tools are allowed to modify a setup or add the type to a new setup by themselves, e.g. to 
      /// free blocked tracks
      /// </summary>
      [System.Runtime.Serialization.DataMember]
      public bool AllowSetupByOptimizer { get; set; }

      /// <summary>
      /// True = 01005 parts can be used with these feeders.
      /// </summary>
      [System.Runtime.Serialization.DataMember]
      public bool Supports01005 { get; set; }

      /// <summary>
      /// Explicit Order values (7, 13, 14, 15, 16, 24, 26) place later-added members after the
      /// unordered ones on the wire, so existing members keep their position; a new member needs an
      /// order at least as high as the last one used.
      /// </summary>
      [System.Runtime.Serialization.DataMember(Order = 13)]
      public int BlockedTracksRight { get; set; }

      /// <summary>
      /// True = 03_15mm parts can be used with these feeders.
      /// </summary>
      [System.Runtime.Serialization.DataMember(Order = 15)]
      public bool Supports03015 { get; set; }

      /// <summary>
      /// Obsolete. This information is also available in the FeederType object.
      /// Apart from that, this information could be invalid, since feeder type in production data file was wrong.
      /// </summary>
      [System.Runtime.Serialization.DataMember(Order = 16)]
      public int Species_Int { get; set; }

      /// <summary>
      /// Obsolete. This information is also available in the FeederType object.
      /// Apart from that, this information could be invalid, since feeder type in production data file was wrong.
      /// </summary>
      [System.Runtime.Serialization.DataMember(Order = 16)]
      public int Subclass_Int { get; set; }

      /// <summary>
      /// Obsolete. This information is also available in the FeederType object.
      /// Apart from that, this information could be invalid, since feeder type in production data file was wrong.
      /// </summary>
      [System.Runtime.Serialization.DataMember(Order = 16)]
      public int DeviceSpecies_Int { get; set; }

      /// <summary>
      /// Obsolete. This information is also available in the FeederType object.
      /// Apart from that, this information could be invalid, since feeder type in production data file was wrong.
      /// </summary>
      [System.Runtime.Serialization.DataMember(Order = 16)]
      public int FeederGeneration_Int { get; set; }

      /// <summary>
      /// Processing Feeder, Embossed Tapes: 0 = unchanged, 1 = hole 1 is used for pick up, 2 = hole 2 is used for pick up 
      /// </summary>
      [System.Runtime.Serialization.DataMember(Order = 24)]
      public int PickupSequenceHandling_Int { get; set; }

      /// <summary>
      /// Outputs a formatted string with the properties of this instance.
      /// </summary>
      /// <returns>Formatted string with this instance's properties.</returns>
      public override string ToString()
      {
         // Collects the device-database fields in one comma-separated line, intended for logging.
         System.Text.StringBuilder sBuilder = new System.Text.StringBuilder();
         try
         {
            // The obsolete Species, Subclass, DeviceSpecies and FeederGeneration enums are
            // skipped; their *_Int mirrors near the end print the same information as raw numbers.
            sBuilder.AppendFormatSafe("{0}, ", base.ToString());
            sBuilder.AppendFormatSafe("IsCustomObject: {0}, ", IsCustomObject);
            sBuilder.AppendFormatSafe("Code: {0}, ", Code);
            sBuilder.AppendFormatSafe("TrackStep: {0}, ", TrackStep);
            sBuilder.AppendFormatSafe("TrackCount: {0}, ", TrackCount);
            sBuilder.AppendFormatSafe("OffsetHole1Hole2X: {0}, ", OffsetHole1Hole2X);
            sBuilder.AppendFormatSafe("OffsetHole1Hole2Y: {0}, ", OffsetHole1Hole2Y);
            sBuilder.AppendFormatSafe("SizeX: {0}, ", SizeX);
            sBuilder.AppendFormatSafe("SizeY: {0}, ", SizeY);
            sBuilder.AppendFormatSafe("SizeZ: {0}, ", SizeZ);
            sBuilder.AppendFormatSafe("OffsetZeroPointX: {0}, ", OffsetZeroPointX);
            sBuilder.AppendFormatSafe("OffsetZeroPointY: {0}, ", OffsetZeroPointY);
            sBuilder.AppendFormatSafe("OffsetZeroPointZ: {0}, ", OffsetZeroPointZ);
            sBuilder.AppendFormatSafe("HasTrackStep: {0}, ", HasTrackStep);
            // System.Drawing.Color is a serializable struct; its ToString gives the name or ARGB
            // components.
            sBuilder.AppendFormatSafe("Color: {0}, ", Color);
            sBuilder.AppendFormatSafe("Supports0201: {0}, ", Supports0201);
            sBuilder.AppendFormatSafe("FeederGroup: {0}, ", FeederGroup);
            sBuilder.AppendFormatSafe("StaticCollisionBorderZ: {0}, ", StaticCollisionBorderZ);
            sBuilder.AppendFormatSafe("AllowSetupByOptimizer: {0}, ", AllowSetupByOptimizer);
            sBuilder.AppendFormatSafe("Supports01005: {0}, ", Supports01005);
            sBuilder.AppendFormatSafe("BlockedTracksRight: {0}, ", BlockedTracksRight);
            sBuilder.AppendFormatSafe("Supports03015: {0}, ", Supports03015);
            sBuilder.AppendFormatSafe("Species_Int: {0}, ", Species_Int);
            sBuilder.AppendFormatSafe("Subclass_Int: {0}, ", Subclass_Int);
            sBuilder.AppendFormatSafe("DeviceSpecies_Int: {0}, ", DeviceSpecies_Int);
            sBuilder.AppendFormatSafe("FeederGeneration_Int: {0}, ", FeederGeneration_Int);
            sBuilder.AppendFormatSafe("PickupSequenceHandling_Int: {0}, ", PickupSequenceHandling_Int);
         }
         catch
         {
            // nop
         }
         // Can be a partial dump if any appended value threw while formatting.
         return sBuilder.ToString();
      }
   }

   /// <summary>
   /// Addition interface for any kind of "special" part, which is visually distinctive. An example is the rectangle.
   /// Everything which is handled as exceptions by other SiplacePro applications.
   /// </summary>
   [System.Runtime.Serialization.DataContract(Name = "INozzleTipFeature", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Interfaces/")]
   [System.Runtime.Serialization.KnownType(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NozzleTipFeatureRectangle))]
   [System.Runtime.Serialization.KnownType(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NozzleTipFeaturePolygon))]
   [System.Runtime.Serialization.KnownType(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NozzleTipFeatureGroup))]
   [System.Runtime.Serialization.KnownType(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NozzleTipFeatureEllipse))]
   [System.Runtime.Serialization.KnownType(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NozzleTipFeatureCheckArea))]
   [System.Runtime.Serialization.KnownType(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NozzleTipFeatureDiamond))]
   public class INozzleTipFeature : Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.NonServerObjectBase
   {
      /// <summary>
      /// Name of the special feature.
      /// </summary>
      [System.Runtime.Serialization.DataMember]
      public string Name { get; set; }

      /// <summary>
      /// Gets or sets the feature type given as integer value.
      /// </summary>
      [System.Runtime.Serialization.DataMember]
      public int FeatureType_Int { get; set; }

      /// <summary>
      /// Outputs a formatted string with the properties of this instance.
      /// </summary>
      /// <returns>Formatted string with this instance's properties.</returns>
      public override string ToString()
      {
         // Short dump: base fields, then name and type number.
         System.Text.StringBuilder sBuilder = new System.Text.StringBuilder();
         try
         {
            sBuilder.AppendFormatSafe("{0}, ", base.ToString());
            // A null Name formats as empty text instead of failing.
            sBuilder.AppendFormatSafe("Name: {0}, ", Name);
            // The feature type is kept only as an integer, so values unknown to this side are
            // still carried and printed.
            sBuilder.AppendFormatSafe("FeatureType_Int: {0}, ", FeatureType_Int);
         }
         catch
         {
            // nop
         }
         // Partial text is returned if anything above threw.
         return sBuilder.ToString();
      }
   }

   /// <summary>
   /// This class is needed to introduce the ComponentPlacePro.
   /// </summary>
   [System.Runtime.Serialization.DataContract(Name = "IReferableNamedObject", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Interfaces/")]
   public class IReferableNamedObject
   {
      /// <summary>
      /// NamedObject is a top-level class in the business database. Here we store it.
      /// </summary>
      [System.Runtime.Serialization.DataMember]
      public Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.NamedObjectBase AsNamedObjectBase { get; set; }

      /// <summary>
      /// Single backing field shared by ObjectType and ObjectType_Int, so the enum view and the
      /// integer view can never disagree; whichever member the serializer writes last wins.
      /// </summary>
      private int _objectType;

      /// <summary>
      /// Please use the new OID_Long property instead.
      /// </summary>
      [System.Runtime.Serialization.DataMember]
      [Obsolete("Please use the new OID_Long property instead.")]
      public int OID
      {
         get
         {
            // The cast keeps only the low 32 bits, so an OID_Long above int.MaxValue reads back
            // here as a truncated, possibly negative number; only OID_Long round-trips every
            // value.
            return (int)this.OID_Long;
         }
         set
         {
            // Widening int to long is lossless, so a client that still sends only the int OID sets
            // the same identity that OID_Long carries.
            this.OID_Long = value;
         }
      }

      /// <summary>
      /// Object Type Identifier, e.g. bli. As long we can not use the ManagedDataLink we need this parameter.
      /// </summary>
      [System.Runtime.Serialization.DataMember]
      [Obsolete]
      public Cyretix.As.Oib.SiplacePro.Contracts.Data.Types.ObjectType ObjectType
      {
         get
         {
            // The cast does not check that the number is a defined ObjectType member, so an
            // unknown integer from the wire passes through unchanged as an undefined enum value.
            return (Cyretix.As.Oib.SiplacePro.Contracts.Data.Types.ObjectType)_objectType;
         }
         set
         {
            _objectType = (int)value;
         }
      }

      /// <summary>
      /// Object Type Identifier, e.g. bli. As long we can not use the ManagedDataLink we need this parameter.
      /// </summary>
      [System.Runtime.Serialization.DataMember(Order = 16)]
      public int ObjectType_Int
      {
         get
         {
            // Returns the raw stored number, so a value with no matching ObjectType member still
            // survives a round trip through this property.
            return _objectType;
         }
         set
         {
            _objectType = value;
         }
      }

      /// <summary>
      /// Unique identification of a business administration object.
      /// </summary>
      [System.Runtime.Serialization.DataMember(Order = 26)]
      public long OID_Long { get; set; }

      /// <summary>
      /// Gets or sets the effective OID as a long value.
      /// </summary>
      public long EffectiveOID
      {
         get
         {
            // EffectiveOID is not a DataMember, so it is never serialized; it only aliases
            // OID_Long for callers in this process.
            return this.OID_Long;
         }
         set
         {
            this.OID_Long = value;
         }
      }

      /// <summary>
      /// Outputs a formatted string with the properties of this instance.
      /// </summary>
      /// <returns>Formatted string with this instance's properties.</returns>
      public override string ToString()
      {
         // This class has no base class, so unlike the others the dump starts directly with its
         // own fields; AsNamedObjectBase is not included.
         System.Text.StringBuilder sBuilder = new System.Text.StringBuilder();
         try
         {
            sBuilder.AppendFormatSafe("OID_Long: {0}, ", OID_Long);
            // Prints the raw integer rather than the enum name, so undefined type codes still show
            // up in the dump.
            sBuilder.AppendFormatSafe("ObjectType: {0}, ", _objectType);
         }
         catch
         {
            // nop
         }
         // Returns what was built even if a field failed to format.
         return sBuilder.ToString();
      }
   }

   /// <summary>
   /// Basic interface for reserve parts.
   /// </summary>
   [System.Runtime.Serialization.DataContract(Name = "IReserve", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Interfaces/")]
   [System.Runtime.Serialization.KnownType(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LinearReserve))]
   [System.Runtime.Serialization.KnownType(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TapeReserve))]
   [System.Runtime.Serialization.KnownType(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayReserve))]
   public class IReserve : Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.NonServerObjectBase
   {
      /// <summary>
      /// Both dictionaries start empty so ToString and callers can use them without a null check on
      /// a newly constructed reserve.
      /// </summary>
      public IReserve()
      {
         // The data contract serializer does not run constructors on deserialization, so a
         // received reserve whose message lacks these members ends up with null dictionaries
         // despite this initialization.
         this.VerificationAttributes = new Dictionary<Types.VerificationAttributeType, Objects.VerificationAttribute>();
         // The integer-keyed mirror tolerates attribute types that the enum keyed dictionary
         // cannot name.
         this.VerificationAttributes_Int = new Dictionary<int, Objects.VerificationAttribute>();
      }

      /// <summary>
      /// Indicates that part is a place of destiny, which is fixed, so NC does not need to check if the part could collide durign pds
      /// call and can than avoid a request 
      /// taking the value in this case. 
      /// </summary>
      [System.Runtime.Serialization.DataMember]
      public bool ComponentIsFixed { get; set; }

      /// <summary>
      /// Estimated cycle time for this part.
      /// </summary>
      [System.Runtime.Serialization.DataMember]
      public int CycleTime { get; set; }

      /// <summary>
      /// Specifies the time used for a head waiting in a delay or other call back procedures similar to a delay e.g. pasword dialog during transfer.
      /// </summary>
      [System.Runtime.Serialization.DataMember]
      public int HeadWaitTime { get; set; }

      /// <summary>
      /// Offset of the pick position.
      /// </summary>
      [System.Runtime.Serialization.DataMember]
      public Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FeederOffset FeederOffset { get; set; }

      /// <summary>
      /// This variable is deprecated, use the variable "ComponentObject" instead. Only for reasons of compatibility of the wcf-code, the variable is still existent; will be removed soon.
      /// </summary>
      [Obsolete("Please use the new Component_Long property instead.")]
      [System.Runtime.Serialization.DataMember]
      public int Component
      {
         get
         {
            // Same truncation as the OID property: a Component_Long above int.MaxValue comes back
            // cut to 32 bits, so only Component_Long is exact.
            return (int)this.Component_Long;
         }
         set
         {
            // Setting the legacy int widens into Component_Long, so both properties always
            // describe the same stored component OID.
            this.Component_Long = value;
         }
      }

      /// <summary>
      /// Part of the placement data in Platform Environment
      /// </summary>
      [System.Runtime.Serialization.DataMember]
      public int ComponentObject { get; set; }

      /// <summary>
      /// Obsolete. Specifies new reserve type (e.g " Loose")
      /// </summary>
      [System.Runtime.Serialization.DataMember]
      public IReserveType ReserveType { get; set; }

      /// <summary>
      /// OID of the placed component.
      /// </summary>
      [System.Runtime.Serialization.DataMember(Order = 26)]
      public long Component_Long { get; set; }

      /// <summary>
      /// Outputs a formatted string with the properties of this instance.
      /// </summary>
      /// <returns>Formatted string with this instance's properties.</returns>
      public override string ToString()
      {
         // Dumps the reserve, using Component_Long rather than the truncating int Component.
         System.Text.StringBuilder sBuilder = new System.Text.StringBuilder();
         try
         {
            sBuilder.AppendFormatSafe("{0}, ", base.ToString());
            sBuilder.AppendFormatSafe("ComponentIsFixed: {0}, ", ComponentIsFixed);
            sBuilder.AppendFormatSafe("CycleTime: {0}, ", CycleTime);
            sBuilder.AppendFormatSafe("HeadWaitTime: {0}, ", HeadWaitTime);
            // FeederOffset and ReserveType are formatted through their own ToString, so a null
            // reference prints as an empty value instead of failing.
            sBuilder.AppendFormatSafe("FeederOffset: {0}, ", FeederOffset);
            sBuilder.AppendFormatSafe("Component_Long: {0}, ", Component_Long);
            sBuilder.AppendFormatSafe("ReserveType: {0}, ", ReserveType);
            // Only the integer-keyed dictionary is dumped; if it is null this call throws and the
            // catch below drops it and every later field from the text.
            sBuilder.AppendFormatSafe("VerificationAttributes_Int: {0}, ", VerificationAttributes_Int.Log());
         }
         catch
         {
            // nop
         }
         // Returns the text collected so far; after a failure on the dictionary the verification
         // attributes are simply missing.
         return sBuilder.ToString();
      }

      /// <summary>
      /// Specifies the status of a component, e.g. "fixed" or "statistical".
      /// </summary>
      [System.Runtime.Serialization.DataMember(Order = 7)]
      [Obsolete]
      public Dictionary<Types.VerificationAttributeType, Objects.VerificationAttribute> VerificationAttributes { get; set; }

      /// <summary>
      /// Specifies the status of a component, e.g. "fixed" or "statistical".
      /// </summary>
      [System.Runtime.Serialization.DataMember(Order = 16)]
      public Dictionary<int, Objects.VerificationAttribute> VerificationAttributes_Int { get; set; }
   }
}
