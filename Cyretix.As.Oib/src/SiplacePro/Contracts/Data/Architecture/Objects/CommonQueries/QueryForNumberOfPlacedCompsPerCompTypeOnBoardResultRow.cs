/*
 * Describes one row of the per-component-type count on a board: a component identity, its shape
 * identity and the number placed, as an Int32. The identities start null and the count starts at 0
 * until assigned.
 */
#pragma warning disable 1591, 3008, 3009, 0108

using System;
using System.Text;
using System.Xml.Serialization;
using System.Runtime.Serialization;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.CommonQueries
{
  #region design-time

  /// <summary>Type: 'QueryForNumberOfPlacedCompsPerCompTypeOnBoardResultRow', Namespace: 'http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Objects/CommonQueries/'</summary>
  [DataContractAttribute(Name = "QueryForNumberOfPlacedCompsPerCompTypeOnBoardResultRow", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Objects/CommonQueries/")]
  public class QueryForNumberOfPlacedCompsPerCompTypeOnBoardResultRow
  {
    #region design-time
    #region attributes

    /// <summary>ComponentIdentity</summary>
    [DataMemberAttribute]
    public Identity ComponentIdentity { get; set;}


    /// <summary>ComponentShapeIdentity</summary>
    [DataMemberAttribute]
    public Identity ComponentShapeIdentity { get; set;}


    /// <summary>CountPlaced</summary>
    [DataMemberAttribute]
    public Int32 CountPlaced { get; set;}


    #endregion


    #region debug

    /// <summary>To string.</summary>
    /// <returns>String</returns>
    public override string ToString()
    {
      StringBuilder valueBuilder = new StringBuilder();
      // A failing append is swallowed, and the fields appended before it are still returned.
      try
      {
        // The shape identity is written before the component identity, the reverse of declaration
        // order, so anything reading this text must expect that order.
        valueBuilder.AppendFormatSafe("ComponentShapeIdentity: '{0}',", ComponentShapeIdentity);
        valueBuilder.AppendFormatSafe("ComponentIdentity: '{0}',", ComponentIdentity);
        // CountPlaced is an Int32 and so is never null, unlike the two identities.
        valueBuilder.AppendFormatSafe("CountPlaced: '{0}',", CountPlaced);
      }
      catch { }

      return valueBuilder.ToString();
    }

    #endregion
    #endregion
  }


  #endregion
}
#pragma warning restore 1591, 3008, 3009, 0108
