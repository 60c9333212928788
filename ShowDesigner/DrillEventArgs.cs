/*
 * Groups a MyGrid source, a row name and an IGridDisplay into one value.
 */
using LorvoDex.Generic;

namespace LorvoDex.Designer
{
    public struct DrillEventArgs
    {
        public MyGrid source;
        public string rowName;
        public IGridDisplay gridDisplay;
    }
}
