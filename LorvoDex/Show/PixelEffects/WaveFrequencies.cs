using System;

namespace LorvoDex.Show.PixelEffects
{
    /// <summary>
    /// Spectrum of the audio around a point of the show, for the graphic equaliser: an FFT over
    /// 1024 samples (Hann window) from the given time, grouped into bars on a logarithmic scale.
    /// </summary>
    public class WaveFrequencies
    {
        const int FftSize = 1024;
        private double[] magnitudes = new double[FftSize / 2];
        private int sampleRate = 44100;

        /// <summary>
        /// Takes the samples (16-bit range) starting at ms; past the end of the data all bars drop
        /// to zero.
        /// </summary>
        public void PrepareMagnitudeData(int[] data, int ms, int sampleRate)
        {
            this.sampleRate = sampleRate > 0 ? sampleRate : 44100;
            double[] re = new double[FftSize];
            double[] im = new double[FftSize];
            long start = (long)ms * this.sampleRate / 1000;
            for (int i = 0; i < FftSize; i++)
            {
                long idx = start + i;
                double s = (data != null && idx >= 0 && idx < data.Length) ? data[idx] / 32768.0 : 0;
                re[i] = s * (0.5 - 0.5 * Math.Cos(2 * Math.PI * i / (FftSize - 1)));
            }
            Fft(re, im);
            for (int i = 0; i < FftSize / 2; i++)
                magnitudes[i] = Math.Sqrt(re[i] * re[i] + im[i] * im[i]) * 2 / FftSize;
        }

        /// <summary>
        /// One value from 0 to 100 per bar, bars from 20 Hz to half the sample rate (at most
        /// 16 kHz) spaced logarithmically; 100 is 0 dB, 0 is -60 dB.
        /// </summary>
        public float[] GetSpectrumAnalyserData(int bars)
        {
            float[] result = new float[bars];
            if (bars <= 0) return result;
            double binHz = (double)sampleRate / FftSize;
            double fLow = 20, fHigh = Math.Min(16000, sampleRate / 2.0);
            for (int b = 0; b < bars; b++)
            {
                double f0 = fLow * Math.Pow(fHigh / fLow, (double)b / bars);
                double f1 = fLow * Math.Pow(fHigh / fLow, (double)(b + 1) / bars);
                int i0 = Math.Max(1, (int)(f0 / binHz));
                int i1 = Math.Min(magnitudes.Length - 1, Math.Max(i0, (int)(f1 / binHz)));
                double peak = 0;
                for (int i = i0; i <= i1; i++)
                    peak = Math.Max(peak, magnitudes[i]);
                double db = peak > 0 ? 20 * Math.Log10(peak) : -60;
                result[b] = (float)Math.Max(0, Math.Min(100, (db + 60) * 100 / 60));
            }
            return result;
        }

        /// <summary>
        /// In-place radix-2 FFT; the length must be a power of two.
        /// </summary>
        private static void Fft(double[] re, double[] im)
        {
            int n = re.Length;
            for (int i = 1, j = 0; i < n; i++)
            {
                int bit = n >> 1;
                for (; (j & bit) != 0; bit >>= 1) j ^= bit;
                j ^= bit;
                if (i < j)
                {
                    double t = re[i]; re[i] = re[j]; re[j] = t;
                    t = im[i]; im[i] = im[j]; im[j] = t;
                }
            }
            for (int len = 2; len <= n; len <<= 1)
            {
                double ang = -2 * Math.PI / len;
                double wr = Math.Cos(ang), wi = Math.Sin(ang);
                for (int i = 0; i < n; i += len)
                {
                    double cr = 1, ci = 0;
                    for (int k = 0; k < len / 2; k++)
                    {
                        int a = i + k, c = i + k + len / 2;
                        double xr = re[c] * cr - im[c] * ci, xi = re[c] * ci + im[c] * cr;
                        re[c] = re[a] - xr; im[c] = im[a] - xi;
                        re[a] += xr; im[a] += xi;
                        double nr = cr * wr - ci * wi;
                        ci = cr * wi + ci * wr;
                        cr = nr;
                    }
                }
            }
        }
    }
}
