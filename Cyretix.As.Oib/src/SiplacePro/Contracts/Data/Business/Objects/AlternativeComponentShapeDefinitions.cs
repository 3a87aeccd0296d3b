/*
 * Groups the alternative shape descriptions for component shapes into one data contract, together
 * with a UseAlternatives switch and an integer selection mode. ToString writes them all to one log
 * line.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types;
using Cyretix.As.Oib.Common.Utilities;
using System.Text;


namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
	[DataContract(Name = "AlternativeComponentShapeDefinitions", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]

  public class AlternativeComponentShapeDefinitions : NonServerObjectBase
  {
    #region Properties

    /// <summary>
    /// A ComponentShape can appear only once as a key, so each shape maps to at most one
    /// AlternativeComponentShapeDescription. The dictionary is null until it is assigned.
    /// </summary>
    [DataMember]
    public Dictionary<ComponentShape, AlternativeComponentShapeDescription> AlternativeComponentShapes { get; set; }
    [DataMember]
    public bool UseAlternatives { get; set; }
    [DataMember]
    public Int32  AlternativeSelectionMode_Int { get; set; }

    #endregion

    public override string ToString()
    {
      var sb = new StringBuilder();
      try
      {
        // append base-properties
        sb.AppendFormatSafe(@"{0}, ", base.ToString());
        // append each property which should be logged
        sb.AppendFormatSafe(@"AlternativeSelectionMode_Int: {0}, ", AlternativeSelectionMode_Int);
        sb.AppendFormatSafe(@"AlternativeComponentShapes: {0}, ", AlternativeComponentShapes.Log());
        sb.AppendFormatSafe(@"UseAlternatives: {0}, ", UseAlternatives);

      }
      catch
      {
      }
      return sb.ToString();
    }
  }
}
