/*
 * Life-cycle states of a revision: Undefined (0), then development, in process, released and
 * obsolete.
 */
using System;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects
{
    public enum RevisionState
	{
		Undefined,
		Development,
		InProcess,
		Released,
		Obsolete
	}
}
