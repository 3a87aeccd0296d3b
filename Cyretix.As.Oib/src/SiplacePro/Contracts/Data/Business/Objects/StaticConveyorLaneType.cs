/*
 * Carries the static limits of a conveyor lane type as a data contract: minimum and maximum
 * positions of the right and left rails, three colors, sub-lane count and spacing, and board Y
 * centering settings. Members with no Order are serialized first in alphabetical order, followed
 * by the Order 2 pair and then the Order 26 pair. Within one Order value the serializer sorts
 * members by name. ToString appends every property after the base class text.
 */
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture;

using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
using System.Drawing;
using System.Runtime.Serialization;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
using System.Drawing;
using System.Runtime.Serialization;

[DataContract(Name="StaticConveyorLaneType", Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
public class StaticConveyorLaneType : Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.NonServerObjectBase 
{
[DataMember]
    public int ConveyorLaneId { get; set; }

    /// <summary>
    /// Each rail has its own minimum and maximum. Nothing in this class checks that a minimum is at
    /// most its maximum, so code that relies on it must check it itself.
    /// </summary>
    [DataMember]
    public double MinimumPositionRightRail { get; set; }

    [DataMember]
    public double MaximumPositionRightRail { get; set; }

    [DataMember]
    public double MinimumPositionLeftRail { get; set; }

    [DataMember]
    public double MaximumPositionLeftRail { get; set; }

    [DataMember]
    public Color Color { get; set; }

    [DataMember]
    public Color ColorFixedRail { get; set; }

    [DataMember]
    public Color ColorDisabledFixedRail { get; set; }

    /// <summary>
    /// SubLaneCount and SubLaneSeperationDistance share Order 2, so they sit after all unordered
    /// members. The member name becomes the XML element name, so the spelling of
    /// SubLaneSeperationDistance is part of the contract.
    /// </summary>
    [DataMember(Order=2)]
    public int SubLaneCount { get; set; }

    [DataMember(Order=2)]
    public double SubLaneSeperationDistance { get; set; }

    [DataMember(Order=26)]
    public bool ForceBoardYCentering { get; set; }

    [DataMember(Order=26)]
    public double CenterYOffset { get; set; }

public override string ToString()
{
    System.Text.StringBuilder s = new System.Text.StringBuilder();

    // A failure while appending is swallowed and the partial text is returned.
    try
    {
            s.AppendFormatSafe("{0}, ", base.ToString());
            s.AppendFormatSafe("ConveyorLaneId: {0}, ", ConveyorLaneId);
            s.AppendFormatSafe("MinimumPositionRightRail: {0}, ", MinimumPositionRightRail);
            s.AppendFormatSafe("MaximumPositionRightRail: {0}, ", MaximumPositionRightRail);
            s.AppendFormatSafe("MinimumPositionLeftRail: {0}, ", MinimumPositionLeftRail);
            s.AppendFormatSafe("MaximumPositionLeftRail: {0}, ", MaximumPositionLeftRail);
            s.AppendFormatSafe("Color: {0}, ", Color);
            s.AppendFormatSafe("ColorFixedRail: {0}, ", ColorFixedRail);
            s.AppendFormatSafe("ColorDisabledFixedRail: {0}, ", ColorDisabledFixedRail);
            s.AppendFormatSafe("SubLaneCount: {0}, ", SubLaneCount);
            s.AppendFormatSafe("SubLaneSeperationDistance: {0}, ", SubLaneSeperationDistance);
            s.AppendFormatSafe("ForceBoardYCentering: {0}, ", ForceBoardYCentering);
            s.AppendFormatSafe("CenterYOffset: {0}, ", CenterYOffset);

    }
    catch {}

    return s.ToString();
}
}
}
