using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using LorvoDex.Show;
using LorvoDex.Visualisation.Properties;

namespace LorvoDex.Visualisation
{
    /// <summary>
    /// A singing face: outline, eyes and mouth shapes drawn inside its box. Which segments light
    /// which face element comes from the show's lip-sync settings for its display item (set with
    /// the LipSync effect), picked up by AutoConfigureSegments when playing starts. While playing,
    /// an element is drawn only when one of its segments is lit.
    /// </summary>
    [Serializable]
    class DrawingTalkingFace : DrawingBox
    {
        [NonSerialized]
        private List<LipSyncSetting> faceSettings;

        public DrawingTalkingFace(int x, int y, DrawingPanel parent)
            : base(x, y, 150, 180, parent)
        {
        }

        public override DrawingObject Clone()
        {
            return new DrawingTalkingFace(AbsoluteRect.X, AbsoluteRect.Y, null);
        }

        public void AutoConfigureSegments()
        {
            faceSettings = null;
            VisualisationForm vForm = VisualisationForm.Instance();
            List<LipSyncSetting> settings;
            if (vForm != null && vForm.activeShow != null && DisplayItem != null
                && vForm.activeShow.LipSyncConfig.Settings.TryGetValue(DisplayItem, out settings))
                faceSettings = settings;
        }

        /// <summary>
        /// The shape of a face element, as fractions of the box: centre x, centre y, width, height.
        /// A zero height draws a line.
        /// </summary>
        private static readonly Dictionary<LipSyncSetting.EFaceElement, float[][]> shapes = new Dictionary<LipSyncSetting.EFaceElement, float[][]>
        {
            { LipSyncSetting.EFaceElement.FACE_OUTLINE, new[] { new[] { 0.5f, 0.5f, 0.96f, 0.96f } } },
            { LipSyncSetting.EFaceElement.EYES_OPEN, new[] { new[] { 0.32f, 0.36f, 0.16f, 0.12f }, new[] { 0.68f, 0.36f, 0.16f, 0.12f } } },
            { LipSyncSetting.EFaceElement.EYES_CLOSED, new[] { new[] { 0.32f, 0.36f, 0.16f, 0f }, new[] { 0.68f, 0.36f, 0.16f, 0f } } },
            { LipSyncSetting.EFaceElement.MOUTH_CLOSED, new[] { new[] { 0.5f, 0.72f, 0.34f, 0f } } },
            { LipSyncSetting.EFaceElement.MOUTH_OPEN, new[] { new[] { 0.5f, 0.72f, 0.3f, 0.12f } } },
            { LipSyncSetting.EFaceElement.MOUTH_WIDE, new[] { new[] { 0.5f, 0.72f, 0.46f, 0.1f } } },
            { LipSyncSetting.EFaceElement.MOUTH_ROUNDED, new[] { new[] { 0.5f, 0.72f, 0.24f, 0.18f } } },
            { LipSyncSetting.EFaceElement.MOUTH_OOH, new[] { new[] { 0.5f, 0.72f, 0.12f, 0.12f } } },
        };

        private void DrawElement(Graphics g, LipSyncSetting.EFaceElement element, Color colour)
        {
            Rectangle r = Normalised();
            using (Pen pen = new Pen(colour, 3))
            {
                foreach (float[] s in shapes[element])
                {
                    float w = s[2] * r.Width, h = s[3] * r.Height;
                    float x = r.X + s[0] * r.Width - w / 2, y = r.Y + s[1] * r.Height - h / 2;
                    if (h == 0)
                        g.DrawLine(pen, x, y, x + w, y);
                    else
                        g.DrawEllipse(pen, x, y, w, h);
                }
            }
        }

        /// <summary>
        /// The first lit colour of the setting's segments, or Empty when none is lit.
        /// </summary>
        private static Color LitColour(Show.Show show, LipSyncSetting s)
        {
            foreach (string segment in new string[] { s.SegmentName, s.SegmentName2 })
            {
                if (string.IsNullOrEmpty(segment))
                    continue;
                foreach (Color c in show.GetColour(s.DisplayItemName, segment))
                    if (c != Color.Empty && (c.R | c.G | c.B) != 0)
                        return c;
            }
            return Color.Empty;
        }

        public override void Paint(PaintEventArgs e, DrawingPanel panel)
        {
            lock (this)
            {
                needsRepainting = false;
            }
            if (!DrawingPanel.playing)
            {
                Color colour = string.IsNullOrEmpty(DisplayItem) ? Color.Red : Settings.Default.DesignerLightColor;
                DrawElement(e.Graphics, LipSyncSetting.EFaceElement.FACE_OUTLINE, colour);
                DrawElement(e.Graphics, LipSyncSetting.EFaceElement.EYES_OPEN, colour);
                DrawElement(e.Graphics, LipSyncSetting.EFaceElement.MOUTH_CLOSED, colour);
                PaintGrabHandles(e, panel);
                return;
            }
            Rectangle r = Normalised();
            e.Graphics.FillRectangle(Brushes.Black, r.X, r.Y, r.Width + 1, r.Height + 1);
            if (faceSettings == null)
                return;
            Show.Show show = VisualisationForm.Instance().activeShow;
            foreach (LipSyncSetting s in faceSettings)
            {
                Color c = LitColour(show, s);
                if (c != Color.Empty)
                    DrawElement(e.Graphics, s.MouthPosition, c);
            }
        }
    }
}
