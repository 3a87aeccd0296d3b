/*
 * Describes a static nozzle changer as a data contract: X/Y/Z offsets, angle, sub ID, row number,
 * a list of nozzle changer positions and a type code stored in Type_Long. RowNumber and
 * NozzleChangerPositions (Order 3) follow the unordered members, and Type_Long (Order 26) comes
 * last.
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

[DataContract(Name="StaticNozzleChanger", Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
public class StaticNozzleChanger : Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.NonServerObjectBase 
{
[DataMember]
    public double OffsetX { get; set; }

    [DataMember]
    public double OffsetY { get; set; }

    [DataMember]
    public double OffsetZ { get; set; }

    /// <summary>
    /// Obsolete view over Type_Long. Setting 7 stores 7L, and a get casts back to int, which drops
    /// the upper 32 bits of larger values.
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
    public int SubID { get; set; }

    [DataMember(Order=3)]
    public int RowNumber { get; set; }

    [DataMember(Order=3)]
    public List<NozzleChangerPosition> NozzleChangerPositions { get; set; }

    [DataMember(Order=26)]
    public long Type_Long { get; set; }

public override string ToString()
{
    System.Text.StringBuilder s = new System.Text.StringBuilder();

    // Logs the type, sub ID, row number and positions; any exception is swallowed and the partial
    // text is returned.
    try
    {
            s.AppendFormatSafe("{0}, ", base.ToString());
            s.AppendFormatSafe("Type_Long: {0}, ", Type_Long);
            s.AppendFormatSafe("SubID: {0}, ", SubID);
            s.AppendFormatSafe("RowNumber: {0}, ", RowNumber);
            s.AppendFormatSafe("NozzleChangerPositions: {0}, ", NozzleChangerPositions.Log());

    }
    catch {}

    return s.ToString();
}
}
}
