using System;
using System.Drawing;
using System.Xml;
using LorvoDex.Protocols;

namespace LorvoDex.Show
{
	/// <summary>
	/// One output of a controller as used by a Segment: a plain colour output, a whole RGB output
	/// or one component of an RGB output. The device is looked up by NetworkId when used; an
	/// unknown network gives the DummyDevice sink.
	/// </summary>
	[Serializable]
	public class Channel
	{
		public enum EChannelType
		{
			None,
			RGB,
			RGB_Red,
			RGB_Green,
			RGB_Blue
		}

		private string colourName = "White";

		public Channel()
		{
			Name = "";
			NetworkId = "";
			DeviceId = "";
			Colour = Color.White;
		}

		public Channel(string name, string colourName, Segment owner, string networkId, string deviceId, int channelId)
			: this()
		{
			Name = name;
			ColourName = colourName;
			Owner = owner;
			NetworkId = networkId;
			DeviceId = deviceId;
			ChannelId = channelId;
		}

		public string Name { get; set; }
		public string NetworkId { get; set; }
		/// <summary>
		/// Controller id; "address#number" on Ethernet, "controller#output" for a pixel output.
		/// </summary>
		public string DeviceId { get; set; }
		public int ChannelId { get; set; }
		public EChannelType ChannelType { get; set; }
		public Color Colour { get; set; }

		[NonSerialized]
		private Segment owner;
		public Segment Owner
		{
			get { return owner; }
			set { owner = value; }
		}

		/// <summary>
		/// The colour as the channel list shows it: a colour name, or "RGB", "RGB - Red",
		/// "RGB - Green", "RGB - Blue" for the RGB types.
		/// </summary>
		public string ColourName
		{
			get { return colourName; }
			set
			{
				colourName = value;
				switch (value)
				{
					case "RGB": ChannelType = EChannelType.RGB; Colour = Color.Black; break;
					case "RGB - Red": ChannelType = EChannelType.RGB_Red; Colour = Color.Red; break;
					case "RGB - Green": ChannelType = EChannelType.RGB_Green; Colour = Color.Lime; break;
					case "RGB - Blue": ChannelType = EChannelType.RGB_Blue; Colour = Color.Blue; break;
					default: ChannelType = EChannelType.None; Colour = Color.FromName(value); break;
				}
				if (owner != null) owner.Modified = true;
			}
		}

		public string DisplayItem
		{
			get { return (owner == null || owner.ParentGrid == null) ? null : owner.ParentGrid.Name; }
		}

		public string Segment
		{
			get { return owner == null ? null : owner.Name; }
		}

		public string NetworkDescription
		{
			get { return NetworkId + "#" + DeviceId + "#" + ChannelId.ToString("D4"); }
		}

		public IProtocol Device
		{
			get { return Manager.GetNetwork(NetworkId); }
		}

		[NonSerialized]
		private byte currentValue;
		/// <summary>
		/// Brightness now being shown (plain and component channels).
		/// </summary>
		public byte CurrentValue
		{
			get { return currentValue; }
			set { currentValue = value; }
		}

		/// <summary>
		/// Colour now being shown (whole RGB channels).
		/// </summary>
		public Color CurrentRGBValue { get; set; }

		#region Playback
		/// <summary>
		/// Brightness of this channel for a colour at full brightness: a component channel takes its
		/// component, a plain channel the brightness itself.
		/// </summary>
		private byte Component(Color c, byte brightness)
		{
			switch (ChannelType)
			{
				case EChannelType.RGB_Red: return (byte)(c.R * brightness / 255);
				case EChannelType.RGB_Green: return (byte)(c.G * brightness / 255);
				case EChannelType.RGB_Blue: return (byte)(c.B * brightness / 255);
				default: return brightness;
			}
		}

		private bool SendRGB(Color c)
		{
			bool changed = c != CurrentRGBValue;
			CurrentRGBValue = c;
			if (changed && Device is IProtocolRGB)
				((IProtocolRGB)Device).RGBBrightness(DeviceId, ChannelId, c.R, c.G, c.B);
			return changed;
		}

