/*
 * An event whose brightness ramps in a straight line between two byte levels over its duration.
 * Playback asks GetCurrentRGB for the colour at a show time; it scales Colour by GetBrightness and
 * then applies the effect, if there is one. Paint draws the ramp as a filled four-sided shape. The
 * two levels are saved ahead of the shared event data, both in the compressed comma form and as
 * From and To attributes.
 */
using System;
using System.Drawing;
using System.Xml;
using LorvoDex.Generic;
using LorvoDex.Protocols;

namespace LorvoDex.Show
{
	/// <summary>
	/// Brightness goes in a straight line from StartValue at StartTime to EndValue at the end.
	/// </summary>
	[Serializable]
	public class EventFade : EventWithEffect
	{
		public byte StartValue { get; set; }
		public byte EndValue { get; set; }

		public EventFade()
			: base()
		{
		}

		/// <summary>
		/// Without an effect given, the event is a plain solid fill at speed 1.
		/// </summary>
		public EventFade(IGridRow row, int startTime, int duration, byte startValue, byte endValue, object colour)
			: this(row, startTime, duration, startValue, endValue, colour, EffectType.SolidFill, 1)
		{
		}

		public EventFade(IGridRow row, int startTime, int duration, byte startValue, byte endValue, object colour, EffectType effectType, byte effectSpeed)
			: base(row, startTime, duration, colour, effectType, effectSpeed)
		{
			StartValue = startValue;
			EndValue = endValue;
		}

		public EventFade(EventFade orig)
			: base(orig)
		{
			StartValue = orig.StartValue;
			EndValue = orig.EndValue;
		}

		public override Event Clone()
		{
			return new EventFade(this);
		}

		/// <summary>
		/// Brightness at the show time currentMs; times before the start give StartValue, after
		/// the end EndValue.
		/// </summary>
		public byte GetBrightness(int currentMs)
		{
			// A zero or negative duration gives the end value at once, which also keeps the
			// division below from dividing by zero.
			if (Duration <= 0 || currentMs >= StartTime + Duration) return EndValue;
			if (currentMs <= StartTime) return StartValue;
			// For a fade from 0 to 255 starting at 1000 and lasting 2000, time 1500 gives
			// 255*500/2000 = 63. A fade from 255 to 0 gives 255 − 63 = 192, because the division
			// truncates toward zero. The elapsed time is below Duration here, so the result stays
			// between the two levels.
			return (byte)(StartValue + (EndValue - StartValue) * (currentMs - StartTime) / Duration);
		}

		/// <summary>
		/// The colour scaled by the brightness at currentMs, with the effect applied.
		/// </summary>
		public Color GetCurrentRGB(Color lastColour, int currentMs, string deviceId)
		{
			byte b = GetBrightness(currentMs);
			// Each channel is scaled by b/255; for example, R 200 at brightness 128 gives
			// 25600/255 = 100.
			Color c = Color.FromArgb(Colour.R * b / 255, Colour.G * b / 255, Colour.B * b / 255);
			if (effectType != EffectType.SolidFill)
				c = doEffectRGB(lastColour, deviceId, effectType, effectSpeed, c, currentMs);
			return c;
		}

		/// <summary>
		/// A ramp from the start to the end brightness.
		/// </summary>
		public override void Paint(Graphics g, RectangleF rect)
		{
			if (Colours.Count == 0) return;
			PointF[] p = new PointF[4];
			// Each end is drawn at least a third of the height tall, so a fade from or to zero is
			// still visible.
			float minH = rect.Height / 3;
			p[0] = new PointF(rect.X, rect.Bottom);
			p[1] = new PointF(rect.X, rect.Bottom - Math.Max(minH, StartValue / 255f * rect.Height));
			p[2] = new PointF(rect.Right, rect.Bottom - Math.Max(minH, EndValue / 255f * rect.Height));
			p[3] = new PointF(rect.Right, rect.Bottom);
			// An event with an effect is drawn hatched; a solid fill uses Colour at alpha 200.
			Bitmap hatch = effectType != EffectType.SolidFill ? CreateHatchedBitmap() : null;
			using (Brush b = hatch != null ? (Brush)new TextureBrush(hatch) : new SolidBrush(Color.FromArgb(200, Colour)))
			{
				g.FillPolygon(b, p);
			}
		}

		public override string toXml()
		{
			if (SaveAsCompressed)
				return "%1," + StartValue.ToString() + "," + EndValue.ToString() + "," + base.toXml();
			return "<Event_Fade From=\"" + StartValue.ToString() + "\" To=\"" + EndValue.ToString() + "\" " + base.toXml() + "</Event_Fade>\r\n";
		}

		public override void InitialiseFromXmlData(string[] data, int startIdx)
		{
			// A record needs more than three fields from startIdx onward; a shorter one is ignored
			// and leaves the current values as they are.
			if (data.Length - startIdx > 3)
			{
				StartValue = Convert.ToByte(data[startIdx++]);
				EndValue = Convert.ToByte(data[startIdx++]);
				base.InitialiseFromXmlData(data, startIdx);
			}
		}

		public override void InitialiseFromXml(XmlNode node)
		{
			if (node.Name != "Event_Fade")
				throw new Exception("Invalid file format - Event_Fade Expected");
			// The base reads the shared attributes first. A From or To value outside 0–255 makes
			// Convert.ToByte throw.
			base.InitialiseFromXml(node);
			foreach (XmlAttribute attr in node.Attributes)
			{
				switch (attr.Name)
				{
					case "From": StartValue = Convert.ToByte(attr.Value); break;
					case "To": EndValue = Convert.ToByte(attr.Value); break;
				}
			}
		}

		public override string ToString()
		{
			return "Fade Event";
		}
	}
}
