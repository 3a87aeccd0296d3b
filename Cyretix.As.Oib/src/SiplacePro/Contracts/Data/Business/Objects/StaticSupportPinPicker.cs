/*
 * Describes a support pin picker as a data contract: a sub ID plus a module type and a travel
 * range selector. The module type and the selector are each held both as an obsolete typed
 * property and as an int, and ToString logs only the int forms.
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

[DataContract(Name="StaticSupportPinPicker", Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
public class StaticSupportPinPicker : Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.NonServerObjectBase 
{
[DataMember]
    public int SubID { get; set; }

    /// <summary>
    /// The obsolete typed properties and their _Int counterparts (Order 16) are independent
    /// auto-properties, so a caller must set both to keep them in step.
    /// </summary>
    [DataMember]
    [System.Obsolete]
    public Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.SupportPinModuleType SupportPinModuleType { get; set; }

    [DataMember]
    [System.Obsolete]
    public Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.StaticSupportPinPickerTypeTravelRangeSelector TravelRangeSelector { get; set; }

    [DataMember(Order=16)]
    public int SupportPinModuleType_Int { get; set; }

    [DataMember(Order=16)]
    public int TravelRangeSelector_Int { get; set; }

public override string ToString()
{
    System.Text.StringBuilder s = new System.Text.StringBuilder();

    // Exceptions are ignored and the partial text is returned.
    try
    {
            s.AppendFormatSafe("{0}, ", base.ToString());
            s.AppendFormatSafe("SubID: {0}, ", SubID);
            s.AppendFormatSafe("SupportPinModuleType_Int: {0}, ", SupportPinModuleType_Int);
            s.AppendFormatSafe("TravelRangeSelector_Int: {0}, ", TravelRangeSelector_Int);

    }
    catch {}

    return s.ToString();
}
}
}
