using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml;
using LorvoDex.Generic;
using LorvoDex.Protocols;

namespace LorvoDex.Show
{
	/// <summary>
	/// The show document: its rows (display items, pixel items, aux channels) in display order,
	/// beats, media file and lip-sync configuration. It is saved as a .sho XML file built from the
	/// rows' own toXml, and played by ShowPlayer through IShow.
	/// </summary>
	public class Show : IGridDisplay, IShow
	{
		public enum EShowType
		{
			STANDARD = 0,
			TWO_SCREEN = 1
		}

		/// <summary>
		/// Rows keyed by name; rowOrder holds the display order.
		/// </summary>
		public Dictionary<string, IGridRow> items = new Dictionary<string, IGridRow>();
		private List<string> rowOrder = new List<string>();
		private List<Beat> beats = new List<Beat>();
		private int duration;
		private int startTime;

		public Show()
		{
			Name = "";
			Artist = "";
			LipSyncConfig = new LipSyncConfiguration();
			SaveAllEvents = true;
		}

		#region Properties
		public string Name { get; set; }
		public string Artist { get; set; }
		public string Filename { get; set; }
		public string MediaFile { get; set; }
		public EShowType ShowType { get; set; }
		public bool Modified { get; set; }
		public bool ShowBeats { get; set; }
		public LipSyncConfiguration LipSyncConfig { get; private set; }

		/// <summary>
		/// Version (major.minor) of the program that saved the file; 0 when not recorded.
		/// </summary>
		public float SavedWithSoftwareVersion { get; private set; }

		/// <summary>
		/// The file holds the events animations generated, so they are loaded as they are and not
		/// rebuilt. Files without the flag rebuild their animations on load.
		/// </summary>
		public bool SaveAllEvents { get; set; }

		/// <summary>
		/// Decoded audio (first channel) for the graphic equaliser, loaded on first need.
		/// </summary>
		public int[] WaveFormData { get; set; }
		public int WaveFormSampleRate { get; set; }

		/// <summary>
		/// Channels by "network#device#channel", built at PlayInit, so segments sharing an output
		/// can show one another's state.
		/// </summary>
		public Dictionary<string, List<Channel>> ChannelLookup { get; private set; }

		public IGridDisplay ParentGrid { get; set; }

		public Type RowType
		{
			get { return typeof(DisplayItem); }
		}

		public int StartTime
		{
			get { return startTime; }
			set { startTime = value; Modified = true; }
		}

		public int Duration
		{
			get { return duration; }
			set
			{
				if (duration == value) return;
				duration = value;
				Modified = true;
				if (durationChanged != null) durationChanged(value);
			}
		}

		/// <summary>
		/// True when a pixel effect plays directly (its events are not built), which a player of
		/// .sho files cannot reproduce.
		/// </summary>
		public bool ContainsSuppressedEvents
		{
			get
			{
				return items.Values.OfType<PixelItem>().Any(p => p.animation.Any(a => a is AnimationPixelEffect && ((AnimationPixelEffect)a).SuppressEventBuilding));
			}
		}
		#endregion

		#region Notifications
		public event DurationChanged durationChanged;
		public event RowChanged RowAdded;
		public event RowChanged RowRemoved;

		public delegate void ItemColourChangeHandler(string itemName);
		public delegate void SegmentRenameHandler(DisplayItem item, Segment segment, string newName);
		public delegate void DisplayItemsChangeHandler(DisplayItem item, IGridRow segment, string change);

		/// <summary>
		/// Raised while playing when the colours of an item changed (the visualiser repaints it).
		/// </summary>
		public event ItemColourChangeHandler OnItemColourChange;
		public event SegmentRenameHandler OnSegmentRename;
		/// <summary>
		/// Raised with "ADD" or "REMOVE" when a segment joins or leaves a display item.
		/// </summary>
		public event DisplayItemsChangeHandler OnDisplayItemsChange;

		public void NotifyItemColourChange(string itemName)
		{
			if (OnItemColourChange != null) OnItemColourChange(itemName);
		}

