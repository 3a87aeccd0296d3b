/*
 * Pairs a list of selection rules with an integer alternative component shape as a data contract.
 * ToString formats both for logging and swallows any exception.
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
	[DataContract(Name = "AlternativeComponentShapeDescription", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]

  public class AlternativeComponentShapeDescription : NonServerObjectBase
  {
    #region Properties

    /// <summary>
    /// The List keeps the rules in insertion order and allows duplicates, and the serializer writes
    /// them in that order. It is null until it is assigned.
    /// </summary>
    [DataMember]
		public List<AlternativeComponentShapeSelectionRule> SelectionRules { get; set; }

    [DataMember]
    public Int32  AlternativeCompShape { get; set; }

    #endregion

    public override string ToString()
    {
      var sb = new StringBuilder();
      try
      {
        // append base-properties
        sb.AppendFormatSafe(@"{0}, ", base.ToString());
        // append each property which should be logged
        sb.AppendFormatSafe(@"SelectionRules: {0}, ", SelectionRules.Log());
        sb.AppendFormatSafe(@"AlternativeCompShape: {0}, ", AlternativeCompShape);

      }
      catch
      {
      }
      return sb.ToString();
    }
  }
}
