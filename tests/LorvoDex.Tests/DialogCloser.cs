using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;

namespace LorvoDex.Tests
{
    /// <summary>
    /// Closes the modal dialogs (message boxes, licence warnings) that the code under test opens
    /// while it is in scope, and records their titles. Needs a display (xvfb-run).
    /// </summary>
    sealed class DialogCloser : IDisposable
    {
        private readonly List<string> titles = new List<string>();
        private readonly HashSet<Form> known = new HashSet<Form>();
        private readonly Thread thread;
        private volatile bool stop;

        public DialogCloser()
        {
            foreach (Form f in Application.OpenForms)
                known.Add(f);
            thread = new Thread(Run) { IsBackground = true };
            thread.Start();
        }

        public List<string> Titles
        {
            get { lock (titles) return new List<string>(titles); }
        }

        private void Run()
        {
            while (!stop)
            {
                Thread.Sleep(50);
                List<Form> open = new List<Form>();
                try
                {
                    foreach (Form f in Application.OpenForms)
                        open.Add(f);
                }
                catch (InvalidOperationException) { continue; }
                foreach (Form f in open)
                {
                    if (known.Contains(f) || !f.IsHandleCreated || !f.Visible)
                        continue;
                    known.Add(f);
                    try
                    {
                        f.BeginInvoke((MethodInvoker)delegate
                        {
                            lock (titles) titles.Add(f.Text);
                            f.Close();
                        });
                    }
                    catch (Exception) { known.Remove(f); }
                }
            }
        }

        public void Dispose()
        {
            // let a close that is on its way land before the titles are read
            Thread.Sleep(100);
            stop = true;
            thread.Join();
        }
    }
}
