/*
 * Where a change comes from: Object, Identity or Folder, numbered 0 to 2.
 */
using System;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects
{
    public enum ChangeSource
	{
		Object,
		Identity,
		Folder,
	}
}
