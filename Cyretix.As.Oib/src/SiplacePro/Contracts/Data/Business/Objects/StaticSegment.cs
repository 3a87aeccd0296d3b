/*
 * Describes a static segment as a data contract with a 3-D offset, a matrix-arranged flag, a
 * segment ID and segment info. The segment info is kept both as an obsolete SegmentInfo value and
 * as an int, and ToString logs the int form.
 */
using System;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture;

using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types;
using System.Runtime.Serialization;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects

{
using System.Runtime.Serialization;

[DataContract(Name="StaticSegment", Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
public class StaticSegment : Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.NonServerObjectBase 
{
[DataMember]
    public Point3d Offset { get; set; }

    [DataMember]
    public bool MatrixArranged { get; set; }

    /// <summary>
    /// StaticSegmentInfo and StaticSegmentInfo_Int are separate auto-properties, so setting one
    /// leaves the other unchanged. Both are serialized, with the int form (Order 16) after the
    /// unordered members.
    /// </summary>
    [DataMember]
    [System.Obsolete]
    public Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.SegmentInfo StaticSegmentInfo { get; set; }

    [DataMember]
    public int SegmentId { get; set; }

    [DataMember(Order=16)]
    public int StaticSegmentInfo_Int { get; set; }

public override string ToString()
{
    System.Text.StringBuilder s = new System.Text.StringBuilder();

    // Exceptions are swallowed and the partial text is returned.
    try
    {
            s.AppendFormatSafe("{0}, ", base.ToString());
            s.AppendFormatSafe("Offset: {0}, ", Offset);
            s.AppendFormatSafe("MatrixArranged: {0}, ", MatrixArranged);
            s.AppendFormatSafe("StaticSegmentInfo_Int: {0}, ", StaticSegmentInfo_Int);
            s.AppendFormatSafe("SegmentId: {0}, ", SegmentId);

    }
    catch {}

    return s.ToString();
}
}
}
