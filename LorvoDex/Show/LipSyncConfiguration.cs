using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Xml;

namespace LorvoDex.Show
{
	/// <summary>
	/// Which segments show each face element, per lip-sync display item (keyed by item name).
	/// </summary>
	public class LipSyncConfiguration
	{
		public Dictionary<string, List<LipSyncSetting>> Settings = new Dictionary<string, List<LipSyncSetting>>();

		/// <summary>
		/// Keeps the settings pointing at a segment of item that is being renamed.
		/// </summary>
		public void SegmentRenamed(string item, string oldName, string newName)
		{
			foreach (List<LipSyncSetting> list in Settings.Values)
			{
				foreach (LipSyncSetting s in list)
				{
					if (s.DisplayItemName != item) continue;
					if (s.SegmentName == oldName) s.SegmentName = newName;
					if (s.SegmentName2 == oldName) s.SegmentName2 = newName;
				}
			}
		}

		public string toXml()
		{
			StringBuilder sb = new StringBuilder("<LipSync>\r\n");
			foreach (var kvp in Settings)
			{
				sb.Append("<Item Name=\"" + Show.HtmlEncode(kvp.Key) + "\">\r\n");
				foreach (LipSyncSetting s in kvp.Value)
				{
					sb.Append("<Setting Position=\"" + ((int)s.MouthPosition).ToString() + "\" DisplayItem=\"" + Show.HtmlEncode(s.DisplayItemName)
						+ "\" Segment=\"" + Show.HtmlEncode(s.SegmentName) + "\" Segment2=\"" + Show.HtmlEncode(s.SegmentName2) + "\""
						+ (s.DefaultColor.HasValue ? " Colour=\"" + (s.DefaultColor.Value.IsNamedColor ? s.DefaultColor.Value.Name : s.DefaultColor.Value.ToArgb().ToString()) + "\"" : "") + " />\r\n");
				}
				sb.Append("</Item>\r\n");
			}
			sb.Append("</LipSync>\r\n");
			return sb.ToString();
		}

		public void InitialiseFromXml(XmlNode node)
		{
			Settings.Clear();
			foreach (XmlNode item in node.ChildNodes)
			{
				if (item.Name != "Item") continue;
				List<LipSyncSetting> list = new List<LipSyncSetting>();
				foreach (XmlNode n in item.ChildNodes)
				{
					if (n.Name != "Setting") continue;
					LipSyncSetting s = new LipSyncSetting((LipSyncSetting.EFaceElement)Convert.ToInt32(n.Attributes["Position"].Value),
						n.Attributes["DisplayItem"].Value, n.Attributes["Segment"].Value, n.Attributes["Segment2"].Value);
					// A named colour is kept by its name (the lip-sync form lists colours by name), as events keep theirs.
					int argb;
					if (n.Attributes["Colour"] != null)
						s.DefaultColor = int.TryParse(n.Attributes["Colour"].Value, out argb) ? Color.FromArgb(argb) : Color.FromName(n.Attributes["Colour"].Value);
					list.Add(s);
				}
				Settings[item.Attributes["Name"].Value] = list;
			}
		}
	}
}
