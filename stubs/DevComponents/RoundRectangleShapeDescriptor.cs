// Stand-in for DevComponents DevComponents.DotNetBar.RoundRectangleShapeDescriptor (UI library not served by any registry): rounded button shape (look only).
namespace DevComponents.DotNetBar
{
    public class RoundRectangleShapeDescriptor
    {
        public RoundRectangleShapeDescriptor()
        {
        }

        public RoundRectangleShapeDescriptor(int cornerSize)
        {
            CornerSize = cornerSize;
        }

        public int CornerSize { get; set; }
    }
}
