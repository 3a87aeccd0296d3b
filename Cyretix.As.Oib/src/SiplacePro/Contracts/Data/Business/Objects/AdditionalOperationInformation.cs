/*
 * Carries a map from component shape to its valid placement option as a serializable data
 * contract. ToString renders that map through the shared Log extension and swallows any formatting
 * exception.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types;
using Cyretix.As.Oib.Common.Utilities;
using System.Text;


namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
  [DataContract(Name = "AdditionalOperationInformation", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]

  public class AdditionalOperationInformation : NonServerObjectBase
  {
    #region Properties

    /// <summary>
    /// Keys are ComponentShape objects, so lookups follow that type's Equals and GetHashCode. The
    /// dictionary is null until it is assigned.
    /// </summary>
    [DataMember]
    public Dictionary<ComponentShape, ValidPlacementOption> ValidPlacementOptions { get; set; }

    #endregion

    public override string ToString()
    {
      var sb = new StringBuilder();
      try
      {
        // append base-properties
        sb.AppendFormatSafe(@"{0}, ", base.ToString());
        // append each property which should be logged
        sb.AppendFormatSafe(@"ValidPlacementOptions: {0}, ", ValidPlacementOptions.Log());

      }
      catch
      {
      }
      return sb.ToString();
    }
  }
}
