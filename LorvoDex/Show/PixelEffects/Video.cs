/*
 * Shows a video file on the effect bitmap by pulling numbered frames from an OffscreenVideoPlayer
 * window. On the first frame or after the file name changes, the player is created or reloaded on
 * the thread that owns the application's first open form, and the frame counter restarts at 0.
 * Each later DrawFrame takes the next frame and stretches it over the bitmap. EndEffect closes the
 * player on that same thread. Only the escaped file name is written to and read from XML.
 */
using System;
using LorvoDex.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Xml;

namespace LorvoDex.Show.PixelEffects
{
	[Serializable]
	public class Video : BasePixelEffect
	{
		public static string DisplayName = "Video";

		bool settingsChanged = false;
		string _imageFileName;

		[NonSerialized]
		private OffscreenVideoPlayer player = null;
		/// <summary>
		/// This is the index of the next frame to request. It advances by one on every drawn frame.
		/// </summary>
		[NonSerialized]
		private int frameId;
		


		public override string Name => DisplayName;
		
		public string ImageFileName
		{
			get { return _imageFileName; }
			set
			{
				if (_imageFileName != value)
				{
					settingsChanged = true;
					_imageFileName = value;
				}
			}
		}
		
		public Video(IGridRow parent, int startTime = 0, int duration = 100)
			: base(parent, startTime, duration)
		{
		}

		public override IPlayPixelEffect Clone()
		{
			Video result = new Video(null, StartTime, Duration);
			result.ImageFileName = ImageFileName;
			CopyTo(result);
			return result;
		}


		/// <summary>
		/// This sets every output to zero or empty and returns false, whatever the file.
		/// </summary>
		public static bool GetVideoInfo(string filename, out int fps, out double frames, out int width, out int height, out string codec)
		{
			fps = 0;
			frames = 0;
			width = 0;
			height = 0;
			codec = "";
			return false;
		}

		protected override void DrawFrame(Graphics gc, bool firstFrame)
		{
			try
			{
				// The effect stays blank while no file is set or the file does not exist.
				if ((ImageFileName == null) || !File.Exists(ImageFileName))
					return;
				if (firstFrame || settingsChanged)
				{
					settingsChanged = false;
					frameId = 0;
					// The player is a window, so it is created through Invoke on the first open
					// form when called from another thread. At least one form must be open.
					if (System.Windows.Forms.Application.OpenForms[0].InvokeRequired)
						System.Windows.Forms.Application.OpenForms[0].Invoke(new MethodInvoker(CreatePlayer));
					else
						CreatePlayer();
				}
				if (player == null)
					return;
				// Frames are requested by count, not by elapsed time, so playback speed follows
				// the effect's frame rate.
				System.Drawing.Bitmap bmpFrame = player.GetFrameAsBitmap(frameId++);
				if (bmpFrame!=null)
					gc.DrawImage(bmpFrame, 0, 0, bmp.Width, bmp.Height);
				bmpFrame.Dispose();
			}
			catch (Exception)
			{
			}
		}

		private void CreatePlayer()
		{
			// An existing player is reused and only reloaded with the current file and resized to
			// the bitmap.
			if (player == null)
			{
				this.player = new OffscreenVideoPlayer(false);
				player.Show();
			}
			player.Left = 0;
			player.Top = 0;
			player.LoadMovie(ImageFileName);
			player.Width = bmp.Width;
			player.Height = bmp.Height;
			frameId = 0;
		}

		private void ClosePlayer()
		{
			if (this.player != null)
			{
				player.Close();
				player = null;
			}
		}

		public override void EndEffect()
		{
			if (player != null)
			{
				// Closing goes through the same form thread that created the player.
				if (System.Windows.Forms.Application.OpenForms[0].InvokeRequired)
					System.Windows.Forms.Application.OpenForms[0].Invoke(new MethodInvoker(ClosePlayer));
				else
					ClosePlayer();
			}
			base.EndEffect();
		}

		public override string toXml()
		{
			string result = "";
			System.Drawing.FontConverter fc = new FontConverter();
			result += "<" + typeof(Video).Name + " ";
			result += base.GetBaseXmlAttributes();
			// The file name is escaped so quotes or angle brackets in a path keep the attribute
			// well-formed.
			result += "ImageFileName=\"" + System.Security.SecurityElement.Escape(ImageFileName) + "\" ";
			result += "/>";
			return result;
		}

		public override void InitialiseFromXml(XmlNode node)
		{
			System.Drawing.FontConverter fc = new FontConverter();
			if (node.Name != typeof(Video).Name)
				throw new Exception("Invalid file format");
			SetBaseXmlAttributes(node);
			foreach (XmlNode xAttr in node.Attributes)
			{
				// Setting the name through the property raises the dirty flag, so the next frame
				// reloads the player.
				if (xAttr.Name == "ImageFileName")
					ImageFileName = xAttr.Value;
			}
		}
	}
}
