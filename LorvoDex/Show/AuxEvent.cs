using System;
using System.Drawing;
using System.IO;
using System.Xml;
using LorvoDex.Generic;

namespace LorvoDex.Show
{
	/// <summary>
	/// The "Play Video / Photo" event of an aux row: for its span the video or photo Filename is
	/// shown by VideoPlayer on the row's screen (DefaultScreenId). Saved as its own element.
	/// </summary>
	[Serializable]
	public class AuxEvent : Event, IAuxEvent
	{
		public string Filename { get; set; }

		public AuxEvent()
			: base()
		{
		}

		public AuxEvent(IGridRow row, int startTime, int duration, object colour, string filename)
			: base(row, startTime, duration, colour)
		{
			Filename = filename;
		}

		public AuxEvent(AuxEvent orig)
			: base(orig)
		{
			Filename = orig.Filename;
		}

		public override Event Clone()
		{
			return new AuxEvent(this);
		}

		private int ScreenId
		{
			get { return owner is AuxChannel ? ((AuxChannel)owner).DefaultScreenId : 0; }
		}

		public void PlayEvent()
		{
			VideoPlayer.Play(Filename, ScreenId);
		}

		public void StopEvent()
		{
			VideoPlayer.Stop(ScreenId);
		}

		/// <summary>
		/// The event's colour with the name of its file.
		/// </summary>
		public override void Paint(Graphics g, RectangleF rect)
		{
			base.Paint(g, rect);
			if (!string.IsNullOrEmpty(Filename))
				g.DrawString(Path.GetFileName(Filename), SystemFonts.DefaultFont, Brushes.Black, rect);
		}

		/// <summary>
		/// Always an element (the file name may hold the compressed form's separators).
		/// </summary>
		public override string toXml()
		{
			return "<Event_Aux File=\"" + Show.HtmlEncode(Filename) + "\" " + XmlAttributes() + "/>\r\n";
		}

		public override void InitialiseFromXml(XmlNode node)
		{
			if (node.Name != "Event_Aux")
				throw new Exception("Invalid file format - Event_Aux Expected");
			base.InitialiseFromXml(node);
			if (node.Attributes["File"] != null)
				Filename = node.Attributes["File"].Value;
		}

		public override string ToString()
		{
			return "Video / Photo Event";
		}
	}
}
