using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using LorvoDex.Designer.PixelEffects;
using LorvoDex.Generic;
using LorvoDex.Show;

namespace LorvoDex.Designer
{
    /// <summary>
    /// The editors of the show window: each kind of animation or pixel effect opens its own
    /// editor, after an insert and on a double-click of the object.
    /// </summary>
    public partial class ShowForm
    {
        private void Grid_ObjectDoubleClicked(GridRowEntry entry, IGridObject obj)
        {
            EditObject(obj);
        }

        /// <summary>
        /// Opens the editor for the object's kind: pixel effects (of a pixel animation or on a
        /// row) in PixelEffectPropertiesForm or the clip editor, lip-sync and sweep animations in
        /// their forms, pattern and frame animations in their editor controls, an animated image
        /// through the image library picker, an aux event's video or photo in a file dialog, and
        /// the other animations (whose settings carry Category/Description attributes) in a property grid.
        /// OK marks the show modified and repaints the grids. Of an insert (not built before OK)
        /// nothing is built on Cancel.
        /// </summary>
        public DialogResult EditObject(IGridObject obj, bool insert = false)
        {
            DialogResult result = DialogResult.None;
            if (obj is AnimationPixelEffect)
            {
                AnimationPixelEffect anim = (AnimationPixelEffect)obj;
                IPlayPixelEffect effect = anim.GetRows().SelectMany(l => l.GetObjectsAt(0, float.MaxValue, false, false)).OfType<IPlayPixelEffect>().FirstOrDefault();
                if (effect != null)
                    result = PixelEffectPropertiesForm.Edit(effect, anim.Owner as IPixelLayout, control, this, anim.StartTime, anim.Duration);
            }
            else if (obj is IPlayPixelEffect)
            {
                IGridRow row = obj.ParentRow;
                Animation parent = row == null ? null : row.ParentGrid as Animation;
                IPixelLayout pixels = row as IPixelLayout ?? (parent == null ? null : parent.Owner as IPixelLayout);
                result = PixelEffectPropertiesForm.Edit((IPlayPixelEffect)obj, pixels, control, this);
            }
            else if (obj is AnimationLipSync)
            {
                using (LipSyncPropertiesForm form = new LipSyncPropertiesForm())
                {
                    form.Initialise((AnimationLipSync)obj, this);
                    result = form.ShowDialog(this);
                }
            }
            else if (obj is AnimationSweep)
            {
                using (AnimationSweepForm form = new AnimationSweepForm())
                {
                    form.Initialise((AnimationSweep)obj, this);
                    result = form.ShowDialog(this);
                }
            }
            else if (obj is AnimationPattern)
            {
                AnimationPatternControl editor = new AnimationPatternControl();
                editor.commandController = control;
                editor.Initialise(obj);
                result = ShowEditorControl(editor, "Pattern Animation", editor.Save);
            }
            else if (obj is FrameAnimation && ((FrameAnimation)obj).Owner is PixelItem)
            {
                // The frame editor works on a copy: OK writes its frames back as one undoable
                // step, Cancel writes nothing.
                FrameAnimation frames = (FrameAnimation)((FrameAnimation)obj).Clone();
                frames.pre2017Data = ((FrameAnimation)obj).pre2017Data;
                FrameEditor editor = new FrameEditor();
                editor.Init(frames, (PixelItem)((FrameAnimation)obj).Owner);
                result = ShowEditorControl(editor, "Frame Animation");
                if (result == DialogResult.OK)
                {
                    editor.Save();
                    control.Execute(new FrameAnimationChange_Cmd((FrameAnimation)obj, frames), null);
                }
            }
            else if (obj is AnimatedImage)
            {
                // An image from the image library is added to the animation's images.
                AnimatedImage anim = (AnimatedImage)obj;
                using (Lorvodex.ImageLibrary.ViewerForm viewer = new Lorvodex.ImageLibrary.ViewerForm())
                {
                    viewer.StartPosition = FormStartPosition.CenterParent;
                    result = viewer.ShowDialog(this);
                    if (result == DialogResult.OK && !string.IsNullOrEmpty(viewer.SelectedImageName))
                    {
                        List<AnimatedImage.ImageSettings> images = new List<AnimatedImage.ImageSettings>(anim.settings);
                        images.Add(new AnimatedImage.ImageSettings() { ImageFile = viewer.SelectedImageName, DisplayItemName = anim.Owner.Name, SegmentName = "", ImageScaling = LorvoDex.Pixel2D.ImageScaling.Stretch });
                        control.Execute(new PropertyChange_Cmd(anim, "settings", images, anim.settings), null);
                    }
                }
            }
            else if (obj is Animation)
            {
                // The grid edits the animation itself (its start and duration checks need its
                // row), so the settings it changed are put back on Cancel and go on the undo stack
                // as one step on OK.
                PropertyInfo[] settings = obj.GetType().GetProperties().Where(p => p.CanRead && p.GetSetMethod() != null && p.GetIndexParameters().Length == 0 && !p.PropertyType.IsInterface).OrderBy(p => p.Name).ToArray();
                object[] before = settings.Select(p => p.GetValue(obj, null)).ToArray();
                result = ShowEditorControl(new PropertyGrid() { SelectedObject = obj }, obj.ToString());
                List<PropertyChange_Cmd> changes = new List<PropertyChange_Cmd>();
                for (int i = 0; i < settings.Length; i++)
                {
                    // (a list setting, e.g. Colours, is read as a new list each time: compared by its items)
                    object now = settings[i].GetValue(obj, null);
                    System.Collections.IEnumerable list = before[i] as System.Collections.IEnumerable;
                    if (!object.Equals(before[i], now) && !(list != null && now != null && list.Cast<object>().SequenceEqual(((System.Collections.IEnumerable)now).Cast<object>())))
                        changes.Add(new PropertyChange_Cmd(obj, settings[i].Name, now, before[i]));
                }
                if (result == DialogResult.OK)
                {
                    int cmdId = control.BeginTransaction();
                    changes.ForEach(c => control.Append(c, cmdId));
                }
                else if (changes.Count > 0)
                {
                    // (a duration put back leaves the generated events to be built again)
                    Enumerable.Reverse(changes).ToList().ForEach(c => c.Undo());
                    if (!insert)
                        BackgroundBuilder.AddItemForRebuild((Animation)obj);
                }
            }
            else if (obj is AuxEvent)
            {
                AuxEvent evt = (AuxEvent)obj;
                string file = ChooseAuxFile(evt.Filename);
                if (file != null)
                {
                    control.Execute(new PropertyChange_Cmd(evt, "Filename", file, evt.Filename), null);
                    result = DialogResult.OK;
                }
            }
            if (result == DialogResult.OK)
            {
                show.Modified = true;
                if (obj is Animation)
                    BackgroundBuilder.AddItemForRebuild((Animation)obj);
                InvalidateGrids();
            }
            return result;
        }

