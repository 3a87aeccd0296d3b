/*
 * Mirrors one tray feeder type held by a remote service: the constructors taking an OID or a path,
 * Reload and the static LoadObjects fetch data contracts over a channel from the session manager,
 * and LoadData copies each contract into private fields and two child lists. The read-only
 * properties then answer from that cache with no network traffic. IsCustomObject,
 * BaseResourceObjectId, IsArbitraryCarrier and the six geometry methods such as GetSize instead
 * query the service on each call inside a shared retry loop under LockObject. Undo swaps a cached
 * field with a stored value, and the Find and IsReferenced methods search this proxy and its two
 * lists by OID.
 */
#pragma warning disable 1591

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Linq;
	using System.Runtime.Serialization;
	
	using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
	using Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces;
	using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
	using Cyretix.As.Oib.SiplacePro.Proxy.Types;
	

	/// <summary>
	///Proxy for a tray feeder type.
	/// </summary>
	[Serializable()]
	public sealed class TrayFeederType : StaticObjectBase, ITrayFeederType, IFeederType, IRestrictionObjectBase, global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject, global::System.Runtime.Serialization.IDeserializationCallback, global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IProxy, global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IUndo
	{
		
		/// <summary>
		///Read only. Categorization of the feeder type that subdivides Subclass.
		/// </summary>
		[DefaultValue(FeederSpecies.Undefined)]
		[Documentation("Read-only.  Categorization of feeder types that subdivides SubClass.")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public FeederSpecies Species
		{
			// Like the other cached property getters down to PickupSequenceHandling, this returns
			// a field that LoadData or Undo last wrote and never calls the service. The value can
			// therefore lag behind the server until a reload copies fresh data in. Before any load
			// the field holds its initializer or, as here, the enum's zero value.
			get	{ return _fieldSpecies; }
		}

		/// <summary>
		///Associated list of fiducials.
		/// </summary>
		[Documentation("Associated collection of the fiducials")]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[Model(true)]
		[CollectionType("Fiducial", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Object)]
		[PropertyStereoType(PropertyType.Collection)]
		public ListProxy<Fiducial> Fiducials
		{
			// LoadData replaces the list instance with a new ListProxy on every load, so a caller
			// holding the returned list keeps the old contents after a reload and should read the
			// property again. On a proxy that has never loaded, this returns null.
			get	{ return _fieldFiducials; }
		}

		/// <summary>
		///Read only. Generic category of the feeder type available that subdivides Species.
		/// </summary>
		[DefaultValue(FeederSubclass.Undefined)]
		[Documentation("Read only. Generic category of available feeder, which is further subdivided by Species.")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public FeederSubclass Subclass
		{
			get	{ return _fieldSubclass; }
		}

		/// <summary>
		///Read only. How long it takes to extend and retract a carrier (only horizontal movements).
		/// </summary>
		[DefaultValue(0)]
		[Documentation("Read only.  How long it takes to extend and retract a carrier (only horizontal movements).  Eventually used to calculate the change time of components in tray or matrix tray feeder.")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public int CarrierYTime
		{
			get	{ return _fieldCarrierYTime; }
		}

		/// <summary>
		///Read only. No longer used. Required for backward compatibility with the Line.
		/// </summary>
		[DefaultValue(0)]
		[Documentation("Read-only.  Required for backward compatibility with the Line Computer.")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public int Code
		{
			get	{ return _fieldCode; }
		}

		/// <summary>
		///Read only. Time for changing one level.
		/// </summary>
		[DefaultValue(0)]
		[Documentation("Read only.  The time required to move the carrier stack vertically from one carrier (e.g, level) to the next, up or down.")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public int ChangeTimeOneCarrier
		{
			get	{ return _fieldChangeTimeOneCarrier; }
		}

		/// <summary>
		///Track step from outside for positioning the feeder on track.
		/// </summary>
		[DefaultValue(0)]
		[Documentation("Read-only.  Different feeders have different widths and, therefore, require different feeder track steps when placing a feeder on a table.  For instance, a 12mm feeder is 6-tracks wide and has a track step of '6' while a 24mm feeder is 9-tracks wide and has a track step of '3.'Used to prevent feeders from being installed on incompatible tracks.")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public int TrackStep
		{
			get	{ return _fieldTrackStep; }
		}

		/// <summary>
		///Read only. Offset Y (mm) from Feeder pin 1 to Origin of level upper left corner.
		/// </summary>
		[DefaultValue(272)]
		[Documentation("Read-only.  Calculates a pickup location y value relative to feeder origin")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public double OffsetTrayTeachingToolY
		{
			// The backing field starts at 272 so an unloaded proxy agrees with the DefaultValue
			// attribute above; LoadData overwrites it with whatever the service sends, a zero
			// included.
			get	{ return _fieldOffsetTrayTeachingToolY; }
		}

		/// <summary>
		///Read only. Number of tracks that the feeder will have on table.
		/// </summary>
		[DefaultValue(0)]
		[Documentation("Read only. Number of tracks that the feeder will occupy.")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public int TrackCount
		{
			get	{ return _fieldTrackCount; }
		}

		/// <summary>
		///Color of carrier in SDi.
		/// </summary>
		[Documentation("Reserved for future use.  This property enables you to change a carrier's color in SIPLACE Pro Desk.")]
		[DefaultValue(null)]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public System.Drawing.Color ColorCarrier
		{
			get	{ return _fieldColorCarrier; }
		}

		/// <summary>
		///Read only. X offset between hole 1 and hole 2 at upper left levels.
		/// </summary>
		[DefaultValue(0)]
		[Documentation("Read-only x values that depend on the physical characteristics of the feeder and provide the feeder origin necessary when calculating pickup positions (PUPS) for particular components.")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public double OffsetHole1Hole2X
		{
			get	{ return _fieldOffsetHole1Hole2X; }
		}

		/// <summary>
		///Read only. Dimension Y (mm) of the carrier. Feeder dimension divided by Number of carriers.
		/// </summary>
		[DefaultValue(0)]
		[Documentation("Read only. Dimension Y (mm) of this object. Default: 0.0")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public double CarrierSizeY
		{
			get	{ return _fieldCarrierSizeY; }
		}

		/// <summary>
		///Read only. Y offset between hole 1 and hole 2 at upper left levels.
		/// </summary>
		[DefaultValue(0)]
		[Documentation("Read-only Y values that depend on the physical characteristics of the feeder and provide the feeder origin necessary when calculating pickup positions (PUPS) for particular components.")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public double OffsetHole1Hole2Y
		{
			get	{ return _fieldOffsetHole1Hole2Y; }
		}

		/// <summary>
		///Read only. Dimension X (mm) of the carrier. Feeder dimension divided by number of carriers.
		/// </summary>
		[DefaultValue(0)]
		[Documentation("Read only. Dimension X (mm) of this object. Default: 0.0")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public double CarrierSizeX
		{
			get	{ return _fieldCarrierSizeX; }
		}

		/// <summary>
		///Dimension in Y (mm) of this object.
		/// </summary>
		[DefaultValue(0)]
		[Documentation("Y dimension (e.g., width) of an object (in mm's).")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public double SizeY
		{
			get	{ return _fieldSizeY; }
		}

		/// <summary>
		///Read only. Dimensions in Z (height) of this object.
		/// </summary>
		[DefaultValue(0)]
		[Documentation("Read only. Z dimensions (height) of an object.")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public double SizeZ
		{
			get	{ return _fieldSizeZ; }
		}

		/// <summary>
		///Read only. Offset X vector from Feeder pin 1 to the Origin of the level upper left corner.
		/// </summary>
		[DefaultValue(0)]
		[Documentation("Read only.  Offset X vector (mm) from the origin to the corner of this object. Default: 0.0")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public double CarrierOffsetZeroPointX
		{
			get	{ return _fieldCarrierOffsetZeroPointX; }
		}

		/// <summary>
		///Dimension in X (mm) of this object.
		/// </summary>
		[DefaultValue(0)]
		[Documentation("X dimension of an object (in mm's).")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public double SizeX
		{
			get	{ return _fieldSizeX; }
		}

		/// <summary>
		///Read only. Offset Y vector from Feeder pin 1 to Origin of level upper left corner.
		/// </summary>
		[DefaultValue(0)]
		[Documentation("Read only. Offset Y vector (mm) from the origin to the corner of this object.")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public double CarrierOffsetZeroPointY
		{
			get	{ return _fieldCarrierOffsetZeroPointY; }
		}

		/// <summary>
		///Read only. Number of carriers that the feeder has.
		/// </summary>
		[DefaultValue(0)]
		[Documentation("Read only.  Number of the carriers in the tray feeder.")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public int CarrierCount
		{
			get	{ return _fieldCarrierCount; }
		}

		/// <summary>
		///Offset X vector from object's origin to 0 point of current position.
		///&lt;p/&gt;
		///Example: SIPLACE Pro assigns the center of a waffle pack tray to be its origin for drawing and positioning purposes.
		///The ZeroPointX Offset is the vector from that origin to the X coordinate of the lower-left corner of the actual
		///waffle pack tray (or tray reserve).
		///&lt;p/&gt;
		///This property is user-defined for IBoardside, IPanel, IReceptacle, and ITrayReserveType only.
		/// </summary>
		[DefaultValue(0)]
		[Documentation("Offset X vector from object's origin to zero point of its current position. For example, SIPLACE Pro assigns the center of a waffle pack tray to be its origin for drawing and positioning purposes.  The ZeroPointX Offset is the vector from that origin to the x coordinate to the lower-left corner of the actual waffle pack tray (or tray reserve).  This property is user-defined for IBoardside, IPanel, IReceptacle, and ITrayReserveType only (mm's).")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public double OffsetZeroPointX
		{
			get	{ return _fieldOffsetZeroPointX; }
		}

		/// <summary>
		///Read only. Offset X (mm) from Feeder pin 1 to Origin of level upper left corner.
		/// </summary>
		[DefaultValue(0)]
		[Documentation("Read only.  Offset X (mm) from feeder pin1 to origin of level upper left corner.")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public double CarrierOffsetX
		{
			get	{ return _fieldCarrierOffsetX; }
		}

		/// <summary>
		///Offset Y vector from object's origin to 0 point of current position.
		///&lt;p/&gt;
		///Example: SIPLACE Pro assigns the center of a waffle pack tray to be its origin for drawing and positioning purposes.
		///The ZeroPointY Offset is the vector from that origin to the Y coordinate of the lower-left corner of the actual
		///waffle pack tray (or tray reserve).
		///&lt;p/&gt;
		///This property is user-defined for IBoardside, IPanel, IReceptacle, and ITrayReserveType only.
		/// </summary>
		[DefaultValue(0)]
		[Documentation("Offset Y vector from object's origin to zero point of its current position. For example, SIPLACE Pro assigns the center of a waffle pack tray to be its origin for drawing and positioning purposes.  The ZeroPointY Offset is the vector from that origin to the Y coordinate to the lower-left corner of the actual waffle pack tray (or tray reserve).  This property is user-defined for IBoardside, IPanel, IReceptacle, and ITrayReserveType only (mm's).")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public double OffsetZeroPointY
		{
			get	{ return _fieldOffsetZeroPointY; }
		}

		/// <summary>
		///Read only. Offset Y (mm) from Feeder pin 1 to Origin of level upper left corner.
		/// </summary>
		[DefaultValue(0)]
		[Documentation("Read only. Offset Y (mm) from feeder pin 1 to origin of level upper left corner.  Default: 0.0")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public double CarrierOffsetY
		{
			get	{ return _fieldCarrierOffsetY; }
		}

		/// <summary>
		///Offset Z vector from object's origin to 0 point of current position.
		///&lt;p/&gt;
		///Example: SIPLACE Pro assigns the center of a waffle pack tray to be its origin for drawing and positioning purposes.
		///The ZeroPointZ Offset is the vector from that origin to the Z coordinate of the lower-left corner of the actual
		///waffle pack tray (or tray reserve).
		///&lt;p/&gt;
		///This property is user-defined for IReceptacle only.
		/// </summary>
		[DefaultValue(0)]
		[Documentation("Offset Z vector from object's origin to 0 point of current position. For example, SIPLACE Pro assigns the center of a waffle pack tray to be its origin for drawing and positioning purposes.  The ZeroPointZ Offset is the vector from that origin to the Z coordinate to the lower-left corner of the actual waffle pack tray (or tray reserve).  This property is user-defined for Receptacle only.")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public double OffsetZeroPointZ
		{
			get	{ return _fieldOffsetZeroPointZ; }
		}

		/// <summary>
		///Read only. Associated list of carrier types.
		/// </summary>
		[Documentation("Read only.  Associated collection of carrier types.")]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[Model(true)]
		[CollectionType("CarrierType", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.StaticObject)]
		[PropertyStereoType(PropertyType.Collection)]
		public ListProxy<CarrierType> CarrierTypes
		{
			// Built the same way as Fiducials: a fresh ListProxy on each LoadData, filled in the
			// order data.CarrierTypes yields its items, and null until the first load.
			get	{ return _fieldCarrierTypes; }
		}

		/// <summary>
		///Read only. Z (height) offset from Feeder Position 1 to the Origin of the carrier's left corner.
		/// </summary>
		[DefaultValue(0)]
		[Documentation("Read only.  Z (height) offset from feeder pin 1 to the origin of the carrier's left corner.Default: 0.0")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public double CarrierOffsetZ
		{
			get	{ return _fieldCarrierOffsetZ; }
		}

		/// <summary>
		///Read only. True indicates if the feeder  has a defined track step. Default value: False.
		/// </summary>
		[DefaultValue(false)]
		[Documentation("Read-only.  True indicates if the feeder is assigned a track step, which is based on feeder width and assists with positioning a feeder on a table.  Default value: False.")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public bool HasTrackStep
		{
			get	{ return _fieldHasTrackStep; }
		}

		/// <summary>
		///Type ID of the first implicit base type of this object (e.g., DL-01-01 -> IP232+ (Part ID=10007)).
		/// </summary>
		[DefaultValue(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.ResourceIDs.Undefined)]
		[Documentation("BaseTypeID")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.ResourceIDs BaseTypeID
		{
			get	{ return _fieldBaseTypeID; }
		}

		/// <summary>
		///Changes an object's color in SDi.
		/// </summary>
		[Documentation("Changes an object's color in SIPLACE Pro Desk.")]
		[DefaultValue(null)]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public System.Drawing.Color Color
		{
			get	{ return _fieldColor; }
		}

		/// <summary>
		///True indicates if the feeder/nozzle/vision system/camera works with 0201 components.
		///&lt;p/&gt;
		///Notes: 
		///- Currently, only nozzles with a length &lt;= 16.5 mm support 0201 components.
		///- Only MVS 340 supports 0201 components at this time.
		///- DCA Cameras are 0201 capable.
		///- Currently, only feeder 3x8_0201 supports 0201 components.
		/// </summary>
		[DefaultValue(false)]
		[Documentation("Returns 'True' if the feeder/nozzle/vision system/camera works with 201 components.  Default: False Notes:   Currently, only nozzles with a length ) 16.5 mm  support 0201 components.    Only MVS 340 supports 0201 components at this time.   DCA Cameras are 0201 capable.   Currently, only feeder 3x8_0201 supports 0201 components.")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public bool Supports0201
		{
			get	{ return _fieldSupports0201; }
		}

		/// <summary>
		///Determines the group of alternatively usable feeders.
		/// </summary>
		[DefaultValue(0)]
		[Documentation("Determines the group of alternative feeders")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public int FeederGroup
		{
			get	{ return _fieldFeederGroup; }
		}

		/// <summary>
		///Categorization of feeder types that subdivides Subclass.
		/// </summary>
		[DefaultValue(DeviceSpecies.Feeder)]
		[Documentation("")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public DeviceSpecies DeviceSpecies
		{
			// Starts at DeviceSpecies.Feeder through its field initializer rather than at the
			// enum's zero value; LoadData then replaces it with the integer the service sends,
			// cast to the enum.
			get	{ return _fieldDeviceSpecies; }
		}

		/// <summary>
		///Generation of the machine type
		/// </summary>
		[DefaultValue(FeederGeneration.Standard)]
		[Documentation("Read-only.  Feeder generation")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public FeederGeneration FeederGeneration
		{
			get	{ return _fieldFeederGeneration; }
		}

		/// <summary>
		///Border which the feeder is standing into the machine in mm
		/// </summary>
		[RangeValue(0, 500)]
		[DefaultValue(0)]
		[Documentation("Border which the feeder is standing into the machine in mm's.")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public double StaticCollisionBorderZ
		{
			// The RangeValue bounds of 0 to 500 are not checked on this path; the getter returns
			// whatever LoadData or Undo stored, so data outside that range passes through
			// unchanged.
			get	{ return _fieldStaticCollisionBorderZ; }
		}

		/// <summary>
		///Defines that the optimizer is allowed to setup a feeder automatically during a free optimization in case its needed to supply a component
		/// </summary>
		[DefaultValue(true)]
		[Documentation("Defines that the optimizer is allowed to setup a feeder automatically during a free optimization in case its needed to supply a component")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public bool AllowSetupByOptimizer
		{
			// Initialized to true, so a proxy that has not loaded reports that the optimizer may
			// set the feeder up; after LoadData it mirrors data.AllowSetupByOptimizer.
			get	{ return _fieldAllowSetupByOptimizer; }
		}

		/// <summary>
		///Support of 01005 materials
		/// </summary>
		[DefaultValue(false)]
		[Documentation("Marks a Feeder Type as part of the 01005 advanced technology")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public bool Supports01005
		{
			get	{ return _fieldSupports01005; }
		}

		/// <summary>
		///Count of tracks, which are additional to the track count blocked on the right side of the feeder.
		/// </summary>
		[DefaultValue(0)]
		[Documentation("Count of tracks, which are additional to the track count blocked on the right side of the feeder.")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public int BlockedTracksRight
		{
			get	{ return _fieldBlockedTracksRight; }
		}

		/// <summary>
		///Support of materials smaller than 01005 (currently 03015)
		/// </summary>
		[DefaultValue(false)]
		[Documentation("Marks a Feeder Type as part of the 03015 advanced technology")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public bool Supports03015
		{
			get	{ return _fieldSupports03015; }
		}

		/// <summary>
		///Determines how the station handles the pickup sequence given by the optimizer
		/// </summary>
		[DefaultValue(PickupSequenceHandling.FixByOptimizer)]
		[Documentation("Determines how the station handles the pickup sequence given by the optimizer. (e.g. can be changed locally at station or not)")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public PickupSequenceHandling PickupSequenceHandling
		{
			// Initialized to FixByOptimizer; LoadData casts data.PickupSequenceHandling_Int with
			// no range check, so an integer outside the named members comes back as an unnamed
			// enum value.
			get	{ return _fieldPickupSequenceHandling; }
		}

		/// <summary>
		/// Get Method for the readonly property IsCustomObject.
		/// </summary>
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(false)]
		public bool IsCustomObject
		{
			// Asks the service on each read instead of using the cache, so an access can block on
			// the network and on LockObject. Without a session it returns false and makes no call.
			// The loop below is the retry pattern that the other remote members repeat with small
			// differences: it runs while the counter is under the session's
			// MaxNumberOfRetryAttempts and exits on the first successful call.
			get
			{
				// If the loop ends without reaching a successful call, this false is what the
				// caller receives, the same as a genuine false answer from the service.
				bool bRetVal = false;
				if(this.SessionInstance != null)
				{
					int nNoOfRetries = 0;
					// The lock serializes this remote read with loads, reloads and the other
					// locked members of this proxy, so they never interleave on the same object.
					lock(LockObject)
					{
						// The counter changes only through the helper calls that take it by
						// reference; a successful call breaks out, so the loop ends on success or
						// once those helpers bring the counter to the limit.
						while(nNoOfRetries < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								// When the session flags the service as down and is not
								// initializing, this pass makes no remote call and is spent on
								// ForceCheckAlive, which receives the counter by reference. During
								// initialization the call is attempted even while the service is
								// flagged as down.
								if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNoOfRetries);
								}
								else
								{
									// The remote lookup is keyed by OID_Long, the id LoadData
									// resolved and registered this proxy under.
									bRetVal = GetChannel().get_IsCustomObject_Long(OID_Long);
									// A successful reply sets the session's alive flag, so later
									// calls on the same session skip the ForceCheckAlive branch.
									SessionInstance.IsServiceAlive = true;
									break;
								}
							}	
							catch(global::System.ServiceModel.CommunicationException se)
							{
								// Communication and socket failures are handled as retryable: the
								// helper gets the counter and the session and the loop continues.
								// They never reach the general catch below, because the more
								// specific catch clauses are matched first.
								ReliableChannelHelper.HandleCommunicationError(ref nNoOfRetries, se, SessionInstance);
							}
							catch(global::System.Net.Sockets.SocketException se)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nNoOfRetries, se, SessionInstance);
							}
							catch(global::System.Exception e)
							{

								// Any other exception is logged at error level and rethrown
								// unchanged, which ends the loop and releases the lock.
								Common.Proxy.Logging.Logger.DoLog("TrayFeederType:bool IsCustomObject: Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, e);
								throw;
							}
						}
					}
				}
				return  bRetVal;
			}
		}
		/// <summary>
		/// Get Method for the readonly property BaseResourceObjectId.
		/// </summary>
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(false)]
		public Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.ResourceIDs BaseResourceObjectId
		{
			// Same remote retry pattern as IsCustomObject; the result stays ResourceIDs.Undefined
			// when there is no session or no call succeeds.
			get
			{
				Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.ResourceIDs retVal =  Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.ResourceIDs.Undefined;
				int nNoOfRetries = 0;
				if(this.SessionInstance != null)
				{
					lock(LockObject)
					{
						while(nNoOfRetries < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNoOfRetries);
								}
								else
								{
									// The service returns an integer that is cast to ResourceIDs
									// without validation, so a value outside the named members
									// comes back as an unnamed enum value.
									retVal =	(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.ResourceIDs)GetChannel().get_BaseResourceObjectId_Int_Long(OID_Long);
									SessionInstance.IsServiceAlive = true;
									break;
								}
							}	
							catch(global::System.ServiceModel.CommunicationException se)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nNoOfRetries, se, SessionInstance);
							}
							catch(global::System.Net.Sockets.SocketException se)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nNoOfRetries, se, SessionInstance);
							}
							catch(global::System.Exception e)
							{

								Common.Proxy.Logging.Logger.DoLog("TrayFeederType:ProxyBizTypes.ResourceIDs BaseResourceObjectId: Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, e);
								throw;
							}
						}
					}
				}
				return retVal;
			}
		}
		/// <summary>
		/// Returns true if the feeder type is an arbitrary feeder type
		/// </summary>
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(false)]
		public bool IsArbitraryCarrier
		{
			// Another uncached remote read built on the same retry loop; false is returned with no
			// session or when no call succeeds.
			get
			{
				bool bRetVal = false;
				int nNoOfRetries = 0;
				if(this.SessionInstance != null)
				{
					lock(LockObject)
					{
						while(nNoOfRetries < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNoOfRetries);
								}
								else
								{
									bRetVal = GetChannel().get_IsArbitraryCarrier_Long(OID_Long);
									SessionInstance.IsServiceAlive = true;
									break;
								}
							}	
							catch(global::System.ServiceModel.CommunicationException se)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nNoOfRetries, se, SessionInstance);
							}
							catch(global::System.Net.Sockets.SocketException se)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nNoOfRetries, se, SessionInstance);
							}
							catch(global::System.Exception e)
							{

								Common.Proxy.Logging.Logger.DoLog("TrayFeederType:bool IsArbitraryCarrier: Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, e);
								throw;
							}
						}
					}
				}
				return bRetVal;
			}
		}
	/// <summary>
		///Returns the feeder type's carrier X, Y, and Z values, which are required to calculate the location for the carrier.
		/// </summary>
		public void GetCarrierOffset(out double pdX, out double pdY, out double pdZ)
		{
			// Fetches the carrier offset from the service on each call instead of from the cached
			// CarrierOffsetX, CarrierOffsetY and CarrierOffsetZ fields, using the same lock and
			// retry loop. Unlike the remote properties there is no session null check, so
			// SessionInstance must be set; any exception raised inside, including one from a
			// missing session, is logged by the outer catch and rethrown.
			try
			{
				// The service writes into these temporaries. The out parameters are zeroed first
				// to satisfy definite assignment and receive the results only after the loop, so a
				// loop that ends without success hands back 0, 0 and 0.
				double pdDefaultX = 0, pdDefaultY = 0, pdDefaultZ = 0;
				pdX = 0;
				pdY = 0;
				pdZ = 0;
				int nNoOfRetries = 0;
				lock(LockObject)
				{
					while(nNoOfRetries < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNoOfRetries);
							}
							else
							{
							GetChannel().GetCarrierOffset_Long(OID_Long,  out pdDefaultX,  out pdDefaultY,  out pdDefaultZ);
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}	
						catch(global::System.ServiceModel.CommunicationException se)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nNoOfRetries, se, SessionInstance);
						}
						catch(global::System.Net.Sockets.SocketException se)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nNoOfRetries, se, SessionInstance);
						}
					}
				}
				// The caller's variables change only here, after the lock is released. Example: a
				// reply of 12.5, 3 and 0.8 reaches the caller as pdX = 12.5, pdY = 3, pdZ = 0.8;
				// with no successful reply all three are zero.
				pdX = pdDefaultX;
				pdY = pdDefaultY;
				pdZ = pdDefaultZ;
			}
			catch(global::System.Exception e)
			{

				Common.Proxy.Logging.Logger.DoLog("TrayFeederType.GetCarrierOffset(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, e);
				throw;
			}
		}

		/// <summary>
		/// Returns the feeder type's X, Y, and Z dimensions.
		/// </summary>
		public void GetSize(out double pdX, out double pdY, out double pdZ)
		{
			// Live counterpart of the cached SizeX, SizeY and SizeZ fields, fetched on each call.
			// It follows GetCarrierOffset exactly: lock, retry loop, copy after the loop, zeros
			// when no call succeeds, and SessionInstance must be set.
			try
			{
				double pdDefaultX = 0, pdDefaultY = 0, pdDefaultZ = 0;
				pdX = 0;
				pdY = 0;
				pdZ = 0;
				int nNoOfRetries = 0;
				lock(LockObject)
				{
					while(nNoOfRetries < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNoOfRetries);
							}
							else
							{
							GetChannel().GetSize_Long(OID_Long,  out pdDefaultX,  out pdDefaultY,  out pdDefaultZ);
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}	
						catch(global::System.ServiceModel.CommunicationException se)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nNoOfRetries, se, SessionInstance);
						}
						catch(global::System.Net.Sockets.SocketException se)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nNoOfRetries, se, SessionInstance);
						}
					}
				}
				// Example: a reply of 120, 80 and 40 arrives as pdX = 120, pdY = 80, pdZ = 40; the
				// cached SizeX, SizeY and SizeZ fields are left as they are.
				pdX = pdDefaultX;
				pdY = pdDefaultY;
				pdZ = pdDefaultZ;
			}
			catch(global::System.Exception e)
			{

				Common.Proxy.Logging.Logger.DoLog("TrayFeederType.GetSize(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, e);
				throw;
			}
		}

		/// <summary>
		/// Returns the X and Y offsets between hole 1 and hole 2 at upper left levels (tray feeder or matrix tray feeder).
		/// </summary>
		public void GetOffsetHole1Hole2(out double pdX, out double pdY)
		{
			// Two-value remote read matching the cached OffsetHole1Hole2X and OffsetHole1Hole2Y
			// fields. It uses the same loop, returns zeros when no call succeeds, and the outer
			// catch logs and rethrows anything not treated as a communication error.
			try
			{
				double pdDefaultX = 0, pdDefaultY = 0;
				pdX = 0;
				pdY = 0;
				int nNoOfRetries = 0;
				lock(LockObject)
				{
					while(nNoOfRetries < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNoOfRetries);
							}
							else
							{
							GetChannel().GetOffsetHole1Hole2_Long(OID_Long,  out pdDefaultX,  out pdDefaultY);
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}	
						catch(global::System.ServiceModel.CommunicationException se)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nNoOfRetries, se, SessionInstance);
						}
						catch(global::System.Net.Sockets.SocketException se)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nNoOfRetries, se, SessionInstance);
						}
					}
				}
				pdX = pdDefaultX;
				pdY = pdDefaultY;
			}
			catch(global::System.Exception e)
			{

				Common.Proxy.Logging.Logger.DoLog("TrayFeederType.GetOffsetHole1Hole2(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, e);
				throw;
			}
		}

		/// <summary>
		/// Returns the offset between zero point and origin in local feeder coordinates.
		/// </summary>
		public void GetOffsetZeroPoint(out double pdX, out double pdY, out double pdZ)
		{
			// Remote read of the zero-point offset on three axes, parallel to the cached
			// OffsetZeroPointX, OffsetZeroPointY and OffsetZeroPointZ fields; it follows the same
			// lock, retry and copy-after-loop steps as GetCarrierOffset.
			try
			{
				double pdDefaultX = 0, pdDefaultY = 0, pdDefaultZ = 0;
				pdX = 0;
				pdY = 0;
				pdZ = 0;
				int nNoOfRetries = 0;
				lock(LockObject)
				{
					while(nNoOfRetries < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNoOfRetries);
							}
							else
							{
							GetChannel().GetOffsetZeroPoint_Long(OID_Long,  out pdDefaultX,  out pdDefaultY,  out pdDefaultZ);
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}	
						catch(global::System.ServiceModel.CommunicationException se)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nNoOfRetries, se, SessionInstance);
						}
						catch(global::System.Net.Sockets.SocketException se)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nNoOfRetries, se, SessionInstance);
						}
					}
				}
				pdX = pdDefaultX;
				pdY = pdDefaultY;
				pdZ = pdDefaultZ;
			}
			catch(global::System.Exception e)
			{

				Common.Proxy.Logging.Logger.DoLog("TrayFeederType.GetOffsetZeroPoint(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, e);
				throw;
			}
		}

		/// <summary>
		/// Returns the carrier's X and Y dimensions.
		/// </summary>
		public void GetCarrierSize(out double pdX, out double pdY)
		{
			// Remote read of the carrier X and Y dimensions, the live counterpart of CarrierSizeX
			// and CarrierSizeY, using the same pattern with two outputs.
			try
			{
				double pdDefaultX = 0, pdDefaultY = 0;
				pdX = 0;
				pdY = 0;
				int nNoOfRetries = 0;
				lock(LockObject)
				{
					while(nNoOfRetries < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNoOfRetries);
							}
							else
							{
							GetChannel().GetCarrierSize_Long(OID_Long,  out pdDefaultX,  out pdDefaultY);
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}	
						catch(global::System.ServiceModel.CommunicationException se)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nNoOfRetries, se, SessionInstance);
						}
						catch(global::System.Net.Sockets.SocketException se)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nNoOfRetries, se, SessionInstance);
						}
					}
				}
				pdX = pdDefaultX;
				pdY = pdDefaultY;
			}
			catch(global::System.Exception e)
			{

				Common.Proxy.Logging.Logger.DoLog("TrayFeederType.GetCarrierSize(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, e);
				throw;
			}
		}

		/// <summary>
		/// Returns the feeder's carrier offset.
		/// </summary>
		public void GetCarrierOffsetZeroPoint(out double pdX, out double pdY)
		{
			// Remote read of the carrier zero-point offset in X and Y, matching the cached
			// CarrierOffsetZeroPointX and CarrierOffsetZeroPointY, using the same pattern with two
			// outputs.
			try
			{
				double pdDefaultX = 0, pdDefaultY = 0;
				pdX = 0;
				pdY = 0;
				int nNoOfRetries = 0;
				lock(LockObject)
				{
					while(nNoOfRetries < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNoOfRetries);
							}
							else
							{
							GetChannel().GetCarrierOffsetZeroPoint_Long(OID_Long,  out pdDefaultX,  out pdDefaultY);
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}	
						catch(global::System.ServiceModel.CommunicationException se)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nNoOfRetries, se, SessionInstance);
						}
						catch(global::System.Net.Sockets.SocketException se)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nNoOfRetries, se, SessionInstance);
						}
					}
				}
				pdX = pdDefaultX;
				pdY = pdDefaultY;
			}
			catch(global::System.Exception e)
			{

				Common.Proxy.Logging.Logger.DoLog("TrayFeederType.GetCarrierOffsetZeroPoint(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, e);
				throw;
			}
		}

		/// <summary>
		/// Local cache of the service data. LoadData assigns each of these fields, the getters read
		/// them, and Undo swaps all of them except the two lists with stored values; nothing else
		/// in this class writes them, so they change only on a load, a reload or an undo.
		/// </summary>
		private Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.FeederSpecies _fieldSpecies;
		/// <summary>
		/// Child list of fiducials owned by this proxy; the find and reference methods search it
		/// before the carrier types.
		/// </summary>
		private Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListProxy<Fiducial> _fieldFiducials;
		private Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.FeederSubclass _fieldSubclass;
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
		/// Child list of carrier types, searched after the fiducials by InternalFindObjectDeep,
		/// InternalFindServerObject and InternalIsReferencedInHierarchy.
		/// </summary>
		private Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListProxy<CarrierType> _fieldCarrierTypes;
		private double _fieldCarrierOffsetZ;
		private bool _fieldHasTrackStep;
		private Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.ResourceIDs _fieldBaseTypeID;
		private System.Drawing.Color _fieldColor;
		private bool _fieldSupports0201;
		private int _fieldFeederGroup;
		private Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.FeederGeneration _fieldFeederGeneration;
		private double _fieldStaticCollisionBorderZ;
		private bool _fieldSupports01005;
		private int _fieldBlockedTracksRight;
		private bool _fieldSupports03015;

		/// <summary>
		/// Returns null on every call, so callers asking this type for a reserve type must handle a
		/// null result.
		/// </summary>
		public Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces.IReserveType ToReserveType()
		{
			return null;
		}

		/// <summary>
		/// Is called on deserialization of this type.
		/// </summary>
		/// <param name="sender">
		/// The sender which triggered this event.
		/// </param>
		void global::System.Runtime.Serialization.IDeserializationCallback.OnDeserialization(object sender)
		{
			// Runs once the formatter has deserialized the object graph. The proxy first binds to
			// the session provided for deserialization, then registers itself as a static object
			// in that session's cache if it is a resource object, and only then restores its
			// parent links.
			SetSessionInstance(global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session.InitializingSessionForDeserialization);

			// If no session ended up set, the cache step is skipped and only the parent links are
			// restored.
			if(this._session != null && this.IsResourceObject)
			{
				this._session.ObjectCache.AddStaticObject(this.OID_Long, this);
			}

			// Done last, so parents are linked after the object is bound to a session and, where
			// applicable, present in its cache.
			SetParentsAfterDeserialization();
		}

		/// <summary>
		/// These four fields start at their DefaultValue attribute values instead of type defaults,
		/// so a proxy built with the parameterless constructor reports 272, Feeder, true and
		/// FixByOptimizer until data is loaded.
		/// </summary>
		private double _fieldOffsetTrayTeachingToolY = 272d;
		private Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.DeviceSpecies _fieldDeviceSpecies = Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.DeviceSpecies.Feeder;
		private bool _fieldAllowSetupByOptimizer = true;
		private Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.PickupSequenceHandling _fieldPickupSequenceHandling = Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.PickupSequenceHandling.FixByOptimizer;

		/// <summary>
		/// Creates a proxy with no service data and marks it loaded at once. Each field holds its
		/// initializer or type default, and both child lists are null until some later LoadData
		/// builds them.
		/// </summary>
		public TrayFeederType() : base()
		{		

			this.IsLoaded = true;
		}

		/// <summary>
		/// The base constructor runs first so SessionInstance is available to Load, which fetches
		/// by OID inside the constructor; a failure there propagates out of the constructor call.
		/// </summary>
		internal TrayFeederType(long nOid, Session session) : base(session)
		{
			Load(nOid);
		}

		/// <summary>
		/// Same as the OID constructor but fetched by path through Load(string).
		/// </summary>
		internal TrayFeederType(string strPath, Session session) : base(session)
		{
			Load(strPath);
		}

		/// <summary>
		/// Builds from data the caller already has, with no service call; LoadData also registers
		/// the proxy in the session cache.
		/// </summary>
		internal TrayFeederType(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayFeederType data, Session session) : base(session)
		{
			LoadData(data);
		}

		/// <summary>
		/// Accepts the base data type and casts it: data of any other concrete type raises
		/// InvalidCastException before anything loads, and null passes the cast but fails in
		/// LoadData when it reads data.OID_Long.
		/// </summary>
		internal TrayFeederType(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.NamedObjectBase data, Session session) : base(session)
		{
			LoadData((Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayFeederType)data);
		}

		/// <summary>
		/// This function is used to fetch the multiple objects at one time.
		/// </summary>
		/// <param name="session">Session context information object.</param>
		/// <returns>A dictionary in which the key specifies the <c>OID</c>
		/// and the value specifies a proxy to the object.</returns>
		internal static Dictionary<long, NamedObjectBase> LoadObjects(List<long> idsOfObjects, Session session)
		{
			// Batch loader: it serves ids from the session cache, asks the service once for the
			// rest, and wraps each returned contract in a new proxy. Cached ids are removed from
			// the caller's idsOfObjects, so that list shrinks. Example: ids [5, 7, 9] with 7
			// cached leaves [5, 9], LoadMultiple returns data for 5 and 9, and the result holds
			// all three keys.
			var retNamedObjectBaseDict = new Dictionary<long, NamedObjectBase>(idsOfObjects.Count);
			// Stays null unless LoadMultiple succeeds; the check after the loop relies on that to
			// return only the cached proxies when the service gave no reply.
			var dataDict = (Dictionary<long, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayFeederType>)null;

			// Unlike the instance members, this static method takes no lock, and the retry loop
			// works on the passed session directly.
			int nNoOfRetries = 0;

			// A cached id listed twice makes the second Add throw ArgumentException, since the
			// dictionary rejects duplicate keys.
			foreach(long remProOid in idsOfObjects)
			{
				// The as cast means a cached object of another type under the same OID counts as
				// not cached, so that id is requested from the service.
				var proxyObject = session.ObjectCache.GetServerObject(remProOid) as TrayFeederType;
				if(proxyObject != (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject)null)
					retNamedObjectBaseDict.Add(remProOid, proxyObject);
			}

			// Removes the cached ids so the service is asked only for the missing ones;
			// List.Remove drops only the first match of each id.
			foreach(var loadedObject in retNamedObjectBaseDict)
			{
				idsOfObjects.Remove(loadedObject.Key);
			}

			// Every requested id came from the cache, so no service call is made.
			if(idsOfObjects.Count == 0)
				return retNamedObjectBaseDict;

		// Same retry pattern as the instance members. An exception other than a communication or
		// socket error is logged and rethrown, discarding the cached proxies already collected.
		while(nNoOfRetries < session.MaxNumberOfRetryAttempts)
			{
				try
				{
				if(!session.IsServiceAlive && !session.IsInitializing)
					{
						ReliableChannelHelper.ForceCheckAlive(session, ref nNoOfRetries);
					}
					else
					{
					// A single LoadMultiple request carries all uncached ids; the channel is
					// looked up under the ITrayFeederType name, the same source GetChannel uses.
					dataDict = SessionManager.GetChannel<global::Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.ITrayFeederType>("ITrayFeederType", session).LoadMultiple(idsOfObjects);
						session.IsServiceAlive = true;
						break;
					}
				}	
			catch(global::System.ServiceModel.CommunicationException e)
				{
					ReliableChannelHelper.HandleCommunicationError(ref nNoOfRetries, e, session);
				}
			catch(global::System.Net.Sockets.SocketException e)
				{
					ReliableChannelHelper.HandleCommunicationError(ref nNoOfRetries, e, session);
				}
				catch(Exception e)
				{
					Common.Proxy.Logging.Logger.DoLog("TrayFeederType.LoadObjects(List<long> idsOfObjects, ProxyArch.Session session): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, e);
					throw;
				}
			}

			// Reached when the loop ends without a reply: only the cached proxies are returned,
			// and the ids that were still missing are simply absent from the result.
			if(dataDict == (Dictionary<long, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayFeederType>)null)
				return retNamedObjectBaseDict;

			foreach(var remProOid in dataDict)
			{
				// Null entries in the reply are skipped, so an id the service did not resolve is
				// absent from the result rather than mapped to null.
				if(remProOid.Value == (Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase)null)
					continue;

				// The constructor runs LoadData, which registers the new proxy in the session
				// cache through AddNamedObject before it is added to the result.
				var objectInstance = new TrayFeederType(remProOid.Value, session);
				retNamedObjectBaseDict.Add(remProOid.Key, objectInstance);

			}
			return retNamedObjectBaseDict;
		}

		/// <summary>
		/// Fetches this object's data by OID under the lock and hands it to LoadData; if the loop
		/// ends without a reply, the fields keep their initial values.
		/// </summary>
		private void Load(long nOid)
		{
			int nNoOfRetries = 0;

			lock(LockObject)
			{
				while(nNoOfRetries < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNoOfRetries);
						}
						else
						{
							// LoadData runs inside the try, so a failure while copying the reply
							// is handled like a remote one: communication and socket exceptions
							// lead to another pass, and others are logged and rethrown.
							LoadData(GetChannel().LoadNi_Long(nOid));
							SessionInstance.IsServiceAlive = true;
							break;

						}
					}
						catch(global::System.ServiceModel.CommunicationException se)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nNoOfRetries, se, SessionInstance);
						}
						catch(global::System.Net.Sockets.SocketException se)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nNoOfRetries, se, SessionInstance);
						}
					catch(Exception e)
					{
						Common.Proxy.Logging.Logger.DoLog("TrayFeederType.Load(long nOid): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, e);
						throw;
					}
				}
			}
		}

		/// <summary>
		/// Loads by path. This loop has no alive check: each pass calls the service directly, and
		/// only the communication and socket handlers advance the counter.
		/// </summary>
		private void Load(string strPath)
		{

			int nNoOfRetries = 0;

			lock(LockObject)
			{
				while(nNoOfRetries < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						LoadData(GetChannel().LoadNi(strPath));
						SessionInstance.IsServiceAlive = true;
						break;
					}
						catch(global::System.ServiceModel.CommunicationException se)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nNoOfRetries, se, SessionInstance);
						}
						catch(global::System.Net.Sockets.SocketException se)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nNoOfRetries, se, SessionInstance);
						}
					catch(Exception e)
					{
						Common.Proxy.Logging.Logger.DoLog("TrayFeederType.Load(string strPath): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, e);
						throw;
					}
				}
			}
		}

		/* no properties of type attribute, guided deserialization not needed*/
		internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data)
		{
			// Entry point for base-typed data. Data of any other type, or null, is ignored without
			// an error, and the proxy keeps its current fields.
			Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayFeederType dataTrayFeederType = data as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayFeederType;
			if(dataTrayFeederType != (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayFeederType)null)
				LoadData(dataTrayFeederType);
		}

		/// <summary>
		/// Copies a data contract into this proxy under the lock, in a fixed order: resolve and set
		/// the OID, let the base class load its part, copy the scalar fields, register in the
		/// session cache, rebuild both child lists, set the object type, run the completion hook,
		/// and only then set IsLoaded.
		/// </summary>
		internal void LoadData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayFeederType data)
		{
			lock(LockObject)
			{
				// Logged on every call, including calls that return early at the check below.
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Loading TrayFeederType with OID: {0}", data.OID_Long);

				// A resource object that has finished loading is not overwritten, so Reload and
				// later LoadData calls leave its fields unchanged; other objects are copied in
				// full each time.
				if(this.IsLoaded && this.IsResourceObject)
				{
					return;
				}

				// Cleared for the whole copy so IsLoaded turns true only once every field and list
				// reflects the new data; if an exception escapes midway, it stays false.
				this.IsLoaded = false;

				// A negative OID found in the session's MapOids is replaced by the mapped id and
				// written back into the data object itself. Example: -3 mapped to 1042 makes both
				// this proxy's OID and its cache key 1042; a negative id with no mapping is kept
				// as it is.
				if(data.OID_Long < 0)
				{
					if(SessionInstance.MapOids.ContainsKey(data.OID_Long))
						data.OID_Long = SessionInstance.MapOids[data.OID_Long];
				}

				// Set before base.LoadData and the cache registration, so both run after the
				// resolved id is in place.
				SetOid(data.OID_Long);

				base.LoadData(data);

					// Enumerations arrive as integers and are cast without checks, so an unknown
					// integer from the service is stored as an unnamed enum value rather than
					// rejected.
					this._fieldSpecies =(Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.FeederSpecies)data.Species_Int;

					this._fieldSubclass =(Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.FeederSubclass)data.Subclass_Int;

					this._fieldCarrierYTime = data.CarrierYTime;

					this._fieldCode = data.Code;

					this._fieldChangeTimeOneCarrier = data.ChangeTimeOneCarrier;

					this._fieldTrackStep = data.TrackStep;

					// Overwrites the 272 initializer with the service value.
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

					// BaseTypeID is cast from an integer in the same unchecked way as the
					// enumerations.
					this._fieldBaseTypeID =(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.ResourceIDs)data.BaseTypeID_Int;

					this._fieldColor = data.Color;

					this._fieldSupports0201 = data.Supports0201;

					this._fieldFeederGroup = data.FeederGroup;

					this._fieldDeviceSpecies =(Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.DeviceSpecies)data.DeviceSpecies_Int;

					this._fieldFeederGeneration =(Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.FeederGeneration)data.FeederGeneration_Int;

					this._fieldStaticCollisionBorderZ = data.StaticCollisionBorderZ;

					this._fieldAllowSetupByOptimizer = data.AllowSetupByOptimizer;

					this._fieldSupports01005 = data.Supports01005;

					this._fieldBlockedTracksRight = data.BlockedTracksRight;

					this._fieldSupports03015 = data.Supports03015;

					this._fieldPickupSequenceHandling =(Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.PickupSequenceHandling)data.PickupSequenceHandling_Int;

			// Registration happens after the scalars are copied but before the child lists are
			// built and before IsLoaded is set, so the cache holds this proxy while it is still
			// marked as loading.
			SetAsResourceObject();
			SessionInstance.ObjectCache.AddNamedObject(this.OID_Long, this);
			
			// A new list replaces any earlier one on every load, and a null data.Fiducials leaves
			// the new list empty rather than null.
			this._fieldFiducials = new ListProxy<Fiducial>(SessionInstance, this, false, false);
			if(data.Fiducials != null)
			{
				foreach(var item in data.Fiducials)
				{
					// Each item is resolved through GetOrCreateStaticNonserver with the session
					// and the new list, then appended with AddInternal in the order data.Fiducials
					// yields it.
					var retVal = ObjectInstanceHelper.GetOrCreateStaticNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Fiducial, Fiducial>(SessionInstance, item, this._fieldFiducials);
					this._fieldFiducials.AddInternal(retVal);
				}
			}			

			// Same rebuild for the carrier types: a new list on each load, left empty when
			// data.CarrierTypes is null.
			this._fieldCarrierTypes = new ListProxy<CarrierType>(SessionInstance, this, false, false);
			if(data.CarrierTypes != null)
			{
				foreach(var item in data.CarrierTypes)
				{
					var retVal = ObjectInstanceHelper.GetOrCreateStaticNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CarrierType, CarrierType>(SessionInstance, item, this._fieldCarrierTypes);
					this._fieldCarrierTypes.AddInternal(retVal);
				}
			}			

			// The object type is set after both lists exist and before the completion hook runs.
			UpdateObjectType(ObjectType.TrayFeederType);

			// The completion hook sees the populated proxy while IsLoaded is still false; an
			// exception from the hook leaves the proxy marked unloaded.
			OnLoadDataComplete(data);
			// Set last and still inside the lock, so any thread that acquires LockObject never
			// finds IsLoaded true with half-copied fields.
			this.IsLoaded = true;
		}}
		
		/// <summary>
		/// This function is used to retrieve the latest information from remoting service for <c>ObjectBase</c> object. This function is very useful in 
		/// obtaining the latest information for the object even if called remotely over a network.
		/// </summary>
		public override void Reload()
		{
			// Fetches again by the current OID with the same retry loop and feeds the reply to
			// LoadData. For a loaded resource object LoadData returns early, so the fetch takes
			// place but the fields stay as they were.
			int nNoOfRetries = 0;

			lock(LockObject)
			{
				while(nNoOfRetries < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNoOfRetries);
						}
						else
						{
						// The fetch uses OID_Long, which after a load holds the id resolved
						// through MapOids, not a negative placeholder that had a mapping.
						Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayFeederType data = GetChannel().LoadNi_Long(OID_Long);
							LoadData((Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayFeederType)data);
							SessionInstance.IsServiceAlive = true;
							break;
						}
					
					}
				catch(global::System.ServiceModel.CommunicationException se)
					{
						ReliableChannelHelper.HandleCommunicationError(ref nNoOfRetries, se, SessionInstance);
					}
				catch(global::System.Net.Sockets.SocketException se)
					{
						ReliableChannelHelper.HandleCommunicationError(ref nNoOfRetries, se, SessionInstance);
					}
					catch(Exception e)
					{
					Common.Proxy.Logging.Logger.DoLog("TrayFeederType.Reload(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, e);
						throw;
					}
				}
			}
		}

		/// <summary>
		/// Asks the session manager for the channel on each call instead of storing one, so the
		/// proxy itself holds no channel reference.
		/// </summary>
		private global::Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.ITrayFeederType GetChannel()
		{
			return SessionManager.GetChannel<global::Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.ITrayFeederType>("ITrayFeederType", this.SessionInstance);
		}

		/// <summary>
		/// IProxy exposes the raw service channel; calls made through it bypass the retry loop and
		/// LockObject used by the members above.
		/// </summary>
		object global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IProxy.GetProxy()
		{
			return GetChannel();
		}
		
		/// <summary>
		///Finds an object in the hierarchy of this object.
		/// @param nOid The object id of the object to find.
		/// @throws 
		/// @return The retrieved object.
		/// @ Could not find object with OID .
		/// </summary>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObject(int nOid)
		{
			// Obsolete int overload: it widens the id to long and calls the long version, so a
			// negative int stays the same negative long.
			return FindObject((long)nOid);
		}

		public override global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObject(long nOid)
		{
			// Holds the result for the finally block; if InternalFindObject throws, it is still
			// null, so the finally block logs "did not find" after the error has been logged.
			global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject objReturn = null;
			if(Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
			{
				// ToString is evaluated here only when debug logging is on, while the finally
				// block below calls it on every exit.
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting {1}:FindObject({0})", nOid, this.ToString());
			}
			
			try
			{
				objReturn = this.InternalFindObject(nOid);
				return objReturn;
			}
			catch(Exception e)
			{
				Common.Proxy.Logging.Logger.DoLog("TrayFeederType.FindObject(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, e);
				throw;
			}
			finally
			{
				if(objReturn != null)
				{
				// GetType().Name reports the concrete type found, which may be one of the child
				// lists or one of their items rather than this proxy.
				Common.Proxy.Logging.Logger.DoLog("{2}.FindObject({0}) found object type: {1}", nOid, objReturn.GetType().Name, this.ToString());
				}
				else
				{
				Common.Proxy.Logging.Logger.DoLog("{1}.FindObject({0}) did not find Object", nOid, this.ToString());
				}
			}
		}

		/// <summary>
		///Finds an object in the hierarchy of this object.
		/// @param nOid The object id of the object to find.
		/// @throws 
		/// @return The retrieved object.
		/// @ Could not find object with OID .
		/// </summary>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObjectDeep(int nOid)
		{
			return FindObjectDeep((long)nOid);
		}

		/// <summary>
		/// Same wrapper as FindObject, but around InternalFindObjectDeep, which also walks both
		/// child lists by their own OIDs and their contents.
		/// </summary>
		public override global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObjectDeep(long nOid)
		{
			global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject objReturn = null;

			if(Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting {1}:FindObjectDeep({0})", nOid, this.ToString());
			}
			
			try
			{
				objReturn = this.InternalFindObjectDeep(nOid);

				return objReturn;
			}
			catch(Exception e)
			{
				Common.Proxy.Logging.Logger.DoLog("TrayFeederType.FindObjectDeep(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, e);
				throw;
			}
			finally
			{
				if(objReturn != null)
				{
				Common.Proxy.Logging.Logger.DoLog("{2}.FindObjectDeep({0}) found object type: {1}", nOid, objReturn.GetType().Name, this.ToString());
				}
				else
				{
				Common.Proxy.Logging.Logger.DoLog("{1}.FindObjectDeep({0}) did not find Object", nOid, this.ToString());
				}
			}
		}
		
		/// <summary>
		///Returns a collection of this objects Child objects.
		/// @param bOnlyIncludeLoaded If true only fully loaded child objects are returned, otherwise all
		///                           child objects are returned.
		/// @param nHierarchyLevel The hierarchy level of the child objects.
		/// @param dictServerObjects A dictionary for collecting child objects. The child objects are added
		///                          as keys and nHierarchyLevel as the value.
		/// @return 
		/// @ TrayFeederType.GetChildServerObjects(): Got exception!
		/// </summary>
		public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
		{
			// The null check sits outside the try, so an ArgumentNullException never enters the
			// finally block, which reads dictServerObjects.Count.
			if(dictServerObjects == null)
				throw new System.ArgumentNullException("dictServerObjects");

			if(Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting {2}:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, this.ToString());
			}
			
			try
			{
				// InternalGetChildServerObjects in this class adds nothing, so the dictionary
				// leaves with the entries it came with and the logged count is the caller's
				// existing count.
				this.InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				return;
			}
			catch(Exception e)
			{
				Common.Proxy.Logging.Logger.DoLog("TrayFeederType.GetChildServerObjects(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, e);
				throw;
			}
			finally
			{
			Common.Proxy.Logging.Logger.DoLog("{2}:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, this.ToString(), dictServerObjects.Count);
			}
		}
		
		/// <summary>
		///Returns a collection of this objects child subobjects.
		/// @param childObjects A list for collecting child sub objects.
		/// @return 
		/// @ TrayFeederType.GetChildSubObjects(): Got exception!
		/// </summary>
		public override void GetChildSubObjects(List<global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject> childObjects)
		{
			// After the null check the work is delegated to InternalGetChildSubObjects, which adds
			// nothing here, so childObjects comes back unchanged.
			if(childObjects == null)
				throw new System.ArgumentNullException("childObjects");

			try
			{
				this.InternalGetChildSubObjects(childObjects);
			}
			catch(Exception e)
			{
				Common.Proxy.Logging.Logger.DoLog("TrayFeederType.GetChildSubObjects(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, e);
				throw;
			}
		}
		
		/// <summary>
		///Finds an object in the hierarchy of this object.
		/// @param nOid The object id of the object to find.
		/// @throws 
		/// @return The retrieved object.
		/// @ Could not find object with OID .
		/// </summary>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindServerObject(int nServerObjectId)
		{
			return FindServerObject((long)nServerObjectId);
		}

		/// <summary>
		/// Wrapper around InternalFindServerObject with the same logging on both the found and
		/// not-found paths as FindObject.
		/// </summary>
		public override global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindServerObject(long nServerObjectId)
		{
			global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject objReturn = null;
			if(Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting {1}:FindServerObject({0})", nServerObjectId, this.ToString());
			}
			
			try
			{
				objReturn = this.InternalFindServerObject(nServerObjectId);
				return objReturn;
			}
			catch(Exception e)
			{
				Common.Proxy.Logging.Logger.DoLog("TrayFeederType.FindServerObject(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, e);
				throw;
			}
			finally
			{
				if(objReturn != null)
				{
			Common.Proxy.Logging.Logger.DoLog("{2}.FindServerObject({0}) found object type: {1}", nServerObjectId, objReturn.GetType().Name, this.ToString());
				}
				else
				{
				Common.Proxy.Logging.Logger.DoLog("{1}.FindServerObject({0}) did not find Object", nServerObjectId, this.ToString());
				}
			}
		}

		/// <summary>
		///Determines if object is referenced within the hierarchy of this object.
		/// @param nOid Id of referenced object to locate.
		/// @return 
		/// @ TrayFeederType.IsReferencedInHierarchy(): Got exception!
		/// </summary>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override bool IsReferencedInHierarchy(int nOid)
		{
			return IsReferencedInHierarchy((long)nOid);
		}

		/// <summary>
		/// The finally block logs bRetVal on every exit, so a thrown exception is followed by a log
		/// line that reports false.
		/// </summary>
		public override bool IsReferencedInHierarchy(long nOid)
		{
			bool bRetVal = false;
			if(Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting {1}:IsReferencedInHierarchy({0})", nOid, this.ToString());
			}
			
			try
			{
				bRetVal = this.InternalIsReferencedInHierarchy(nOid);
				return bRetVal;
			}
			catch(Exception e)
			{
				Common.Proxy.Logging.Logger.DoLog("TrayFeederType.IsReferencedInHierarchy(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, e);
				throw;
			}
			finally
			{
			Common.Proxy.Logging.Logger.DoLog("{2}.IsReferencedInHierarchy({0}) returning: {1}", nOid, bRetVal, this.ToString());
			}
		}

		/// <summary>
		/// Applies one undo step as a swap: the cached field takes the stored value, and the
		/// field's previous value is written back into the same UndoProperty, so running the
		/// operation again redoes the change. Example: CarrierCount is 4 and the stored value is 2;
		/// after Undo the field is 2 and the operation holds 4, and a second call restores 4. The
		/// cases below change only the local field and make no service call.
		/// </summary>
		void global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IUndo.Undo(UndoOperation operation)
		{
			// Only the first UndoProperty of the operation is read; any further entries are
			// ignored here.
			global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback.UndoProperty properties = operation[0];
			global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId propertyId = properties.Id;
			object value = properties.Value;

			// Each cached scalar property has a case below; the two child lists have none and,
			// like any other id, fall to the default branch.
			switch(propertyId)
			{
				case global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.TrayFeederType_Species:
				{
					// Logs the current field and the stored value before the swap under the "Undo"
					// category; a null stored value prints as an empty string inside the brackets.
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + this._fieldSpecies.ToString() + "] Orig Value = [" + ((value != null) ? value.ToString() : null) + "].", "Undo");

					object nValue = this._fieldSpecies;
					// The cast unboxes the stored value, so a null stored value throws
					// NullReferenceException after the log line and before the field changes.
					this._fieldSpecies = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.FeederSpecies)value;
					// The old field value, boxed, becomes the value written back at the end, which
					// is what makes the swap reversible.
					value = nValue;
				}
				break;

				case global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.TrayFeederType_Subclass:
				{
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + this._fieldSubclass.ToString() + "] Orig Value = [" + ((value != null) ? value.ToString() : null) + "].", "Undo");

					object nValue = this._fieldSubclass;
					this._fieldSubclass = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.FeederSubclass)value;
					value = nValue;
				}
				break;

				case global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.TrayFeederType_CarrierYTime:
				{
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + this._fieldCarrierYTime.ToString() + "] Orig Value = [" + ((value != null) ? value.ToString() : null) + "].", "Undo");

					object nValue = this._fieldCarrierYTime;
					// Int swap example: a stored value of 12 with a current value of 15 leaves
					// CarrierYTime at 12 and the operation holding 15.
					this._fieldCarrierYTime = (int)value;
					value = nValue;
				}
				break;

				case global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.TrayFeederType_Code:
				{
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + this._fieldCode.ToString() + "] Orig Value = [" + ((value != null) ? value.ToString() : null) + "].", "Undo");

					object nValue = this._fieldCode;
					this._fieldCode = (int)value;
					value = nValue;
				}
				break;

				case global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.TrayFeederType_ChangeTimeOneCarrier:
				{
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + this._fieldChangeTimeOneCarrier.ToString() + "] Orig Value = [" + ((value != null) ? value.ToString() : null) + "].", "Undo");

					object nValue = this._fieldChangeTimeOneCarrier;
					this._fieldChangeTimeOneCarrier = (int)value;
					value = nValue;
				}
				break;

				case global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.TrayFeederType_TrackStep:
				{
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + this._fieldTrackStep.ToString() + "] Orig Value = [" + ((value != null) ? value.ToString() : null) + "].", "Undo");

					object nValue = this._fieldTrackStep;
					this._fieldTrackStep = (int)value;
					value = nValue;
				}
				break;

				case global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.TrayFeederType_OffsetTrayTeachingToolY:
				{
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + this._fieldOffsetTrayTeachingToolY.ToString() + "] Orig Value = [" + ((value != null) ? value.ToString() : null) + "].", "Undo");

					object nValue = this._fieldOffsetTrayTeachingToolY;
					// Unboxing to double needs a boxed double: a stored value boxed as int throws
					// InvalidCastException here and the field keeps its old value.
					this._fieldOffsetTrayTeachingToolY = (double)value;
					value = nValue;
				}
				break;

				case global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.TrayFeederType_TrackCount:
				{
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + this._fieldTrackCount.ToString() + "] Orig Value = [" + ((value != null) ? value.ToString() : null) + "].", "Undo");

					object nValue = this._fieldTrackCount;
					this._fieldTrackCount = (int)value;
					value = nValue;
				}
				break;

				case global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.TrayFeederType_ColorCarrier:
				{
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + this._fieldColorCarrier.ToString() + "] Orig Value = [" + ((value != null) ? value.ToString() : null) + "].", "Undo");

					object nValue = this._fieldColorCarrier;
					// Color is a struct, so the current color is boxed as a copy and the stored
					// value is unboxed into the field; both directions move values, not shared
					// references.
					this._fieldColorCarrier = (System.Drawing.Color)value;
					value = nValue;
				}
				break;

				case global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.TrayFeederType_OffsetHole1Hole2X:
				{
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + this._fieldOffsetHole1Hole2X.ToString() + "] Orig Value = [" + ((value != null) ? value.ToString() : null) + "].", "Undo");

					object nValue = this._fieldOffsetHole1Hole2X;
					this._fieldOffsetHole1Hole2X = (double)value;
					value = nValue;
				}
				break;

				case global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.TrayFeederType_CarrierSizeY:
				{
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + this._fieldCarrierSizeY.ToString() + "] Orig Value = [" + ((value != null) ? value.ToString() : null) + "].", "Undo");

					object nValue = this._fieldCarrierSizeY;
					this._fieldCarrierSizeY = (double)value;
					value = nValue;
				}
				break;

				case global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.TrayFeederType_OffsetHole1Hole2Y:
				{
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + this._fieldOffsetHole1Hole2Y.ToString() + "] Orig Value = [" + ((value != null) ? value.ToString() : null) + "].", "Undo");

					object nValue = this._fieldOffsetHole1Hole2Y;
					this._fieldOffsetHole1Hole2Y = (double)value;
					value = nValue;
				}
				break;

				case global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.TrayFeederType_CarrierSizeX:
				{
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + this._fieldCarrierSizeX.ToString() + "] Orig Value = [" + ((value != null) ? value.ToString() : null) + "].", "Undo");

					object nValue = this._fieldCarrierSizeX;
					this._fieldCarrierSizeX = (double)value;
					value = nValue;
				}
				break;

				case global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.TrayFeederType_SizeY:
				{
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + this._fieldSizeY.ToString() + "] Orig Value = [" + ((value != null) ? value.ToString() : null) + "].", "Undo");

					object nValue = this._fieldSizeY;
					this._fieldSizeY = (double)value;
					value = nValue;
				}
				break;

				case global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.TrayFeederType_SizeZ:
				{
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + this._fieldSizeZ.ToString() + "] Orig Value = [" + ((value != null) ? value.ToString() : null) + "].", "Undo");

					object nValue = this._fieldSizeZ;
					this._fieldSizeZ = (double)value;
					value = nValue;
				}
				break;

				case global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.TrayFeederType_CarrierOffsetZeroPointX:
				{
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + this._fieldCarrierOffsetZeroPointX.ToString() + "] Orig Value = [" + ((value != null) ? value.ToString() : null) + "].", "Undo");

					object nValue = this._fieldCarrierOffsetZeroPointX;
					this._fieldCarrierOffsetZeroPointX = (double)value;
					value = nValue;
				}
				break;

				case global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.TrayFeederType_SizeX:
				{
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + this._fieldSizeX.ToString() + "] Orig Value = [" + ((value != null) ? value.ToString() : null) + "].", "Undo");

					object nValue = this._fieldSizeX;
					this._fieldSizeX = (double)value;
					value = nValue;
				}
				break;

				case global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.TrayFeederType_CarrierOffsetZeroPointY:
				{
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + this._fieldCarrierOffsetZeroPointY.ToString() + "] Orig Value = [" + ((value != null) ? value.ToString() : null) + "].", "Undo");

					object nValue = this._fieldCarrierOffsetZeroPointY;
					this._fieldCarrierOffsetZeroPointY = (double)value;
					value = nValue;
				}
				break;

				case global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.TrayFeederType_CarrierCount:
				{
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + this._fieldCarrierCount.ToString() + "] Orig Value = [" + ((value != null) ? value.ToString() : null) + "].", "Undo");

					object nValue = this._fieldCarrierCount;
					this._fieldCarrierCount = (int)value;
					value = nValue;
				}
				break;

				case global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.TrayFeederType_OffsetZeroPointX:
				{
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + this._fieldOffsetZeroPointX.ToString() + "] Orig Value = [" + ((value != null) ? value.ToString() : null) + "].", "Undo");

					object nValue = this._fieldOffsetZeroPointX;
					this._fieldOffsetZeroPointX = (double)value;
					value = nValue;
				}
				break;

				case global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.TrayFeederType_CarrierOffsetX:
				{
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + this._fieldCarrierOffsetX.ToString() + "] Orig Value = [" + ((value != null) ? value.ToString() : null) + "].", "Undo");

					object nValue = this._fieldCarrierOffsetX;
					this._fieldCarrierOffsetX = (double)value;
					value = nValue;
				}
				break;

				case global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.TrayFeederType_OffsetZeroPointY:
				{
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + this._fieldOffsetZeroPointY.ToString() + "] Orig Value = [" + ((value != null) ? value.ToString() : null) + "].", "Undo");

					object nValue = this._fieldOffsetZeroPointY;
					this._fieldOffsetZeroPointY = (double)value;
					value = nValue;
				}
				break;

				case global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.TrayFeederType_CarrierOffsetY:
				{
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + this._fieldCarrierOffsetY.ToString() + "] Orig Value = [" + ((value != null) ? value.ToString() : null) + "].", "Undo");

					object nValue = this._fieldCarrierOffsetY;
					this._fieldCarrierOffsetY = (double)value;
					value = nValue;
				}
				break;

				case global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.TrayFeederType_OffsetZeroPointZ:
				{
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + this._fieldOffsetZeroPointZ.ToString() + "] Orig Value = [" + ((value != null) ? value.ToString() : null) + "].", "Undo");

					object nValue = this._fieldOffsetZeroPointZ;
					this._fieldOffsetZeroPointZ = (double)value;
					value = nValue;
				}
				break;

				case global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.TrayFeederType_CarrierOffsetZ:
				{
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + this._fieldCarrierOffsetZ.ToString() + "] Orig Value = [" + ((value != null) ? value.ToString() : null) + "].", "Undo");

					object nValue = this._fieldCarrierOffsetZ;
					this._fieldCarrierOffsetZ = (double)value;
					value = nValue;
				}
				break;

				case global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.TrayFeederType_HasTrackStep:
				{
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + this._fieldHasTrackStep.ToString() + "] Orig Value = [" + ((value != null) ? value.ToString() : null) + "].", "Undo");

					object nValue = this._fieldHasTrackStep;
					// Bool swap example: a stored false with a current true leaves HasTrackStep
					// false and the operation holding true.
					this._fieldHasTrackStep = (bool)value;
					value = nValue;
				}
				break;

				case global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.TrayFeederType_BaseTypeID:
				{
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + this._fieldBaseTypeID.ToString() + "] Orig Value = [" + ((value != null) ? value.ToString() : null) + "].", "Undo");

					object nValue = this._fieldBaseTypeID;
					this._fieldBaseTypeID = (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.ResourceIDs)value;
					value = nValue;
				}
				break;

				case global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.TrayFeederType_Color:
				{
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + this._fieldColor.ToString() + "] Orig Value = [" + ((value != null) ? value.ToString() : null) + "].", "Undo");

					object nValue = this._fieldColor;
					this._fieldColor = (System.Drawing.Color)value;
					value = nValue;
				}
				break;

				case global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.TrayFeederType_Supports0201:
				{
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + this._fieldSupports0201.ToString() + "] Orig Value = [" + ((value != null) ? value.ToString() : null) + "].", "Undo");

					object nValue = this._fieldSupports0201;
					this._fieldSupports0201 = (bool)value;
					value = nValue;
				}
				break;

				case global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.TrayFeederType_FeederGroup:
				{
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + this._fieldFeederGroup.ToString() + "] Orig Value = [" + ((value != null) ? value.ToString() : null) + "].", "Undo");

					object nValue = this._fieldFeederGroup;
					this._fieldFeederGroup = (int)value;
					value = nValue;
				}
				break;

				case global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.TrayFeederType_DeviceSpecies:
				{
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + this._fieldDeviceSpecies.ToString() + "] Orig Value = [" + ((value != null) ? value.ToString() : null) + "].", "Undo");

					object nValue = this._fieldDeviceSpecies;
					this._fieldDeviceSpecies = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.DeviceSpecies)value;
					value = nValue;
				}
				break;

				case global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.TrayFeederType_FeederGeneration:
				{
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + this._fieldFeederGeneration.ToString() + "] Orig Value = [" + ((value != null) ? value.ToString() : null) + "].", "Undo");

					object nValue = this._fieldFeederGeneration;
					this._fieldFeederGeneration = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.FeederGeneration)value;
					value = nValue;
				}
				break;

				case global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.TrayFeederType_StaticCollisionBorderZ:
				{
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + this._fieldStaticCollisionBorderZ.ToString() + "] Orig Value = [" + ((value != null) ? value.ToString() : null) + "].", "Undo");

					object nValue = this._fieldStaticCollisionBorderZ;
					this._fieldStaticCollisionBorderZ = (double)value;
					value = nValue;
				}
				break;

				case global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.TrayFeederType_AllowSetupByOptimizer:
				{
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + this._fieldAllowSetupByOptimizer.ToString() + "] Orig Value = [" + ((value != null) ? value.ToString() : null) + "].", "Undo");

					object nValue = this._fieldAllowSetupByOptimizer;
					this._fieldAllowSetupByOptimizer = (bool)value;
					value = nValue;
				}
				break;

				case global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.TrayFeederType_Supports01005:
				{
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + this._fieldSupports01005.ToString() + "] Orig Value = [" + ((value != null) ? value.ToString() : null) + "].", "Undo");

					object nValue = this._fieldSupports01005;
					this._fieldSupports01005 = (bool)value;
					value = nValue;
				}
				break;

				case global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.TrayFeederType_BlockedTracksRight:
				{
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + this._fieldBlockedTracksRight.ToString() + "] Orig Value = [" + ((value != null) ? value.ToString() : null) + "].", "Undo");

					object nValue = this._fieldBlockedTracksRight;
					this._fieldBlockedTracksRight = (int)value;
					value = nValue;
				}
				break;

				case global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.TrayFeederType_Supports03015:
				{
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + this._fieldSupports03015.ToString() + "] Orig Value = [" + ((value != null) ? value.ToString() : null) + "].", "Undo");

					object nValue = this._fieldSupports03015;
					this._fieldSupports03015 = (bool)value;
					value = nValue;
				}
				break;

				case global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.TrayFeederType_PickupSequenceHandling:
				{
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + this._fieldPickupSequenceHandling.ToString() + "] Orig Value = [" + ((value != null) ? value.ToString() : null) + "].", "Undo");

					object nValue = this._fieldPickupSequenceHandling;
					this._fieldPickupSequenceHandling = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.PickupSequenceHandling)value;
					value = nValue;
				}
				break;

				default:
				{
					// Ids with no case here, including the two list properties, go to
					// OnCustomUndo, and its return value is written back just like a swapped
					// field.
					value = this.OnCustomUndo(propertyId, value);
				}
				break;
			}
			// Writing the swapped value back after the switch turns this undo entry into its own
			// redo entry.
			properties.Value = value;
		}

		/// <summary>
		///Internal version of FindObject.
		/// @param nOid The object id of the object to find.
		/// @throws 
		/// @return The retrieved object.
		/// @ TrayFeederType.InternalFindObject(): Got exception!
		/// </summary>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObject(int nOid)
		{
			// Obsolete int overload that widens the id and calls the long version.
			return InternalFindObject((long)nOid);
		}

		/// <summary>
		/// Matches this proxy by OID first; otherwise it defers to InternalFindSubObject, and this
		/// method itself does not visit the two child lists.
		/// </summary>
		public override global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObject(long nOid)
		{
			try
			{
				if(this.OID_Long == nOid)
				{
					return this;
				}
				else
				{
					return this.InternalFindSubObject(nOid);
				}
			}
			catch(Exception e)
			{
				Common.Proxy.Logging.Logger.DoLog("TrayFeederType.InternalFindObject(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, e);
				throw;
			}
		}
		
		/// <summary>
		///Internal version of <code>FindObjectDeep</code>.
		/// @param nOid The object id of the object to find.
		/// @throws 
		/// @return The retrieved object.
		/// @ TrayFeederType.InternalFindObjectDeep(): Got exception!
		/// </summary>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObjectDeep(int nOid)
		{
			return InternalFindObjectDeep((long)nOid);
		}

		/// <summary>
		/// Search order is this proxy, then the Fiducials list by its own OID and then its
		/// contents, then CarrierTypes the same way, and finally the OnInternalFindObjectDeep hook.
		/// The first match wins, so if a fiducial and a carrier type shared an id, the fiducial
		/// would be returned. Null lists, as on an unloaded proxy, are skipped.
		/// </summary>
		public override global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObjectDeep(long nOid)
		{
			try
			{
				global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject objReturn = null;
				if(this.OID_Long == nOid)
				{
					return this;
				}
				else
				{
					if(this._fieldFiducials != null)
					{
						if(this._fieldFiducials.OID_Long == nOid)
						{
							return this._fieldFiducials;
						}
						else
						{
					objReturn = ((InternalIObject)this._fieldFiducials).InternalFindObjectDeep(nOid);
							if(objReturn != null)
							{
								return objReturn;
							}
						}
					}
					if(this._fieldCarrierTypes != null)
					{
						if(this._fieldCarrierTypes.OID_Long == nOid)
						{
							return this._fieldCarrierTypes;
						}
						else
						{
					objReturn = ((InternalIObject)this._fieldCarrierTypes).InternalFindObjectDeep(nOid);
							if(objReturn != null)
							{
								return objReturn;
							}
						}
					}
					objReturn = this.OnInternalFindObjectDeep(nOid);
					return objReturn;
				}
			}
			catch(Exception e)
			{
				Common.Proxy.Logging.Logger.DoLog("TrayFeederType.InternalFindObjectDeep(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, e);
				throw;
			}
		}
		
		/// <summary>
		///Internal version of FindServerObject.
		///@param nServerObjectId The object ID of the object to find.
		/// @throws 
		/// @return The retrieved object.
		/// @ TrayFeederType.InternalFindServerObject(): Got exception!
		/// </summary>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindServerObject(int nServerObjectId)
		{
			return InternalFindServerObject((long)nServerObjectId);
		}

		/// <summary>
		/// Like InternalFindObjectDeep, except that the lists' own OIDs are not compared: only
		/// their contents are searched through InternalFindServerObject, Fiducials first, before
		/// the OnInternalFindServerObject hook.
		/// </summary>
		public override global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindServerObject(long nServerObjectId)
		{
			try
			{
				global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject objReturn = null;
				if(this.OID_Long == nServerObjectId)
				{
					return this;
				}
				else
				{
					if(this._fieldFiducials != null)
					{
					objReturn = ((InternalIObject)this._fieldFiducials).InternalFindServerObject(nServerObjectId);
						if(objReturn != null)
						{
							return objReturn;
						}
					}
					if(this._fieldCarrierTypes != null)
					{
					objReturn = ((InternalIObject)this._fieldCarrierTypes).InternalFindServerObject(nServerObjectId);
						if(objReturn != null)
						{
							return objReturn;
						}
					}
					objReturn = this.OnInternalFindServerObject(nServerObjectId);
					return objReturn;
				}
			}
			catch(Exception e)
			{
				Common.Proxy.Logging.Logger.DoLog("TrayFeederType.InternalFindServerObject(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, e);
				throw;
			}
		}
		
		/// <summary>
		///Internal function for getting child server objects.
		/// @param bOnlyIncludeLoaded If true only fully loaded child objects are returned, otherwise all
		///                           child objects are returned.
		/// @param nHierarchyLevel The hierarchy level of the child objects.
		/// @param dictServerObjects A dictionary for collecting child objects. The child objects are added
		///                          as keys and nHierarchyLevel as the value.
		/// </summary>
		public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
		{
		}
		
		/// <summary>
		///Internal function for getting child subobjects.
		/// @param childObjects Generic list for collecting child subobjects.
		/// </summary>
		public override void InternalGetChildSubObjects(List<global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject> childObjects)
		{
		}
		
		/// <summary>
		///Determines if object is referenced within the hierarchy of this object.
		/// @param nOid Id of referenced object to locate.
		/// @return The retrieved object.
		/// @ TrayFeederType.InternalIsReferencedInHierarchy(): Got exception!
		/// </summary>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override bool InternalIsReferencedInHierarchy(int nOid)
		{
			return InternalIsReferencedInHierarchy((long)nOid);
		}

		/// <summary>
		/// Returns true as soon as the id matches this proxy, a child list, or anything a list
		/// reports, checking Fiducials before CarrierTypes; otherwise the
		/// OnInternalIsReferencedInHierarchy hook decides. Any exception is logged and rethrown.
		/// </summary>
		public override bool InternalIsReferencedInHierarchy(long nOid)
		{
			try
			{
				if(this.OID_Long == nOid)
				{
					return true;
				}
				if(this._fieldFiducials != null)
				{
					if(this._fieldFiducials.OID_Long == nOid)
					{
						return true;
					}
					if(((InternalIObject)this._fieldFiducials).InternalIsReferencedInHierarchy(nOid))
					{
						return true;
					}
				}
				if(this._fieldCarrierTypes != null)
				{
					if(this._fieldCarrierTypes.OID_Long == nOid)
					{
						return true;
					}
					if(((InternalIObject)this._fieldCarrierTypes).InternalIsReferencedInHierarchy(nOid))
					{
						return true;
					}
				}
				return this.OnInternalIsReferencedInHierarchy(nOid);
			}
			catch(Exception e)
			{
				Common.Proxy.Logging.Logger.DoLog("TrayFeederType.InternalIsReferencedInHierarchy(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, e);
				throw;
			}
		}
	}
}
#pragma warning restore 1591
