using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Linq;
using System.Xml;
using LorvoDex.Generic;

namespace LorvoDex.Show
{
	/// <summary>
	/// A timed block on one row (a Segment, Pixel or PixelGroup). Saved either compressed, as comma
	/// separated fields inside the row's event data ("start,duration,colours,systemGenerated"), or
	/// as the attributes of its own element.
	/// </summary>
	[Serializable]
	public abstract class Event : IGridObject, IEvent, ISetableColour
	{
		/// <summary>
		/// Rows write their events into one Data attribute, so the compressed form is the default.
		/// </summary>
		public static bool SaveAsCompressed = true;

		[NonSerialized]
		protected IGridRow owner;
		private int startTime;
		private int duration;
		private List<Color> colours = new List<Color>();

		public bool SystemGenerated { get; set; }

		/// <summary>
		/// Free text shown on the event (the lip-sync letter, for example); it is not saved.
		/// </summary>
		[field: NonSerialized]
		public object Tag { get; set; }

		#region Constructors
		protected Event()
		{
		}

		protected Event(IGridRow owner)
		{
			this.owner = owner;
		}

		/// <summary>
		/// The colour may be one Color, a list of colours (copied), or null for none.
		/// </summary>
		protected Event(IGridRow owner, int startTime, int duration, object colour)
			: this(owner)
		{
			this.startTime = startTime;
			this.duration = duration;
			if (colour is Color)
				colours.Add((Color)colour);
			else if (colour is List<Color>)
				colours.AddRange((List<Color>)colour);
		}

		protected Event(Event orig)
		{
			this.owner = orig.owner;
			this.startTime = orig.startTime;
			this.duration = orig.duration;
			this.colours = new List<Color>(orig.colours);
			this.SystemGenerated = orig.SystemGenerated;
			this.Tag = orig.Tag;
		}

		public abstract Event Clone();
		#endregion

		#region Owner
		public IGridRow Owner
		{
			get { return owner; }
		}

		public IGridRow Segment
		{
			get { return owner; }
		}

		public IGridRow ParentRow
		{
			get { return owner; }
			set { owner = value; }
		}

		public void SetOwner(IGridRow row)
		{
			owner = row;
		}

		public string RowName
		{
			get { return owner == null ? null : owner.Name; }
		}
		#endregion

		#region Time and colour
		public int StartTime
		{
			get { return startTime; }
			set
			{
				startTime = value;
				if (owner != null) owner.Modified = true;
			}
		}

		public int Duration
		{
			get { return duration; }
			set
			{
				duration = value;
				if (owner != null) owner.Modified = true;
			}
		}

		/// <summary>
		/// Moves the event. With checkForClash a move onto another event of the same row is refused
		/// and the event stays where it was. Negative times are ignored.
		/// </summary>
		public virtual void ChangeStartTime(int value, bool checkForClash = true)
		{
			if (value < 0 || value == startTime) return;
			if (checkForClash && owner != null && owner.GetObjectsAt(value, value + duration, true, false).Any(o => o != this))
				return;
			StartTime = value;
		}

		/// <summary>
		/// Changes the duration. A longer one that would run onto another event of the same row is
		/// refused and the event keeps its duration.
		/// </summary>
		public void ChangeDuration(int value)
		{
			if (value > duration && owner != null && owner.GetObjectsAt(startTime, startTime + value, true, false).Any(o => o != this))
				return;
			Duration = value;
		}

		public List<Color> Colours
		{
			get { return colours; }
			set { colours = value ?? new List<Color>(); }
		}

		/// <summary>
		/// The first colour, black when there is none. Setting it replaces all colours.
		/// </summary>
		public Color Colour
		{
			get { return colours.Count > 0 ? colours[0] : Color.Black; }
			set { colours = new List<Color>() { value }; }
		}
		#endregion

		#region Drawing
		public virtual void Paint(Graphics g, RectangleF rect)
		{
			if (colours.Count == 0) return;
			using (Brush b = colours.Count > 1 ? (Brush)new TextureBrush(CreateColourBitmap()) : new SolidBrush(Color.FromArgb(200, Colour)))
			{
				g.FillRectangle(b, rect);
			}
		}

