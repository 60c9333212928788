using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace LorvoDex.Tests
{
    /// <summary>
    /// Plays the user's part in the dialogs the code under test opens: each step waits until a
    /// shown form of its type (and, if given, its condition) is there and then acts on it on the
    /// form's own thread, so modal dialogs opened by earlier steps are answered in turn. After the
    /// time limit every open form is closed, so a test that goes wrong ends instead of hanging.
    /// Needs a display (xvfb-run).
    /// </summary>
    sealed class FormScript : IDisposable
    {
        private class Step
        {
            public Type FormType;
            public string Title;
            public Func<Form, bool> Ready;
            public Action<Form> Act;
        }

        private readonly Queue<Step> steps = new Queue<Step>();
        private readonly List<Exception> errors = new List<Exception>();
        private readonly Thread thread;
        private readonly DateTime deadline;
        private volatile bool stop;
        private volatile bool pending;

        public FormScript(int timeoutSeconds = 30)
        {
            deadline = DateTime.Now.AddSeconds(timeoutSeconds);
            thread = new Thread(Run) { IsBackground = true };
            thread.Start();
        }

        public FormScript On<T>(Action<T> act, Func<T, bool> ready = null) where T : Form
        {
            lock (steps)
                steps.Enqueue(new Step { FormType = typeof(T), Act = f => act((T)f), Ready = ready == null ? null : (Func<Form, bool>)(f => ready((T)f)) });
            return this;
        }

        /// <summary>
        /// A message box (or any form) found by its title.
        /// </summary>
        public FormScript OnTitle(string title, Action<Form> act)
        {
            lock (steps)
                steps.Enqueue(new Step { FormType = typeof(Form), Title = title, Act = act });
            return this;
        }

        /// <summary>
        /// Answers a message box by the text of one of its buttons.
        /// </summary>
        public FormScript Answer(string title, string button)
        {
            return OnTitle(title, f => Find<Button>(f, b => b.Text.Replace("&", "") == button).PerformClick());
        }

        public bool Finished
        {
            get { lock (steps) return steps.Count == 0; }
        }

        private void Run()
        {
            while (!stop)
            {
                Thread.Sleep(40);
                if (DateTime.Now > deadline)
                {
                    lock (errors) lock (steps) errors.Add(new TimeoutException("script not finished, " + steps.Count + " step(s) left" + (steps.Count > 0 ? ", next: " + (steps.Peek().Title ?? steps.Peek().FormType.Name) : "")));
                    CloseAll();
                    return;
                }
                if (pending)
                    continue;
                Step step;
                lock (steps)
                {
                    if (steps.Count == 0)
                        continue;
                    step = steps.Peek();
                }
                Form form = null;
                try
                {
                    form = Application.OpenForms.Cast<Form>().LastOrDefault(f => step.FormType.IsInstanceOfType(f) && f.IsHandleCreated && f.Visible
                        && (step.Title == null || f.Text == step.Title));
                }
                catch (InvalidOperationException) { }
                if (form == null)
                    continue;
                pending = true;
                try
                {
                    form.BeginInvoke((MethodInvoker)delegate
                    {
                        bool released = false;
                        try
                        {
                            if (step.Ready != null && !step.Ready(form))
                                return;
                            lock (steps) steps.Dequeue();
                            // released before acting: the act may open a modal dialog that a later
                            // step answers
                            released = true;
                            pending = false;
                            step.Act(form);
                        }
                        catch (Exception ex)
                        {
                            lock (errors) errors.Add(ex);
                        }
                        finally
                        {
                            if (!released)
                                pending = false;
                        }
                    });
                }
                catch (Exception) { pending = false; }
            }
        }

        private void CloseAll()
        {
            try
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().Reverse().ToList())
                    f.BeginInvoke((MethodInvoker)delegate { f.Close(); });
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Throws the first failure of a step, or a timeout, after stopping the script.
        /// </summary>
        public void Dispose()
        {
            stop = true;
            thread.Join();
            lock (errors)
            {
                if (errors.Count > 0)
                    throw new Exception("form script failed", errors[0]);
            }
            if (!Finished)
                throw new Exception("form script: " + steps.Count + " step(s) not played");
        }

        public static T Find<T>(Control root, string name) where T : Control
        {
            return (T)root.Controls.Find(name, true).Single();
        }

        public static T Find<T>(Control root, Func<T, bool> match) where T : Control
        {
            foreach (Control c in root.Controls)
            {
                if (c is T && match((T)c))
                    return (T)c;
                T found = Find(c, match);
                if (found != null)
                    return found;
            }
            return null;
        }

        /// <summary>
        /// A left-button mouse event (MouseDown, MouseUp, MouseMove, MouseDoubleClick) at a point
        /// of the control, as the window system would raise it.
        /// </summary>
        public static void Mouse(Control control, string what, System.Drawing.Point pt)
        {
            typeof(Control).GetMethod("On" + what, BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(control, new object[] { new MouseEventArgs(MouseButtons.Left, what == "MouseDoubleClick" ? 2 : 1, pt.X, pt.Y, 0) });
        }

        public static object Field(object owner, string name)
        {
            return owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        /// <summary>
        /// Fills in the file name of a file dialog and presses its Open or Save button.
        /// </summary>
        public static void AnswerFileDialog(Form dialog, string path)
        {
            Find<ComboBox>(dialog, c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
            Find<Button>(dialog, b => b.Text == "Save" || b.Text == "Open").PerformClick();
        }
    }
}
