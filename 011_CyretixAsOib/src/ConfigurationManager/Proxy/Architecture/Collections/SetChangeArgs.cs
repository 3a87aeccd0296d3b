/*
 * Carries the data for set change events: the parent's version before the change and, for add and
 * remove, the affected object.
 */
using System;
using Cyretix.As.Oib.ConfigurationManager.Proxy.Business.Objects;

namespace Cyretix.As.Oib.ConfigurationManager.Proxy.Architecture.Collections
{
	[Serializable]
	public class SetChangeArgs
	{
		public SetChangeArgs( int nOldVersion )
		{
			OldVersion = nOldVersion;
		}

		public SetChangeArgs( object obj, int nOldVersion )
		{
			Object = obj;
			OldVersion = nOldVersion;
		}

		public object Object { get; }

		public int OldVersion { get; }

	}
}
