/*
 * Holder pairing a controller index and channel number with a list of pixels; the constructor
 * stores the given list reference itself.
 */
using LorvoDex.Show;
using System;
using System.Collections.Generic;

namespace LorvoDex.Pixel2D {
    internal class UndoManualRewireData {
        internal UndoManualRewireData(Int32 ctrlIdx, Int32 channel, List<LorvoDex.Show.Pixel> pixels) {
            this.ctrlIdx = ctrlIdx;
            this.channel = channel;
            this.pixels = pixels;
        }
        public int ctrlIdx;
        public int channel;
        public List<Pixel> pixels;
    }
}
