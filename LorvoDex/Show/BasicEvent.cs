using System;
using System.Xml;
using LorvoDex.Generic;

namespace LorvoDex.Show
{
	/// <summary>
	/// A colour at full brightness for the whole event, with no effect. Pixel animations generate
	/// these in large numbers, so they carry nothing else.
	/// </summary>
	[Serializable]
	public class BasicEvent : Event
	{
		public BasicEvent()
			: base()
		{
		}

		public BasicEvent(IGridRow row, int startTime, int duration, object colour)
			: base(row, startTime, duration, colour)
		{
		}

		public BasicEvent(BasicEvent orig)
			: base(orig)
		{
		}

		public override Event Clone()
		{
			return new BasicEvent(this);
		}

		public override string toXml()
		{
			if (SaveAsCompressed)
				return "%2," + base.toXml();
			return "<Event_Basic " + base.toXml() + "</Event_Basic>\r\n";
		}

		public override string ToString()
		{
			return "Basic Event";
		}
	}
}
