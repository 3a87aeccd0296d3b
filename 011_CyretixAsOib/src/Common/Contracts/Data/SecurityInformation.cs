/*
 * Carries, as a WCF data contract, one default user name and a list of user names, both serialized
 * as data members with no checks on their values.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Cyretix.As.Oib.Common.Contracts.Data
{
  [DataContract(Namespace = "http://www.placement-line.example/OIB/2008/05/Common/Contracts/Data")]
  public class SecurityInformation
  {
    #region Properties

    [DataMember]
    public string DefaultUser
    {
      get;
      set;
    }

    [DataMember]
    public List<string> Users
    {
      get;
      set;
    }

    #endregion
  }
}
