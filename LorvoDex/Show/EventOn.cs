/*
 * Represents a timed "on" lighting event that adds a brightness byte to the colour, effect and
 * speed held by its base class, and draws itself as a bar whose height follows that brightness.
 * GetColor scales the event colour by brightness and then applies the effect. The static DoEffect
 * and doEffectRGB overloads compute Strobe, Flicker and Sparkle output for a byte value, a
 * Channel, an IPixel or a plain Color. Per-key state for these effects lives in two static
 * dictionaries shared by every instance and overload, so each result depends on the timing and
 * order of earlier calls for the same key. Serialisation writes either a compressed comma list or
 * an Event_On element, and the two loaders read each form back.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using LorvoDex.Generic;
using LorvoDex.Protocols;
using System.Xml;

namespace LorvoDex.Show
{
	[Serializable]
	public class EventOn : EventWithEffect, ISetableBrightness
	{
		/// <summary>
		/// One generator shared by every Flicker and Sparkle decision.
		/// </summary>
		private static Random random = new Random();
		/// <summary>
		/// Per-key call counter for Flicker and Sparkle. Keys are device ids or, for pixels, the
		/// control index as text, so an equal string from either source shares one counter.
		/// </summary>
		private static Dictionary<string, int> effectCycle = new Dictionary<string, int>();
		/// <summary>
		/// Per-key currentMs at which the running Strobe period began.
		/// </summary>
		private static Dictionary<string, int> effectTime = new Dictionary<string, int>();

		#region Constructors
		public EventOn()
			: base()
		{
		}

		public EventOn(IGridRow owner)
			: base(owner)
		{
		}

		/// <summary>
		/// Defaults to a solid fill with effect speed 1.
		/// </summary>
		public EventOn(IGridRow segment, int startTime, int duration,  byte brightness, object colour)
			: base(segment, startTime, duration, colour,
				EffectType.SolidFill,
				1)
		{
			this.brightness = brightness;
		}

		public EventOn(IGridRow segment, int startTime, int duration, byte brightness, object colour, EffectType effect, byte effectSpeed)
			: base(segment, startTime, duration, colour,
				effect,
				effectSpeed)
		{
			this.brightness = brightness;
		}

		public EventOn(EventOn orig)
			: base(orig)
		{
			this.brightness = orig.brightness;
		}

		public override Event Clone()
		{
			return new EventOn(this);
		}

		/// <summary>
		/// Stores the value as brightness unscaled and appends every colour the segment offers.
		/// Colours is not cleared first, so a second call lists each colour again. Rows without
		/// IColorSupport only get the brightness.
		/// </summary>
		public void AllColorsOn(byte percent)
		{
			brightness = percent;
			if (Segment is IColorSupport)
			{
				foreach (Color c in (Segment as IColorSupport).GetAvailableColours() )
					this.Colours.Add(c);
			}
		}


		#endregion

		public byte brightness
		{
			// Any change marks the owning row as modified when there is one, including changes
			// made while loading.
			set
			{
				this._brightness = value;

				if ((this.owner) != null)
					this.owner.Modified = true;

			}
			get
			{
				return this._brightness;
			}


		}
		private byte _brightness;


		#region Drawing

		public override void Paint(System.Drawing.Graphics g, RectangleF rect)
		{
			Brush b = null;
			// Effects draw with a hatched texture and solid fills with the colours themselves.
			// Nothing is drawn when no hatch bitmap or no colour is available.
			if (this.effectType != EffectType.SolidFill)
			{
				Bitmap bml = this.CreateHatchedBitmap();
				if (bml == null)
					return;
					
				b = new System.Drawing.TextureBrush(bml);
			}
			else
			{ 
				// Several colours become a texture, and a single colour is drawn at alpha 200 so
				// the grid shows through.
				if (Colours.Count > 1)
					b = new System.Drawing.TextureBrush(CreateColourBitmap());
				else if (Colours.Count == 1)
					b = new System.Drawing.SolidBrush(
						Color.FromArgb(200,
						Colours[0].R,
						Colours[0].G,
						Colours[0].B
						));
				else
					return;
			}
			PointF[] PointList = new PointF[4];

			// top left (bottom left)
			PointList[0].X = rect.X;
			PointList[0].Y = rect.Y + rect.Height;

			// top right
			PointList[1].X = rect.X;

			// Example: with a row 30 high, brightness 255 fills all 30, while brightness 51 gives
			// 6, which is raised to the 10-pixel minimum so dim events stay visible.
			float height = (this._brightness / (float)255) * rect.Height;
			if (height < (rect.Height / 3))
				height = rect.Height / 3;	// minimum horiztontal height

			PointList[1].Y = rect.Y + rect.Height - height;

			// bottom right
			PointList[2].X = rect.X + rect.Width;
			PointList[2].Y = rect.Y + rect.Height - height;

			// bottom left (top right)
			PointList[3].X = rect.X + rect.Width;
			PointList[3].Y = rect.Y + rect.Height;

			g.FillPolygon(b, PointList);

			if (b != null)
				b.Dispose();
		
			// Labels appear only on Segment and PixelGroup rows with a non-empty string Tag. The
			// text is anchored at the bar's top-left corner and clipped to the cell.
			if (this.ParentRow is Segment || this.ParentRow is PixelGroup)
			{
				if (Tag != null && Tag is string)
				{
					string txt = (string)Tag;
					if (string.IsNullOrEmpty(txt) == false)
					{
						g.SetClip(rect);
						g.DrawString(txt, SystemFonts.DefaultFont, Brushes.Black, PointList[1]);
						g.ResetClip();
					}
				}
			}
		}

		#endregion


		public Color GetColor(Color lastColor, string deviceId, int currentMs )
		{
			// Integer scaling keeps each channel within 0..255. For example, R 200 at brightness
			// 128 gives 25600 / 255 = 100.
			Color eventColour = Color.FromArgb(
			  (this.Colour.R * this.brightness) / (byte)255,
			  (this.Colour.G * this.brightness) / (byte)255,
			  (this.Colour.B * this.brightness) / (byte)255);

			// lastColor and deviceId let the effect routine toggle against the previous output and
			// keep per-device timing.
			if (this.effectType != EffectType.SolidFill)
				eventColour = base.doEffectRGB(lastColor, deviceId, this.effectType, this.effectSpeed, eventColour, currentMs);

			return eventColour;
		}

		#region Xml

		public override void InitialiseFromXmlData(string[] data, int startIdx)
		{
			// Needs more than two entries from startIdx. Otherwise nothing is read and brightness
			// keeps its value. Brightness is read first and the base class parses the following
			// entries, matching the order toXml writes. Convert.ToByte throws on text outside
			// 0..255.
			if (data.Length - startIdx > 2)
			{
				this.brightness = Convert.ToByte(data[startIdx++]);
				base.InitialiseFromXmlData(data, startIdx);
			}

		}

		public override string toXml()
		{
			string strRet = "";

			// The static SaveAsCompressed flag picks the format for every event.
			if (LorvoDex.Show.Event.SaveAsCompressed)
			{
				strRet = "%0," + this.brightness.ToString() + "," + base.toXml();
			}
			else
			{
				// The start tag is left open after Brightness, and the base output follows before
				// the closing tag.
				strRet = "<Event_On ";
				strRet += " Brightness=\"" + this.brightness.ToString() + "\" ";
				strRet += base.toXml();
				strRet += "</Event_On>\r\n";
			}

			return strRet;
		}


		public override void InitialiseFromXml(XmlNode node)
		{
			// Accepts the long tag name and the short "ON". Base attributes are read first, then
			// brightness from "B" or "Brightness". If both are present, the later attribute wins.
			if (node.Name != "Event_On" && node.Name != "ON")
				throw new Exception("Invalid file format - Event_On Expected");

			base.InitialiseFromXml(node);

			foreach (XmlAttribute attr in node.Attributes)
				switch (attr.Name)
				{
					case "B":
						this.brightness = Convert.ToByte(attr.Value);
						break;
					case "Brightness":
						this.brightness = Convert.ToByte(attr.Value);
						break;
				}
		}
		#endregion

		#region ToString
		public override string ToString()
		{
			return "On Event";
		}
		#endregion

		/// <summary>
		/// For single value devices such as mono or red green blue
		/// </summary>
		public static byte DoEffect(byte value, string deviceId, EffectType effectType, int effectSpeed, byte brightness)
		{
			// value is the previous output for the device, and the result is the next one.
			switch (effectType)
			{
				case EffectType.SolidFill: 
					return brightness;
				case EffectType.Strobe:
					// Alternates on every call: any lit value turns off and zero turns on.
					if (value > 0)
						return 0;
					else
						return brightness;
				case EffectType.Flicker:
					if (!effectCycle.ContainsKey(deviceId))
						effectCycle.Add(deviceId, 0);

					// The counter is compared before it is incremented. With effectSpeed 2, the
					// first three calls see 0, 1 and 2 and fall through to brightness. From the
					// fourth call on, values 6 to 9 of Next(10) turn the output off and restart
					// the count.
					if (effectCycle[deviceId]++ > effectSpeed)
					{
						if (random.Next(10) > 5)
						{
							effectCycle[deviceId] = 0;
							return 0;
						}
						else
							return brightness;
					}
					break;

				case EffectType.Sparkle:
					if (!effectCycle.ContainsKey(deviceId))
						effectCycle.Add(deviceId, 0);

					if (effectCycle[deviceId]++ > effectSpeed)
					{
						// Past the threshold, only one draw in twenty lights the output and
						// restarts the count. Every other call returns zero.
						if (random.Next(20) == 5)
						{
							effectCycle[deviceId] = 0;
							return brightness;
						}
						else
							return 0;
					}
					else
						return 0;
				default:
					return brightness;
			}
			// Reached only by Flicker before its threshold.
			return brightness;
		}


		#region DO_EFFECT_RGB
		/// <summary>
		/// Writes the effect result into the channel and returns whether its colour changed, apart
		/// from Sparkle, which always reports a change. Unlisted effects change nothing and return
		/// false.
		/// </summary>
		public static bool doEffectRGB(Channel chan, EffectType effectType, int effectSpeed, Byte R, Byte G, Byte B, int currentMs)
		{
			Color origValue = chan.CurrentRGBValue;

			switch (effectType)
			{
				case EffectType.SolidFill:
					chan.CurrentRGBValue = Color.FromArgb(R, G, B);
					return chan.CurrentRGBValue != origValue;
				case EffectType.Strobe:
					
					if (!effectTime.ContainsKey(chan.DeviceId))
						effectTime.Add(chan.DeviceId, currentMs); 

					double ms = currentMs - effectTime[chan.DeviceId];

					// Example with effectSpeed 4: the channel stays lit until 50 ms after the
					// period start, then goes dark. Once dark, it relights at 60 ms and the period
					// restarts. Between those times a dark channel is left as it is.
					if (ms >= (( effectSpeed + 1) * 10))
					{
						if (chan.CurrentRGBValue.R > 0 || chan.CurrentRGBValue.G > 0 || chan.CurrentRGBValue.B > 0)
						{
							chan.CurrentRGBValue = Color.FromArgb(0, 0, 0);
						}
						else if (ms >= (( effectSpeed + 2) * 10))
						{
							chan.CurrentRGBValue = Color.FromArgb(R, G, B);
							effectTime[chan.DeviceId] = currentMs;
						}
					}
					else if (ms < 0 )
					{
						effectTime[ chan.DeviceId ] = currentMs;
					}
					else 
						chan.CurrentRGBValue = Color.FromArgb(R, G, B);
					
					return chan.CurrentRGBValue != origValue;
				case EffectType.Flicker:
					if (!effectCycle.ContainsKey(chan.DeviceId))
						effectCycle.Add(chan.DeviceId, 0);

					// Below the threshold the channel is left untouched. Past it, a failed draw
					// toggles the channel between dark and lit, otherwise it is set lit.
					if (effectCycle[chan.DeviceId]++ > effectSpeed)
					{
						if (random.Next(10) > 5)
						{
							effectCycle[chan.DeviceId] = 0;
							if (chan.CurrentRGBValue.R > 0 || chan.CurrentRGBValue.G > 0 || chan.CurrentRGBValue.B > 0)
							{
								chan.CurrentRGBValue = Color.FromArgb(0, 0, 0);
							}
							else
								chan.CurrentRGBValue = Color.FromArgb(R, G, B);
						}
						else
						{
							chan.CurrentRGBValue = Color.FromArgb(R, G, B);
						}
					}
					return chan.CurrentRGBValue != origValue;

				case EffectType.Sparkle:
					if (!effectCycle.ContainsKey(chan.DeviceId))
						effectCycle.Add(chan.DeviceId, 0);

					if (effectCycle[chan.DeviceId]++ > effectSpeed)
					{
						if (random.Next(20) == 5)
						{
							chan.CurrentRGBValue = Color.FromArgb(R, G, B  );
							effectCycle[chan.DeviceId] = 0;
						}
						else
							chan.CurrentRGBValue = Color.FromArgb(0, 0, 0);
					}
					else
						chan.CurrentRGBValue = Color.FromArgb(0, 0, 0);

					return true;

			}
			return false;
		}


		#region IPixel
		/// <summary>
		/// Same rules as the Channel overload, but keyed by the pixel's control index as text and
		/// writing to the pixel's colour.
		/// </summary>
		public static bool doEffectRGB(IPixel pixel, EffectType effectType, int effectSpeed, Byte R, Byte G, Byte B, int currentMs)
		{
			Color origValue = pixel.colour;

			switch (effectType)
			{
				case EffectType.SolidFill:
					pixel.colour = Color.FromArgb(R, G, B);
					return pixel.colour != origValue;
				case EffectType.Strobe:

					if (!effectTime.ContainsKey(pixel.ctrlIdx.ToString()))
						effectTime.Add(pixel.ctrlIdx.ToString(), currentMs);

					double ms = currentMs - effectTime[pixel.ctrlIdx.ToString()];

					if (ms >= ((effectSpeed + 1) * 10))
					{
						if (pixel.colour.R > 0 || pixel.colour.G > 0 || pixel.colour.B > 0)
						{
							pixel.colour = Color.FromArgb(0, 0, 0);
						}
						else if (ms >= ((effectSpeed + 2) * 10))
						{
							pixel.colour = Color.FromArgb(R, G, B);
							effectTime[pixel.ctrlIdx.ToString()] = currentMs;
						}
					}
					else if (ms < 0)
					{
						effectTime[ pixel.ctrlIdx.ToString() ] = currentMs;
					}
					else
						pixel.colour = Color.FromArgb(R, G, B);

					return pixel.colour != origValue;
				case EffectType.Flicker:
					if (!effectCycle.ContainsKey(pixel.ctrlIdx.ToString()))
						effectCycle.Add(pixel.ctrlIdx.ToString(), 0);

					if (effectCycle[pixel.ctrlIdx.ToString()]++ > effectSpeed)
					{
						if (random.Next(10) > 5)
						{
							effectCycle[pixel.ctrlIdx.ToString()] = 0;
							if (pixel.colour.R > 0 || pixel.colour.G > 0 || pixel.colour.B > 0)
							{
								pixel.colour = Color.FromArgb(0, 0, 0);
							}
							else
								pixel.colour = Color.FromArgb(R, G, B);
						}
						else
						{
							pixel.colour = Color.FromArgb(R, G, B); ;
						}
					}
					return pixel.colour != origValue;

				case EffectType.Sparkle:
					if (!effectCycle.ContainsKey(pixel.ctrlIdx.ToString()))
						effectCycle.Add(pixel.ctrlIdx.ToString(), 0);

					if (effectCycle[pixel.ctrlIdx.ToString()]++ > effectSpeed)
					{
						if (random.Next(20) == 5)
						{
							pixel.colour = Color.FromArgb(R, G, B); ;
							effectCycle[pixel.ctrlIdx.ToString()] = 0;
						}
						else
							pixel.colour = Color.FromArgb(0, 0, 0);
					}
					else
						pixel.colour = Color.FromArgb(0, 0, 0);

					return true;
			}
			return false;
		}
		#endregion
		#endregion

		/// <summary>
		/// Returns the next colour instead of writing it, with origValue as the previous output.
		/// </summary>
		public static Color doEffectRGB(Color origValue, string deviceId, EffectType effectType, int effectSpeed, Color eventColour, int currentMs)
		{
			switch (effectType)
			{
				case EffectType.SolidFill: return eventColour;
				case EffectType.Strobe:
					if (!effectTime.ContainsKey(deviceId))
						effectTime.Add(deviceId, currentMs);

					double ms = currentMs - effectTime[deviceId];
					// Unlike the writing overloads, a dark previous output between the two Strobe
					// thresholds yields black explicitly.
					if (ms >= (( effectSpeed + 1) * 10))
					{
						if (origValue.R > 0 || origValue.G > 0 || origValue.B > 0)
						{
							return Color.FromArgb(0, 0, 0);
						}
						else if (ms >=  (( effectSpeed + 2) * 10))
						{
							effectTime[deviceId] = currentMs;

							return eventColour;
						}
						else
							return Color.FromArgb(0, 0, 0);
					}
					else if (ms < 0 )
					{
						effectTime[ deviceId ] = currentMs;
					}
					else
						return eventColour;
					// Reached after a timer reset, and it returns eventColour.
					break;
				
				case EffectType.Flicker:
					if (!effectCycle.ContainsKey(deviceId))
						effectCycle.Add(deviceId, 0);

					if (effectCycle[deviceId]++ > effectSpeed)
					{
						if (random.Next(10) > 5)
						{
							effectCycle[deviceId] = 0;
							if (origValue.R > 0 || origValue.G > 0 || origValue.B > 0)
							{
								return Color.FromArgb(0, 0, 0);
							}
							else
								return eventColour;
						}
						else
						{
							return eventColour;
						}
					}
					// Flicker below its threshold falls through to return the event colour.
					break;

				case EffectType.Sparkle:
					if (!effectCycle.ContainsKey(deviceId))
						effectCycle.Add(deviceId, 0);

					if (effectCycle[deviceId]++ > effectSpeed)
					{
						if (random.Next(20) == 5)
						{
							effectCycle[deviceId] = 0;
							return eventColour;
						}
						else
							return Color.FromArgb(0, 0, 0);
					}
					else
						return Color.FromArgb(0, 0, 0);
				 
			}
			// Solid fill is returned at once, and unlisted effects also end up here with the event
			// colour.
			return eventColour;
		 
		}
	}
}