		/// <summary>
		/// Start of an on event: plain outputs get the brightness, or the effect for the device to
		/// run; an RGB output gets the colour.
		/// </summary>
		public void doEvent(EventOn evt, int currentMs)
		{
			if (ChannelType == EChannelType.RGB)
			{
				SendRGB(evt.GetColor(CurrentRGBValue, DeviceId, currentMs));
				return;
			}
			CurrentValue = Component(evt.Colour, evt.brightness);
			IProtocol device = Device;
			if (evt.effectType != EffectType.SolidFill && device is IProtocolEffect)
				((IProtocolEffect)device).Effect(DeviceId, ChannelId, CurrentValue, (byte)evt.effectType, evt.effectSpeed);
			else
				device.Brightness(DeviceId, ChannelId, CurrentValue);
		}

		/// <summary>
		/// A running on event changes only an RGB output with an effect, which the host drives.
		/// </summary>
		public bool doUpdate(EventOn evt, int currentMs)
		{
			if (ChannelType == EChannelType.RGB && evt.effectType != EffectType.SolidFill)
				return SendRGB(evt.GetColor(CurrentRGBValue, DeviceId, currentMs));
			return false;
		}

		/// <summary>
		/// Start of a fade: plain outputs fade on a device that can fade; an RGB output, and an
		/// output whose device cannot fade, is stepped by doUpdate.
		/// </summary>
		public void doEvent(EventFade evt)
		{
			if (ChannelType == EChannelType.RGB)
			{
				SendRGB(evt.GetCurrentRGB(CurrentRGBValue, evt.StartTime, DeviceId));
				return;
			}
			byte from = Component(evt.Colour, evt.StartValue);
			byte to = Component(evt.Colour, evt.EndValue);
			CurrentValue = from;
			IProtocol device = Device;
			if (evt.effectType != EffectType.SolidFill && device is IProtocolFadeEffect)
				((IProtocolFadeEffect)device).FadeWithEffect(DeviceId, ChannelId, from, to, evt.Duration, (byte)evt.effectType, evt.effectSpeed);
			else if (device is IProtocolFade)
				((IProtocolFade)device).Fade(DeviceId, ChannelId, from, to, evt.Duration);
			else
				device.Brightness(DeviceId, ChannelId, from);
		}

		/// <summary>
		/// Follows a running fade; returns true when the shown value changed.
		/// </summary>
		public bool doUpdate(EventFade evt, int currentMs)
		{
			if (ChannelType == EChannelType.RGB)
				return SendRGB(evt.GetCurrentRGB(CurrentRGBValue, currentMs, DeviceId));
			byte value = Component(evt.Colour, evt.GetBrightness(currentMs));
			bool changed = value != CurrentValue;
			CurrentValue = value;
			IProtocol device = Device;
			if (changed && !(device is IProtocolFade))
				device.Brightness(DeviceId, ChannelId, value);
			return changed;
		}

		public void doEvent(BasicEvent evt)
		{
			if (ChannelType == EChannelType.RGB)
			{
				SendRGB(evt.Colour);
				return;
			}
			CurrentValue = Component(evt.Colour, 255);
			Device.Brightness(DeviceId, ChannelId, CurrentValue);
		}
		#endregion

		#region Xml
		public string toXml()
		{
			return "<Channel Name=\"" + Show.HtmlEncode(Name) + "\" Colour=\"" + Show.HtmlEncode(ColourName) + "\" NetworkId=\"" + Show.HtmlEncode(NetworkId)
				+ "\" DeviceId=\"" + Show.HtmlEncode(DeviceId) + "\" ChannelId=\"" + ChannelId.ToString() + "\" />\r\n";
		}

		public void InitialiseFromXml(XmlNode node, Segment owner)
		{
			if (node.Name != "Channel")
				throw new Exception("Invalid file format - Channel Expected");
			this.owner = owner;
			foreach (XmlAttribute attr in node.Attributes)
			{
				switch (attr.Name)
				{
					case "Name": Name = attr.Value; break;
					case "Colour": ColourName = attr.Value; break;
					case "NetworkId": NetworkId = attr.Value; break;
					case "DeviceId": DeviceId = attr.Value; break;
					case "ChannelId": ChannelId = Convert.ToInt32(attr.Value); break;
				}
			}
		}
		#endregion

		public override string ToString()
		{
			return Name;
		}
	}
}
