/*
 * Holds a nozzle magazine's receptacle-to-nozzle map, the Fixed flag, the AssignedNozzleToMagazine
 * value and the type as a data contract. The type is stored only in Type_Long and is exposed to
 * older clients through the obsolete Int32 Type wrapper.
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
  [DataContract(Name = "AdjustableNozzleMagazine", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]

  public class AdjustableNozzleMagazine : NonServerObjectBase
  {
    #region Properties

    [DataMember]
    public Dictionary<ReceptacleNC, NozzleLocation> Nozzles { get; set; }
    [DataMember]
    [Obsolete("Please use the new Type_Long property instead.")]
    public int Type { 
      // In the default unchecked context the cast keeps only the low 32 bits, so a Type_Long of
      // 4294967297 reads back as 1. Setting Type widens the value without loss.
      get { return (int)Type_Long; }
      set { Type_Long = value; }
    }
    [DataMember]
    public bool  Fixed { get; set; }
    [DataMember]
    public Int32  AssignedNozzleToMagazine { get; set; }
    [DataMember(Order = 26)]
    public Int64  Type_Long { get; set; }

    #endregion

    public override string ToString()
    {
      var sb = new StringBuilder();
      try
      {
        // append base-properties
        sb.AppendFormatSafe(@"{0}, ", base.ToString());
        // append each property which should be logged
        sb.AppendFormatSafe(@"Nozzles: {0}, ", Nozzles.Log());
        // ToString logs Type_Long rather than the Type wrapper.
        sb.AppendFormatSafe(@"Type_Long: {0}, ", Type_Long);
        sb.AppendFormatSafe(@"Fixed: {0}, ", Fixed);
        sb.AppendFormatSafe(@"AssignedNozzleToMagazine: {0}, ", AssignedNozzleToMagazine);

      }
      catch
      {
      }
      return sb.ToString();
    }
  }
}
