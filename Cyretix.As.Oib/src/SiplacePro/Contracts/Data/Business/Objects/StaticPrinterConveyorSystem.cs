/*
 * Describes a printer conveyor system as a data contract: sub ID, a 3-D offset, body dimensions as
 * a SpatialCube, a category code held as int, a section count, and input and output buffer
 * lengths. No member sets an Order, so the serializer writes them alphabetically after the base
 * class members.
 */
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture;

using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
using System.Runtime.Serialization;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
using System.Runtime.Serialization;

[DataContract(Name="StaticPrinterConveyorSystem", Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
public class StaticPrinterConveyorSystem : Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.NonServerObjectBase 
{
[DataMember]
    public int SubId { get; set; }

    [DataMember]
    public Point3d Offset { get; set; }

    [DataMember]
    public SpatialCube BodyDimension { get; set; }

    /// <summary>
    /// The category is kept only as a raw int, with no typed property beside it in this class.
    /// </summary>
    [DataMember]
    public int Category_Int { get; set; }

    [DataMember]
    public int SectionCount { get; set; }

    [DataMember]
    public double InputBufferLength { get; set; }

    [DataMember]
    public double OutputBufferLength { get; set; }

public override string ToString()
{
    System.Text.StringBuilder s = new System.Text.StringBuilder();

    // Exceptions are caught and dropped, and the partial string is returned.
    try
    {
            s.AppendFormatSafe("{0}, ", base.ToString());
            s.AppendFormatSafe("SubId: {0}, ", SubId);
            s.AppendFormatSafe("Offset: {0}, ", Offset);
            s.AppendFormatSafe("BodyDimension: {0}, ", BodyDimension);
            s.AppendFormatSafe("Category_Int: {0}, ", Category_Int);
            s.AppendFormatSafe("SectionCount: {0}, ", SectionCount);
            s.AppendFormatSafe("InputBufferLength: {0}, ", InputBufferLength);
            s.AppendFormatSafe("OutputBufferLength: {0}, ", OutputBufferLength);

    }
    catch {}

    return s.ToString();
}
}
}