		public void NotifySegmentRename(DisplayItem item, Segment segment, string newName)
		{
			if (OnSegmentRename != null) OnSegmentRename(item, segment, newName);
		}

		public void NotifyDisplayItemsChange(DisplayItem item, IGridRow segment, string change)
		{
			if (OnDisplayItemsChange != null) OnDisplayItemsChange(item, segment, change);
		}
		#endregion

		#region Rows
		public List<IGridRow> GetRows()
		{
			return rowOrder.Select(n => items[n]).ToList();
		}

		public IGridRow GetRow(string rowName)
		{
			IGridRow row = null;
			if (rowName != null) items.TryGetValue(rowName, out row);
			return row;
		}

		/// <summary>
		/// A segment (or pixel, group) of an item; null when either is missing.
		/// </summary>
		public IGridRow GetRow(string itemName, string segmentName)
		{
			IGridDisplay item = GetRow(itemName) as IGridDisplay;
			return item == null ? null : item.GetRow(segmentName);
		}

		public int GetRowCount()
		{
			return items.Count;
		}

		public void Add(IGridRow row)
		{
			Add(row, -1);
		}

		/// <summary>
		/// A clashing name gets a counter appended ("Arch" becomes "Arch1"). position -1 adds at the
		/// end.
		/// </summary>
		public void Add(IGridRow row, int position = -1)
		{
			string name = row.Name ?? "";
			int safe = 1;
			while (items.ContainsKey(name))
				name = row.Name + safe++;
			row.Name = name;
			row.ParentGrid = this;
			items.Add(name, row);
			if (position < 0 || position > rowOrder.Count)
				rowOrder.Add(name);
			else
				rowOrder.Insert(position, name);
			row.NameChanging += row_NameChanging;
			if (RowAdded != null) RowAdded(this, row);
			Modified = true;
		}

		/// <summary>
		/// Rename of a row: the new name must be free, or the rename is refused (the row's Name
		/// setter swallows the exception and keeps the old name).
		/// </summary>
		private void row_NameChanging(IGridRow row, string newValue)
		{
			if (items.ContainsKey(newValue)) throw new Exception("name already exists");
			int index = rowOrder.IndexOf(row.Name);
			items.Remove(row.Name);
			items.Add(newValue, row);
			rowOrder[index] = newValue;
			Modified = true;
		}

		public void Remove(IGridRow row)
		{
			if (row == null || !items.ContainsKey(row.Name)) return;
			items.Remove(row.Name);
			rowOrder.Remove(row.Name);
			row.NameChanging -= row_NameChanging;
			if (RowRemoved != null) RowRemoved(this, row);
			Modified = true;
		}

		/// <summary>
		/// Moves srcRow to the slot of tgtRow; a null tgtRow moves it to the top.
		/// </summary>
		public bool Reposition(string srcRow, string tgtRow)
		{
			int s = rowOrder.IndexOf(srcRow);
			int t = tgtRow == null ? 0 : rowOrder.IndexOf(tgtRow);
			if (s == -1 || t == -1)
				return false;
			rowOrder.Remove(srcRow);
			if (t > s) t--;
			rowOrder.Insert(t, srcRow);
			Modified = true;
			return true;
		}

		/// <summary>
		/// Display item name to its segment names, comma separated, in display order.
		/// </summary>
		public Dictionary<string, string> GetSegments()
		{
			Dictionary<string, string> map = new Dictionary<string, string>();
			foreach (DisplayItem di in GetRows().OfType<DisplayItem>())
				map.Add(di.Name, string.Join(",", di.SegmentOrder));
			return map;
		}

		public int CountChannels()
		{
			int count = 0;
			foreach (IGridRow row in items.Values)
			{
				if (row is DisplayItem)
					count += ((DisplayItem)row).CountChannels();
				else if (row is PixelItem)
					count += ((PixelItem)row).GetPixels().Count;
			}
			return count;
		}

