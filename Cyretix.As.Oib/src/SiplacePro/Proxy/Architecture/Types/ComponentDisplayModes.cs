/*
 * Drawing modes for components; Normal, value 0, is the default.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types
{
    public enum ComponentDisplayModes
	{
	    Normal,
		EmphasizePolarized,
		SolidWhite,
		SimpleCircles,
		Precedences,
		SemiTransparent
	}
}
