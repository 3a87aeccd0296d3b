/*
 * Drawing modes for a board: Normal (0), then solid, transparent, four precedence views and two 2D
 * support-pin views.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types
{
    public enum BoardDisplayModes
    {
	    Normal,
	    SolidBlack, 
	    Transparent, 
	    Precedences, 
	    PrecedencesAll, 
	    PrecedencesAdd,
	    PrecedencesFinish,
        SupportPins2D,
        SupportPins2DRecipe,
	}
}
