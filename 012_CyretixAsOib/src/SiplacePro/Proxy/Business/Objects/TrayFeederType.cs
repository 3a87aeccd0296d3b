/*
 * Client-side proxy for a tray feeder type that keeps a local copy of the type's attributes and of
 * its fiducial and carrier-type collections. LoadData fills that copy from a service data object
 * fetched by OID or path, and most property getters then read it without a round trip.
 * IsCustomObject, BaseResourceObjectId, IsArbitraryCarrier and the Get... methods with out
 * parameters instead query the typed service channel on every call, inside a shared retry loop
 * that checks the session's liveness and hands communication errors to ReliableChannelHelper. The
 * find and hierarchy methods search this object, then the fiducials, then the carrier types, then
 * an overridable hook. Undo swaps one cached field with a recorded value, and deserialization
 * re-registers the object in the session cache.
 */
#pragma warning disable 1591
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	using System;
	using System.Collections.Generic;
 
	using Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces;
	using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
	using Cyretix.As.Oib.SiplacePro.Proxy.Types;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.System;
	using Cyretix.As.Oib.Common.Proxy.Logging;
	using ProxyBizTypes = Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;

	[global::System.Serializable]
	sealed public class TrayFeederType: global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.StaticObjectBase, global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces.ITrayFeederType, global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces.IFeederType, global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces.IRestrictionObjectBase, global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject, global::System.Runtime.Serialization.IDeserializationCallback, global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IProxy, global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IUndo
	{
        /// <summary>
        /// Backing fields for the getter-only properties below. Apart from the four initializers
        /// further down, each one is written only by LoadData and by its matching case in
        /// IUndo.Undo, so no setter can change them.
        /// </summary>
        private ProxyBizTypes.FeederSpecies _fieldSpecies;
        /// <summary>
        /// Null until the first LoadData that gets past its early return. Each such load then
        /// replaces it with a new list, which is why the find and hierarchy methods test it for
        /// null before searching it.
        /// </summary>
        private global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListProxy<Fiducial> _fieldFiducials;
        private ProxyBizTypes.FeederSubclass _fieldSubclass;
        private int _fieldCarrierYTime;
        private int _fieldCode;
        private int _fieldChangeTimeOneCarrier;
        private int _fieldTrackStep;
        private int _fieldTrackCount;
        private System.Drawing.Color _fieldColorCarrier;
        private double _fieldOffsetHole1Hole2X;
        private double _fieldCarrierSizeY;
        private double _fieldOffsetHole1Hole2Y;
        private double _fieldCarrierSizeX;
        private double _fieldSizeY;
        private double _fieldSizeZ;
        private double _fieldCarrierOffsetZeroPointX;
        private double _fieldSizeX;
        private double _fieldCarrierOffsetZeroPointY;
        private int _fieldCarrierCount;
        private double _fieldOffsetZeroPointX;
        private double _fieldCarrierOffsetX;
        private double _fieldOffsetZeroPointY;
        private double _fieldCarrierOffsetY;
        private double _fieldOffsetZeroPointZ;
        /// <summary>
        /// Same lifecycle as _fieldFiducials: null before the first effective load and rebuilt as a
        /// new list by every load that gets past the early return.
        /// </summary>
        private global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListProxy<CarrierType> _fieldCarrierTypes;
        private double _fieldCarrierOffsetZ;
        private bool _fieldHasTrackStep;
        private ProxyBizTypes.ResourceIDs _fieldBaseTypeID;
        private System.Drawing.Color _fieldColor;
        private bool _fieldSupports0201;
        private int _fieldFeederGroup;
        private ProxyBizTypes.FeederGeneration _fieldFeederGeneration;
        private double _fieldStaticCollisionBorderZ;
        private bool _fieldSupports01005;
        private int _fieldBlockedTracksRight;
        private bool _fieldSupports03015;
        /// <summary>
        /// Unlike the other fields, these four have initializers that mirror their DefaultValue
        /// attributes. The initializers only matter for an instance that LoadData has not yet
        /// filled, such as one from the parameterless constructor, because LoadData overwrites each
        /// of them from the data object.
        /// </summary>
        private double _fieldOffsetTrayTeachingToolY = 272d;
        private ProxyBizTypes.DeviceSpecies _fieldDeviceSpecies = ProxyBizTypes.DeviceSpecies.Feeder;
        private bool _fieldAllowSetupByOptimizer = true;
        private ProxyBizTypes.PickupSequenceHandling _fieldPickupSequenceHandling = ProxyBizTypes.PickupSequenceHandling.FixByOptimizer;

		#region IProxy Members
        #region High Level Calls

        /// <summary>
        ///Read-only.  Categorization of feeder types that subdivides SubClass.
       /// 
        /// </summary>
        [global::System.ComponentModel.DefaultValueAttribute(FeederSpecies.Undefined)]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Read-only.  Categorization of feeder types that subdivides SubClass.")]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType( global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public  ProxyBizTypes.FeederSpecies Species
        {
            // Returns the value cast from data.Species_Int during LoadData. Casting an int to an
            // enum does not check that the number is a defined member, so an unknown code from the
            // service surfaces here as a bare numeric value.
            get { return _fieldSpecies; }
        }
        
        /// <summary>
        ///Associated collection of the fiducials
       /// 
        /// </summary>
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Associated collection of the fiducials")]
        [global::System.ComponentModel.TypeConverter(typeof(global::System.ComponentModel.ExpandableObjectConverter))]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionType("Fiducial", global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Object)]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType( global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Collection)]
        public  global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListProxy<Fiducial>  Fiducials
        {
            // Returns the live list instance. Each effective LoadData builds a new list, so a
            // reference a caller kept from an earlier read still shows the old contents
            // afterwards. The value is null on an instance that was never loaded.
            get { return _fieldFiducials; }
        }
        
        /// <summary>
        ///Read only. Generic category of available feeder, which is further subdivided by Species.
       /// 
        /// </summary>
        [global::System.ComponentModel.DefaultValueAttribute(FeederSubclass.Undefined)]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Read only. Generic category of available feeder, which is further subdivided by Species.")]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType( global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public  ProxyBizTypes.FeederSubclass Subclass
        {
            // Filled by the same unchecked int-to-enum cast as Species, from data.Subclass_Int.
            // The Undo case TrayFeederType_Subclass is the only other place that writes it.
            get { return _fieldSubclass; }
        }
        
        /// <summary>
        ///Read only.  How long it takes to extend and retract a carrier (only horizontal movements).  Eventually used to calculate the change time of components in tray or matrix tray feeder.
       /// 
        /// </summary>
        [global::System.ComponentModel.DefaultValueAttribute((int) 0)]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Read only.  How long it takes to extend and retract a carrier (only horizontal movements).  Eventually used to calculate the change time of components in tray or matrix tray feeder.")]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType( global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public  int CarrierYTime
        {
            // Cached copy of data.CarrierYTime, returned without contacting the service. The value
            // is copied unchanged, so its unit is whatever the service delivers.
            get { return _fieldCarrierYTime; }
        }
        
        /// <summary>
        ///Read-only.  Required for backward compatibility with the Line Computer.
       /// 
        /// </summary>
        [global::System.ComponentModel.DefaultValueAttribute((int) 0)]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Read-only.  Required for backward compatibility with the Line Computer.")]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType( global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public  int Code
        {
            // Copied from data.Code as is. No range or uniqueness check is made here.
            get { return _fieldCode; }
        }
        
        /// <summary>
        ///Read only.  The time required to move the carrier stack vertically from one carrier (e.g, level) to the next, up or down.
       /// 
        /// </summary>
        [global::System.ComponentModel.DefaultValueAttribute((int) 0)]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Read only.  The time required to move the carrier stack vertically from one carrier (e.g, level) to the next, up or down.")]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType( global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public  int ChangeTimeOneCarrier
        {
            // Plain cached integer from data.ChangeTimeOneCarrier. Nothing in this class combines
            // it with CarrierYTime or CarrierCount.
            get { return _fieldChangeTimeOneCarrier; }
        }
        
        /// <summary>
        ///Read-only.  Different feeders have different widths and, therefore, require different feeder track steps when placing a feeder on a table.  For instance, a 12mm feeder is 6-tracks wide and has a track step of &apos;6&apos; while a 24mm feeder is 9-tracks wide and has a track step of &apos;3.&apos;Used to prevent feeders from being installed on incompatible tracks.
       /// 
        /// </summary>
        [global::System.ComponentModel.DefaultValueAttribute((int) 0)]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Read-only.  Different feeders have different widths and, therefore, require different feeder track steps when placing a feeder on a table.  For instance, a 12mm feeder is 6-tracks wide and has a track step of \'6\' while a 24mm feeder is 9-tracks wide and has a track step of \'3.\'Used to prevent feeders from being installed on incompatible tracks.")]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType( global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public  int TrackStep
        {
            // TrackStep and HasTrackStep are loaded independently from the data object. Nothing in
            // this class forces TrackStep to be zero when HasTrackStep is false, or the reverse.
            get { return _fieldTrackStep; }
        }
        
        /// <summary>
        ///Read-only.  Calculates a pickup location y value relative to feeder origin
       /// 
        /// </summary>
        [global::System.ComponentModel.DefaultValueAttribute((int) 272)]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Read-only.  Calculates a pickup location y value relative to feeder origin")]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType( global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public  double OffsetTrayTeachingToolY
        {
            // Holds the field initializer until LoadData copies data.OffsetTrayTeachingToolY over
            // it. After a completed load the initializer no longer has any effect.
            get { return _fieldOffsetTrayTeachingToolY; }
        }
        
        /// <summary>
        ///Read only. Number of tracks that the feeder will occupy.
       /// 
        /// </summary>
        [global::System.ComponentModel.DefaultValueAttribute((int) 0)]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Read only. Number of tracks that the feeder will occupy.")]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType( global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public  int TrackCount
        {
            // Cached track count. BlockedTracksRight is a separate field, and no sum of the two is
            // formed anywhere in this class.
            get { return _fieldTrackCount; }
        }
        
        /// <summary>
        ///Reserved for future use.  This property enables you to change a carrier&apos;s color in SIPLACE Pro Desk.
       /// 
        /// </summary>
        [global::System.ComponentModel.DefaultValue((string) null)]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Reserved for future use.  This property enables you to change a carrier\'s color in SIPLACE Pro Desk.")]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType( global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public  System.Drawing.Color ColorCarrier
        {
            // System.Drawing.Color is a value type, so the caller receives a copy and cannot
            // change the cached field through it.
            get { return _fieldColorCarrier; }
        }
        
        /// <summary>
        ///Read-only x values that depend on the physical characteristics of the feeder and provide the feeder origin necessary when calculating pickup positions (PUPS) for particular components.
       /// 
        /// </summary>
        [global::System.ComponentModel.DefaultValueAttribute((int) 0)]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Read-only x values that depend on the physical characteristics of the feeder and provide the feeder origin necessary when calculating pickup positions (PUPS) for particular components.")]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType( global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public  double OffsetHole1Hole2X
        {
            // Snapshot from the last load. GetOffsetHole1Hole2 instead asks the service for the X
            // and Y offsets on each call, so the two sources are read at different times.
            get { return _fieldOffsetHole1Hole2X; }
        }
        
        /// <summary>
        ///Read only. Dimension Y (mm) of this object.
		///Default: 0.0
        /// 
        /// </summary>
        [global::System.ComponentModel.DefaultValueAttribute((int) 0)]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Read only. Dimension Y (mm) of this object. Default: 0.0")]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType( global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public  double CarrierSizeY
        {
            // Cached Y size of a carrier, taken at load time. GetCarrierSize returns the X and Y
            // values live from the service.
            get { return _fieldCarrierSizeY; }
        }
        
        /// <summary>
        ///Read-only Y values that depend on the physical characteristics of the feeder and provide the feeder origin necessary when calculating pickup positions (PUPS) for particular components.
       /// 
        /// </summary>
        [global::System.ComponentModel.DefaultValueAttribute((int) 0)]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Read-only Y values that depend on the physical characteristics of the feeder and provide the feeder origin necessary when calculating pickup positions (PUPS) for particular components.")]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType( global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public  double OffsetHole1Hole2Y
        {
            // Y half of the cached hole offset. Its live counterpart is the pdY output of
            // GetOffsetHole1Hole2.
            get { return _fieldOffsetHole1Hole2Y; }
        }
        
        /// <summary>
        ///Read only. Dimension X (mm) of this object.
		///Default: 0.0
        /// 
        /// </summary>
        [global::System.ComponentModel.DefaultValueAttribute((int) 0)]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Read only. Dimension X (mm) of this object. Default: 0.0")]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType( global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public  double CarrierSizeX
        {
            // Cached X size of a carrier, set only by LoadData or by the Undo case
            // TrayFeederType_CarrierSizeX.
            get { return _fieldCarrierSizeX; }
        }
        
        /// <summary>
        ///Y dimension (e.g., width) of an object (in mm&apos;s).
       /// 
        /// </summary>
        [global::System.ComponentModel.DefaultValueAttribute((int) 0)]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Y dimension (e.g., width) of an object (in mm\'s).")]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType( global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public  double SizeY
        {
            // Cached Y extent. GetSize fetches X, Y and Z together from the service instead of
            // reading these fields.
            get { return _fieldSizeY; }
        }
        
        /// <summary>
        ///Read only. Z dimensions (height) of an object.
       /// 
        /// </summary>
        [global::System.ComponentModel.DefaultValueAttribute((int) 0)]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Read only. Z dimensions (height) of an object.")]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType( global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public  double SizeZ
        {
            // Cached Z extent. Its live counterpart is the pdZ output of GetSize.
            get { return _fieldSizeZ; }
        }
        
        /// <summary>
        ///Read only.  Offset X vector (mm) from the origin to the corner of this object.
		///Default: 0.0
        /// 
        /// </summary>
        [global::System.ComponentModel.DefaultValueAttribute((int) 0)]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Read only.  Offset X vector (mm) from the origin to the corner of this object. Default: 0.0")]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType( global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public  double CarrierOffsetZeroPointX
        {
            // Cached X of the carrier zero-point offset. GetCarrierOffsetZeroPoint returns only X
            // and Y live, matching the fact that this class has no Z field for that offset.
            get { return _fieldCarrierOffsetZeroPointX; }
        }
        
        /// <summary>
        ///X dimension of an object (in mm&apos;s).
       /// 
        /// </summary>
        [global::System.ComponentModel.DefaultValueAttribute((int) 0)]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("X dimension of an object (in mm\'s).")]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType( global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public  double SizeX
        {
            // Cached X extent, copied from data.SizeX.
            get { return _fieldSizeX; }
        }
        
        /// <summary>
        ///Read only. Offset Y vector (mm) from the origin to the corner of this object.
       /// 
        /// </summary>
        [global::System.ComponentModel.DefaultValueAttribute((int) 0)]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Read only. Offset Y vector (mm) from the origin to the corner of this object.")]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType( global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public  double CarrierOffsetZeroPointY
        {
            // Cached Y of the carrier zero-point offset, copied from data.CarrierOffsetZeroPointY.
            get { return _fieldCarrierOffsetZeroPointY; }
        }
        
        /// <summary>
        ///Read only.  Number of the carriers in the tray feeder.
       /// 
        /// </summary>
        [global::System.ComponentModel.DefaultValueAttribute((int) 0)]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Read only.  Number of the carriers in the tray feeder.")]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType( global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public  int CarrierCount
        {
            // Cached from data.CarrierCount on its own. It is not derived from, or checked
            // against, the number of entries in CarrierTypes.
            get { return _fieldCarrierCount; }
        }
        
        /// <summary>
        ///Offset X vector from object&apos;s origin to zero point of its current position. For example, SIPLACE Pro assigns the center of a waffle pack tray to be its origin for drawing and positioning purposes.  The ZeroPointX Offset is the vector from that origin to the x coordinate to the lower-left corner of the actual waffle pack tray (or tray reserve).  This property is user-defined for IBoardside, IPanel, IReceptacle, and ITrayReserveType only (mm&apos;s).
       /// 
        /// </summary>
        [global::System.ComponentModel.DefaultValueAttribute((int) 0)]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Offset X vector from object\'s origin to zero point of its current position. For example, SIPLACE Pro assigns the center of a waffle pack tray to be its origin for drawing and positioning purposes.  The ZeroPointX Offset is the vector from that origin to the x coordinate to the lower-left corner of the actual waffle pack tray (or tray reserve).  This property is user-defined for IBoardside, IPanel, IReceptacle, and ITrayReserveType only (mm\'s).")]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType( global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public  double OffsetZeroPointX
        {
            // Cached X of the object's zero-point offset. GetOffsetZeroPoint returns all three
            // axes live in one call.
            get { return _fieldOffsetZeroPointX; }
        }
        
        /// <summary>
        ///Read only.  Offset X (mm) from feeder pin1 to origin of level upper left corner.
       /// 
        /// </summary>
        [global::System.ComponentModel.DefaultValueAttribute((int) 0)]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Read only.  Offset X (mm) from feeder pin1 to origin of level upper left corner.")]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType( global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public  double CarrierOffsetX
        {
            // Cached X of the carrier offset. GetCarrierOffset reads X, Y and Z from the service
            // together.
            get { return _fieldCarrierOffsetX; }
        }
        
        /// <summary>
        ///Offset Y vector from object&apos;s origin to 0 point of current position. For example, SIPLACE Pro assigns the center of a waffle pack tray to be its origin for drawing and positioning purposes.  The ZeroPointY Offset is the vector from that origin to the Y coordinate to the lower-left corner of the actual waffle pack tray (or tray reserve).  This property is user-defined for IBoardside, IPanel, IReceptacle, and ITrayReserveType only (mm&apos;s).
       /// 
        /// </summary>
        [global::System.ComponentModel.DefaultValueAttribute((int) 0)]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Offset Y vector from object\'s origin to 0 point of current position. For example, SIPLACE Pro assigns the center of a waffle pack tray to be its origin for drawing and positioning purposes.  The ZeroPointY Offset is the vector from that origin to the Y coordinate to the lower-left corner of the actual waffle pack tray (or tray reserve).  This property is user-defined for IBoardside, IPanel, IReceptacle, and ITrayReserveType only (mm\'s).")]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType( global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public  double OffsetZeroPointY
        {
            // Cached Y of the zero-point offset, copied from data.OffsetZeroPointY.
            get { return _fieldOffsetZeroPointY; }
        }
        
        /// <summary>
        ///Read only. Offset Y (mm) from feeder pin 1 to origin of level upper left corner.
		///Default: 0.0
        /// 
        /// </summary>
        [global::System.ComponentModel.DefaultValueAttribute((int) 0)]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Read only. Offset Y (mm) from feeder pin 1 to origin of level upper left corner.  Default: 0.0")]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType( global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public  double CarrierOffsetY
        {
            // Cached Y of the carrier offset. Its live counterpart is the pdY output of
            // GetCarrierOffset.
            get { return _fieldCarrierOffsetY; }
        }
        
        /// <summary>
        ///Offset Z vector from object&apos;s origin to 0 point of current position. For example, SIPLACE Pro assigns the center of a waffle pack tray to be its origin for drawing and positioning purposes.  The ZeroPointZ Offset is the vector from that origin to the Z coordinate to the lower-left corner of the actual waffle pack tray (or tray reserve).  This property is user-defined for Receptacle only.
       /// 
        /// </summary>
        [global::System.ComponentModel.DefaultValueAttribute((int) 0)]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Offset Z vector from object\'s origin to 0 point of current position. For example, SIPLACE Pro assigns the center of a waffle pack tray to be its origin for drawing and positioning purposes.  The ZeroPointZ Offset is the vector from that origin to the Z coordinate to the lower-left corner of the actual waffle pack tray (or tray reserve).  This property is user-defined for Receptacle only.")]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType( global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public  double OffsetZeroPointZ
        {
            // Cached Z of the zero-point offset. Its live counterpart is the pdZ output of
            // GetOffsetZeroPoint.
            get { return _fieldOffsetZeroPointZ; }
        }
        
        /// <summary>
        ///Read only.  Associated collection of carrier types.
       /// 
        /// </summary>
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Read only.  Associated collection of carrier types.")]
        [global::System.ComponentModel.TypeConverter(typeof(global::System.ComponentModel.ExpandableObjectConverter))]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionType("CarrierType", global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.StaticObject)]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType( global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Collection)]
        public  global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListProxy<CarrierType>  CarrierTypes
        {
            // List rebuilt on each effective load. Each entry comes from
            // ObjectInstanceHelper.GetOrCreateStaticNonserver for one data row, in the order of
            // data.CarrierTypes. If the data holds no rows, the list is empty rather than null.
            get { return _fieldCarrierTypes; }
        }
        
        /// <summary>
        ///Read only.  Z (height) offset from feeder pin 1 to the origin of the carrier&apos;s left corner.
       /// 
        /// </summary>
        [global::System.ComponentModel.DefaultValueAttribute((int) 0)]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Read only.  Z (height) offset from feeder pin 1 to the origin of the carrier\'s left corner.Default: 0.0")]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType( global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public  double CarrierOffsetZ
        {
            // Cached Z of the carrier offset, copied from data.CarrierOffsetZ.
            get { return _fieldCarrierOffsetZ; }
        }
        
        /// <summary>
        ///Read-only.  True indicates if the feeder is assigned a track step, which is based on feeder width and assists with positioning a feeder on a table.  Default value: False.
       /// 
        /// </summary>
        [global::System.ComponentModel.DefaultValueAttribute((bool) false)]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Read-only.  True indicates if the feeder is assigned a track step, which is based on feeder width and assists with positioning a feeder on a table.  Default value: False.")]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType( global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public  bool HasTrackStep
        {
            // Loaded straight from data.HasTrackStep and not computed from TrackStep.
            get { return _fieldHasTrackStep; }
        }
        
        /// <summary>
        ///BaseTypeID
       /// 
        /// </summary>
        [global::System.ComponentModel.DefaultValueAttribute(ResourceIDs.Undefined)]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("BaseTypeID")]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType( global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public  ProxyBizTypes.ResourceIDs BaseTypeID
        {
            // Value cast from data.BaseTypeID_Int at load time. BaseResourceObjectId below is a
            // separate value that is queried from the service on every read.
            get { return _fieldBaseTypeID; }
        }
        
        /// <summary>
        ///Changes an object&apos;s color in SIPLACE Pro Desk.
       /// 
        /// </summary>
        [global::System.ComponentModel.DefaultValue((string) null)]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Changes an object\'s color in SIPLACE Pro Desk.")]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType( global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public  System.Drawing.Color Color
        {
            // Returned by value like ColorCarrier. The two colors are held in separate fields and
            // loaded independently.
            get { return _fieldColor; }
        }
        
        /// <summary>
        ///Returns &apos;True&apos; if the feeder/nozzle/vision system/camera works with 201 components.
		///Default: False
		///Notes:   Currently, only nozzles with a length ) 16.5 mm  support 0201 components.    Only MVS 340 supports 0201 components at this time.   DCA Cameras are 0201 capable.   Currently, only feeder 3x8_0201 supports 0201 components.
        /// 
        /// </summary>
        [global::System.ComponentModel.DefaultValueAttribute((bool) false)]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Returns \'True\' if the feeder/nozzle/vision system/camera works with 201 components.  Default: False Notes:   Currently, only nozzles with a length ) 16.5 mm  support 0201 components.    Only MVS 340 supports 0201 components at this time.   DCA Cameras are 0201 capable.   Currently, only feeder 3x8_0201 supports 0201 components.")]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType( global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public  bool Supports0201
        {
            // Supports0201, Supports01005 and Supports03015 are three independent flags, each
            // copied from its own data member. None is derived from another.
            get { return _fieldSupports0201; }
        }
        
        /// <summary>
        ///Determines the group of alternative feeders
       /// 
        /// </summary>
        [global::System.ComponentModel.DefaultValueAttribute((int) 0)]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Determines the group of alternative feeders")]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType( global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public  int FeederGroup
        {
            // Cached group number, copied as is from data.FeederGroup.
            get { return _fieldFeederGroup; }
        }
        
        /// <summary>
        ///Here you can adjust the type of the feeder
       /// 
        /// </summary>
        [global::System.ComponentModel.DefaultValueAttribute(DeviceSpecies.Feeder)]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("")]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType( global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public  ProxyBizTypes.DeviceSpecies DeviceSpecies
        {
            // Keeps its initializer only until LoadData casts data.DeviceSpecies_Int into it.
            get { return _fieldDeviceSpecies; }
        }
        
        /// <summary>
        ///Read-only.  Feeder generation:   1) FG1 = first generation (or FG1) machines produced up to 1998   2) FG2 = second generation machines produced after 1998
       /// 
        /// </summary>
        [global::System.ComponentModel.DefaultValueAttribute(FeederGeneration.Standard)]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Read-only.  Feeder generation")]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType( global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public  ProxyBizTypes.FeederGeneration FeederGeneration
        {
            // This field has no initializer, so before any load it holds the enum's zero value.
            // LoadData then casts data.FeederGeneration_Int into it.
            get { return _fieldFeederGeneration; }
        }
        
        /// <summary>
        ///Border which the feeder is standing into the machine in mm&apos;s.
       /// 
        /// </summary>
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.RangeValue(0, 500)]
        [global::System.ComponentModel.DefaultValueAttribute((int) 0)]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Border which the feeder is standing into the machine in mm\'s.")]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType( global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public  double StaticCollisionBorderZ
        {
            // LoadData copies this value without comparing it to the bounds in the RangeValue
            // attribute, so any number the service sends is returned here.
            get { return _fieldStaticCollisionBorderZ; }
        }
        
        /// <summary>
        ///Defines that the optimizer is allowed to setup a feeder automatically during a free optimization in case its needed to supply a component
       /// 
        /// </summary>
        [global::System.ComponentModel.DefaultValueAttribute((bool) true)]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Defines that the optimizer is allowed to setup a feeder automatically during a free optimization in case its needed to supply a component")]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType( global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public  bool AllowSetupByOptimizer
        {
            // Starts true from its initializer and is replaced by data.AllowSetupByOptimizer on
            // load.
            get { return _fieldAllowSetupByOptimizer; }
        }
        
        /// <summary>
        ///Marks a Feeder Type as part of the 01005 advanced technology
       /// 
        /// </summary>
        [global::System.ComponentModel.DefaultValueAttribute((bool) false)]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Marks a Feeder Type as part of the 01005 advanced technology")]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType( global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public  bool Supports01005
        {
            // Independent flag copied from data.Supports01005.
            get { return _fieldSupports01005; }
        }
        
        /// <summary>
        ///Count of tracks, which are additional to the track count blocked on the right side of the feeder.
       /// 
        /// </summary>
        [global::System.ComponentModel.DefaultValueAttribute((int) 0)]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Count of tracks, which are additional to the track count blocked on the right side of the feeder.")]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType( global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public  int BlockedTracksRight
        {
            // Cached integer from data.BlockedTracksRight. It is kept apart from TrackCount.
            get { return _fieldBlockedTracksRight; }
        }
        
        /// <summary>
        ///Marks a Feeder Type as part of the 03015 advanced technology
       /// 
        /// </summary>
        [global::System.ComponentModel.DefaultValueAttribute((bool) false)]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Marks a Feeder Type as part of the 03015 advanced technology")]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType( global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public  bool Supports03015
        {
            // Independent flag copied from data.Supports03015.
            get { return _fieldSupports03015; }
        }
        
        /// <summary>
        ///Determines how the station handles the pickup sequence given by the optimizer. (e.g. can be changed locally at station or not)
       /// 
        /// </summary>
        [global::System.ComponentModel.DefaultValueAttribute(PickupSequenceHandling.FixByOptimizer)]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Determines how the station handles the pickup sequence given by the optimizer. (e.g. can be changed locally at station or not)")]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType( global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public  ProxyBizTypes.PickupSequenceHandling PickupSequenceHandling
        {
            // Starts at its initializer value and is replaced on load by an unchecked cast of
            // data.PickupSequenceHandling_Int.
            get { return _fieldPickupSequenceHandling; }
        }
                /// <summary>
        ///Convert current Type Item to Reserve Type item
        /// </summary>
        public IReserveType ToReserveType()
        {
        	IReserveType mchObject = null;
            return mchObject;
        }
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(false)]
        public  bool  IsCustomObject
        {
            get
            {
                // Stays false if the loop ends without a successful call. A false result therefore
                // cannot be told apart from a query that never succeeded.
                bool bRetVal = false;
                int numRetries = 0;
                // numRetries is never incremented in this getter. The loop ends only by break, by
                // a rethrow, or by ForceCheckAlive or HandleCommunicationError advancing the
                // counter they receive by ref.
                while ((numRetries < SessionInstance.MaxNumberOfRetryAttempts))
                {
					try
					{
						// check availability of service
						if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
						{
							// service seems to be not available, so try to re-establish the service connection
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numRetries);
							// Skips the channel call for this pass when the session reports the
							// service down and is not initializing. The helper gets the counter to
							// probe the connection, and the loop re-tests the attempt limit before
							// trying again. While the session is initializing, the call is made
							// whatever IsServiceAlive says.
							continue;
						}

						// The value is fetched from the service on every read and stored in no
						// field, so each read costs a round trip. GetChannel runs on each attempt,
						// so a retry uses whatever channel the session manager holds at that
						// moment.
						bRetVal = GetChannel().get_IsCustomObject_Long(OID_Long);
						// Set only after a successful call. The flag lives on the shared session,
						// so later calls from any proxy on this session skip the liveness probe.
						SessionInstance.IsServiceAlive = true;
						break;
					}
					catch (global::System.ServiceModel.CommunicationException e)
					{
                        // Communication failures go to the helper along with the counter and the
                        // session. If the helper throws, the exception leaves the getter directly,
                        // because sibling catch clauses do not catch exceptions thrown inside a
                        // catch block.
                        ReliableChannelHelper.HandleCommunicationError(ref numRetries, e, SessionInstance);
					}
					catch (global::System.Net.Sockets.SocketException e)
					{
                        ReliableChannelHelper.HandleCommunicationError(ref numRetries, e, SessionInstance);
					}
                    catch (Exception e)
                    {
                        // Any other exception is logged with the class and member name and
                        // rethrown with throw, which keeps its stack trace. It is not retried.
                        Logger.DoLog("TrayFeederType" + ":" + "bool IsCustomObject" + ": Got exception!", Logger.LogLevel.Error, e);
                        throw;
                    }
                }
                return bRetVal;
            }
        }
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(false)]
        public  ProxyBizTypes.ResourceIDs  BaseResourceObjectId
        {
            get
            {
                // Stays Undefined and is returned as such when no attempt succeeds, which looks
                // the same as the service actually answering Undefined.
                ProxyBizTypes.ResourceIDs enumRetVal = ProxyBizTypes.ResourceIDs.Undefined;
                int numRetries = 0;
                // Same retry loop as IsCustomObject. The counter only moves through the two
                // helpers that receive it by ref.
                while ((numRetries < SessionInstance.MaxNumberOfRetryAttempts))
                {
					try
					{
						// check availability of service
						if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
						{
							// service seems to be not available, so try to re-establish the service connection
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numRetries);
							// Skips the call while the session is marked dead outside
							// initialization, letting ForceCheckAlive try to restore the
							// connection first.
							continue;
						}

						// The service returns a plain integer, and the cast to ResourceIDs does
						// not reject values that are not defined members.
						enumRetVal = (ProxyBizTypes.ResourceIDs)GetChannel().get_BaseResourceObjectId_Int_Long(OID_Long);
						SessionInstance.IsServiceAlive = true;
						// Leaves the loop after the first success, so at most one successful call
						// is made per read.
						break;
					}
					catch (global::System.ServiceModel.CommunicationException e)
					{
                        // Only CommunicationException and SocketException are treated as
                        // retryable. Every other exception type ends the read at the catch-all
                        // below.
                        ReliableChannelHelper.HandleCommunicationError(ref numRetries, e, SessionInstance);
					}
					catch (global::System.Net.Sockets.SocketException e)
					{
                        ReliableChannelHelper.HandleCommunicationError(ref numRetries, e, SessionInstance);
					}
                    catch (Exception e)
                    {
                        // Logged and rethrown without retrying, with the original exception passed
                        // to the logger.
                        Logger.DoLog("TrayFeederType" + ":" + "ProxyBizTypes.ResourceIDs BaseResourceObjectId" + ": Got exception!", Logger.LogLevel.Error, e);
                        throw;
                    }
                }
                return enumRetVal;
            }
        }
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(false)]
        public  bool  IsArbitraryCarrier
        {
            get
            {
                // Defaults to false, so a read whose attempts run out reports false.
                bool bRetVal = false;
                int numRetries = 0;
                while ((numRetries < SessionInstance.MaxNumberOfRetryAttempts))
                {
					try
					{
						// check availability of service
						if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
						{
							// service seems to be not available, so try to re-establish the service connection
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numRetries);
							continue;
						}

						// Queried live on every read. There is no cached field for this flag, so
						// it does not take part in LoadData or Undo.
						bRetVal = GetChannel().get_IsArbitraryCarrier_Long(OID_Long);
						SessionInstance.IsServiceAlive = true;
						break;
					}
					catch (global::System.ServiceModel.CommunicationException e)
					{
                        ReliableChannelHelper.HandleCommunicationError(ref numRetries, e, SessionInstance);
					}
					catch (global::System.Net.Sockets.SocketException e)
					{
                        ReliableChannelHelper.HandleCommunicationError(ref numRetries, e, SessionInstance);
					}
                    catch (Exception e)
                    {
                        // Non-communication errors are logged under this member's name and
                        // rethrown unchanged.
                        Logger.DoLog("TrayFeederType" + ":" + "bool IsArbitraryCarrier" + ": Got exception!", Logger.LogLevel.Error, e);
                        throw;
                    }
                }
                return bRetVal;
            }
        }
        public void  GetOffsetHole1Hole2(out double  pdX, out double  pdY)
        {
            // The outer try wraps the whole loop, so an exception rethrown by an error helper and
            // any exception from the channel call are logged here once and rethrown. Unlike the
            // properties above, the loop itself has no catch-all.
            try
            {
                // The channel writes into these locals, and the out parameters are copied from
                // them only after the loop. The caller therefore gets either the service's pair or
                // zeros, never a half-written result.
                double  l_pdX = default (double);
                double  l_pdY = default (double);
                pdX = default (double);
                pdY = default (double);
                // The attempt counter starts at zero for each call and is not shared between
                // calls.
                int numRetries = 0;
                while ((numRetries < SessionInstance.MaxNumberOfRetryAttempts))
                {
					try
					{
						// check availability of service
						if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
						{
							// service seems to be not available, so try to re-establish the service connection
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numRetries);
							// Goes back to the loop test without calling the channel, after
							// ForceCheckAlive has had the chance to restore the session or use up
							// attempts.
							continue;
						}

						// Both hole offsets come back in one service call, so X and Y arrive in
						// the same round trip rather than from two separate queries.
						GetChannel().GetOffsetHole1Hole2_Long(OID_Long, out l_pdX, out l_pdY);
						SessionInstance.IsServiceAlive = true;
						break;
					}
					catch (global::System.ServiceModel.CommunicationException e)
					{
                        // Socket and communication errors are handed to the helper, and the loop
                        // continues unless the helper throws or the counter has reached the limit.
                        ReliableChannelHelper.HandleCommunicationError(ref numRetries, e, SessionInstance);
					}
					catch (global::System.Net.Sockets.SocketException e)
					{
                        ReliableChannelHelper.HandleCommunicationError(ref numRetries, e, SessionInstance);
					}
                }
                // Reached after a break or after the attempts run out. In the latter case both
                // outputs are 0.0, the same as a genuine zero offset.
                pdX = l_pdX;
                pdY = l_pdY;
            }
            catch (Exception e)
            {
                // Catches anything that escapes the loop, including exceptions rethrown by the
                // helpers, logs it with the method name and rethrows it.
                Logger.DoLog("TrayFeederType" + "." + "GetOffsetHole1Hole2()" + ": Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }
        public void  GetOffsetZeroPoint(out double  pdX, out double  pdY, out double  pdZ)
        {
            // Same structure as GetOffsetHole1Hole2, but with three out values. Logging happens
            // once, in the outer catch.
            try
            {
                // Three locals receive the channel's outputs so the out parameters are only
                // written after the loop has finished.
                double  l_pdX = default (double);
                double  l_pdY = default (double);
                double  l_pdZ = default (double);
                pdX = default (double);
                pdY = default (double);
                pdZ = default (double);
                int numRetries = 0;
                while ((numRetries < SessionInstance.MaxNumberOfRetryAttempts))
                {
					try
					{
						// check availability of service
						if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
						{
							// service seems to be not available, so try to re-establish the service connection
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numRetries);
							// No call is made while the session is flagged dead outside
							// initialization. The loop re-evaluates the attempt limit instead.
							continue;
						}

						// X, Y and Z of the zero-point offset come back in a single call, unlike
						// the three separately cached OffsetZeroPoint properties.
						GetChannel().GetOffsetZeroPoint_Long(OID_Long, out l_pdX, out l_pdY, out l_pdZ);
						SessionInstance.IsServiceAlive = true;
						break;
					}
					catch (global::System.ServiceModel.CommunicationException e)
					{
                        ReliableChannelHelper.HandleCommunicationError(ref numRetries, e, SessionInstance);
					}
					catch (global::System.Net.Sockets.SocketException e)
					{
                        ReliableChannelHelper.HandleCommunicationError(ref numRetries, e, SessionInstance);
					}
                }
                // If every attempt failed without throwing, all three outputs are 0.0. For
                // example, a session whose probe never succeeds yields (0, 0, 0).
                pdX = l_pdX;
                pdY = l_pdY;
                pdZ = l_pdZ;
            }
            catch (Exception e)
            {
                // Logs under the method name and rethrows the exception from anywhere inside the
                // loop.
                Logger.DoLog("TrayFeederType" + "." + "GetOffsetZeroPoint()" + ": Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }
        public void  GetCarrierSize(out double  pdX, out double  pdY)
        {
            // Live counterpart of CarrierSizeX and CarrierSizeY. It follows the same retry and
            // logging pattern as the other out-parameter methods.
            try
            {
                // The channel fills these locals, and pdX and pdY are copied from them once after
                // the loop.
                double  l_pdX = default (double);
                double  l_pdY = default (double);
                pdX = default (double);
                pdY = default (double);
                int numRetries = 0;
                while ((numRetries < SessionInstance.MaxNumberOfRetryAttempts))
                {
					try
					{
						// check availability of service
						if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
						{
							// service seems to be not available, so try to re-establish the service connection
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numRetries);
							continue;
						}

						// Returns the carrier's X and Y size in one service round trip, keyed by
						// this object's OID_Long.
						GetChannel().GetCarrierSize_Long(OID_Long, out l_pdX, out l_pdY);
						SessionInstance.IsServiceAlive = true;
						break;
					}
					catch (global::System.ServiceModel.CommunicationException e)
					{
                        ReliableChannelHelper.HandleCommunicationError(ref numRetries, e, SessionInstance);
					}
					catch (global::System.Net.Sockets.SocketException e)
					{
                        ReliableChannelHelper.HandleCommunicationError(ref numRetries, e, SessionInstance);
					}
                }
                // Zeros here mean either a real zero size or that no attempt succeeded. The method
                // gives no separate signal for the second case.
                pdX = l_pdX;
                pdY = l_pdY;
            }
            catch (Exception e)
            {
                // A failure anywhere in the loop is logged once with the method name and then
                // rethrown.
                Logger.DoLog("TrayFeederType" + "." + "GetCarrierSize()" + ": Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }
        public void  GetCarrierOffsetZeroPoint(out double  pdX, out double  pdY)
        {
            // Live counterpart of CarrierOffsetZeroPointX and CarrierOffsetZeroPointY, with only
            // two outputs.
            try
            {
                // Locals decouple the channel call from the out parameters, which are written only
                // after the loop.
                double  l_pdX = default (double);
                double  l_pdY = default (double);
                pdX = default (double);
                pdY = default (double);
                int numRetries = 0;
                while ((numRetries < SessionInstance.MaxNumberOfRetryAttempts))
                {
					try
					{
						// check availability of service
						if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
						{
							// service seems to be not available, so try to re-establish the service connection
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numRetries);
							// Lets the helper probe the connection and re-enters the loop test
							// without calling the service.
							continue;
						}

						// One call returns both axes of the carrier zero-point offset for this
						// OID.
						GetChannel().GetCarrierOffsetZeroPoint_Long(OID_Long, out l_pdX, out l_pdY);
						SessionInstance.IsServiceAlive = true;
						break;
					}
					catch (global::System.ServiceModel.CommunicationException e)
					{
                        ReliableChannelHelper.HandleCommunicationError(ref numRetries, e, SessionInstance);
					}
					catch (global::System.Net.Sockets.SocketException e)
					{
                        ReliableChannelHelper.HandleCommunicationError(ref numRetries, e, SessionInstance);
					}
                }
                // Holds 0.0 for both axes when the attempts ran out without an exception.
                pdX = l_pdX;
                pdY = l_pdY;
            }
            catch (Exception e)
            {
                // Exceptions from the loop are logged with the method name and rethrown.
                Logger.DoLog("TrayFeederType" + "." + "GetCarrierOffsetZeroPoint()" + ": Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }
        public void  GetCarrierOffset(out double  pdX, out double  pdY, out double  pdZ)
        {
            // Live counterpart of CarrierOffsetX, CarrierOffsetY and CarrierOffsetZ, reading all
            // three in one call.
            try
            {
                // The three locals collect the service's values and reach the out parameters only
                // after the loop ends.
                double  l_pdX = default (double);
                double  l_pdY = default (double);
                double  l_pdZ = default (double);
                pdX = default (double);
                pdY = default (double);
                pdZ = default (double);
                int numRetries = 0;
                while ((numRetries < SessionInstance.MaxNumberOfRetryAttempts))
                {
					try
					{
						// check availability of service
						if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
						{
							// service seems to be not available, so try to re-establish the service connection
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numRetries);
							// The same liveness gate as the other service calls in this class.
							// Nothing is sent while the session is marked dead outside
							// initialization.
							continue;
						}

						// Fetches the carrier offset in X, Y and Z together, so all three come
						// from one response.
						GetChannel().GetCarrierOffset_Long(OID_Long, out l_pdX, out l_pdY, out l_pdZ);
						SessionInstance.IsServiceAlive = true;
						break;
					}
					catch (global::System.ServiceModel.CommunicationException e)
					{
                        ReliableChannelHelper.HandleCommunicationError(ref numRetries, e, SessionInstance);
					}
					catch (global::System.Net.Sockets.SocketException e)
					{
                        ReliableChannelHelper.HandleCommunicationError(ref numRetries, e, SessionInstance);
					}
                }
                // All three outputs are 0.0 if no attempt succeeded and nothing was thrown.
                pdX = l_pdX;
                pdY = l_pdY;
                pdZ = l_pdZ;
            }
            catch (Exception e)
            {
                // Logs once under the method name and rethrows.
                Logger.DoLog("TrayFeederType" + "." + "GetCarrierOffset()" + ": Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }
        public void  GetSize(out double  pdX, out double  pdY, out double  pdZ)
        {
            // Live counterpart of the cached SizeX, SizeY and SizeZ properties, following the same
            // retry structure.
            try
            {
                // The outputs go into locals first, and the out parameters are set from them only
                // once the loop is over.
                double  l_pdX = default (double);
                double  l_pdY = default (double);
                double  l_pdZ = default (double);
                pdX = default (double);
                pdY = default (double);
                pdZ = default (double);
                int numRetries = 0;
                while ((numRetries < SessionInstance.MaxNumberOfRetryAttempts))
                {
					try
					{
						// check availability of service
						if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
						{
							// service seems to be not available, so try to re-establish the service connection
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numRetries);
							// Gives ForceCheckAlive the counter and tries again only if the loop
							// limit still allows it.
							continue;
						}

						// One service call returns the object's extent on all three axes.
						GetChannel().GetSize_Long(OID_Long, out l_pdX, out l_pdY, out l_pdZ);
						SessionInstance.IsServiceAlive = true;
						break;
					}
					catch (global::System.ServiceModel.CommunicationException e)
					{
                        ReliableChannelHelper.HandleCommunicationError(ref numRetries, e, SessionInstance);
					}
					catch (global::System.Net.Sockets.SocketException e)
					{
                        ReliableChannelHelper.HandleCommunicationError(ref numRetries, e, SessionInstance);
					}
                }
                // Zeros on all three axes if the loop ran out. A caller cannot tell this from a
                // size of (0, 0, 0).
                pdX = l_pdX;
                pdY = l_pdY;
                pdZ = l_pdZ;
            }
            catch (Exception e)
            {
                // Logs any escaping exception under the method name and rethrows it.
                Logger.DoLog("TrayFeederType" + "." + "GetSize()" + ": Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }
        #endregion
        #region Service Channel
		/// <summary>
		/// Get Typed Channel for this object instance
		/// </summary>
		/// <returns>Typed Service Channel</returns>
		private global::Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.ITrayFeederType GetChannel()
		{
			// Looks the channel up by contract name and this object's session on every call rather
			// than keeping it in a field. Every retry and every live property read therefore goes
			// through the session's current channel.
			return SessionManager.GetChannel<global::Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.ITrayFeederType>("ITrayFeederType", SessionInstance);
		}
        #endregion
        #endregion
        #region IProxy Members
        
        /// <summary>
        /// Explicit interface implementation, reachable only through an IProxy reference. It hands
        /// out the typed service channel rather than this proxy object.
        /// </summary>
        object IProxy.GetProxy()
        {
            return this.GetChannel();
        }
        #endregion

        

        #region IDeserializationCallback Members

        void global::System.Runtime.Serialization.IDeserializationCallback.OnDeserialization(object sender)
        {
            // Runs first so that the _session test below sees the session assigned here, namely
            // the one the session class exposes for deserialization.
            this.SetSessionInstance(Session.InitializingSessionForDeserialization);
            // Only resource objects that ended up with a session are put back into the session's
            // static object cache, keyed by OID_Long. All other instances are left out of the
            // cache.
            if (_session != null && IsResourceObject)
            {
                _session.ObjectCache.AddStaticObject(OID_Long, this);
            }
            // Parent links are restored last, through the base class, after the session and the
            // cache entry are in place.
            base.SetParentsAfterDeserialization();
        }
        #endregion

        /// <summary>
        /// The int overload widens to long, which cannot lose data, so it returns exactly what the
        /// long overload returns. The Obsolete attribute only adds a build warning for callers that
        /// still use int.
        /// </summary>
        [global::System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObject(int nOid)
        {
            return this.FindObject((long)nOid);
        }

        public override global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObject(long nOid)
        {
        	// the IObject that was searched for
            IObject retObj = null;
        
            // The start message is built only when debug logging is on. The result message in the
            // finally block is written on every call regardless.
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting {1}:FindObject({0})", nOid, this.ToString());
            }
            try
            {
                // Delegates to InternalFindObject, which matches this object's own OID and
                // otherwise calls InternalFindSubObject.
                retObj = this.InternalFindObject(nOid);
            }
            catch (Exception e)
            {
                // The error is logged here, and the finally block below logs a result line as
                // well.
                Logger.DoLog("TrayFeederType.FindObject(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
            finally
            {
                // The finally block also runs when the search throws. retObj is then still null,
                // so a "did not find" entry follows the error entry.
                if (retObj != null)
                {
                    Logger.DoLog("{2}.FindObject({0}) found object type: {1}", nOid, retObj.GetType().Name, this.ToString());
                }
                else
                {
                    Logger.DoLog("{1}.FindObject({0}) did not find Object", nOid, this.ToString());
                }
            }
        	// Returns null when nothing matched. A caller cannot distinguish "absent" from any
        	// other reason for null.
        	return retObj;
        }
        [global::System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObjectDeep(int nOid)
        {
            // Widens to long and forwards. The result is identical to calling the long overload
            // directly.
            return this.FindObjectDeep((long)nOid);
        }

        public override global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObjectDeep(long nOid)
        {
        	// the IObject that was searched for
            IObject retObj = null;
        
            // As in FindObject, only the start message depends on the debug level.
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting {1}:FindObjectDeep({0})", nOid, this.ToString());
            }
            try
            {
                // Unlike FindObject, this walks into the Fiducials and CarrierTypes collections
                // through InternalFindObjectDeep before falling back to the overridable hook.
                retObj = this.InternalFindObjectDeep(nOid);
            }
            catch (Exception e)
            {
                Logger.DoLog("TrayFeederType.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
            finally
            {
                // Logged in finally, so an exception during the deep search also produces a "did
                // not find" line, because retObj stays null.
                if (retObj != null)
                {
                    Logger.DoLog("{2}.FindObjectDeep({0}) found object type: {1}", nOid, retObj.GetType().Name, this.ToString());
                }
                else
                {
                    Logger.DoLog("{1}.FindObjectDeep({0}) did not find Object", nOid, this.ToString());
                }
            }
        	return retObj;
        }

        /// <summary>
        /// Add all child server objects of <c>this</c> server object to <paramref name="dictServerObjects"/>.
        /// This function will NOT add <c>this</c> object to <paramref name="dictServerObjects"/>!
        /// Please make sure by yourself that the current server object will be added to <paramref name="dictServerObjects"/>!
        /// </summary>
        /// <param name="bOnlyIncludeLoaded">If set to <c>true</c> the function
        /// only returns child objects whose content (all properties) has already been loaded. If set to <c>false</c> the
        /// result might also contain objects which have not been loaded yet.</param>
        /// <param name="nHierarchyLevel">
        /// Defines the maximal number of hierarchy levels to return. During runtime, so
        /// while the <paramref name="dictServerObjects"/> dictionary gets set, the parameter gets decremented. If
        /// <c>nHierarchyLevel</c> has the value <c>0</c> it signals that all child objects will be returned.</param>
        /// <param name="dictServerObjects">The result object references are returned in this dictionary.</param>
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded,					
														int nHierarchyLevel, 
														Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, int>  dictServerObjects)
        {
            // The null check sits outside the try because the finally block reads
            // dictServerObjects.Count. A null dictionary there would raise a
            // NullReferenceException in place of this ArgumentNullException.
            if (dictServerObjects == null)
            {
                throw new ArgumentNullException("dictServerObjects");
            }
            
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting {2}:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, this.ToString());
            }
            try
            {
                // InternalGetChildServerObjects has an empty body in this class, so the dictionary
                // keeps exactly the entries it had on entry. Neither bOnlyIncludeLoaded nor
                // nHierarchyLevel changes the outcome here.
                this.InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception e)
            {
                Logger.DoLog("TrayFeederType.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
            finally
            {
                // Logs the dictionary's total count, which includes any entries the caller added
                // before the call, not only ones added here.
                Logger.DoLog("{2}:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, this.ToString(), dictServerObjects.Count);
            }
        }

        /// <summary>
        /// Add all child sub objects of <c>this</c> server object to <paramref name="childObjects"/> list.
        /// This function will NOT add <c>this</c> object to <paramref name="childObjects"/>!
        /// Please make sure by yourself that the current server object will be added to <paramref name="childObjects"/>!
        /// 
        /// Before adding an object to the list, make sure that this object doesn't exist in the list yet!
        /// To determine existence, use this function to get the object map:
        /// Dictionary&lt;uint, IObject&gt; Hash
        /// 
        /// This map also contains this object! So get it before calling GetAllSubObject(...) of this!
        /// 
        /// As hash key use (uint)GetHashCode(), as value pair, the actually func param.
        /// </summary>
        /// <param name="childObjects">The result is returned in this list.</param>
        public override void GetChildSubObjects(List<IObject> childObjects)
        {
			// Checked before the try, so a null list raises ArgumentNullException without an error
			// log entry.
			if (childObjects == null)
			{
				throw new ArgumentNullException("childObjects");
			}
			
			try
			{
				// InternalGetChildSubObjects is empty here, so the list comes back unchanged. This
				// method writes no debug or result log, unlike its siblings.
				this.InternalGetChildSubObjects(childObjects);
			}
			catch (Exception e)
			{
				Logger.DoLog("TrayFeederType.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
		}
		
		/// <summary>
        /// Returns object by its internal identifier.
        /// </summary>
        /// <param name="nServerObjectId">Any internal identifier.</param>
        /// <returns>If <paramref name="nServerObjectId"/> is the identifier of the current object this function
        /// returns the current object, otherwise it returns another object (child node) or <c>null</c> (if object is not found).</returns>
        [global::System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindServerObject(int nServerObjectId)
		{
		    // Widens the int identifier to long and forwards it, so both overloads search
		    // identically.
		    return this.FindServerObject((long)nServerObjectId);
		}
		public override global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindServerObject(long nServerObjectId)
		{
			// the IObject that was searched for
            IObject retObj = null;
			// Only the start entry depends on debug logging. The finally block logs the outcome
			// every time.
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting {1}:FindServerObject({0})", nServerObjectId, this.ToString());
			}
			try
			{
				// InternalFindServerObject matches this object's OID, then lets each collection
				// search itself without comparing the collection's own OID, and finally calls the
				// hook.
				retObj = this.InternalFindServerObject(nServerObjectId);
			}
			catch (Exception e)
			{
				Logger.DoLog("TrayFeederType.FindServerObject(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
			finally
			{
                // Also runs after an exception, when retObj is still null, so a failed search and
                // a thrown one both log "did not find".
                if (retObj != null)
                {
                    Logger.DoLog("{2}.FindServerObject({0}) found object type: {1}", nServerObjectId, retObj.GetType().Name, this.ToString());
                }
                else
                {
                    Logger.DoLog("{1}.FindServerObject({0}) did not find Object", nServerObjectId, this.ToString());
                }
			}
            return retObj;
	    }
		
		/// <summary>
        /// Identifies whether a specified object exists in the server object hierarchy, which is assigned to this server object. 
        /// </summary>
        /// <param name="nOid">The object identifier.</param>
        /// <returns>Returns <c>true</c> if object <paramref name="nOid"/> exists in the server object hierarchy</returns>
        [global::System.Obsolete("Please use the new overloaded method which uses OID of type long.")]        
		public override bool IsReferencedInHierarchy(int nOid) 
		{
            // Same widening forward as the other obsolete int overloads.
            return this.IsReferencedInHierarchy((long)nOid);
		}
        public override bool IsReferencedInHierarchy(long nOid)
		{
			// identifies whether a specified object exists in the server object hierarchy
            bool mchRetVal = false;
        
            // The debug start message is the only optional log. The result is logged
            // unconditionally in finally.
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting {1}:IsReferencedInHierarchy({0})", nOid, this.ToString());
            }
            try
            {
                // True if the OID is this object, either collection, anything inside them, or
                // whatever OnInternalIsReferencedInHierarchy reports.
                mchRetVal = this.InternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception e)
            {
                Logger.DoLog("TrayFeederType.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
            finally
            {
                // Written even when the search threw. The logged value is then false, because
                // mchRetVal keeps its initial value.
                Logger.DoLog("{2}.IsReferencedInHierarchy({0}) returning: {1}", nOid, mchRetVal, this.ToString());
            }
            return mchRetVal;
		}

        #region IUndo Members

        void IUndo.Undo(UndoOperation operation)
        {
            // Reads the first UndoProperty of the operation. Its Id selects the field, and its
            // Value holds the value to put back.
            UndoProperty property = operation[0];
            PropertyId propertyId = property.Id;
            object value = property.Value;
            // Each case swaps one backing field with the recorded value. Example: Code is 7 and
            // the property holds 3. Afterwards Code is 3 and the property holds 7, so applying the
            // same operation again restores 7.
            switch(propertyId)
            {
                case PropertyId.TrayFeederType_Species:
                // Logged before the swap, so the message shows the field's current value followed
                // by the value about to be restored.
                Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + this._fieldSpecies + "] Orig Value = [" + value + "].", "Undo");                    
                object OldSpecies =  this._fieldSpecies;
                // Unboxing must match the boxed type. A boxed int is accepted for this int-based
                // enum, but a boxed long would throw InvalidCastException.
                this._fieldSpecies = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.FeederSpecies)value;            
                value = OldSpecies;      
                    break;
                case PropertyId.TrayFeederType_Subclass:
                Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + this._fieldSubclass + "] Orig Value = [" + value + "].", "Undo");                    
                object OldSubclass =  this._fieldSubclass;
                this._fieldSubclass = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.FeederSubclass)value;            
                value = OldSubclass;      
                    break;
                case PropertyId.TrayFeederType_CarrierYTime:
                Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + this._fieldCarrierYTime + "] Orig Value = [" + value + "].", "Undo");                    
                object OldCarrierYTime =  this._fieldCarrierYTime;
                // The recorded value must be a boxed Int32. Any other numeric box, even one
                // holding the same number, fails the cast.
                this._fieldCarrierYTime = (System.Int32)value;            
                value = OldCarrierYTime;      
                    break;
                case PropertyId.TrayFeederType_Code:
                Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + this._fieldCode + "] Orig Value = [" + value + "].", "Undo");                    
                object OldCode =  this._fieldCode;
                this._fieldCode = (System.Int32)value;            
                value = OldCode;      
                    break;
                case PropertyId.TrayFeederType_ChangeTimeOneCarrier:
                Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + this._fieldChangeTimeOneCarrier + "] Orig Value = [" + value + "].", "Undo");                    
                object OldChangeTimeOneCarrier =  this._fieldChangeTimeOneCarrier;
                this._fieldChangeTimeOneCarrier = (System.Int32)value;            
                value = OldChangeTimeOneCarrier;      
                    break;
                case PropertyId.TrayFeederType_TrackStep:
                Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + this._fieldTrackStep + "] Orig Value = [" + value + "].", "Undo");                    
                object OldTrackStep =  this._fieldTrackStep;
                this._fieldTrackStep = (System.Int32)value;            
                value = OldTrackStep;      
                    break;
                case PropertyId.TrayFeederType_OffsetTrayTeachingToolY:
                Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + this._fieldOffsetTrayTeachingToolY + "] Orig Value = [" + value + "].", "Undo");                    
                object OldOffsetTrayTeachingToolY =  this._fieldOffsetTrayTeachingToolY;
                // A boxed int cannot be unboxed as double, so the recorded value has to be a boxed
                // double, e.g. 272d rather than 272, or the cast throws.
                this._fieldOffsetTrayTeachingToolY = (System.Double)value;            
                value = OldOffsetTrayTeachingToolY;      
                    break;
                case PropertyId.TrayFeederType_TrackCount:
                Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + this._fieldTrackCount + "] Orig Value = [" + value + "].", "Undo");                    
                object OldTrackCount =  this._fieldTrackCount;
                this._fieldTrackCount = (System.Int32)value;            
                value = OldTrackCount;      
                    break;
                case PropertyId.TrayFeederType_ColorCarrier:
                Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + this._fieldColorCarrier + "] Orig Value = [" + value + "].", "Undo");                    
                object OldColorCarrier =  this._fieldColorCarrier;
                // Colors are stored boxed in the undo record and restored by value. The old color
                // is boxed again into value for the reverse step.
                this._fieldColorCarrier = (System.Drawing.Color)value;            
                value = OldColorCarrier;      
                    break;
                case PropertyId.TrayFeederType_OffsetHole1Hole2X:
                Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + this._fieldOffsetHole1Hole2X + "] Orig Value = [" + value + "].", "Undo");                    
                object OldOffsetHole1Hole2X =  this._fieldOffsetHole1Hole2X;
                this._fieldOffsetHole1Hole2X = (System.Double)value;            
                value = OldOffsetHole1Hole2X;      
                    break;
                case PropertyId.TrayFeederType_CarrierSizeY:
                Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + this._fieldCarrierSizeY + "] Orig Value = [" + value + "].", "Undo");                    
                object OldCarrierSizeY =  this._fieldCarrierSizeY;
                this._fieldCarrierSizeY = (System.Double)value;            
                value = OldCarrierSizeY;      
                    break;
                case PropertyId.TrayFeederType_OffsetHole1Hole2Y:
                Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + this._fieldOffsetHole1Hole2Y + "] Orig Value = [" + value + "].", "Undo");                    
                object OldOffsetHole1Hole2Y =  this._fieldOffsetHole1Hole2Y;
                this._fieldOffsetHole1Hole2Y = (System.Double)value;            
                value = OldOffsetHole1Hole2Y;      
                    break;
                case PropertyId.TrayFeederType_CarrierSizeX:
                Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + this._fieldCarrierSizeX + "] Orig Value = [" + value + "].", "Undo");                    
                object OldCarrierSizeX =  this._fieldCarrierSizeX;
                this._fieldCarrierSizeX = (System.Double)value;            
                value = OldCarrierSizeX;      
                    break;
                case PropertyId.TrayFeederType_SizeY:
                Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + this._fieldSizeY + "] Orig Value = [" + value + "].", "Undo");                    
                object OldSizeY =  this._fieldSizeY;
                this._fieldSizeY = (System.Double)value;            
                value = OldSizeY;      
                    break;
                case PropertyId.TrayFeederType_SizeZ:
                Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + this._fieldSizeZ + "] Orig Value = [" + value + "].", "Undo");                    
                object OldSizeZ =  this._fieldSizeZ;
                this._fieldSizeZ = (System.Double)value;            
                value = OldSizeZ;      
                    break;
                case PropertyId.TrayFeederType_CarrierOffsetZeroPointX:
                Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + this._fieldCarrierOffsetZeroPointX + "] Orig Value = [" + value + "].", "Undo");                    
                object OldCarrierOffsetZeroPointX =  this._fieldCarrierOffsetZeroPointX;
                this._fieldCarrierOffsetZeroPointX = (System.Double)value;            
                value = OldCarrierOffsetZeroPointX;      
                    break;
                case PropertyId.TrayFeederType_SizeX:
                Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + this._fieldSizeX + "] Orig Value = [" + value + "].", "Undo");                    
                object OldSizeX =  this._fieldSizeX;
                this._fieldSizeX = (System.Double)value;            
                value = OldSizeX;      
                    break;
                case PropertyId.TrayFeederType_CarrierOffsetZeroPointY:
                Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + this._fieldCarrierOffsetZeroPointY + "] Orig Value = [" + value + "].", "Undo");                    
                object OldCarrierOffsetZeroPointY =  this._fieldCarrierOffsetZeroPointY;
                this._fieldCarrierOffsetZeroPointY = (System.Double)value;            
                value = OldCarrierOffsetZeroPointY;      
                    break;
                case PropertyId.TrayFeederType_CarrierCount:
                Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + this._fieldCarrierCount + "] Orig Value = [" + value + "].", "Undo");                    
                object OldCarrierCount =  this._fieldCarrierCount;
                this._fieldCarrierCount = (System.Int32)value;            
                value = OldCarrierCount;      
                    break;
                case PropertyId.TrayFeederType_OffsetZeroPointX:
                Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + this._fieldOffsetZeroPointX + "] Orig Value = [" + value + "].", "Undo");                    
                object OldOffsetZeroPointX =  this._fieldOffsetZeroPointX;
                this._fieldOffsetZeroPointX = (System.Double)value;            
                value = OldOffsetZeroPointX;      
                    break;
                case PropertyId.TrayFeederType_CarrierOffsetX:
                Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + this._fieldCarrierOffsetX + "] Orig Value = [" + value + "].", "Undo");                    
                object OldCarrierOffsetX =  this._fieldCarrierOffsetX;
                this._fieldCarrierOffsetX = (System.Double)value;            
                value = OldCarrierOffsetX;      
                    break;
                case PropertyId.TrayFeederType_OffsetZeroPointY:
                Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + this._fieldOffsetZeroPointY + "] Orig Value = [" + value + "].", "Undo");                    
                object OldOffsetZeroPointY =  this._fieldOffsetZeroPointY;
                this._fieldOffsetZeroPointY = (System.Double)value;            
                value = OldOffsetZeroPointY;      
                    break;
                case PropertyId.TrayFeederType_CarrierOffsetY:
                Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + this._fieldCarrierOffsetY + "] Orig Value = [" + value + "].", "Undo");                    
                object OldCarrierOffsetY =  this._fieldCarrierOffsetY;
                this._fieldCarrierOffsetY = (System.Double)value;            
                value = OldCarrierOffsetY;      
                    break;
                case PropertyId.TrayFeederType_OffsetZeroPointZ:
                Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + this._fieldOffsetZeroPointZ + "] Orig Value = [" + value + "].", "Undo");                    
                object OldOffsetZeroPointZ =  this._fieldOffsetZeroPointZ;
                this._fieldOffsetZeroPointZ = (System.Double)value;            
                value = OldOffsetZeroPointZ;      
                    break;
                case PropertyId.TrayFeederType_CarrierOffsetZ:
                Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + this._fieldCarrierOffsetZ + "] Orig Value = [" + value + "].", "Undo");                    
                object OldCarrierOffsetZ =  this._fieldCarrierOffsetZ;
                this._fieldCarrierOffsetZ = (System.Double)value;            
                value = OldCarrierOffsetZ;      
                    break;
                case PropertyId.TrayFeederType_HasTrackStep:
                Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + this._fieldHasTrackStep + "] Orig Value = [" + value + "].", "Undo");                    
                object OldHasTrackStep =  this._fieldHasTrackStep;
                // Boolean fields follow the same swap. Applying the operation twice flips the flag
                // there and back.
                this._fieldHasTrackStep = (System.Boolean)value;            
                value = OldHasTrackStep;      
                    break;
                case PropertyId.TrayFeederType_BaseTypeID:
                Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + this._fieldBaseTypeID + "] Orig Value = [" + value + "].", "Undo");                    
                object OldBaseTypeID =  this._fieldBaseTypeID;
                this._fieldBaseTypeID = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.ResourceIDs)value;            
                value = OldBaseTypeID;      
                    break;
                case PropertyId.TrayFeederType_Color:
                Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + this._fieldColor + "] Orig Value = [" + value + "].", "Undo");                    
                object OldColor =  this._fieldColor;
                this._fieldColor = (System.Drawing.Color)value;            
                value = OldColor;      
                    break;
                case PropertyId.TrayFeederType_Supports0201:
                Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + this._fieldSupports0201 + "] Orig Value = [" + value + "].", "Undo");                    
                object OldSupports0201 =  this._fieldSupports0201;
                this._fieldSupports0201 = (System.Boolean)value;            
                value = OldSupports0201;      
                    break;
                case PropertyId.TrayFeederType_FeederGroup:
                Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + this._fieldFeederGroup + "] Orig Value = [" + value + "].", "Undo");                    
                object OldFeederGroup =  this._fieldFeederGroup;
                this._fieldFeederGroup = (System.Int32)value;            
                value = OldFeederGroup;      
                    break;
                case PropertyId.TrayFeederType_DeviceSpecies:
                Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + this._fieldDeviceSpecies + "] Orig Value = [" + value + "].", "Undo");                    
                object OldDeviceSpecies =  this._fieldDeviceSpecies;
                this._fieldDeviceSpecies = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.DeviceSpecies)value;            
                value = OldDeviceSpecies;      
                    break;
                case PropertyId.TrayFeederType_FeederGeneration:
                Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + this._fieldFeederGeneration + "] Orig Value = [" + value + "].", "Undo");                    
                object OldFeederGeneration =  this._fieldFeederGeneration;
                this._fieldFeederGeneration = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.FeederGeneration)value;            
                value = OldFeederGeneration;      
                    break;
                case PropertyId.TrayFeederType_StaticCollisionBorderZ:
                Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + this._fieldStaticCollisionBorderZ + "] Orig Value = [" + value + "].", "Undo");                    
                object OldStaticCollisionBorderZ =  this._fieldStaticCollisionBorderZ;
                this._fieldStaticCollisionBorderZ = (System.Double)value;            
                value = OldStaticCollisionBorderZ;      
                    break;
                case PropertyId.TrayFeederType_AllowSetupByOptimizer:
                Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + this._fieldAllowSetupByOptimizer + "] Orig Value = [" + value + "].", "Undo");                    
                object OldAllowSetupByOptimizer =  this._fieldAllowSetupByOptimizer;
                this._fieldAllowSetupByOptimizer = (System.Boolean)value;            
                value = OldAllowSetupByOptimizer;      
                    break;
                case PropertyId.TrayFeederType_Supports01005:
                Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + this._fieldSupports01005 + "] Orig Value = [" + value + "].", "Undo");                    
                object OldSupports01005 =  this._fieldSupports01005;
                this._fieldSupports01005 = (System.Boolean)value;            
                value = OldSupports01005;      
                    break;
                case PropertyId.TrayFeederType_BlockedTracksRight:
                Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + this._fieldBlockedTracksRight + "] Orig Value = [" + value + "].", "Undo");                    
                object OldBlockedTracksRight =  this._fieldBlockedTracksRight;
                this._fieldBlockedTracksRight = (System.Int32)value;            
                value = OldBlockedTracksRight;      
                    break;
                case PropertyId.TrayFeederType_Supports03015:
                Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + this._fieldSupports03015 + "] Orig Value = [" + value + "].", "Undo");                    
                object OldSupports03015 =  this._fieldSupports03015;
                this._fieldSupports03015 = (System.Boolean)value;            
                value = OldSupports03015;      
                    break;
                case PropertyId.TrayFeederType_PickupSequenceHandling:
                Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + this._fieldPickupSequenceHandling + "] Orig Value = [" + value + "].", "Undo");                    
                object OldPickupSequenceHandling =  this._fieldPickupSequenceHandling;
                this._fieldPickupSequenceHandling = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.PickupSequenceHandling)value;            
                value = OldPickupSequenceHandling;      
                    break;
                default:
                    // Property IDs with no case here, such as those for the Fiducials and
                    // CarrierTypes collections, go to OnCustomUndo. Its return value then replaces
                    // the recorded value, just like the swap in the cases above.
                    value = this.OnCustomUndo(propertyId, value);
                    break;
            }

            // Writing the swapped value back makes the operation reversible: it now holds what was
            // just overwritten, ready for the opposite direction.
            property.Value = value;
        }

        #endregion
        #region Generated Internal Implementation
        [global::System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObject(int nOid)
        {
            // Widening forward to the long overload, with identical results.
            return this.InternalFindObject((long)nOid);
        }

        public override global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObject(long nOid)
        {
            try
            {
                // A direct match on this object wins before any sub-object is consulted.
                if (this.OID_Long == nOid)
                {
                    return this;
                }
                // Otherwise the base class's InternalFindSubObject decides. Unlike the deep
                // search, this does not walk the two collections here.
                return  this.InternalFindSubObject(nOid);
            }
            catch (Exception e)
            {
                Logger.DoLog("TrayFeederType.InternalFindObject(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }
        [global::System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObjectDeep(int nOid)
        {
            // Forwards to the long overload after widening.
            return this.InternalFindObjectDeep((long)nOid);
        }

        public override global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObjectDeep(long nOid)
        {
            try
            {
                IObject objRetVal =  null;
                // Search order is this object, then the Fiducials list, then its contents, then
                // CarrierTypes, then the hook. The first match returns, so an OID present in both
                // collections resolves to the fiducial side.
                if (this.OID_Long == nOid)
                {
                    return this;
                }
                // The collections are null until LoadData has run, so each is skipped rather than
                // dereferenced on an unloaded instance.
                if (this._fieldFiducials != null)
                {
                    // The list itself carries an OID and can be the search target, in which case
                    // the collection object is returned rather than an element.
                    if (this._fieldFiducials.OID_Long == nOid)
                    {
                        return this._fieldFiducials;
                    }
                    // Recurses into the list through the InternalIObject interface. A null result
                    // lets the search continue with CarrierTypes.
                    objRetVal = (this._fieldFiducials as InternalIObject).InternalFindObjectDeep(nOid);
                    if (objRetVal != null)
                    {
                        return objRetVal;
                    }
                }
                // Only reached when nothing among the fiducials matched.
                if (this._fieldCarrierTypes != null)
                {
                    if (this._fieldCarrierTypes.OID_Long == nOid)
                    {
                        return this._fieldCarrierTypes;
                    }
                    objRetVal = (this._fieldCarrierTypes as InternalIObject).InternalFindObjectDeep(nOid);
                    if (objRetVal != null)
                    {
                        return objRetVal;
                    }
                }
                // The overridable hook gets the last word and may return null, which then becomes
                // the method's result.
                objRetVal =  this.OnInternalFindObjectDeep(nOid);
                return objRetVal;
            }
            catch (Exception e)
            {
                Logger.DoLog("TrayFeederType.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }
        [global::System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindServerObject(int nServerObjectId)
        {
            // Same widening forward as the other obsolete overloads.
            return this.InternalFindServerObject((long)nServerObjectId);
        }

        public override global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindServerObject(long nServerObjectId)
        {
            try
            {
                IObject objRetVal =  null;
                if (this.OID_Long == nServerObjectId)
                {
                    return this;
                }
                // Unlike the deep search, the list's own OID is not compared here. Only what the
                // list's own InternalFindServerObject reports counts.
                if (this._fieldFiducials != null)
                {
                    objRetVal = (this._fieldFiducials as InternalIObject).InternalFindServerObject(nServerObjectId);
                    if (objRetVal != null)
                    {
                        return objRetVal;
                    }
                }
                if (this._fieldCarrierTypes != null)
                {
                    // Searched only when the fiducials returned null. The order gives fiducial
                    // matches priority.
                    objRetVal = (this._fieldCarrierTypes as InternalIObject).InternalFindServerObject(nServerObjectId);
                    if (objRetVal != null)
                    {
                        return objRetVal;
                    }
                }
                // Falls back to the hook when neither this object nor either collection matched.
                objRetVal =  this.OnInternalFindServerObject(nServerObjectId);
                return objRetVal;
            }
            catch (Exception e)
            {
                Logger.DoLog("TrayFeederType.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }
        /// <summary>
        /// Empty body: this class contributes no child server objects, so callers see no change to
        /// dictServerObjects.
        /// </summary>
        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded,
																int nHierarchyLevel, 
																Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, int>  dictServerObjects)
        {
        }
        /// <summary>
        /// Empty body: no sub-objects are added to childObjects by this class.
        /// </summary>
        public override void InternalGetChildSubObjects(List<IObject> childObjects)
        {
        }
        [global::System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool InternalIsReferencedInHierarchy(int nOid)
        {
            // Widens to long and forwards.
            return this.InternalIsReferencedInHierarchy((long)nOid);
        }

        public override bool InternalIsReferencedInHierarchy(long nOid)
        {
            try
            {
                // This object counts as part of its own hierarchy.
                if (this.OID_Long == nOid)
                {
                    return true;
                }
                        // Each collection counts both by its own OID and by any OID found inside
                        // it. A null collection on an unloaded instance is skipped.
                        if (this._fieldFiducials != null)
                        {
                            if (this._fieldFiducials.OID_Long == nOid)
                            {
                                return true;
                            }
                            // Delegates to the list's own hierarchy check through InternalIObject.
                            if ((this._fieldFiducials as InternalIObject).InternalIsReferencedInHierarchy(nOid))
                            {
                                return true;
                            }
                        }
                        if (this._fieldCarrierTypes != null)
                        {
                            // Checked only after the fiducial branch found nothing.
                            if (this._fieldCarrierTypes.OID_Long == nOid)
                            {
                                return true;
                            }
                            if ((this._fieldCarrierTypes as InternalIObject).InternalIsReferencedInHierarchy(nOid))
                            {
                                return true;
                            }
                        }
                // The hook decides when neither the object nor its collections matched, and its
                // answer is returned as is.
                return this.OnInternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception e)
            {
                Logger.DoLog("TrayFeederType.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }

		/// <summary>
		/// Converts the date from E.Data.Business.Objects Layer
		/// to this Objects internal Data Format
		/// </summary>
		/// <param name="data">Data</param>
		internal override void LoadDataFromBase(global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data)
		{
			// The as-cast yields null for any other data type, and such data is then ignored
			// without an error. The typed LoadData runs only for matching data.
			global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayFeederType specificData = data as global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayFeederType;
			if (specificData != null)
			{
				this.LoadData(specificData);
			}
		}
        #endregion

        #region ObjectInstance Management
        /// <summary>
        /// Initialization constructor for new object creation
        /// </summary>
		/// <remarks>
		/// This constructor is for client object creation
		/// It already has a session and will save changes to the DB
		/// </remarks>
        public TrayFeederType() { IsLoaded = true; }

		/// <summary>
		/// Initialization constructor by object identification and already existing session
		/// </summary>
		/// <remarks>
		/// Preferably Use <c>SessionManager.GetObject(OID)</c> to get an already initialized object.
		/// </remarks>
		/// <param name="nOid">Object Identification</param>
		/// <param name="session">Session Object</param>
		internal TrayFeederType(long nOid, Session session)
			: base(session) { Load(nOid); }

		/// <summary>
		/// Initialization constructor by path identification and already existing session
		/// </summary>
		/// <remarks>
		/// Preferably Use <c>SessionManager.Session.GetObject(ObjectPath.Path)</c> to get an already initialized object.
		/// </remarks>
		/// <param name="strPath">Relative Path</param>
		/// <param name="session">Session Object</param>
		internal TrayFeederType(string strPath, Session session)
			: base(session) { Load(strPath); }

        /// <summary>
        /// Initialization constructor from object data
        /// </summary>
		/// <remarks>
		/// This is the far more common usage:
		/// Since in most cases data is already fully loaded
		/// using Session.LoadAll()
		/// </remarks>
		/// <param name="data">Object data structure</param>
		/// <param name="session">Session Object</param>
		internal TrayFeederType(global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayFeederType data, Session session)
			: base(session) { LoadData(data); }

		/// <summary>
		/// Initialization constructor from object data
		/// </summary>
		/// <remarks>
		/// This is the far more common usage:
		/// Since in most cases data is already fully loaded
		/// using Session.LoadAll()
		/// </remarks>
		/// <param name="data">Object data structure</param>
		/// <param name="session">Session Object</param>
		internal TrayFeederType(global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.NamedObjectBase data, Session session)
			: base(session) { LoadData((global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayFeederType)data); }		
		
		/// <summary>
		/// internal Load function
		/// Loads the data from service into memory
		/// </summary>
		/// <param name="nOid">ObjectIdentification</param>
		private void Load(long nOid)
		{
			// Counter for this load only. It is advanced solely through the helpers that receive
			// it by ref.
			int numRetries = 0;
			while ((numRetries < SessionInstance.MaxNumberOfRetryAttempts))
			{
				try
				{
                    // check availability of service
                    if (this.SessionInstance.IsServiceAlive == false && this.SessionInstance.IsInitializing == false)
					{
                        // service seems to be not available, so try to re-establish the service connection
                        ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref numRetries);
						// Re-enters the loop test after the helper's probe without calling
						// LoadNi_Long.
						continue;
					}

					// LoadNi_Long fetches the data object by OID and LoadData applies it. The
					// alive flag is set only after both succeed, so an exception inside LoadData
					// goes through the same catch clauses as a channel error.
					LoadData(this.GetChannel().LoadNi_Long(nOid));
					this.SessionInstance.IsServiceAlive = true;
					break;
				}
				catch (global::System.ServiceModel.CommunicationException e)
				{
                    ReliableChannelHelper.HandleCommunicationError(ref numRetries, e, this.SessionInstance);
				}
				catch (global::System.Net.Sockets.SocketException e)
				{
                    ReliableChannelHelper.HandleCommunicationError(ref numRetries, e, this.SessionInstance);
				}
                catch (Exception e)
                {
                    // Non-communication failures, including those from LoadData, are logged and
                    // rethrown from the constructor path that called Load.
                    Logger.DoLog("TrayFeederType.Load(long nOid): Got exception!", Logger.LogLevel.Error, e);
                    throw;
                }
			}
		}

		/// <summary>
		/// internal Load function
		/// Loads the data from service into memory
		/// </summary>
		/// <param name="strPath">Object Path</param>
		private void Load(string strPath)
		{
			// Loop limit and counter as in Load(long). If the attempts run out, the object is left
			// without loaded data.
			int numRetries = 0;
			while ((numRetries < SessionInstance.MaxNumberOfRetryAttempts))
			{
				try
				{
					// Calls the channel on every attempt without consulting IsServiceAlive first.
					// Failures are counted only through HandleCommunicationError.
					LoadData(this.GetChannel().LoadNi(strPath));
					this.SessionInstance.IsServiceAlive = true;
					break;
				}
				catch (global::System.ServiceModel.CommunicationException e)
				{
                    ReliableChannelHelper.HandleCommunicationError(ref numRetries, e, this.SessionInstance);
				}
				catch (global::System.Net.Sockets.SocketException e)
				{
                    ReliableChannelHelper.HandleCommunicationError(ref numRetries, e, this.SessionInstance);
				}
                catch (Exception e)
                {
                    // Logged with the path overload's signature and rethrown.
                    Logger.DoLog("TrayFeederType.Load(string strPath): Got exception!", Logger.LogLevel.Error, e);
                    throw;
                }
			}
		}
		
		/// <summary>
		/// Reload function
		/// Reloads the data from database into memory
		/// </summary>
		public override void Reload()
		{
			// A fresh counter per reload. It is not shared with earlier loads of the same object.
			int numRetries = 0;
			while ((numRetries < SessionInstance.MaxNumberOfRetryAttempts))
			{
				try
				{
                    // check availability of service
                    if (this.SessionInstance.IsServiceAlive == false && this.SessionInstance.IsInitializing == false)
					{
                        // service seems to be not available, so try to re-establish the service connection
                        ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref numRetries);
						// Skips the fetch while the session is flagged dead outside
						// initialization.
						continue;
					}

		            // Fetches by this object's current OID_Long, which may already be a remapped
		            // value from an earlier LoadData.
		            global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayFeederType loadedData = GetChannel().LoadNi_Long(this.OID_Long);
					// LoadData only applies the fetched data when its early-return condition does
					// not hold. A loaded resource object keeps its existing fields after this
					// call.
					LoadData(loadedData);
					this.SessionInstance.IsServiceAlive = true;
					break;
				}
				catch (global::System.ServiceModel.CommunicationException e)
				{
                    ReliableChannelHelper.HandleCommunicationError(ref numRetries, e, this.SessionInstance);
				}
				catch (global::System.Net.Sockets.SocketException e)
				{
                    ReliableChannelHelper.HandleCommunicationError(ref numRetries, e, this.SessionInstance);
				}
                catch (Exception e)
                {
                    // Any other exception from the fetch or the apply step is logged and rethrown.
                    Logger.DoLog("TrayFeederType.Reload(): Got exception!", Logger.LogLevel.Error, e);
                    throw;
                }
            }
		}
		
		/// <summary>
		/// Loads required data into the internal data structure
		/// </summary>
		/// <param name="data">Service Data Object</param>
		internal void LoadData(global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayFeederType data)
		{
            // The lock target is read once into a local, so finally exits the same object that was
            // entered, even if LockObject later returned a different instance.
            object lockTarget = LockObject;
            // Entered before the try, and the try/finally guarantees Exit on the early return and
            // on exceptions. Concurrent LoadData calls on the same object are serialized, so their
            // field writes do not interleave.
            System.Threading.Monitor.Enter(lockTarget);
            try
            {
                // data is first dereferenced here. A null argument fails at this point with a
                // NullReferenceException, inside the lock, and the finally still releases it.
                Logger.DoLog("Loading TrayFeederType with OID: {0}", data.OID_Long);
				if (IsLoaded && IsResourceObject)
				{
					return;	// object already loaded: resource objects won't reload data if already loaded.
				}

                // Cleared before any field changes. If a later step throws, the object stays
                // marked as not loaded, which also keeps the early return above from blocking the
                // next attempt.
                IsLoaded = false;

                // map the new oids to the old oids (if there are any)
                if (data.OID_Long < 0)
                {
                	// Negative OIDs with an entry in the session's map are replaced in place, so
                	// the caller's data object is modified too. Example: data OID -3 with
                	// MapOids[-3] = 812 makes both data.OID_Long and this object's OID 812. A
                	// negative OID without a mapping is kept.
                	if (SessionInstance.MapOids.ContainsKey(data.OID_Long))
					{
						data.OID_Long = SessionInstance.MapOids[data.OID_Long];
					}
                }

                // Done before the cache registration below, which keys on OID_Long and so uses the
                // mapped value.
                SetOid(data.OID_Long);


                // Base-class fields are loaded before this class's own fields.
                base.LoadData(data);
                
                // Enum-typed fields arrive as plain integers in the _Int members and are cast
                // without validation. The other members are copied one to one.
                this._fieldSpecies = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.FeederSpecies)data.Species_Int;
				this._fieldSubclass = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.FeederSubclass)data.Subclass_Int;
                this._fieldCarrierYTime = data.CarrierYTime;
                this._fieldCode = data.Code;
                this._fieldChangeTimeOneCarrier = data.ChangeTimeOneCarrier;
                this._fieldTrackStep = data.TrackStep;
                // Replaces the field initializer. From here on the value is whatever the data
                // object holds.
                this._fieldOffsetTrayTeachingToolY = data.OffsetTrayTeachingToolY;
                this._fieldTrackCount = data.TrackCount;
                this._fieldColorCarrier = data.ColorCarrier;
                this._fieldOffsetHole1Hole2X = data.OffsetHole1Hole2X;
                this._fieldCarrierSizeY = data.CarrierSizeY;
                this._fieldOffsetHole1Hole2Y = data.OffsetHole1Hole2Y;
                this._fieldCarrierSizeX = data.CarrierSizeX;
                this._fieldSizeY = data.SizeY;
                this._fieldSizeZ = data.SizeZ;
                this._fieldCarrierOffsetZeroPointX = data.CarrierOffsetZeroPointX;
                this._fieldSizeX = data.SizeX;
                this._fieldCarrierOffsetZeroPointY = data.CarrierOffsetZeroPointY;
                this._fieldCarrierCount = data.CarrierCount;
                this._fieldOffsetZeroPointX = data.OffsetZeroPointX;
                this._fieldCarrierOffsetX = data.CarrierOffsetX;
                this._fieldOffsetZeroPointY = data.OffsetZeroPointY;
                this._fieldCarrierOffsetY = data.CarrierOffsetY;
                this._fieldOffsetZeroPointZ = data.OffsetZeroPointZ;
                this._fieldCarrierOffsetZ = data.CarrierOffsetZ;
                this._fieldHasTrackStep = data.HasTrackStep;
				// Same unchecked integer cast as for Species. An undefined code is stored as a
				// bare enum value.
				this._fieldBaseTypeID = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.ResourceIDs)data.BaseTypeID_Int;
                this._fieldColor = data.Color;
                this._fieldSupports0201 = data.Supports0201;
                this._fieldFeederGroup = data.FeederGroup;
                this._fieldDeviceSpecies = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.DeviceSpecies)data.DeviceSpecies_Int;
                this._fieldFeederGeneration = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.FeederGeneration)data.FeederGeneration_Int;
                this._fieldStaticCollisionBorderZ = data.StaticCollisionBorderZ;
                this._fieldAllowSetupByOptimizer = data.AllowSetupByOptimizer;
                this._fieldSupports01005 = data.Supports01005;
                this._fieldBlockedTracksRight = data.BlockedTracksRight;
                this._fieldSupports03015 = data.Supports03015;
                this._fieldPickupSequenceHandling = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.PickupSequenceHandling)data.PickupSequenceHandling_Int;
                // The object is flagged and placed in the session's named-object cache under its
                // possibly remapped OID before the child rows are processed.
                SetAsResourceObject();
                SessionInstance.ObjectCache.AddNamedObject(OID_Long, this);
				
                // A new list is created on every effective load, owned by this object and
                // discarding the previous entries.
                this._fieldFiducials = new global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListProxy<Fiducial>(this.SessionInstance, this, false, false);
                // If the data has no row collection, the list stays empty but non-null, so
                // Fiducials is never null after a completed load.
                if (data.Fiducials != null)
                {
                    foreach (global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Fiducial row in data.Fiducials)
                    {
                        // Each data row is turned into a Fiducial by ObjectInstanceHelper, with
                        // the session and the new list passed in.
                        Fiducial coll = ObjectInstanceHelper.GetOrCreateStaticNonserver(
						        								SessionInstance, 
															    row, 
															    this._fieldFiducials);
                        // Entries keep the order of the data rows.
                        this._fieldFiducials.AddInternal(coll);
                    }
                }
                // Carrier types are rebuilt after the fiducials, in the same way, into their own
                // new list.
                this._fieldCarrierTypes = new global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListProxy<CarrierType>(this.SessionInstance, this, false, false);
                if (data.CarrierTypes != null)
                {
                    foreach (global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CarrierType row in data.CarrierTypes)
                    {
                        CarrierType coll = ObjectInstanceHelper.GetOrCreateStaticNonserver(
						        								SessionInstance, 
															    row, 
															    this._fieldCarrierTypes);
                        // Appended in data-row order, like the fiducials.
                        this._fieldCarrierTypes.AddInternal(coll);
                    }
                }
                // The object type is set only after all fields and both collections are filled.
                UpdateObjectType(ObjectType.TrayFeederType);
				// The hook runs while IsLoaded is still false, with every field and both
				// collections already populated.
				this.OnLoadDataComplete(data);	// allow custom functionality after data load
                // Set last, so a true IsLoaded means the whole load, hook included, finished
                // without an exception.
                IsLoaded = true;
            }
            finally
            {
                // Releases the lock on every exit path, including the early return for
                // already-loaded resource objects.
                System.Threading.Monitor.Exit(lockTarget);
            }
        }
        #endregion
    }    
}
#pragma warning restore 1591
