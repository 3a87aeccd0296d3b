/*
 * Describes one row of the placed-and-omitted count for a board: the component and component shape
 * it refers to, and three Int32 counts for placed, omitted and total. The counts default to 0 and
 * the identities to null. Nothing in this type ties CountTotal to the other two counts, and each
 * is set on its own, so a reader cannot assume CountTotal equals CountPlaced plus CountOmitted.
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

  /// <summary>Type: 'QueryForNumberOfPlacedAndOmittedComponentsOnBoardResultRow', Namespace: 'http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Objects/CommonQueries/'</summary>
  [DataContractAttribute(Name = "QueryForNumberOfPlacedAndOmittedComponentsOnBoardResultRow", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Objects/CommonQueries/")]
  public class QueryForNumberOfPlacedAndOmittedComponentsOnBoardResultRow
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


    /// <summary>CountOmitted</summary>
    [DataMemberAttribute]
    public Int32 CountOmitted { get; set;}


    /// <summary>CountTotal</summary>
    [DataMemberAttribute]
    public Int32 CountTotal { get; set;}


    #endregion


    #region debug

    /// <summary>To string.</summary>
    /// <returns>String</returns>
    public override string ToString()
    {
      StringBuilder valueBuilder = new StringBuilder();
      // A throw in any append is swallowed, and the text built before it is returned.
      try
      {
        // The shape identity is logged before the component identity, the reverse of the order in
        // which the properties are declared.
        valueBuilder.AppendFormatSafe("ComponentShapeIdentity: '{0}',", ComponentShapeIdentity);
        valueBuilder.AppendFormatSafe("ComponentIdentity: '{0}',", ComponentIdentity);
        // The three counts are value types, so unlike the identities they are never null.
        valueBuilder.AppendFormatSafe("CountPlaced: '{0}',", CountPlaced);
        valueBuilder.AppendFormatSafe("CountOmitted: '{0}',", CountOmitted);
        valueBuilder.AppendFormatSafe("CountTotal: '{0}',", CountTotal);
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
