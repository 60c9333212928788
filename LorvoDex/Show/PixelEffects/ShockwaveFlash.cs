/*
 * Plays a Flash movie file into the effect bitmap, one movie frame per drawn frame. An
 * OffscreenShockwaveForm loads the file and hands back frames as bitmaps. When called off the UI
 * thread, the player form is created and closed through the first open application form, because
 * Windows Forms objects belong to the UI thread. DrawFrame reloads the movie on the first frame or
 * after ImageFileName or CaptureFrames change, then cycles frameId through totalFrames.
 */
namespace LorvoDex.Show.PixelEffects
{
    [System.Serializable]
    public class ShockwaveFlash : BasePixelEffect
    {
        public static string DisplayName = "Shockwave Flash";
        private bool settingsChanged = false;

        #region DisplayedProperties
        private bool _captureFrames;
        public bool CaptureFrames
        {
            get
            {
                return _captureFrames;
            }
            set
            {
                if (_captureFrames != value)
                {
                    _captureFrames = value;
                    settingsChanged = true;
                }
            }
        }

        private string _imageFileName;
        public string ImageFileName
        {
            get
            {
                return _imageFileName;
            }
            set
            {
                if (_imageFileName != value)
                {
                    _imageFileName = value;
                    settingsChanged = true;
                }
            }
        }
        #endregion

        [System.NonSerialized]
        public System.Windows.Forms.Panel Panel;

        /// <summary>
        /// Index of the next movie frame to draw; it wraps to 0 after totalFrames - 1.
        /// </summary>
        [System.NonSerialized]
        private int frameId;
        [System.NonSerialized]
        private int totalFrames;
        [System.NonSerialized]
        private OffscreenShockwaveForm swfPlayer;

        public ShockwaveFlash(LorvoDex.Generic.IGridRow parent, int startTime = 0, int duration = 100) : base(parent, startTime, duration)
        {
            CaptureFrames = false;
        }

        public override LorvoDex.Generic.IPlayPixelEffect Clone()
        {
            ShockwaveFlash clone = new ShockwaveFlash(null, StartTime, Duration);
            clone.ImageFileName = ImageFileName;
            clone.CaptureFrames = CaptureFrames;

            CopyTo(clone);

            return clone;
        }

        public override string Name
        {
            get { return DisplayName; }
        }

        /// <summary>
        /// Reuses an existing player form but always reloads the movie. Playback restarts at frame
        /// 0, with the frame count read from the player.
        /// </summary>
        private void CreateSwfPlayer()
        {
            if (swfPlayer == null)
            {                
                swfPlayer = new OffscreenShockwaveForm(true);
                swfPlayer.Show();                
            }
            swfPlayer.LoadMovie(ImageFileName);

            frameId = 0;
            totalFrames = swfPlayer.TotalFrames;
        }

        /// <summary>
        /// Nulling the field after closing makes a later CreateSwfPlayer build a new form.
        /// </summary>
        private void CloseSwfPlayer()
        {
            if (swfPlayer != null)
            {
                swfPlayer.Close();
                swfPlayer = null;
            }
        }

        protected override void DrawFrame(System.Drawing.Graphics gc, bool firstFrame)
        {
            // Any exception during a frame, including one from the player, is swallowed, so that
            // frame simply shows no movie.
            try
            {
                // A missing or unset file draws nothing and creates no player.
                if (ImageFileName == null || !System.IO.File.Exists(ImageFileName))
                {
                    return;
                }

                if (firstFrame || settingsChanged)
                {
                    settingsChanged = false;

                    // When DrawFrame runs on another thread, the first open form marshals player
                    // creation onto the UI thread.
                    if (System.Windows.Forms.Application.OpenForms[0].InvokeRequired)
                        System.Windows.Forms.Application.OpenForms[0].Invoke(new System.Windows.Forms.MethodInvoker(CreateSwfPlayer));
                    else
                        CreateSwfPlayer();


                    // totalFrames is read again after CaptureFrames, so the cycle length follows
                    // the player's count after capture.
                    if (CaptureFrames)
                    {
                        swfPlayer.CaptureFrames();
                        totalFrames = swfPlayer.TotalFrames;
                    }
                }

                if (swfPlayer == null) return;
                var image = swfPlayer.GetFrameAsBitmap(frameId);
                // With totalFrames 3, frames go 0, 1, 2, 0. With totalFrames 0 or less, frameId
                // stays at 0.
                if (++frameId >= totalFrames) frameId = 0;

                // The frame is stretched to cover the whole effect bitmap.
                if (image != null)
                    gc.DrawImage(image, 0, 0, bmp.Width, bmp.Height);
            }
            catch (System.Exception) { }
        }

        /// <summary>
        /// Closes the player on the UI thread first, then runs the base-class end handling.
        /// </summary>
        public override void EndEffect()
        {
            if (swfPlayer != null)
            {
                if (System.Windows.Forms.Application.OpenForms[0].InvokeRequired)
                    System.Windows.Forms.Application.OpenForms[0].Invoke(new System.Windows.Forms.MethodInvoker(CloseSwfPlayer));
                else
                    CloseSwfPlayer();
            }
            base.EndEffect();
        }

        public override string toXml()
        {
            System.Drawing.FontConverter fc = new System.Drawing.FontConverter();
            string s = "";
            s += "<" + typeof(ShockwaveFlash).Name + " ";
            s += GetBaseXmlAttributes();
            // SecurityElement.Escape replaces XML special characters in the path so it can sit
            // inside the attribute.
            s += "ImageFileName=\"" + System.Security.SecurityElement.Escape(ImageFileName) + "\" ";
            s += "CaptureFrames=\"" + (this.CaptureFrames ? "1" : "0") + "\" ";
            s += ">";

            s += GetBaseXmlNodes();

            s += "</" + GetType().Name + ">";
            return s;
        }

        public override void InitialiseFromXml(System.Xml.XmlNode node)
        {
            System.Drawing.FontConverter fc = new System.Drawing.FontConverter();
            // Only an element named ShockwaveFlash is accepted. CaptureFrames becomes true only
            // for "1".
            if (node.Name != typeof(ShockwaveFlash).Name)
            {
                throw new System.Exception("Invalid file format");
            }
            SetBaseXmlAttributes(node);
            foreach (System.Xml.XmlNode attrNode in node.Attributes)
            {
                switch (attrNode.Name)
                {
                    case "ImageFileName":
                        ImageFileName = attrNode.Value;
                        break;
                    case "CaptureFrames":
                        CaptureFrames = attrNode.Value == "1";
                        break;
                }
            }
        }
    }
}
