/*
 * Base for events that carry an effect type and speed on top of the common event data. Both values
 * are appended after the base's compressed fields and XML attributes, and they are read back in
 * the same order. The type is written by its enum name through the type converter in invariant
 * form, and the speed as a number. The colour work for an effect is handed to EventOn's static
 * doEffectRGB.
 */
using System;
using System.Drawing;
using System.Xml;
using System.ComponentModel;
using LorvoDex.Generic;
using LorvoDex.Protocols;

namespace LorvoDex.Show
{
	/// <summary>
	/// An event that runs a device effect (flicker, sparkle, twinkle, strobe) while it is on. The
	/// effect is saved by name, the speed as a number.
	/// </summary>
	[Serializable]
	public abstract class EventWithEffect : Event, IFlashEffect
	{
		public EffectType effectType { get; set; }
		public byte effectSpeed { get; set; }

		protected EventWithEffect()
			: base()
		{
		}

		protected EventWithEffect(IGridRow owner)
			: base(owner)
		{
		}

		protected EventWithEffect(IGridRow owner, int startTime, int duration, object colour, EffectType effectType, byte effectSpeed)
			: base(owner, startTime, duration, colour)
		{
			this.effectType = effectType;
			this.effectSpeed = effectSpeed;
		}

		protected EventWithEffect(EventWithEffect orig)
			: base(orig)
		{
			this.effectType = orig.effectType;
			this.effectSpeed = orig.effectSpeed;
		}

		/// <summary>
		/// The colour to show now for an effect on a colour output; see EventOn.doEffectRGB.
		/// </summary>
		protected Color doEffectRGB(Color lastColor, string deviceId, EffectType type, byte speed, Color colour, int currentMs)
		{
			return EventOn.doEffectRGB(lastColor, deviceId, type, speed, colour, currentMs);
		}

		protected override string CompressedData()
		{
			// The type comes first and the speed second, after all base fields;
			// InitialiseFromXmlData depends on this order.
			return base.CompressedData() + "," + TypeDescriptor.GetConverter(typeof(EffectType)).ConvertToInvariantString(effectType) + "," + effectSpeed.ToString();
		}

		protected override string XmlAttributes()
		{
			return base.XmlAttributes() + "EffectType=\"" + TypeDescriptor.GetConverter(typeof(EffectType)).ConvertToInvariantString(effectType) + "\" EffectSpeed=\"" + effectSpeed.ToString() + "\" ";
		}

		public override void InitialiseFromXmlData(string[] data, int startIdx)
		{
			// idx is the position just after the base fields. If the trailing values are missing,
			// the effect fields keep their current values, so shorter records still load.
			int idx = ReadXmlData(data, startIdx);
			if (data.Length > idx) effectType = (EffectType)TypeDescriptor.GetConverter(typeof(EffectType)).ConvertFromInvariantString(data[idx]);
			if (data.Length > idx + 1) effectSpeed = Convert.ToByte(data[idx + 1]);
		}

		public override void InitialiseFromXml(XmlNode node)
		{
			base.InitialiseFromXml(node);
			foreach (XmlAttribute attr in node.Attributes)
			{
				switch (attr.Name)
				{
					// An effect name the enum converter does not recognise throws, which fails the
					// load.
					case "EffectType": effectType = (EffectType)TypeDescriptor.GetConverter(typeof(EffectType)).ConvertFromInvariantString(attr.Value); break;
					case "EffectSpeed": effectSpeed = Convert.ToByte(attr.Value); break;
				}
			}
		}
	}
}
