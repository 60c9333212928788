/*
 * Draws a stretch of audio samples as a strip that can scroll sideways. It shows either a min/max
 * waveform for each pixel column or a curve of per-pixel counts in one of three frequency bands.
 * Init sizes the panel, then SampleVolumeData splits the sample range into one block per pixel
 * column and fills the min, max and band arrays, calling GetFrequencyData for each block. OnPaint
 * then reads those arrays, msPerPixel and the band maxima to draw. A right-click menu switches
 * GraphType and repaints, and ScrollWave moves the panel without resampling.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;

namespace LorvoDex.Wave
{
    public partial class WavePanel:Panel
    {
        public int WaveAverage { get; private set; }
        /// <summary>
        /// Header width passed to Init; ScrollWave adds it back, so scroll position 0 puts the
        /// panel just right of the header.
        /// </summary>
        private int leftOffset= 0;
        private int[] waveMin;
        private int[] waveMax;
        private int[] waveHighFreq;
        private int[] waveMedFreq;
        private int[] waveLowFreq;
        /// <summary>
        /// Spacing of the gray vertical grid lines in milliseconds, replaced by Init.
        /// </summary>
        private float gridMs= 500;
        /// <summary>
        /// Largest per-pixel count in each frequency band, used by OnPaint to scale that band's
        /// curve to the panel height.
        /// </summary>
        private int MaxHigh = 0;
        private int MaxMed = 0;
        private int MaxLow = 0;
        /// <summary>
        /// Milliseconds of audio covered by one pixel column, set by SampleVolumeData and used by
        /// OnPaint to place grid lines.
        /// </summary>
        double msPerPixel = 0;
        public WaveGraphType GraphType { get; set; }
        public bool Initialised { get; private set; }

        public WavePanel()
        {
            // NONE matches no switch case in OnPaint, so only grid lines are drawn until a type is
            // chosen.
            GraphType = WaveGraphType.NONE;
            // All painting is done in OnPaint with double buffering, so repeated Invalidate calls
            // don't flicker.
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.DoubleBuffer, true);
            InitializeComponent();
            this.SizeChanged += WavePanel_SizeChanged;
            this.MouseUp += WavePanel_MouseUp;
        }

        void WavePanel_SizeChanged(object sender, EventArgs e)
        {
            Invalidate();
        }

        /// <summary>
        /// Width must be set before sampling, because SampleVolumeData sizes its arrays and derives
        /// msPerPixel from this.Width.
        /// </summary>
        public void Init(int headerSize,int width,float startMs,float durationMs,int[] waveFormData,int sampleRate,float gridMs)
        {
           this.gridMs=gridMs;
            leftOffset = headerSize;
            this.Left = leftOffset;
            this.Width = width - headerSize;
            SampleVolumeData(waveFormData,sampleRate, startMs, durationMs);
            Initialised = true;
            Invalidate();
        }

        public void ScrollWave(int scrollPosition)
        {
            // Moving Left shifts the whole strip without redrawing data; a scroll of 300 with a
            // 100 pixel header gives Left -200.
            this.Left = -scrollPosition + leftOffset;
        }

        protected override CreateParams CreateParams
        {
            get
            {
                var parms = base.CreateParams;
                // Adds an extended window style bit when the native window handle is created.
                parms.ExStyle |= 0x20;
                return parms;
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            // Nothing is drawn until sampling has produced non-empty min and max arrays of equal
            // length.
            if (waveMin == null || waveMax == null || waveMin.Length != waveMax.Length || waveMin.Length == 0) return;
     
            Rectangle drawBounds = new Rectangle(0, 0, Width - 1, Height - 1);
            Color bg = Parent.BackColor;
            int halfWave = (int)Math.Round(Height / 2.0);
            // Maps the largest deviation of waveMax from WaveAverage onto half the drawable
            // height; with Height 101 and a peak deviation of 1000 this is 50 / 1000 = 0.05 pixels
            // per unit.
            double scale = (Math.Floor(drawBounds.Height / 2.0) / waveMax.Max(i => Math.Abs(i - WaveAverage)));
            int currentDrawPos = 0;
            int currentDrawPos2 = 0; 
            int prevDrawPos2 = -1; 
            // Starting one column left of the clip means a grid boundary that falls on the first
            // clip column is still caught. With msPerPixel 5 and gridMs 500, columns 100, 200 and
            // so on get a gray line instead of wave data.
            double baseMs = msPerPixel * (e.ClipRectangle.Left-1); 
            int lastMsBlock = (int)(baseMs / gridMs); 
            for (int i = e.ClipRectangle.Left; i <= e.ClipRectangle.Right; i++)
            {
                if (i < waveMin.Length)
                {
                    double ms = msPerPixel * i;
                    int msBlock = (int)(ms / gridMs);
                    if (msBlock > lastMsBlock)
                    {
                        e.Graphics.DrawLine(Pens.Gray, new Point(i, 0), new Point(i, Height));
                        lastMsBlock = msBlock;
                    }
                    else
                    {
                        switch(GraphType)
                        {
                            case WaveGraphType.SOLID:
                            case WaveGraphType.VOLUME:
                                // Each column is a vertical line from min to max around the
                                // centre; when both ends round to the same row nothing is drawn.
                                currentDrawPos = halfWave + (int)Math.Round(((waveMin[i] - WaveAverage) * scale));
                                currentDrawPos2 = halfWave + (int)Math.Round(((waveMax[i] - WaveAverage) * scale));
                                if (currentDrawPos != currentDrawPos2)
                                    e.Graphics.DrawLine(Pens.Lime, new Point(i, currentDrawPos), new Point(i, currentDrawPos2));
                                break;
                            case WaveGraphType.LOW_FREQ:
                                // Scales so the band maximum nearly reaches the top: y = Height -
                                // count * scale, and a zero count sits on the bottom edge. A
                                // segment is drawn only when the new point is below the top edge
                                // and a previous point exists; prevDrawPos2 starts at -1, so the
                                // first painted column only seeds it.
                                float lowV = (float)(Height - 2) / MaxLow;
                                currentDrawPos2 = (Height - (int)(waveLowFreq[i] * lowV));
                                if (currentDrawPos2>0 && prevDrawPos2 >= 0)
                                    e.Graphics.DrawLine(Pens.Cyan, new Point(i - 1, prevDrawPos2), new Point(i, currentDrawPos2));
                                break;
                            case WaveGraphType.MED_FREQ:
                                float scaleV = (float)(Height-2) / MaxMed;
                                currentDrawPos2 = (Height - (int)(waveMedFreq[i] * scaleV));
                                if (currentDrawPos2 > 0 && prevDrawPos2 >= 0)
                                    e.Graphics.DrawLine(Pens.Orange, new Point(i - 1, prevDrawPos2), new Point(i, currentDrawPos2));
                                break;
                            case WaveGraphType.HIGH_FREQ:
                                float scaleVh = (float)(Height-2) / MaxHigh;
                                currentDrawPos2 = (Height-(int)(waveHighFreq[i] * scaleVh));
                                if (currentDrawPos2 > 0 && prevDrawPos2 >= 0)
                                    e.Graphics.DrawLine(Pens.Yellow, new Point(i - 1, prevDrawPos2), new Point(i, currentDrawPos2));
                                break;
                        }
                        // Grid columns skip this assignment, so the segment after a grid line
                        // starts from the last data column's value.
                        prevDrawPos2 = currentDrawPos2;
                    } 
                }
            }
            base.OnPaint(e);
        }


        private void SampleVolumeData(int[] waveFormData,  int srcSampleRate, float sampleStartMs, float sampleDurationMs)
        {
            // Converts times to sample indices; start 1000 ms at 44100 Hz is sample 44100, and
            // 2000 ms over 400 pixels gives msPerPixel 5 and blockSize 220.5 samples.
            int sampleStart = (int)((sampleStartMs / 1000.0f) * srcSampleRate);
           
            msPerPixel = sampleDurationMs / this.Width;
            double blockSize = (msPerPixel * srcSampleRate)/1000.0;
            waveMin = new int[Width];
            waveMax = new int[Width];
            waveHighFreq = new int[Width];
            waveMedFreq = new int[Width];
            waveLowFreq = new int[Width];

            int iBlockSize = (int)Math.Ceiling(blockSize);
            int waveFormIndex  = sampleStart;
            // If a block rounds up to one sample, all arrays stay zeroed.
            if (iBlockSize == 1) return;


            for (int block = 0; block < Width; block++)
            {
                // Block ends come from the fractional blockSize so rounding doesn't build up, and
                // they are clamped to the data length. In the example, block 0 ends at 44320 and
                // block 1 at 44541.
                double nextBlockSize = (sampleStart + ((blockSize) * (block+1)));
                if (nextBlockSize > waveFormData.Length) nextBlockSize = waveFormData.Length;
                int nextSampleStart = (int)nextBlockSize;
                int blockMsSize = nextSampleStart - waveFormIndex;
                // Blocks past the end of the data have no samples and keep zero values.
                if (blockMsSize>0)
                {  
                    int[] dest = new int[blockMsSize];
                    Array.Copy(waveFormData, waveFormIndex, dest, 0, blockMsSize);
                    waveMin[block] = dest.Min();
                    waveMax[block] = dest.Max();
                    GetFrequencyData(dest,block);
                    
                }
                else
                {
                    waveMin[block] = 0;
                    waveMax[block] = 0;
                }

                // The next block resumes one sample past this block's end, so blocks 0 and 1 above
                // each hold 220 samples.
                waveFormIndex = nextSampleStart+1;              
            }
            MaxHigh = waveHighFreq.Max();
            MaxMed = waveMedFreq.Max();
            MaxLow = waveLowFreq.Max();
        }

        /// <summary>
        /// Counts turning points (local peaks or troughs) among samples above 30 and sorts the gap
        /// between consecutive ones into a band: under 10 samples is high, 10 to 14 medium, 15 or
        /// more low. The first and last samples are never tested because a turning point needs
        /// neighbours on both sides.
        /// </summary>
        private void GetFrequencyData(int[] values,int pixel)
        {
            int prev = 0;
            for (int i = 1; i < values.Length-1; i++)
            {
                // A sample at or below 30 resets prev, so after each quiet stretch a new chain of
                // turning points begins.
                if (values[i]>30)
                {
                    if((values[i-1]<=values[i] && values[i]>values[i+1]) || values[i - 1] >= values[i] && values[i]<values[i + 1])
                    {
                        // The first turning point of a chain only records its position; gaps are
                        // counted from the second one on.
                        if(prev>0)
                        {
                            int gap = (i - prev);
                            if(gap<10)
                                waveHighFreq[pixel]++;
                            else if(gap<15)
                                waveMedFreq[pixel]++;
                            else
                                waveLowFreq[pixel]++;
                        }
                        prev = i;
                    }
                }
                else
                    prev = 0;
            }
        }

        private void menu_Click(object sender, EventArgs e)
        {
            // Items are matched by reference; SOLID has no menu entry and can only be set through
            // GraphType.
            if (sender == tsmVolume)
                GraphType = WaveGraphType.VOLUME;
            else if (sender == tsmHigh)
                GraphType = WaveGraphType.HIGH_FREQ;
            else if (sender == tsmMedium)
                GraphType = WaveGraphType.MED_FREQ;
            else if (sender == tsmLow)
                GraphType = WaveGraphType.LOW_FREQ;
            this.Invalidate();
        }

        private void WavePanel_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                // Check marks are refreshed from GraphType each time, so they stay correct when it
                // was set in code. The menu then opens at the cursor's screen position.
                tsmHigh.Checked = GraphType == WaveGraphType.HIGH_FREQ;
                tsmMedium.Checked = GraphType == WaveGraphType.MED_FREQ;
                tsmLow.Checked = GraphType == WaveGraphType.LOW_FREQ;
                tsmVolume.Checked = GraphType == WaveGraphType.VOLUME;
                contextMenuStrip1.Show(MousePosition);
            }
        }
    }
}