		/// <summary>
		/// Current colours of a segment (or the colour of a pixel) for the visualiser.
		/// </summary>
		public List<Color> GetColour(string item, string segment)
		{
			IGridRow row = GetRow(item, segment);
			if (row is IPixel) return new List<Color> { ((IPixel)row).colour };
			Segment seg = row as Segment;
			return seg == null ? new List<Color>() : seg.GetCurrentValues(this);
		}

		/// <summary>
		/// One bitmap pixel per LED of a pixel item, in colour when given (designer view), otherwise
		/// in the LEDs' current colours; null for an unknown item.
		/// </summary>
		public Bitmap GetPixelGridBitmap(string item, Color? colour)
		{
			PixelItem pi = GetRow(item) as PixelItem;
			if (pi == null || pi.MaxModelX < 0 || pi.MaxModelY < 0) return null;
			Bitmap bmp = new Bitmap(Math.Max(1, pi.Width), Math.Max(1, pi.Height));
			foreach (IPixel p in pi.GetPixels())
			{
				if (p.X >= 0 && p.Y >= 0 && p.X < bmp.Width && p.Y < bmp.Height)
					bmp.SetPixel(p.X, p.Y, colour.HasValue ? colour.Value : p.colour);
			}
			return bmp;
		}
		#endregion

		#region Objects
		/// <summary>
		/// Objects go to the row they name as their parent.
		/// </summary>
		public void Add(IGridObject obj)
		{
			if (obj != null && obj.ParentRow != null)
			{
				obj.ParentRow.Add(obj);
				Modified = true;
			}
		}

		public void Remove(IGridObject obj)
		{
			if (obj != null && obj.ParentRow != null)
			{
				obj.ParentRow.Remove(obj);
				Modified = true;
			}
		}

		public List<IGridObject> GetObjects()
		{
			return new List<IGridObject>();
		}

		public List<IGridObject> GetObjectsAt(float startMs, float endMs, bool includeSystemGenerated, bool includeNestedObjects)
		{
			List<IGridObject> rtn = new List<IGridObject>();
			foreach (IGridRow row in GetRows())
				rtn.AddRange(row.GetObjectsAt(startMs, endMs, includeSystemGenerated, includeNestedObjects));
			return rtn;
		}

		public IGridObject GetObjectAt(float startMs, float endMs)
		{
			foreach (IGridRow row in GetRows())
			{
				IGridObject o = row.GetObjectAt(startMs, endMs);
				if (o != null) return o;
			}
			return null;
		}
		#endregion

		#region Beats
		/// <summary>
		/// A beat already at timeMs is replaced.
		/// </summary>
		public void AddBeat(int timeMs, EBeatType beatType, bool locked)
		{
			beats.RemoveAll(b => b.TimeMs == timeMs);
			beats.Add(new Beat(timeMs, beatType, locked));
			beats.Sort((a, b) => a.TimeMs.CompareTo(b.TimeMs));
			Modified = true;
		}

		public List<Beat> GetBeats()
		{
			return new List<Beat>(beats);
		}

		/// <summary>
		/// Removes unlocked beats of the given types from startTime to endTime inclusive; an endTime
		/// of -1 means the whole show.
		/// </summary>
		public void ClearBeats(int startTime, int endTime, EBeatType beatTypes)
		{
			beats.RemoveAll(b => !b.IsLocked && (b.BeatType & beatTypes) > 0 && (endTime == -1 || (b.TimeMs >= startTime && b.TimeMs <= endTime)));
			Modified = true;
		}
		#endregion

		#region Play
		public void PlayInit(int startMs, bool checkForRebuilds)
		{
			ChannelLookup = new Dictionary<string, List<Channel>>();
			foreach (DisplayItem di in items.Values.OfType<DisplayItem>())
			{
				foreach (Segment seg in di.Segments.Values)
				{
					foreach (Channel c in seg.channels)
					{
						string key = c.NetworkId + "#" + c.DeviceId + "#" + c.ChannelId.ToString();
						List<Channel> list;
						if (!ChannelLookup.TryGetValue(key, out list))
							ChannelLookup.Add(key, list = new List<Channel>());
						list.Add(c);
					}
				}
			}
			Manager.BeginUpdate(true);
			foreach (IPlay row in GetRows().OfType<IPlay>())
				row.PlayInit(startMs, checkForRebuilds);
			Manager.EndUpdate();
		}

