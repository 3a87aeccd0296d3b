/*
 * Category of a change: object or folder content, or either one's security.
 */
using System;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects
{
    public enum ChangeType
	{
		Object,
		Folder,
		ObjectSecurity,
		FolderSecurity,
	}
}
