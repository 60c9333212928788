/*
 * Draws the effect's remaining time as text onto each frame, as minutes and seconds or as seconds
 * alone. Each settings property raises a dirty flag when its value changes. DrawFrame checks that
 * flag and rebuilds the cached string format, brush and text rectangle before drawing. toXml and
 * InitialiseFromXml store and restore the same settings as attributes, so a saved effect reads
 * back with the same look.
 */
using System;
using LorvoDex.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;

namespace LorvoDex.Show.PixelEffects
{
	[Serializable]
	public class CountdownEffect : BasePixelEffect
	{
		public static string DisplayName = "Countdown";

		/// <summary>
		/// Set by a property setter only when the new value differs from the old one. DrawFrame
		/// clears it once the cached drawing state has been rebuilt.
		/// </summary>
		bool settingsChanged = false;
		int _rotateAngle;
		Color _color;
		HorizontalAlignment _horizontalAlignment;
		LorvoDex.Pixel2D.VerticalAlignment _verticalAlignment;
		Font _font;

		/// <summary>
		/// The fields from here down are drawing state derived from the settings and the bitmap
		/// size. They are left out of serialization and rebuilt on the first frame.
		/// </summary>
		[NonSerialized]
		private int width;
		[NonSerialized]
		private int height;
		[NonSerialized]
		private SizeF stringMetrics;
		[NonSerialized]
		private StringFormat format;
		[NonSerialized]
		private Brush brush;
		[NonSerialized]
		private Rectangle rect;

		public override string Name => DisplayName;

		public int RotateAngle
		{
			get { return _rotateAngle; }
			set
			{
				if (_rotateAngle != value)
				{
					_rotateAngle = value;
					settingsChanged = true;
				}
			}
		}

		public Color Color
		{
			get { return _color; }
			set
			{
				if (_color != value)
				{
					_color = value;
					settingsChanged = true;
				}
			}
		}

		public HorizontalAlignment HorizontalAlignment
		{
			get { return _horizontalAlignment; }
			set
			{
				if (_horizontalAlignment != value)
				{
					_horizontalAlignment = value;
					settingsChanged = true;
				}
			}
		}

		public LorvoDex.Pixel2D.VerticalAlignment VerticalAlignment
		{
			get { return _verticalAlignment; }
			set
			{
				if (_verticalAlignment != value)
				{
					_verticalAlignment = value;
					settingsChanged = true;
				}
			}
		}

		public Font Font
		{
			get { return _font; }
			set
			{
				// This compares references, so a new Font object with identical properties still
				// counts as a change and forces a rebuild.
				if ((object)_font != (object)value)
				{
					_font = value;
					settingsChanged = true;
				}
			}
		}

		public CountdownEffect(IGridRow parent, int startTime = 0, int duration = 100)
			: base(parent, startTime, duration)
		{
			// The colour is set through the property so that the dirty flag is raised too.
			Color = Color.White;
		}

		public override IPlayPixelEffect Clone()
		{
			// The clone has no parent row; the style settings are copied through their setters,
			// which marks the clone for a rebuild on its first frame.
			CountdownEffect result = new CountdownEffect(null, StartTime, Duration);
			result.Color = Color;
			result.Font = Font;
			result.HorizontalAlignment = HorizontalAlignment;
			result.VerticalAlignment = VerticalAlignment;
			result.RotateAngle = RotateAngle;
			CopyTo(result);
			return result;
		}

