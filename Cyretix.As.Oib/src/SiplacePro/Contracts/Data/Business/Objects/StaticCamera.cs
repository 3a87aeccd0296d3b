/*
 * Describes a static camera as a data contract: angle, X/Y/Z offsets, a sub ID, a type code and a
 * list of camera positions, plus a ToString for logging. Type is an obsolete int window onto
 * Type_Long, and CameraPositions (Order 28) is serialized last.
 */
using System;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture;

using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
using System.Runtime.Serialization;
using System.Collections.Generic;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
using System.Runtime.Serialization;
using System.Collections.Generic;

[DataContract(Name="StaticCamera", Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
public class StaticCamera : Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.NonServerObjectBase 
{
/// <summary>
/// Has no backing field: reads narrow Type_Long to int and writes widen into it, so both names
/// always share one value. It is serialized before Type_Long, which overrides it when a message has
/// both.
/// </summary>
[DataMember]
    [System.Obsolete("Please use the new Type_Long property instead.")]
    public int Type
    {
        get { return (int)Type_Long; }
        set { Type_Long = value; }
    }
    [DataMember]
    public double Angle { get; set; }

    [DataMember]
    public double OffsetX { get; set; }

    [DataMember]
    public double OffsetY { get; set; }

    [DataMember]
    public double OffsetZ { get; set; }

    [DataMember]
    public int SubID { get; set; }

    [DataMember(Order=26)]
    public long Type_Long { get; set; }

    [DataMember(Order=28)]
    public List<CameraPosition> CameraPositions { get; set; }

public override string ToString()
{
    System.Text.StringBuilder s = new System.Text.StringBuilder();

    // Exceptions while formatting are swallowed and the partial string is returned.
    try
    {
            s.AppendFormatSafe("{0}, ", base.ToString());
            s.AppendFormatSafe("Type_Long: {0}, ", Type_Long);
            s.AppendFormatSafe("Angle: {0}, ", Angle);
            s.AppendFormatSafe("OffsetX: {0}, ", OffsetX);
            s.AppendFormatSafe("OffsetY: {0}, ", OffsetY);
            s.AppendFormatSafe("OffsetZ: {0}, ", OffsetZ);
            s.AppendFormatSafe("SubID: {0}, ", SubID);
            s.AppendFormatSafe("CameraPositions: {0}, ", CameraPositions.Log());

    }
    catch {}

    return s.ToString();
}
}
}
