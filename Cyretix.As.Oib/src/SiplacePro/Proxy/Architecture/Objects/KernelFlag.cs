/*
 * Kernel flag option; Undefined is pinned to 0, so a default value reads as undefined, and Silent
 * is 1.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects
{
    public enum KernelFlag
    {
	    Undefined = 0,
		Silent,
	}
}