		protected override void DrawFrame(Graphics gc, bool firstFrame)
		{
			// If Duration - currentMs is 125000, remaining is 125 seconds.
			TimeSpan remaining = TimeSpan.FromSeconds((Duration - currentMs) / 1000);
			// Rebuilding only on the first frame or after a change avoids creating a new format
			// and brush on every frame.
			if (firstFrame || settingsChanged)
			{
				settingsChanged = false;
				width = bmp.Width;
				height = bmp.Height;
				bmp = new Bitmap(width, height);
				format = new StringFormat();
				switch (HorizontalAlignment)
				{
					case HorizontalAlignment.Center:
						format.Alignment = StringAlignment.Center;
						break;
					case HorizontalAlignment.Left:
						format.Alignment = StringAlignment.Near;
						break;
					case HorizontalAlignment.Right:
						format.Alignment = StringAlignment.Far;
						break;
				}
				switch (VerticalAlignment)
				{
					case LorvoDex.Pixel2D.VerticalAlignment.Center:
						format.LineAlignment = StringAlignment.Center;
						break;
					case LorvoDex.Pixel2D.VerticalAlignment.Top:
						format.LineAlignment = StringAlignment.Near;
						break;
					case LorvoDex.Pixel2D.VerticalAlignment.Bottom:
						format.LineAlignment = StringAlignment.Far;
						break;
				}
				brush = new SolidBrush(Color);
				// The rectangle is centred on the origin because the graphics origin is moved to
				// the bitmap centre before any rotation. For a 64x32 bitmap this gives
				// (-32,-16,64,32).
				rect = new Rectangle(-width / 2, -height / 2, width, height);
				// Near 90 or 270 degrees the text box swaps its width and height so it still fits
				// the rotated area. For 64x32 at 90 degrees the box becomes (-16,-32,32,64).
				if ((RotateAngle >= 45 && RotateAngle <= 135) || (RotateAngle > 225 && RotateAngle < 315))
					rect = new Rectangle(-height / 2, -width / 2, height, width);
			}
			// Without a font or brush there is nothing to draw, so the frame stays blank.
			if ((Font == null) || (brush == null))
				return;
			gc.TranslateTransform(width / 2, height / 2);
			// A rotation is applied only for angles strictly between 0 and 360.
			if (RotateAngle > 0 && RotateAngle < 360)
				gc.RotateTransform(RotateAngle);
			// At 125 seconds this draws "2:05". Below one minute only the seconds are drawn with
			// two digits, so 5 seconds shows as "05".
			if (remaining.TotalMinutes >= 1)
			{
				gc.DrawString(remaining.Minutes.ToString("0") + ":" + remaining.Seconds.ToString("00"), Font, brush, rect, format);
				return;
			}
			gc.DrawString(remaining.Seconds.ToString("00"), Font, brush, rect, format);
		}

		public override void EndEffect()
		{
			// The brush is disposed after the base teardown, because the effect owns the brush it
			// created.
			base.EndEffect();
			if (brush != null)
				brush.Dispose();
		}

		public override void SkipFrame()
		{
			// The clock moves forward by one frame interval without drawing, so the countdown
			// stays in step when frames are dropped.
			currentMs += frameInvervalMs;
		}

		public override string toXml()
		{
			string result = "";
			System.Drawing.FontConverter fc = new FontConverter();
			result += "<" + typeof(CountdownEffect).Name + " ";
			result += base.GetBaseXmlAttributes();
			result += "RotateAngle=\"" + RotateAngle.ToString() + "\" ";
			// The colour is written as an HTML colour string and the font as a FontConverter
			// string. InitialiseFromXml parses both back with the matching converters.
			result += "Color=\"" + ColorTranslator.ToHtml(Color) + "\" ";
			result += "HorizontalAlignment=\"" + HorizontalAlignment.ToString() + "\" ";
			result += "VerticalAlignment=\"" + VerticalAlignment.ToString() + "\" ";
			result += "Font=\"" + fc.ConvertToString(Font) + "\" ";
			result += ">";
			result += base.GetBaseXmlNodes();
			result += "</" + typeof(CountdownEffect).Name + ">";
			return result;
		}

		public override void InitialiseFromXml(XmlNode node)
		{
			System.Drawing.FontConverter fc = new FontConverter();
			// Only an element named after this class is accepted.
			if (node.Name != typeof(CountdownEffect).Name)
				throw new Exception("Invalid file format");
			SetBaseXmlAttributes(node);
			// Unknown attributes are ignored. A malformed angle or enum value throws from
			// int.Parse or Enum.Parse.
			foreach (XmlNode xAttr in node.Attributes)
			{
				switch (xAttr.Name)
				{
					case "RotateAngle":
						RotateAngle = int.Parse(xAttr.Value);
						break;
					case "Color":
						Color = ColorTranslator.FromHtml(xAttr.Value);
						break;
					case "HorizontalAlignment":
						HorizontalAlignment = (HorizontalAlignment)Enum.Parse(typeof(HorizontalAlignment), xAttr.Value);
						break;
					case "VerticalAlignment":
						VerticalAlignment = (LorvoDex.Pixel2D.VerticalAlignment)Enum.Parse(typeof(LorvoDex.Pixel2D.VerticalAlignment), xAttr.Value);
						break;
					case "Font":
						Font = (Font)fc.ConvertFromString(xAttr.Value);
						break;
				}
			}
		}
	}
}
