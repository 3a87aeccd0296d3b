/*
 * Describes an alternative component as a data contract. It holds the component value, placement
 * offset, teach flag, component shape number and default feeder and reserve types, and ToString
 * builds a log line that swallows any formatting error.
 */
using System;
using System.Runtime.Serialization;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Interfaces;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types;
using Cyretix.As.Oib.Common.Utilities;
using System.Text;


namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
  [DataContract(Name = "AlternativeComponent", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]

  public class AlternativeComponent : NonServerObjectBase
  {
    #region Properties

    /// <summary>
    /// Component has no storage of its own and reads and writes Component_Long, so both serialized
    /// members carry one value. A Component_Long outside Int32 range comes back truncated by the
    /// cast.
    /// </summary>
    [DataMember]
    [Obsolete("Please use the new Component_Long property instead.")]
    public int Component { 
      get { return (int)Component_Long; }
      set { Component_Long = value; }
    }
    [DataMember]
    public PlacementOffset  PlacementOffset { get; set; }
    [DataMember(Order = 7)]
    public bool  TeachPosition { get; set; }
    [DataMember]
    public Int32  ComponentShape { get; set; }
    /// <summary>
    /// Through IReserveType's KnownType list, DefaultReserveType may hold any of its three
    /// subtypes. ToString embeds each default type's own ToString output in this log line.
    /// </summary>
    [DataMember]
    public Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Interfaces.IFeederType  DefaultFeederType { get; set; }
    [DataMember]
    public Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Interfaces.IReserveType  DefaultReserveType { get; set; }
    [DataMember(Order = 26)]
    public Int64  Component_Long { get; set; }

    #endregion

    public override string ToString()
    {
      var sb = new StringBuilder();
      try
      {
        // append base-properties
        sb.AppendFormatSafe(@"{0}, ", base.ToString());
        // append each property which should be logged
        sb.AppendFormatSafe(@"Component_Long: {0}, ", Component_Long);
        sb.AppendFormatSafe(@"PlacementOffset: {0}, ", PlacementOffset);
        sb.AppendFormatSafe(@"TeachPosition: {0}, ", TeachPosition);
        sb.AppendFormatSafe(@"ComponentShape: {0}, ", ComponentShape);
        sb.AppendFormatSafe(@"DefaultFeederType: {0}, ", DefaultFeederType);
        sb.AppendFormatSafe(@"DefaultReserveType: {0}, ", DefaultReserveType);

      }
      catch
      {
      }
      return sb.ToString();
    }
  }
}
