/*
 * Carries the details of a list change event: the parent version read before the change, plus
 * either a CMVariant item or two integers. Value1 and Value2 stay -1 unless the three-argument
 * constructor sets them, and Item stays null unless the item constructor is used.
 */
using System;
using Cyretix.As.Oib.ConfigurationManager.Contracts.Data.Notifications;

namespace Cyretix.As.Oib.ConfigurationManager.Proxy.Architecture.Collections
{
  [Serializable]
  public class ListChangeArgs
  {
    public ListChangeArgs(int nOldVersion)
    {
      OldVersion = nOldVersion;
    }

    public ListChangeArgs(CMVariant item, int nOldVersion)
    {
      Item = item;
      OldVersion = nOldVersion;
    }

    public ListChangeArgs(int nValue1, int nValue2, int nOldVersion)
    {
      Value1 = nValue1;
      Value2 = nValue2;
      OldVersion = nOldVersion;
    }

    public CMVariant Item { get; }

    public int Value1 { get; } = -1;

    public int Value2 { get; } = -1;

    public int OldVersion { get; }
  }
}
