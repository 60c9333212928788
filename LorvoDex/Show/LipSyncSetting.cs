/*
 * Links one face element to the display item and the one or two segment rows that show it, plus an
 * optional default colour. AnimationLipSync chooses a setting by matching MouthPosition.
 */
using System.Drawing;
using System.Linq;

namespace LorvoDex.Show
{
    public class LipSyncSetting
    {
        /// <summary>
        /// Declaration order matters: Normalise keeps the latest-declared element in each group,
        /// and the integer values are what MouthColours saves.
        /// </summary>
        public enum EFaceElement
        {
            MOUTH_CLOSED,
            MOUTH_OPEN,
            MOUTH_WIDE,
            MOUTH_ROUNDED,
            MOUTH_OOH,
            EYES_OPEN,
            EYES_CLOSED,
            FACE_OUTLINE
        }

        /** Create default settings **/
        public LipSyncSetting()
        {
            this.MouthPosition = EFaceElement.MOUTH_CLOSED;
            this.DisplayItemName = "";
            this.SegmentName = "";
            this.SegmentName2 = "";
        }

        /** Create from init data **/
        public LipSyncSetting(EFaceElement pos, string diName, string segName, string segName2)
        {
            this.MouthPosition = pos;
            this.DisplayItemName = diName;
            this.SegmentName = segName;
            this.SegmentName2 = segName2;
            // Starts null, so GetColour finds no fallback colour unless one is set.
            this.DefaultColor = (Color?) null;
        }
        public EFaceElement MouthPosition { get; set; }
        public string DisplayItemName { get; set; }
        public string SegmentName { get; set; }
        public string SegmentName2 { get; set; }
        public Color? DefaultColor { get; set; }
    }
}
