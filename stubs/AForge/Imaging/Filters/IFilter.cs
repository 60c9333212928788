// Stand-in for AForge AForge.Imaging.Filters.IFilter (not served by any registry): a filter that makes a new image from a source image.
using System.Drawing;

namespace AForge.Imaging.Filters
{
    public interface IFilter
    {
        Bitmap Apply(Bitmap image);
    }
}