		/// <summary>
		/// Diagonal hatching in the event colour, used for events with a flashing effect.
		/// </summary>
		public Bitmap CreateHatchedBitmap()
		{
			if (colours.Count == 0) return null;
			Bitmap bmp = new Bitmap(8, 8);
			using (Graphics g = Graphics.FromImage(bmp))
			using (HatchBrush hb = new HatchBrush(HatchStyle.WideUpwardDiagonal, Colour, Color.Transparent))
			{
				g.FillRectangle(hb, 0, 0, 8, 8);
			}
			return bmp;
		}

		/// <summary>
		/// Horizontal stripes, one per colour, 4 pixels high each.
		/// </summary>
		public Bitmap CreateColourBitmap()
		{
			int n = Math.Max(1, colours.Count);
			Bitmap bmp = new Bitmap(4, 4 * n);
			using (Graphics g = Graphics.FromImage(bmp))
			{
				for (int i = 0; i < colours.Count; i++)
				{
					using (SolidBrush b = new SolidBrush(Color.FromArgb(200, colours[i])))
						g.FillRectangle(b, 0, i * 4, 4, 4);
				}
			}
			return bmp;
		}
		#endregion

		#region Xml
		/// <summary>
		/// Named colours are written by name, others as their ARGB integer, and several colours are
		/// separated by ';' (',' separates the fields of the compressed form).
		/// </summary>
		protected static string ColoursToString(List<Color> list)
		{
			return string.Join(";", list.Select(c => c.IsNamedColor ? c.Name : c.ToArgb().ToString()));
		}

		protected static List<Color> ColoursFromString(string value)
		{
			int argb;
			return value.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries).Select(s => int.TryParse(s, out argb) ? Color.FromArgb(argb) : Color.FromName(s)).ToList();
		}

		/// <summary>
		/// Fields of the compressed form, without a leading type code.
		/// </summary>
		protected virtual string CompressedData()
		{
			return startTime.ToString() + "," + duration.ToString() + "," + ColoursToString(colours) + "," + (SystemGenerated ? "1" : "0");
		}

		protected virtual string XmlAttributes()
		{
			return "Start=\"" + startTime.ToString() + "\" Duration=\"" + duration.ToString() + "\" Colour=\"" + ColoursToString(colours) + "\" SystemGenerated=\"" + (SystemGenerated ? "1" : "0") + "\" ";
		}

		/// <summary>
		/// Compressed: the data fields. Otherwise the attributes and the end of the start tag, for
		/// the subclass to wrap in its element.
		/// </summary>
		public virtual string toXml()
		{
			if (SaveAsCompressed)
				return CompressedData();
			return XmlAttributes() + ">";
		}

		public bool toXml(StreamWriter stream)
		{
			stream.Write(toXml());
			return true;
		}

		/// <summary>
		/// Reads the fields written by CompressedData from startIdx on and returns the index after
		/// them. Fields missing at the end keep their values.
		/// </summary>
		protected int ReadXmlData(string[] data, int startIdx)
		{
			if (data.Length > startIdx) startTime = Convert.ToInt32(data[startIdx]);
			if (data.Length > startIdx + 1) duration = Convert.ToInt32(data[startIdx + 1]);
			if (data.Length > startIdx + 2) colours = ColoursFromString(data[startIdx + 2]);
			if (data.Length > startIdx + 3) SystemGenerated = data[startIdx + 3] == "1";
			return startIdx + 4;
		}

		public virtual void InitialiseFromXmlData(string[] data, int startIdx)
		{
			ReadXmlData(data, startIdx);
		}

		public virtual void InitialiseFromXml(XmlNode node)
		{
			foreach (XmlAttribute attr in node.Attributes)
			{
				switch (attr.Name)
				{
					case "Start": startTime = Convert.ToInt32(attr.Value); break;
					case "Duration": duration = Convert.ToInt32(attr.Value); break;
					case "Colour": colours = ColoursFromString(attr.Value.Replace(',', ';')); break;
					case "SystemGenerated": SystemGenerated = attr.Value == "1"; break;
				}
			}
		}
		#endregion
	}
}
