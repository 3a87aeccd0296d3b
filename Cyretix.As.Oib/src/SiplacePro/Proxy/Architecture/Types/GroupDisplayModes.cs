/*
 * Group display choice; Both, the first member, is the default value 0.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types
{
    public enum GroupDisplayModes
	{
	    Both,
	    ICOS,
	    SIPLACEVision
	}
}
