/*
 * Represents one result row of the nozzles-in-heads query, pairing a nozzle type identity with the
 * identity of a setup. Both members are plain auto-properties with no constructor, so each is null
 * until it is set by code or by the serializer.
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

  /// <summary>Type: 'QueryForNozzlesInHeadsOfSetupsResultRow', Namespace: 'http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Objects/CommonQueries/'</summary>
  [DataContractAttribute(Name = "QueryForNozzlesInHeadsOfSetupsResultRow", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Objects/CommonQueries/")]
  public class QueryForNozzlesInHeadsOfSetupsResultRow
  {
    #region design-time
    #region attributes

    /// <summary>NozzleTypeIdentity</summary>
    [DataMemberAttribute]
    public Identity NozzleTypeIdentity { get; set;}


    /// <summary>SetupIdentity</summary>
    [DataMemberAttribute]
    public Identity SetupIdentity { get; set;}


    #endregion


    #region debug

    /// <summary>To string.</summary>
    /// <returns>String</returns>
    public override string ToString()
    {
      StringBuilder valueBuilder = new StringBuilder();
      // Should an append throw, the exception is discarded and the partial text is returned, so a
      // failing append does not propagate out of ToString.
      try
      {
        // Output follows declaration order, with the nozzle type first and then the setup, each
        // ending with a comma.
        valueBuilder.AppendFormatSafe("NozzleTypeIdentity: '{0}',", NozzleTypeIdentity);
        valueBuilder.AppendFormatSafe("SetupIdentity: '{0}',", SetupIdentity);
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
