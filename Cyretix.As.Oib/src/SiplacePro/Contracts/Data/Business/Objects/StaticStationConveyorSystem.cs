/*
 * Describes a station conveyor system as a data contract: type, 3-D offset, default fixed rail
 * positions, allowed clearance settings, board length for standard transport, conveyor speed
 * range, station device ID and optional input and output conveyor extensions. Three obsolete int
 * properties are views over long properties of Order 26. Those long members are serialized after
 * their int views, so a message carrying both restores the long value. ToString logs the long
 * forms together with the other scalar and collection members.
 */
using System;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture;

using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types;
using System.Runtime.Serialization;
using System.Collections.Generic;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
using System.Runtime.Serialization;
using System.Collections.Generic;

[DataContract(Name="StaticStationConveyorSystem", Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
public class StaticStationConveyorSystem : Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.NonServerObjectBase 
{
/// <summary>
/// Reads cast ConveyorSystemType_Long to int and writes widen into it. The same pattern backs both
/// obsolete extension properties below, so a value above int.MaxValue reads back truncated.
/// </summary>
[DataMember]
    [System.Obsolete("Please use the new ConveyorSystemType_Long property instead.")]
    public int ConveyorSystemType
    {
        get { return (int)ConveyorSystemType_Long; }
        set { ConveyorSystemType_Long = value; }
    }
    [DataMember]
    public Point3d Offset { get; set; }

    /// <summary>
    /// Maps an (int, StationConveyorOperationSetting) pair to a rail position. KeyValuePair keys
    /// compare on both parts, so (1, x) and (2, x) are separate entries.
    /// </summary>
    [DataMember]
    public System.Collections.Generic.Dictionary<System.Collections.Generic.KeyValuePair<int, StationConveyorOperationSetting>, Double> DefaultFixedRailPositions { get; set; }

    [DataMember]
    public List<StationConveyorClearanceSetting> AllowedConveyorClearanceSettings { get; set; }

    [DataMember]
    public int SubId { get; set; }

    [DataMember]
    public double MaxBoardLengthStandardTransport { get; set; }

    /// <summary>
    /// The default speed and the speed range share Order 9. Nothing in this class enforces that the
    /// minimum is at most the default and the default is at most the maximum.
    /// </summary>
    [DataMember(Order=9)]
    public double DefaultConveyorSpeed { get; set; }

    [DataMember(Order=9)]
    public double MinimumConveyorSpeed { get; set; }

    [DataMember(Order=9)]
    public double MaximumConveyorSpeed { get; set; }

    /// <summary>
    /// Order 9 places this int view before its long property (Order 26), so when both arrive the
    /// long value wins.
    /// </summary>
    [DataMember(Order=9)]
    [System.Obsolete("Please use the new OptionalOutputConveyorExtension_Long property instead.")]
    public int OptionalOutputConveyorExtension
    {
        get { return (int)OptionalOutputConveyorExtension_Long; }
        set { OptionalOutputConveyorExtension_Long = value; }
    }
    [DataMember(Order=9)]
    [System.Obsolete("Please use the new OptionalInputConveyorExtension_Long property instead.")]
    public int OptionalInputConveyorExtension
    {
        get { return (int)OptionalInputConveyorExtension_Long; }
        set { OptionalInputConveyorExtension_Long = value; }
    }
    [DataMember(Order=12)]
    public int StationDeviceId { get; set; }

    /// <summary>
    /// Typed extension values held apart from the int and long extension properties; setting one
    /// does not change the others.
    /// </summary>
    [DataMember(Order=19)]
    public ConveyorExtension OptionalOutputConveyorExtension2 { get; set; }

    [DataMember(Order=19)]
    public ConveyorExtension OptionalInputConveyorExtension2 { get; set; }

    [DataMember(Order=26)]
    public long ConveyorSystemType_Long { get; set; }

    [DataMember(Order=26)]
    public long OptionalOutputConveyorExtension_Long { get; set; }

    [DataMember(Order=26)]
    public long OptionalInputConveyorExtension_Long { get; set; }

public override string ToString()
{
    System.Text.StringBuilder s = new System.Text.StringBuilder();

    // Any exception, including one from either Log() call, is swallowed and the partial text is
    // returned.
    try
    {
            s.AppendFormatSafe("{0}, ", base.ToString());
            s.AppendFormatSafe("ConveyorSystemType_Long: {0}, ", ConveyorSystemType_Long);
            s.AppendFormatSafe("Offset: {0}, ", Offset);
            s.AppendFormatSafe("DefaultFixedRailPositions: {0}, ", DefaultFixedRailPositions.Log());
            s.AppendFormatSafe("AllowedConveyorClearanceSettings: {0}, ", AllowedConveyorClearanceSettings.Log());
            s.AppendFormatSafe("SubId: {0}, ", SubId);
            s.AppendFormatSafe("MaxBoardLengthStandardTransport: {0}, ", MaxBoardLengthStandardTransport);
            s.AppendFormatSafe("OptionalInputConveyorExtension_Long: {0}, ", OptionalInputConveyorExtension_Long);
            s.AppendFormatSafe("OptionalOutputConveyorExtension_Long: {0}, ", OptionalOutputConveyorExtension_Long);
            s.AppendFormatSafe("DefaultConveyorSpeed: {0}, ", DefaultConveyorSpeed);
            s.AppendFormatSafe("MinimumConveyorSpeed: {0}, ", MinimumConveyorSpeed);
            s.AppendFormatSafe("MaximumConveyorSpeed: {0}, ", MaximumConveyorSpeed);
            s.AppendFormatSafe("StationDeviceId: {0}, ", StationDeviceId);

    }
    catch {}

    return s.ToString();
}
}
}
