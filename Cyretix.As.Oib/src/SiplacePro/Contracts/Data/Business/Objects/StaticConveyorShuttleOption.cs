/*
 * Describes a conveyor shuttle option as a data contract with a sub ID, an X and Y size and a
 * maximum board length, and renders them for logs. No member sets an Order, so the serializer
 * writes them alphabetically after the base class members.
 */
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture;

using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
using System.Runtime.Serialization;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
using System.Runtime.Serialization;

[DataContract(Name="StaticConveyorShuttleOption", Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
public class StaticConveyorShuttleOption : Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.NonServerObjectBase 
{
[DataMember]
    public int SubID { get; set; }

    [DataMember]
    public double SizeX { get; set; }

    [DataMember]
    public double SizeY { get; set; }

    [DataMember]
    public double MaxBoardLength { get; set; }

public override string ToString()
{
    System.Text.StringBuilder s = new System.Text.StringBuilder();

    // Exceptions while formatting are caught and ignored, and whatever was appended is returned.
    try
    {
            s.AppendFormatSafe("{0}, ", base.ToString());
            s.AppendFormatSafe("SubID: {0}, ", SubID);
            s.AppendFormatSafe("SizeX: {0}, ", SizeX);
            s.AppendFormatSafe("SizeY: {0}, ", SizeY);
            s.AppendFormatSafe("MaxBoardLength: {0}, ", MaxBoardLength);

    }
    catch {}

    return s.ToString();
}
}
}