		/// <summary>
		/// Plays every row from lastMs to currentMs, then passes the beats in (lastMs, currentMs] to
		/// the rows that follow beats.
		/// </summary>
		public void PlayEvents(int lastMs, int currentMs)
		{
			Manager.BeginUpdate();
			foreach (IPlay row in GetRows().OfType<IPlay>())
				row.PlayEvents(lastMs, currentMs);
			foreach (Beat b in beats.Where(b => b.TimeMs > lastMs && b.TimeMs <= currentMs).ToList())
			{
				foreach (IPlayBeat row in GetRows().OfType<IPlayBeat>())
					row.PlayBeat(b.BeatType, currentMs);
			}
			Manager.EndUpdate();
		}

		public void Stopped()
		{
			foreach (IStopNotify row in GetRows().OfType<IStopNotify>())
				row.Stopped();
		}

		/// <summary>
		/// Plays the show through from the start without pausing, every frameMs, for the
		/// export recordings (each record carries the time set by exportTime).
		/// </summary>
		private void ExportRun(int frameMs, BackgroundWorker bg, Action<int> exportTime)
		{
			PlayInit(0, true);
			int last = 0;
			for (int t = 0; t <= Duration; t += frameMs)
			{
				exportTime(t);
				foreach (IPlay row in GetRows().OfType<IPlay>())
					row.ExportEvents(last, t);
				last = t;
				if (bg != null && bg.WorkerReportsProgress && Duration > 0)
					bg.ReportProgress(Math.Min(100, t * 100 / Duration));
			}
			Stopped();
		}

		/// <summary>
		/// Writes the show as a .seq file for a controller's SD card: the messages for the serial
		/// network the show uses, each with its time.
		/// </summary>
		public bool ExportToSDCard(string filename, out string errorMsg, BackgroundWorker bg = null)
		{
			errorMsg = "";
			List<LorvoDex_v1> nets = UsedNetworks().OfType<LorvoDex_v1>().ToList();
			if (nets.Count != 1)
			{
				errorMsg = nets.Count == 0 ? "The show uses no serial network." : "An SD card sequence can hold only one serial network.";
				return false;
			}
			try
			{
				nets[0].StartExportSD(filename, Duration);
				ExportRun(30, bg, t => nets[0].ExportTime(t));
				return true;
			}
			catch (Exception ex)
			{
				errorMsg = ex.Message;
				return false;
			}
			finally
			{
				nets[0].EndExport();
			}
		}

		/// <summary>
		/// Tag at the start of a .shp file.
		/// </summary>
		public const string ShowPlayerFormatId = "LorvoDex-SLP";
		const int ShowPlayerFormatVersion = 1;

		/// <summary>
		/// Writes the show as a .shp file for the show player: a header (tag, version, name, media
		/// file, artist, duration, network ids), then every message of every network the show uses
		/// with its time and network index, and the aux rows' video commands (network 255),
		/// played through every frameMs.
		/// </summary>
		public bool ExportToShowPlayer(string filename, BackgroundWorker bg, int frameMs)
		{
			List<IProtocol> nets = UsedNetworks().Where(n => n is LorvoDex_v1 || n is LorvoDex_v1_Ethernet).ToList();
			FileStream fs = File.Create(filename);
			try
			{
				WriteString(fs, ShowPlayerFormatId, false);
				fs.WriteByte(ShowPlayerFormatVersion);
				WriteString(fs, Name ?? "", true);
				WriteString(fs, Path.GetFileName(MediaFile ?? ""), true);
				WriteString(fs, Artist ?? "", true);
				fs.Write(BitConverter.GetBytes(Duration), 0, 4);
				fs.WriteByte((byte)nets.Count);
				foreach (IProtocol n in nets)
					WriteString(fs, n.NetworkId, true);
				for (byte i = 0; i < nets.Count; i++)
				{
					if (nets[i] is LorvoDex_v1)
						((LorvoDex_v1)nets[i]).StartExportShowPlayer(fs, i);
					else
						((LorvoDex_v1_Ethernet)nets[i]).StartExportShowPlayer(fs, i);
				}
				// the aux rows' video and photo commands
				VideoPlayer.StartExport(fs);
				ExportRun(frameMs, bg, t =>
				{
					VideoPlayer.ExportTime = t;
					foreach (IProtocol n in nets)
					{
						if (n is LorvoDex_v1) ((LorvoDex_v1)n).ExportTime(t);
						else ((LorvoDex_v1_Ethernet)n).ExportTime(t);
					}
				});
				return true;
			}
			catch (Exception ex)
			{
				System.Diagnostics.Trace.TraceError(ex.Message);
				return false;
			}
			finally
			{
				VideoPlayer.EndExport();
				foreach (IProtocol n in nets)
				{
					if (n is LorvoDex_v1) ((LorvoDex_v1)n).EndExport();
					else ((LorvoDex_v1_Ethernet)n).EndExport();
				}
				fs.Close();
			}
		}