        /// <summary>
        /// The video or photo of an aux event, from a file dialog; null when cancelled.
        /// </summary>
        private string ChooseAuxFile(string current)
        {
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                dialog.Title = "Play Video / Photo";
                dialog.Filter = "Videos and Photos|*.mp4;*.mov;*.wmv;*.avi;*.jpg;*.jpeg;*.png;*.bmp;*.gif|All Files|*.*";
                dialog.CheckFileExists = true;
                if (!string.IsNullOrEmpty(current))
                    dialog.FileName = current;
                return dialog.ShowDialog(this) == DialogResult.OK ? dialog.FileName : null;
            }
        }

        /// <summary>
        /// An editor control in a dialog of its own with OK and Cancel; OK runs save, if given,
        /// and the dialog stays open, with what was chosen, when save refuses.
        /// </summary>
        private DialogResult ShowEditorControl(Control editor, string title, Func<bool> save = null)
        {
            using (Form host = new Form())
            {
                FlowLayoutPanel buttons = new FlowLayoutPanel() { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, Height = 34 };
                Button bnCancel = new Button() { Text = "Cancel", DialogResult = DialogResult.Cancel };
                Button bnOK = new Button() { Text = "OK", DialogResult = DialogResult.OK };
                buttons.Controls.Add(bnCancel);
                buttons.Controls.Add(bnOK);
                editor.Dock = DockStyle.Fill;
                host.ClientSize = new Size(Math.Max(editor.Width, 400), Math.Max(editor.Height, 300) + buttons.Height);
                host.Controls.Add(editor);
                host.Controls.Add(buttons);
                host.AcceptButton = bnOK;
                host.CancelButton = bnCancel;
                host.Text = title;
                host.StartPosition = FormStartPosition.CenterParent;
                host.ShowInTaskbar = false;
                if (save != null)
                    host.FormClosing += (s, e) => e.Cancel = host.DialogResult == DialogResult.OK && !save();
                return host.ShowDialog(this);
            }
        }
    }
}
