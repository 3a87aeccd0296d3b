/*
 * Describes one row of the nozzle changer query: a nozzle type identity, a flag telling whether
 * that nozzle is fixed, and the setup identity. The two identities start null and NozzleIsFixed
 * starts false, since nothing assigns them before code or the serializer does.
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

  /// <summary>Type: 'QueryForNozzlesInNozzleChangersOfSetupsResultRow', Namespace: 'http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Objects/CommonQueries/'</summary>
  [DataContractAttribute(Name = "QueryForNozzlesInNozzleChangersOfSetupsResultRow", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Objects/CommonQueries/")]
  public class QueryForNozzlesInNozzleChangersOfSetupsResultRow
  {
    #region design-time
    #region attributes

    /// <summary>NozzleTypeIdentity</summary>
    [DataMemberAttribute]
    public Identity NozzleTypeIdentity { get; set;}


    /// <summary>NozzleIsFixed</summary>
    [DataMemberAttribute]
    public Boolean NozzleIsFixed { get; set;}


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
      // A failing append is swallowed, and the fields already appended are returned.
      try
      {
        valueBuilder.AppendFormatSafe("NozzleTypeIdentity: '{0}',", NozzleTypeIdentity);
        // NozzleIsFixed is a value type and can never be null, unlike the identities around it.
        valueBuilder.AppendFormatSafe("NozzleIsFixed: '{0}',", NozzleIsFixed);
        // Fields come out in declaration order, and each template ends with a comma, the last one
        // too.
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