		private static void WriteString(Stream s, string value, bool withLength)
		{
			byte[] data = Encoding.UTF8.GetBytes(value);
			if (withLength) s.WriteByte((byte)data.Length);
			s.Write(data, 0, data.Length);
		}

		/// <summary>
		/// The networks the channels and pixel controllers of the show name, in first-use order.
		/// </summary>
		private List<IProtocol> UsedNetworks()
		{
			List<string> ids = new List<string>();
			foreach (IGridRow row in GetRows())
			{
				if (row is DisplayItem)
					ids.AddRange(((DisplayItem)row).Segments.Values.SelectMany(s => s.channels).Select(c => c.NetworkId));
				else if (row is PixelItem)
					ids.AddRange(((PixelItem)row).controllers.Select(c => c.networkId));
			}
			return ids.Where(id => !string.IsNullOrEmpty(id)).Distinct().Select(id => Manager.GetNetwork(id)).Where(n => !(n is DummyDevice)).Distinct().ToList();
		}

		/// <summary>
		/// False when the file exists and cannot be written (read-only or open elsewhere).
		/// </summary>
		public bool CanExport(string filename)
		{
			if (!File.Exists(filename)) return true;
			try
			{
				using (new FileStream(filename, FileMode.Open, FileAccess.ReadWrite, FileShare.None)) { }
				return true;
			}
			catch (Exception)
			{
				return false;
			}
		}
		#endregion

		#region Files
		public static string HtmlEncode(string text)
		{
			if (text == null) return "";
			return System.Security.SecurityElement.Escape(text);
		}

