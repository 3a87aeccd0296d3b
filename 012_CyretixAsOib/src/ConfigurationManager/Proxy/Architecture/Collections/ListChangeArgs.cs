/*
 * Immutable event data for list changes: either an item or a pair of integer values, plus the
 * parent's version from before the change.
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
		/// <summary>
		/// Both values stay -1 unless the two-integer constructor is used.
		/// </summary>
		public int Value1 { get; } = -1;
		public int Value2 { get; } = -1;
		public int OldVersion { get; }
    }
}
