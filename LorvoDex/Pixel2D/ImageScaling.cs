/*
 * Declares the image scaling modes: none, stretch, zoom, tile, and tile with zoom.
 */
namespace LorvoDex.Pixel2D
{
	public enum ImageScaling
	{
		None, 
		Stretch,
		Zoom,
		Tile,
		Tile_Zoom
	}
}
