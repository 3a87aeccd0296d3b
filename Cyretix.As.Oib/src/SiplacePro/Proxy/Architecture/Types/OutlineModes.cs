/*
 * Outline drawing modes: None (0), then point, rectangle, polygon, zoom, resizing and repeat
 * shapes.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types
{
    public enum OutlineModes
	{
		None,
		Point,
		Rectangle,
		Polygon,
		RectangleBallGridArray,
		BoxZoom,
		Resizing,
		RepeatRectangle
	}
}
