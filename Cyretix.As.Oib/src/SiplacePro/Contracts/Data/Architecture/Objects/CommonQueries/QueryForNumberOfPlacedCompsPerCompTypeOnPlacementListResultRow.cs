/*
 * Describes one row of the per-component-type count on a placement list, with the same members as
 * the board variant: a component identity, a shape identity and a placed count. The identities
 * start null and the Int32 count starts at 0.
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

  /// <summary>Type: 'QueryForNumberOfPlacedCompsPerCompTypeOnPlacementListResultRow', Namespace: 'http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Objects/CommonQueries/'</summary>
  [DataContractAttribute(Name = "QueryForNumberOfPlacedCompsPerCompTypeOnPlacementListResultRow", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Objects/CommonQueries/")]
  public class QueryForNumberOfPlacedCompsPerCompTypeOnPlacementListResultRow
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
      // If an append throws, the catch discards the exception and whatever was built before it is
      // returned.
      try
      {
        // The output puts the shape identity ahead of the component identity, although the
        // properties are declared in the opposite order.
        valueBuilder.AppendFormatSafe("ComponentShapeIdentity: '{0}',", ComponentShapeIdentity);
        valueBuilder.AppendFormatSafe("ComponentIdentity: '{0}',", ComponentIdentity);
        // The count is passed as an Int32 value and cannot be null.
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
