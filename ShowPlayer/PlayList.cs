/*
 * Holds an ordered list of show file names, used either as a looping playlist through GetNext or
 * as a first-in first-out queue through Push and Pop. Every method after the constructors runs
 * under a lock on syncRoot. Exceptions inside them are caught, so callers get null, 0 or -1 rather
 * than an exception.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace ShowPlayer
{
    public class PlayList
    {
        /// <summary>
        /// One generator shared by every playlist.
        /// </summary>
        private static Random rng = new Random();

        List<string> filenames = new List<string>();

        private readonly object syncRoot = new object();

        /// <summary>
        /// Position of the last file returned by GetNext. -1 means none yet, so the next call
        /// returns the first file.
        /// </summary>
        int idx = -1;

        /// <summary>
        /// Keeps the caller's list itself, not a copy, so Shuffle, Push and Pop change that same
        /// list.
        /// </summary>
        public PlayList(List<string> filenames)
        {
            this.filenames = filenames;
            this.idx = -1;
        }

        public PlayList()
        {
            this.filenames = new List<string>();
            this.idx = -1;
        }

        /// <summary>
        /// Returns files in order and wraps to the first after the last: with three files, calls
        /// return indexes 0, 1, 2, 0. After UpdateFiles with a shorter list, an index past the end
        /// also wraps, e.g. idx 4 with two files becomes 5 and then 0. Returns null for a null or
        /// empty list.
        /// </summary>
        public string GetNext()
        {
            try
            {
                lock (this.syncRoot)
                {
                    if (filenames == null || filenames.Count == 0)
                    {
                        return null;
                    }
                    if (idx >= 0)
                    {
                        idx++;
                        if (idx < (this.filenames.Count()))
                        {
                        }
                        else
                        {
                            idx = 0;
                        }
                    }
                    else
                    {
                        idx = 0;
                    }
                    return this.filenames[idx];
                }
            }
            catch (Exception exp)
            {
                return null;
            }
        }

        public void Reset()
        {
            try
            {
                lock (this.syncRoot)
                {
                    idx = -1;
                }
            }
            catch (Exception exp)
            {
            }
        }

        public void UpdateFiles(List<String> newfiles)
        {
            try
            {
                lock (this.syncRoot)
                {
                    this.filenames = newfiles;
                }
            }
            catch (Exception exp)
            {
            }
        }

        /// <summary>
        /// Adds a name unless it is already present. Returns 0 for a duplicate and the new count on
        /// success, where 1 means it is the only entry and comes out of Pop first. Returns -1 if
        /// adding throws, such as on a null list.
        /// </summary>
        public int Push(String filename)
        {
            try
            {
                lock (this.syncRoot)
                {
                    if(this.filenames.Contains(filename))
                    {
                        return 0;
                    }

                    this.filenames.Add(filename);
                    return filenames.Count;
                }
            }
            catch (Exception exp)
            {
                return -1;
            }
        }

        /// <summary>
        /// Takes from the front, so Push and Pop form a first-in first-out queue; returns null when
        /// empty.
        /// </summary>
        public String Pop()
        {
            try
            {
                lock (this.syncRoot)
                {
                    if (filenames == null || filenames.Count == 0)
                    {
                        return null;
                    }
                    String fname = filenames[0];
                    this.filenames.RemoveAt(0);
                    return fname;
                }
            }
            catch (Exception exp)
            {
            }
            return null;
        }

        public int Length()
        {
            try
            {
                lock (this.syncRoot)
                {
                    if (this.filenames == null || this.filenames.Count == 0)
                    {
                        return 0;
                    }
                    return this.filenames.Count();
                }
            }
            catch (Exception exp)
            {
            }
            return 0;
        }

        /// <summary>
        /// Fisher–Yates shuffle in place: working from the end, each position n swaps with a random
        /// position from 0 to n. idx is kept, so GetNext continues from the same index in the new
        /// order.
        /// </summary>
        public void Shuffle()
        {
            try
            {
                lock (syncRoot)
                {
                    int n = filenames.Count;
                    while (n > 1)
                    {
                        n--;
                        int k = rng.Next(n + 1);
                        var value = filenames[k];
                        filenames[k] = filenames[n];
                        filenames[n] = value;
                    }
                }
            }
            catch (Exception exp)
            {
            }
        }
    }
}
