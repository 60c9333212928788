/*
 * Animates coloured gradient bands built from a list of SpiralData entries, in one of three modes.
 * SPIRAL renders slanted bands once into an offscreen bitmap, then scrolls that bitmap sideways.
 * SPIN slides vertical bars across the width, and UPDOWN slides horizontal bars down the height.
 * All three share currentPosX as a scroll offset that moves by Speed/10 pixels per frame and wraps
 * within the bitmap size. The property setters raise a dirty flag that makes the modes rebuild or
 * restart their drawing. toXml writes the settings as attributes with one SpiralData child element
 * per band, and InitialiseFromXml reads them back.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using LorvoDex.Generic;
using System.Drawing;
using System.Xml;
using System.ComponentModel;
using System.Drawing.Drawing2D;

namespace LorvoDex.Show.PixelEffects
{
	[Serializable]
	public class SpiralData
	{
		public List<Color> Colours = new List<Color>();
		public int Depth;
		public int angle;

		public SpiralData(List<Color> colours, int depth, int angle=30)
		{
			this.Colours = colours;
			this.Depth = depth;
			this.angle = angle;
		}
	}

	[Serializable]
	public class SpiralEffect : BasePixelEffect
	{
		public enum AnimationType
		{
			SPIRAL=0,
			SPIN=1,
			UPDOWN=2
		}
		public static string DisplayName = "Spiral";

		bool settingsChanged = false;
		int _speed;
		bool _reverseDirection;
		List<SpiralData> _spirals;
		AnimationType _animType;

		/// <summary>
		/// This is the shared scroll offset in pixels. It is horizontal for SPIRAL and SPIN and
		/// vertical for UPDOWN.
		/// </summary>
		private float currentPosX = 0;
		/// <summary>
		/// This holds the pre-rendered SPIRAL pattern. It is rebuilt on the first frame or after a
		/// setting change, then drawn twice per frame.
		/// </summary>
		private Bitmap img = null;

		public override string Name => DisplayName;

		
		public int Speed
		{
			get { return _speed; }
			set
			{
				if (_speed != value)
				{
					_speed = value;
					settingsChanged = true;
				}
			}
		}

		public bool ReverseDirection
		{
			get { return _reverseDirection; }
			set
			{
				if (_reverseDirection != value)
				{
					_reverseDirection = value;
					this.settingsChanged = true;
				}
			}
		}

		public List<SpiralData> Spirals
		{
			get { return _spirals; }
			set
			{
				// This compares list references. Adding to or clearing the existing list does not
				// raise the flag.
				if (_spirals != value)
				{
					this._spirals = value;
					this.settingsChanged = true;
				}
			}
		}

		public AnimationType AnimType
		{
			get { return _animType; }
			set
			{
				if (_animType != value)
				{
					_animType = value;
					this.settingsChanged = true;
				}
			}
		}
		
		public SpiralEffect(IGridRow parent, int startTime = 0, int duration = 100)
			: base(parent, startTime, duration)
		{
			Speed = 5;
			AnimType = AnimationType.SPIRAL;
			Spirals = new List<SpiralData>();
			// A new effect starts with one red-and-yellow band of depth 2 at 30 degrees.
			this.Spirals.Add(new SpiralData(new List<Color>() { Color.Red, Color.Yellow }, 2, 30));
		}

		public override IPlayPixelEffect Clone()
		{
			SpiralEffect result = new SpiralEffect(null, StartTime, Duration);
			result.Speed = this.Speed;
			// The clone gets its own copy of the spirals, so changing one leaves the other alone.
			result.Spirals = this.Spirals?.Select(s => new SpiralData(
				s.Colours == null ? null : new List<Color>(s.Colours), s.Depth, s.angle)).ToList();
			result.ReverseDirection = ReverseDirection;
			result.AnimType = AnimType;
			CopyTo(result);
			return result;
		}

		protected override void DrawFrame(Graphics gc, bool firstFrame)
		{
			// With no bands there is nothing to draw, and the offset does not advance.
			if ((Spirals == null) || (Spirals.Count == 0))
				return;
			switch (AnimType)
			{
				case AnimationType.SPIN:
					DrawSpin(gc, firstFrame || settingsChanged );
					break;
				case AnimationType.SPIRAL:
					DrawSpirals(gc, firstFrame);
					break;
				case AnimationType.UPDOWN:
					DrawBars(gc, firstFrame || settingsChanged);
					break;
			}
			// The flag is cleared after dispatch. DrawSpirals reads the field itself, while the
			// other modes get it folded into their firstFrame argument.
			settingsChanged = false;
		}

		private void DrawBars(Graphics gc, bool firstFrame)
		{
			// The bands are spread evenly down the height. A 100-pixel-high bitmap with 3 bands
			// gives offsets 0, 33 and 66 before adding currentPosX. The spacing is kept at least 1
			// when there are more bands than pixel rows.
			int inc = bmp.Height / Spirals.Count;
			if (inc < 1) inc = 1;
			int i = 0;
			foreach (var spiral in Spirals)
			{
				float cpx = i + currentPosX;
				if (cpx > this.bmp.Height)
					cpx -= bmp.Height;
				// With endAsStart false the gradient does not loop back to its first colour. It
				// runs top to bottom and tiles beyond the bitmap.
				ColorBlend blend = CreateBlend(spiral, false);
				LinearGradientBrush topBrush = new LinearGradientBrush(
					new Point(0, 0),
					new Point(0, this.bmp.Height),
					Color.Black, Color.Black);
				topBrush.InterpolationColors = blend;
				topBrush.WrapMode = WrapMode.Tile;
				gc.FillRectangle(topBrush, new RectangleF(0, cpx, this.bmp.Width, spiral.Depth));
				// A band that runs past the bottom edge is drawn again one bitmap height higher,
				// so it wraps onto the top.
				if (cpx + spiral.Depth > this.bmp.Height)
					gc.FillRectangle(topBrush, new RectangleF(0, cpx - this.bmp.Height, this.bmp.Width, spiral.Depth));
				i += inc;
			}
			// With Speed 5 the bands move half a pixel per frame.
			if (ReverseDirection)
				currentPosX -= this.Speed / 10f;
			else
				currentPosX += this.Speed / 10f;
			// The offset wraps into the bitmap height, so it stays inside it after each step.
			if (currentPosX >= this.bmp.Height)
				currentPosX -= bmp.Height;
			else if (currentPosX <= 0)
				currentPosX += bmp.Height;
		}

		private void DrawSpin(Graphics gc, bool firstFrame)
		{
			// This is the same layout as DrawBars turned sideways: bars are spaced along the width
			// and keep a vertical gradient.
			int inc = bmp.Width / Spirals.Count;
			if (inc < 1) inc = 1;
			int i = 0;
			foreach (var spiral in Spirals)
			{
				float cpx = i + currentPosX;
				if (cpx > this.bmp.Width)
					cpx -= bmp.Width;
				ColorBlend blend = CreateBlend(spiral, false);
				LinearGradientBrush topBrush = new LinearGradientBrush(
					new Point(0, 0),
					new Point(0, this.bmp.Height),
					Color.Black, Color.Black);
				topBrush.InterpolationColors = blend;
				topBrush.WrapMode = WrapMode.Tile;
				gc.FillRectangle(topBrush, new RectangleF(cpx, 0, spiral.Depth, this.bmp.Height));
				// A bar that crosses the right edge is drawn again one width to the left, so it
				// appears at the left edge.
				if (cpx + spiral.Depth > this.bmp.Width)
					gc.FillRectangle(topBrush, new RectangleF(cpx - this.bmp.Width, 0, spiral.Depth, this.bmp.Height));
				i += inc;
			}
			if (ReverseDirection)
				currentPosX -= this.Speed / 10f;
			else
				currentPosX += this.Speed / 10f;
			if (currentPosX >= this.bmp.Width)
				currentPosX -= bmp.Width;
			else if (currentPosX <= 0)
				currentPosX += bmp.Width;
		}
		private void DrawSpirals(Graphics gc, bool firstFrame)
		{
			if ((firstFrame) || settingsChanged)
			{
				// A setting change keeps the current scroll position; only a first frame resets
				// it.
				if (firstFrame)
					this.currentPosX = 0f;
				// Multiple Spirals
				img = new Bitmap(this.bmp.Width, this.bmp.Height);
				using (Graphics gc2 = Graphics.FromImage(img))
				{
					// Each band starts its slanted strip at a different x. With a width of 100 and
					// 2 bands they start at 0 and 50.
					int width = bmp.Width / this.Spirals.Count();
					int x = 0;
					foreach (var spiral in Spirals)
					{
						// endAsStart true makes the gradient end on its starting colour, so the
						// horizontally tiled pattern has no visible seam where it wraps.
						ColorBlend blend = CreateBlend(spiral);
						LinearGradientBrush topBrush = new LinearGradientBrush(
							new Point(0, 0),
							new Point(bmp.Width, 0),
							Color.Black, Color.Black); ;
						topBrush.InterpolationColors = blend;
						topBrush.WrapMode = WrapMode.Tile;
						float y = 0;
						int x2 = x;
						// Each pass draws a parallelogram Depth pixels thick from (x2, y) to the
						// right edge. The next pass restarts at x 0 from where the last one ended.
						// With a width of 100, a start at x 0 and 30 degrees, y2 is about 57.7,
						// then about 115.5.
						while (y <= bmp.Height)
						{
							double ang = Math.Tan(spiral.angle * Math.PI / 180);
							float y2 = y + (float)(ang * (bmp.Width - x2));
							
							gc2.FillPolygon(topBrush, new[] { new PointF(x2, y),
								new PointF(bmp.Width, y2),
								new PointF(bmp.Width, y2 - spiral.Depth),
								new PointF(x2, y - spiral.Depth) });
							// A zero or negative slope would never advance y, so the loop stops.
							if (y2 <= y)
								break;
							y = y2;
							x2 = 0;
						}
						topBrush.Dispose();
						x += width;
					}
					// The frame that rebuilds the image returns here, so it draws nothing and does
					// not move the offset.
					return;
				}
			}
			if (ReverseDirection)
				currentPosX -= this.Speed / 10f;
			else
				currentPosX += this.Speed / 10f;
			if (currentPosX >= this.bmp.Width)
				currentPosX -= bmp.Width;
			else if (currentPosX <= 0)
				currentPosX += bmp.Width;
			gc.DrawImage(img, new PointF(currentPosX, 0));
			// The image is drawn a second time one width to the left, which fills the gap opened
			// by the scroll.
			gc.DrawImage(img, new PointF(currentPosX - this.bmp.Width, 0));
		}

		/// <summary>
		/// Builds the gradient stops for one band. With endAsStart, or one colour, or none, the
		/// first colour is repeated at position 1, so red and yellow give positions 0, 0.5, 1 and
		/// colours red, yellow, red. Otherwise there is one stop per colour, with the first at 0
		/// and the last at 1, so three colours give 0, 1/3, 1. An empty or null list falls back to
		/// a rainbow.
		/// </summary>
		private static ColorBlend CreateBlend(SpiralData spiral, bool endAsStart = true)
		{
			ColorBlend blend = new ColorBlend();
			if (endAsStart || (spiral.Colours == null) || (spiral.Colours.Count == 1))
			{
				if ((spiral.Colours == null) || (spiral.Colours.Count == 0))
				{
					blend.Positions = new[] { 0, 1 / 6f, 2 / 6f, 3 / 6f, 4 / 6f, 5 / 6f, 1f };
					blend.Colors = new Color[] { Color.Red, Color.Orange, Color.Yellow, Color.Green, Color.Blue, Color.Indigo, Color.Red };
				}
				else
				{
					blend.Colors = new Color[spiral.Colours.Count + 1];
					blend.Positions = new float[spiral.Colours.Count + 1];
					for (int i = 0; i <= spiral.Colours.Count; i++)
					{
						blend.Positions[i] = (float)i / spiral.Colours.Count;
						if (i < spiral.Colours.Count)
						{
							blend.Colors[i] = spiral.Colours[i];
						}
						else
						{
							blend.Colors[i] = spiral.Colours[0];
						}
					}
				}
			}
			else
			{
				if ((spiral.Colours == null) || (spiral.Colours.Count == 0))
				{
					blend.Positions = new[] { 0, 0.2f, 0.4f, 0.6f, 5 / 6f, 1f };
					blend.Colors = new Color[] { Color.Red, Color.Orange, Color.Yellow, Color.Green, Color.Blue, Color.Indigo };
				}
				else
				{
					blend.Colors = new Color[spiral.Colours.Count];
					blend.Positions = new float[spiral.Colours.Count];
					for (int i = 0; i < spiral.Colours.Count; i++)
					{
						if (i == 0)
							blend.Positions[i] = 0;
						else if (i < spiral.Colours.Count() - 1)
							blend.Positions[i] = (float)i / (float)spiral.Colours.Count;
						else
							blend.Positions[i] = 1;
						if (i < spiral.Colours.Count)
						{
							blend.Colors[i] = spiral.Colours[i];
						}
					}
				}
			}
			return blend;
		}
		public override string toXml()
		{
			string result = "";
			result += "<" + typeof(SpiralEffect).Name + " ";
			result += base.GetBaseXmlAttributes();
			result += "Speed=\"" + this.Speed.ToString() + "\" ";
			result += "ReverseDirection=\"" + ((ReverseDirection) ? "1" : "0") + "\" ";
			result += "Type=\"" + ((int)AnimType).ToString() + "\" ";
			result += ">"+Environment.NewLine;

			foreach (var item in Spirals)
			{
				string colours = "";
				foreach (Color colour in item.Colours)
				{
					if (colours.Length>0)
						colours += ",";
					// Named colours are written by name and all others as a signed ARGB integer,
					// joined with commas. InitialiseFromXml tries an integer first and only then a
					// colour name.
					if (colour.IsNamedColor)
					{
						colours += colour.Name;
					}
					else
					{
						colours += colour.ToArgb().ToString();
					}
				}
				result += "<SpiralData ";
				result += "Colour=\"" + colours + "\" ";
				result += "Depth=\"" + item.Depth.ToString() + "\" ";
				result += "Angle=\"" + item.angle.ToString() + "\" ";
				result += "/>" + Environment.NewLine;
			}
			result += base.GetBaseXmlNodes();
			result += "</" + typeof(SpiralEffect).Name + ">";
			return result;
		}

		public override void InitialiseFromXml(XmlNode node)
		{
			// The current bands, including the constructor's default one, are removed in place, so
			// the file alone decides the band list.
			this.Spirals.Clear();
			if (node.Name != typeof(SpiralEffect).Name)
				throw new Exception("Invalid file format");
			SetBaseXmlAttributes(node);
			foreach (XmlNode xAttr in node.Attributes)
			{
				switch (xAttr.Name)
				{
					case "Speed":
						Speed = int.Parse(xAttr.Value);
						break;
					case "ReverseDirection":
						// Only "1" counts as true; any other value reads as false.
						ReverseDirection = (xAttr.Value == "1") ? true : false;
						break;
					case "Type":
						AnimType = (AnimationType)int.Parse(xAttr.Value);
						break;
				}
			}
			if (node.HasChildNodes)
			{
				for (XmlNode node2 = node.FirstChild; node2 != null; node2 = node2.NextSibling)
				{
					if (node2.Name == "SpiralData")
					{
						// Attributes missing from a SpiralData element leave depth 1, angle 30 and
						// an empty colour list.
						SpiralData spiral = new SpiralData(new List<Color>(), 1, 30);
						foreach (XmlNode xAttr in node2.Attributes)
						{
							switch (xAttr.Name)
							{
								case "Colour":
									string[] colours = xAttr.Value.Split(',');
									TypeConverter tc = TypeDescriptor.GetConverter(typeof(Color));
									List<Color> col = new List<Color>();
									// Each part that is not an integer goes to the Color type
									// converter, which throws if it cannot read it.
									foreach (var colVal in colours)
									{
										int argb;
										if (int.TryParse(colVal, out argb))
											col.Add(Color.FromArgb(argb));
										else
											col.Add((Color)tc.ConvertFromString(colVal));
									}
									spiral.Colours=col;
									break;
								case "Depth":
									spiral.Depth = int.Parse(xAttr.Value);
									break;
								case "Angle":
									spiral.angle = int.Parse(xAttr.Value);
									break;
							}
						}
						this.Spirals.Add(spiral);
					}
				}
			}
		}
	}
}
