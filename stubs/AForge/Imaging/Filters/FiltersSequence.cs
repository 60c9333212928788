// Stand-in for AForge AForge.Imaging.Filters.FiltersSequence (not served by any registry): applies its filters in order; the source image is left as it is.
using System;
using System.Collections.ObjectModel;
using System.Drawing;

namespace AForge.Imaging.Filters
{
    public class FiltersSequence : Collection<IFilter>, IFilter
    {
        public Bitmap Apply(Bitmap image)
        {
            if (Count == 0)
                throw new ApplicationException("No filters in the sequence.");
            Bitmap result = image;
            foreach (IFilter filter in this)
            {
                Bitmap next = filter.Apply(result);
                if (result != image)
                    result.Dispose();
                result = next;
            }
            return result;
        }
    }
}
