/*
 * Keeps a local clock corrected by an offset so that it can follow a remote clock, and estimates
 * that offset from timestamped messages. MessageLatency turns a sender's
 * milliseconds-past-midnight stamp and an arrival time into a latency; callers pass such latencies
 * to AddSample with the source and arrival times, and it returns true until a batch of samples
 * yields a correction. SetClock stores the offset that Now and MillisecondsPastMidnight then add
 * to DateTime.Now. The sample list is shared across AddSample calls and is cleared only after a
 * correction.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Lorvodex.AudioStream
{
    public class MasterClock
    {
        /// <summary>
        /// Starts at zero, so Now equals DateTime.Now until SetClock runs; it is public, so callers
        /// can also set it directly.
        /// </summary>
        public TimeSpan adjustment;

        public uint MillisecondsPastMidnight
        {
            get
            {
                DateTime adjustedTime = DateTime.Now;
                adjustedTime = adjustedTime.Add(this.adjustment);

                // Truncates to a whole millisecond in 0..86,399,999, the form the handlers put in
                // message timestamps.
                return (uint)adjustedTime.TimeOfDay.TotalMilliseconds;
            }
        }

        public DateTime Now
        {
            get
            {
                return DateTime.Now.Add(adjustment);

            }
        }


        List<LatencySample> samples = new List<LatencySample>();

        internal double MessageLatency(uint sourceTimestamp, DateTime dateTimeReceived)
        {
            double arrivedTimestamp =  dateTimeReceived.TimeOfDay.TotalMilliseconds;

            // The stamp counts as the same day unless it is more than an hour ahead of arrival, so
            // a stamp up to an hour ahead gives a negative latency. Example: stamp 1,000 and
            // arrival 1,500.4 ms give 1,500 - 1,000 = 500.
            if ((sourceTimestamp <= arrivedTimestamp) || ((sourceTimestamp - arrivedTimestamp) < (3600 * 1000)))
            {
                // Within the Same day
                return (Math.Round(arrivedTimestamp) - sourceTimestamp); // Millisecond
            }
            else
            {
                // arrived next day

                DateTime sourceTime = dateTimeReceived.Date.AddDays(-1);
                // Example: stamp 86,000,000 with arrival at 200,000 ms past midnight; the stamp is
                // placed on the previous day, so the result is 400,000 + 200,000 = 600,000 ms.
                sourceTime = sourceTime.AddMilliseconds(sourceTimestamp); // convert to DateTime

                return (dateTimeReceived - sourceTime).TotalMilliseconds;

            }
        }

        internal void SetClock(DateTime serverDateTime)
        {
            // The offset is the gap between the given time and uncorrected local time, replacing
            // any earlier offset.
            this.adjustment = serverDateTime - DateTime.Now;
        }

        /// <summary>
        /// Returns false only when a new offset was applied.
        /// </summary>
        internal bool AddSample(DateTime source, DateTime arrived, double latency)
        {
            samples.Add(new LatencySample(source,arrived,latency));
            //
            // wait until we have 10 samples before attempting to choose the best
            //
            if (samples.Count < 10)
            {
                return true;
            }
           
            //
            // calculate each sample's distance from the mean (average) and exclude samples that are more than one stdev
            //
            double[] latencies = samples.Select(x => x.latency).ToArray();
            double stdDev = CalculateStandardDeviation(latencies);
            double mean = latencies.Sum() / latencies.Count();

            List<LatencySample> bestSamples = samples
                .Where(x => (x.latency >= mean - stdDev) && (x.latency <= mean + stdDev))
                .ToList();

            // When too few samples survive, the list is kept, so the next call reconsiders all of
            // them plus the new one.
            if (bestSamples.Count < 4)
            {
                //
                // not enough samples (unlikely)
                //
                return true;
            }

            bestSamples = bestSamples.OrderBy(x => x.latency).ToList();
            
            //
            // and then grab the sample closest to the mean (average)
            //
            double bestMean = bestSamples.Sum(x => x.latency) / bestSamples.Count();
            var bestSample = bestSamples
                .Select(n => new
                {
                    n,
                    distance = Math.Abs(n.latency - bestMean)
                })
                .OrderBy(p => p.distance)
                .First().n;

            //
            // calculate our new clock offset
            //
            double latencyCorrection = bestSample.latency;
            // A positive latency is halved before being added; zero or negative ones are added
            // unchanged.
            if (latencyCorrection > 0)
            {
                latencyCorrection /= 2;
            }

            // Projects the sample's source time forward by the local time elapsed since it
            // arrived; this.Now already includes the current offset, so the new offset builds on
            // it.
            DateTime newTime = bestSample.TimeAtSource + (this.Now - bestSample.TimeArrivedAtDestination);
            newTime = newTime.AddMilliseconds(latencyCorrection);
            SetClock(newTime);
            samples.Clear();
            return false;
        }

        public double CalculateStandardDeviation(double[] values)
        {
            double mean = values.Sum() / values.Count();
            // Sample standard deviation, dividing by n - 1; AddSample only calls it with 10 or
            // more values.
            return Math.Sqrt(values.Select(value => ((value - mean) * (value - mean))).Sum() / (values.Count() - 1));
        }
    }

    /// <summary>
    /// One measurement: the sender's time, the local arrival time, and the latency derived for it.
    /// </summary>
    class LatencySample
    {
        internal double latency;

        internal LatencySample (DateTime source, DateTime arrived, double latency)
        {
            TimeAtSource = source;
            TimeArrivedAtDestination = arrived;
            this.latency = latency;
        }

        internal DateTime TimeAtSource { get; set; }

        internal DateTime TimeArrivedAtDestination { get; set; }
    }

    
}
