/*
 * Holds a leading and a trailing edge offset as a two-member data contract and prints both after
 * the base text for logs.
 */
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture;

using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
using System.Runtime.Serialization;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects

{
using System.Runtime.Serialization;

[DataContract(Name="StaticPlacementRangeLimit", Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
public class StaticPlacementRangeLimit : Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.NonServerObjectBase 
{
[DataMember]
    public double LeadingEdgeOffset { get; set; }

    [DataMember]
    public double TrailingEdgeOffset { get; set; }

public override string ToString()
{
    System.Text.StringBuilder s = new System.Text.StringBuilder();

    // An exception from base.ToString() or an append is swallowed, and the text built so far
    // becomes the result.
    try
    {
            s.AppendFormatSafe("{0}, ", base.ToString());
            s.AppendFormatSafe("LeadingEdgeOffset: {0}, ", LeadingEdgeOffset);
            s.AppendFormatSafe("TrailingEdgeOffset: {0}, ", TrailingEdgeOffset);

    }
    catch {}

    return s.ToString();
}
}
}
