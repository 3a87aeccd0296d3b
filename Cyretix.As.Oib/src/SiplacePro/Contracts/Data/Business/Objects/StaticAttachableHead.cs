/*
 * Holds the static description of an attachable head as a serializable data contract: offsets, PCB
 * camera offsets, angle, nozzle acceleration bounds, head positions and a type code.
 * DataContractSerializer writes the base class members first, then the members with no Order
 * alphabetically, then the rest by rising Order. Type_Long (Order 26) is therefore read after
 * Type. ToString gives a one-line dump for logs.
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

[DataContract(Name="StaticAttachableHead", Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
public class StaticAttachableHead : Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.NonServerObjectBase 
{
/// <summary>
/// Obsolete int view of Type_Long with no storage of its own: the setter widens to long and the
/// getter narrows with a cast, which is unchecked by default, so a stored 4294967297 reads back as
/// 1. This member is deserialized before Type_Long, so a message carrying both ends with
/// Type_Long's value.
/// </summary>
[DataMember]
    [System.Obsolete("Please use the new Type_Long property instead.")]
    public int Type
    {
        get { return (int)Type_Long; }
        set { Type_Long = value; }
    }
    [DataMember]
    public double OffsetX { get; set; }

    [DataMember]
    public double OffsetY { get; set; }

    [DataMember]
    public double OffsetZ { get; set; }

    [DataMember]
    public int SubID { get; set; }

    [DataMember]
    public HeadPosition HeadPosition { get; set; }

    [DataMember]
    public double PCBCameraOffsetY { get; set; }

    [DataMember]
    public NozzleAcceleration MinNozzleAcceleration { get; set; }

    [DataMember]
    public NozzleAcceleration MaxNozzleAcceleration { get; set; }

    /// <summary>
    /// An Order value only places an element after the unordered ones in the serialized XML.
    /// Changing it moves the element on the wire, away from where peers using this contract expect
    /// it.
    /// </summary>
    [DataMember(Order=2)]
    public List<HeadPosition> HeadPositions { get; set; }

    [DataMember(Order=3)]
    public int StationPositionId { get; set; }

    [DataMember(Order=9)]
    public double Angle { get; set; }

    [DataMember(Order=9)]
    public double PCBCameraOffsetX { get; set; }

    [DataMember(Order=26)]
    public long Type_Long { get; set; }

public override string ToString()
{
    System.Text.StringBuilder s = new System.Text.StringBuilder();

    // Any exception from an append, including from base.ToString() or HeadPositions.Log(), is
    // swallowed and the text built up to that point is returned; each entry ends in ", ".
    try
    {
            s.AppendFormatSafe("{0}, ", base.ToString());
            s.AppendFormatSafe("Type_Long: {0}, ", Type_Long);
            s.AppendFormatSafe("OffsetX: {0}, ", OffsetX);
            s.AppendFormatSafe("OffsetY: {0}, ", OffsetY);
            s.AppendFormatSafe("OffsetZ: {0}, ", OffsetZ);
            s.AppendFormatSafe("SubID: {0}, ", SubID);
            s.AppendFormatSafe("PCBCameraOffsetY: {0}, ", PCBCameraOffsetY);
            s.AppendFormatSafe("MinNozzleAcceleration: {0}, ", MinNozzleAcceleration);
            s.AppendFormatSafe("MaxNozzleAcceleration: {0}, ", MaxNozzleAcceleration);
            s.AppendFormatSafe("HeadPositions: {0}, ", HeadPositions.Log());
            s.AppendFormatSafe("StationPositionId: {0}, ", StationPositionId);
            s.AppendFormatSafe("Angle: {0}, ", Angle);
            s.AppendFormatSafe("PCBCameraOffsetX: {0}, ", PCBCameraOffsetX);

    }
    catch {}

    return s.ToString();
}
}
}