		public bool Open(string filename, out string errorMessage, BackgroundWorker bg = null)
		{
			errorMessage = "";
			try
			{
				XmlDocument doc = new XmlDocument();
				doc.Load(filename);
				XmlNode root = doc.DocumentElement;
				if (root.Name != "Show")
				{
					errorMessage = "Invalid file format - Show Expected";
					return false;
				}
				items.Clear();
				rowOrder.Clear();
				beats.Clear();
				Filename = filename;
				SaveAllEvents = false;
				foreach (XmlAttribute att in root.Attributes)
				{
					switch (att.Name)
					{
						case "Name": Name = att.Value; break;
						case "Artist": Artist = att.Value; break;
						case "MediaFile": MediaFile = att.Value; break;
						case "Duration": Duration = Convert.ToInt32(att.Value); break;
						case "StartTime": StartTime = Convert.ToInt32(att.Value); break;
						case "Type": ShowType = (EShowType)Convert.ToInt32(att.Value); break;
						case "ShowBeats": ShowBeats = att.Value == "1"; break;
						case "SaveAllEvents": SaveAllEvents = att.Value == "1"; break;
						case "Version":
							float v;
							if (float.TryParse(att.Value, NumberStyles.Float, CultureInfo.InvariantCulture, out v))
								SavedWithSoftwareVersion = v;
							break;
					}
				}
				int count = root.ChildNodes.Count, done = 0;
				foreach (XmlNode child in root.ChildNodes)
				{
					switch (child.Name)
					{
						case "DisplayItem":
							DisplayItem di = new DisplayItem(this);
							di.InitialiseFromXml(child);
							Add(di);
							break;
						case "PixelItem":
							PixelItem pi = new PixelItem(this);
							pi.InitialiseFromXml(child);
							Add(pi);
							break;
						case "AuxChannel":
							AuxChannel ac = new AuxChannel();
							ac.InitialiseFromXml(child);
							Add(ac);
							break;
						case "Beats":
							foreach (XmlNode b in child.ChildNodes)
							{
								if (b.Name == "Beat")
									AddBeat(Convert.ToInt32(b.Attributes["Time"].Value), (EBeatType)Convert.ToInt32(b.Attributes["Type"].Value), b.Attributes["Locked"].Value == "1");
							}
							break;
						case "LipSync":
							LipSyncConfig.InitialiseFromXml(child);
							break;
					}
					if (bg != null && bg.WorkerReportsProgress)
						bg.ReportProgress(++done * 100 / count);
				}
				SaveAllEvents = true;
				foreach (IGridRow row in items.Values)
					row.Modified = false;
				Modified = false;
				return true;
			}
			catch (Exception ex)
			{
				errorMessage = ex.Message;
				return false;
			}
		}

		/// <summary>
		/// Saves to Filename, the generated events included (SaveAllEvents).
		/// </summary>
		public bool Save(BackgroundWorker bg = null)
		{
			Version ver = (System.Reflection.Assembly.GetEntryAssembly() ?? System.Reflection.Assembly.GetExecutingAssembly()).GetName().Version;
			StringBuilder sb = new StringBuilder();
			sb.Append("<?xml version=\"1.0\" encoding=\"utf-8\"?>\r\n");
			sb.Append("<Show Name=\"" + HtmlEncode(Name) + "\" Artist=\"" + HtmlEncode(Artist) + "\" MediaFile=\"" + HtmlEncode(MediaFile)
				+ "\" Duration=\"" + Duration.ToString() + "\" StartTime=\"" + StartTime.ToString() + "\" Type=\"" + ((int)ShowType).ToString()
				+ "\" ShowBeats=\"" + (ShowBeats ? "1" : "0") + "\" SaveAllEvents=\"1\" Version=\"" + ver.Major.ToString() + "." + ver.Minor.ToString() + "\" >\r\n");
			List<IGridRow> rows = GetRows();
			for (int i = 0; i < rows.Count; i++)
			{
				sb.Append(rows[i].toXml());
				if (bg != null && bg.WorkerReportsProgress)
					bg.ReportProgress((i + 1) * 100 / rows.Count);
			}
			sb.Append("<Beats>\r\n");
			foreach (Beat b in beats)
				sb.Append("<Beat Time=\"" + b.TimeMs.ToString() + "\" Type=\"" + ((int)b.BeatType).ToString() + "\" Locked=\"" + (b.IsLocked ? "1" : "0") + "\" />\r\n");
			sb.Append("</Beats>\r\n");
			sb.Append(LipSyncConfig.toXml());
			sb.Append("</Show>\r\n");
			File.WriteAllText(Filename, sb.ToString(), Encoding.UTF8);
			foreach (IGridRow row in rows)
				row.Modified = false;
			Modified = false;
			return true;
		}

		/// <summary>
		/// The layout only (items, segments, channels, pixel controllers), as the show builder
		/// service takes it.
		/// </summary>
		public string toLayoutXML()
		{
			StringBuilder sb = new StringBuilder("<LayoutDefinition>\r\n");
			foreach (IGridRow row in GetRows())
			{
				if (row is DisplayItem)
					sb.Append(((DisplayItem)row).toLayoutXML());
				else if (row is PixelItem)
					sb.Append(((PixelItem)row).toLayoutXML());
			}
			sb.Append("</LayoutDefinition>\r\n");
			return sb.ToString();
		}
		#endregion
	}
}
