using System;
using System.Linq;
using System.Runtime.Serialization;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types;
using Cyretix.As.Oib.Common.Utilities;
using System.Text;


namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
  /// <summary>
	/// Defines nozzle specific settings for placement (including all component specific fine tuning values).
	/// This driven settings are used by default during placement. But on component level relating to this nozzle
	/// there can be individual settings which would replace all settings here from this structure. So only non default component
  /// settings are stored on component level (to reduce database size and prevent confusion when changing general nozzle settings)
	/// </summary>
	[DataContract(Name = "AdvancedNozzleSettings", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")] 

  public class AdvancedNozzleSettings : NonServerObjectBase
  {
    #region Properties

    /// <summary>
	  /// Height difference between nozzle tip height and component height above z0 for nozzle type needs.
		/// </summary>
    [DataMember]
    public Double  DeltaZHeight { get; set; }
    /// <summary>
    /// Reference run angle in degree to origin point in mask
    /// </summary>
    [DataMember]
    public Double  ReferenceRunAngle { get; set; }
    /// <summary>
    /// Enum-typed and obsolete; OverwriteComponentPresenceCheck_Int carries the same setting as an
    /// integer for readers that use the numeric member.
    /// </summary>
    [DataMember(Order = 7)]
    [Obsolete]
    public Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.ComponentPresenceCheck OverwriteComponentPresenceCheck { get; set; }
    [DataMember(Order = 7)]
    public bool  DeactivateMechanicalCentering { get; set; }
    [DataMember(Order = 7)]
    public bool  DeactivateExternalAirBlastRemoval { get; set; }
    [DataMember(Order = 7)]
    public bool  DisableAutomaticNozzleChange { get; set; }
    /// <summary>
    /// Numeric form of the presence check override, for peers that do not share the enum
    /// definition.
    /// </summary>
    [DataMember(Order = 16)]
    public Int32  OverwriteComponentPresenceCheck_Int { get; set; }
    [DataMember]
    public ComponentSensorSettings  AdvancedComponentSensorSettings { get; set; }
    [DataMember]
    public bool  ReducedDurationPlaceDown { get; set; }
    /// <summary>
    /// Each Overwrite flag below governs the value paired with it: the mode or waiting time is
    /// meant to replace the component default only while its flag is set.
    /// </summary>
    [DataMember(Order = 19)]
    public bool  OverwriteComponentPresenceCheckMode { get; set; }
    [DataMember(Order = 19)]
    public bool  OverwriteComponentAbsenceCheckMode { get; set; }
    [DataMember(Order = 19)]
    public Int32  ComponentPresenceCheckMode { get; set; }
    [DataMember(Order = 19)]
    public Int32  ComponentAbsenceCheckMode { get; set; }
    [DataMember(Order = 20)]
    public bool  IsMechanicalGripper { get; set; }
    /// <summary>
    /// Waiting times travel as plain Int32 with no range check here; the receiving side interprets
    /// units and limits.
    /// </summary>
    [DataMember(Order = 20)]
    public bool  OverwriteComponentPickupWaitingTime { get; set; }
    [DataMember(Order = 20)]
    public Int32  ComponentPickupWaitingTime { get; set; }
    [DataMember(Order = 20)]
    public bool  OverwriteComponentPlaceWaitingTime { get; set; }
    [DataMember(Order = 20)]
    public Int32  ComponentPlaceWaitingTime { get; set; }
    /// <summary>
    /// Tells whether AdvancedComponentSensorSettings carries meaningful content, since the object
    /// reference alone may be set or null independently of this flag.
    /// </summary>
    [DataMember(Order = 20)]
    public bool  HasAdvancedComponentSensorSettings { get; set; }

    #endregion

    /// <summary>
    /// Logs every member, obsolete enum included; formatting errors are swallowed and leave a
    /// partial string.
    /// </summary>
    public override string ToString()
    {
      var sb = new StringBuilder();
      try
      {
        // append base-properties
        sb.AppendFormatSafe(@"{0}, ", base.ToString());
        // append each property which should be logged
        sb.AppendFormatSafe(@"DeltaZHeight: {0}, ", DeltaZHeight);
        sb.AppendFormatSafe(@"ReferenceRunAngle: {0}, ", ReferenceRunAngle);
        sb.AppendFormatSafe(@"ReducedDurationPlaceDown: {0}, ", ReducedDurationPlaceDown);
        sb.AppendFormatSafe(@"DisableAutomaticNozzleChange: {0}, ", DisableAutomaticNozzleChange);
        sb.AppendFormatSafe(@"ComponentPresenceCheckMode: {0}, ", ComponentPresenceCheckMode);
        sb.AppendFormatSafe(@"ComponentAbsenceCheckMode: {0}, ", ComponentAbsenceCheckMode);
        sb.AppendFormatSafe(@"ComponentPickupWaitingTime: {0}, ", ComponentPickupWaitingTime);
        sb.AppendFormatSafe(@"ComponentPlaceWaitingTime: {0}, ", ComponentPlaceWaitingTime);
        sb.AppendFormatSafe(@"HasAdvancedComponentSensorSettings: {0}, ", HasAdvancedComponentSensorSettings);
        sb.AppendFormatSafe(@"AdvancedComponentSensorSettings: {0}, ", AdvancedComponentSensorSettings);
        sb.AppendFormatSafe(@"OverwriteComponentAbsenceCheckMode: {0}, ", OverwriteComponentAbsenceCheckMode);
        sb.AppendFormatSafe(@"OverwriteComponentPresenceCheckMode: {0}, ", OverwriteComponentPresenceCheckMode);
        sb.AppendFormatSafe(@"OverwriteComponentPickupWaitingTime: {0}, ", OverwriteComponentPickupWaitingTime);
        sb.AppendFormatSafe(@"OverwriteComponentPresenceCheck: {0}, ", OverwriteComponentPresenceCheck);
        sb.AppendFormatSafe(@"OverwriteComponentPresenceCheck_Int: {0}, ", OverwriteComponentPresenceCheck_Int);
        sb.AppendFormatSafe(@"IsMechanicalGripper: {0}, ", IsMechanicalGripper);
        sb.AppendFormatSafe(@"OverwriteComponentPlaceWaitingTime: {0}, ", OverwriteComponentPlaceWaitingTime);
        sb.AppendFormatSafe(@"DeactivateMechanicalCentering: {0}, ", DeactivateMechanicalCentering);
        sb.AppendFormatSafe(@"DeactivateExternalAirBlastRemoval: {0}, ", DeactivateExternalAirBlastRemoval);

      }
      catch
      {
      }
      return sb.ToString();
    }
  }
}
