using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Xml;
using LorvoDex.Generic;
using LorvoDex.Show.PixelEffects;

namespace LorvoDex.Show
{
	/// <summary>
	/// A show row that stands for a video screen: pixel effects drawn onto it are shown full
	/// screen by VideoPlayer on screen DefaultScreenId instead of going to LEDs; its aux events
	/// (IAuxEvent) play their video or photo there for their span.
	/// </summary>
	[Serializable]
	public class AuxChannel : IPixelLayout, IGridRow, IPlay, IStopNotify
	{
		private string name = "Aux Channel";
		private bool framesStarted = false;

		public AuxChannel()
		{
			Width = 320;
			Height = 240;
			Layout = PixelLayout.GRID;
		}

		public int DefaultScreenId { get; set; }

		#region IPixelLayout
		public int Width { get; set; }
		public int Height { get; set; }
		public PixelLayout Layout { get; set; }
		public bool IsGridLayout { get { return true; } }
		public int ModelX { get { return 0; } }
		public int ModelY { get { return 0; } }
		public int MaxModelX { get { return Width - 1; } }
		public int MaxModelY { get { return Height - 1; } }

		/// <summary>
		/// A screen has no LEDs; frames arrive whole through DisplayFrame.
		/// </summary>
		public List<IPixel> GetPixels()
		{
			return new List<IPixel>();
		}

		public void AllLedsOff(bool useScreenOnly = false)
		{
		}

		public void SetColour(int x, int y, Color colour)
		{
		}
		#endregion

		/// <summary>
		/// Shows a frame on the screen; null ends the frames (the screen is stopped once frames were
		/// shown).
		/// </summary>
		public void DisplayFrame(Bitmap bmp)
		{
			if (bmp == null)
			{
				if (framesStarted)
					VideoPlayer.Stop(DefaultScreenId);
				framesStarted = false;
				return;
			}
			if (!framesStarted)
			{
				VideoPlayer.InitForFrames(DefaultScreenId);
				framesStarted = true;
			}
			VideoPlayer.PlayFrame(bmp, DefaultScreenId);
		}

		#region IGridRow
		public string Name
		{
			get { return name; }
			set
			{
				try
				{
					if (nameChanging != null) nameChanging(this, value);
					name = value;
					Modified = true;
				}
				catch
				{
				}
			}
		}

		[NonSerialized]
		private NameChangingHandler nameChanging;
		public event NameChangingHandler NameChanging
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add { nameChanging += value; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove { nameChanging -= value; }
		}

		[field: NonSerialized]
		public event ObjectDeletedHandler OnObjectRemoved;

		public bool Modified { get; set; }

		public IGridDisplay ParentGrid { get; set; }

		private List<IGridObject> objects = new List<IGridObject>();

		public void Add(IGridObject obj)
		{
			objects.Add(obj);
			obj.ParentRow = this;
			Modified = true;
		}

		public void Remove(IGridObject obj)
		{
			if (objects.Remove(obj))
			{
				if (OnObjectRemoved != null) OnObjectRemoved(this, obj);
				Modified = true;
			}
		}

		public List<IGridObject> GetObjects()
		{
			return new List<IGridObject>(objects);
		}

		public List<IGridObject> GetObjectsAt(float startMs, float endMs, bool includeSystemGenerated, bool includeNestedObjects)
		{
			return objects.Where(o => o.StartTime < endMs && o.StartTime + o.Duration > startMs).ToList();
		}

		public IGridObject GetObjectAt(float startMs, float endMs)
		{
			return objects.FirstOrDefault(o => o.StartTime == startMs && o.StartTime + o.Duration == endMs);
		}
		#endregion

		#region IPlay
		// playing and stopped are used by the show player's event thread and by the thread that
		// stops it; the lock on playing is never held while an event or effect plays or stops
		// (VideoPlayer runs on the UI thread, which may be the one calling Stopped).
		private List<IGridObject> playing = new List<IGridObject>();
		private bool stopped = false;

		public void PlayInit(int startMs, bool checkForRebuilds)
		{
			lock (playing)
			{
				playing.Clear();
				stopped = false;
			}
		}

		/// <summary>
		/// An aux event, or a pixel effect or clip drawn on the row, plays while currentMs is
		/// within its span: it is started on the first call inside the span and stopped on the
		/// first call past it; a pixel effect gives the screen a frame at currentMs on each call.
		/// Stops go first, so one that follows another on the same screen is not stopped by it.
		/// After Stopped nothing starts until the next PlayInit, and an event that started while
		/// Stopped ran is stopped.
		/// </summary>
		public void PlayEvents(int lastMs, int currentMs)
		{
			PlayEvents(currentMs, true);
		}

		private void PlayEvents(int currentMs, bool withEffects)
		{
			List<IGridObject> events = objects.Where(o => o is IAuxEvent || (withEffects && o is IPlayPixelEffect)).ToList(), stops, starts, frames;
			lock (playing)
			{
				if (stopped)
					return;
				stops = events.Where(o => playing.Contains(o) && (currentMs < o.StartTime || currentMs >= o.StartTime + o.Duration)).ToList();
				starts = events.Where(o => !playing.Contains(o) && currentMs >= o.StartTime && currentMs < o.StartTime + o.Duration).ToList();
				stops.ForEach(o => playing.Remove(o));
				starts.ForEach(o => playing.Add(o));
				frames = playing.Where(o => o is IPlayPixelEffect).ToList();
			}
			stops.ForEach(StopEvent);
			starts.ForEach(o => StartEvent(o, currentMs));
			frames.ForEach(o => ShowFrame((IPlayPixelEffect)o, currentMs));
			lock (playing)
			{
				if (!stopped)
					return;
			}
			starts.Where(o => o is IAuxEvent).ToList().ForEach(StopEvent);
			if (frames.Count > 0)
				DisplayFrame(null);
		}

		private void StartEvent(IGridObject obj, int currentMs)
		{
			if (obj is IAuxEvent)
				((IAuxEvent)obj).PlayEvent();
			else
				lock (obj)
					((IPlayPixelEffect)obj).BeginEffect(new List<IPixelLayout> { this }, Width, Height, 50, false, true);
		}

		private void StopEvent(IGridObject obj)
		{
			if (obj is IAuxEvent)
			{
				((IAuxEvent)obj).StopEvent();
				return;
			}
			lock (obj)
				((IPlayPixelEffect)obj).EndEffect();
			DisplayFrame(null);
		}

		/// <summary>
		/// The effect's frame at the show's time, drawn over black (a clip draws on a clear
		/// background) at the screen's size.
		/// </summary>
		private void ShowFrame(IPlayPixelEffect effect, int currentMs)
		{
			using (Bitmap frame = new Bitmap(Width, Height))
			{
				lock (effect)
				{
					effect.PlayNextFrame(false, currentMs, true);
					Bitmap bmp = effect.GetBitmap();
					if (bmp == null)
						return;
					using (Graphics g = Graphics.FromImage(frame))
					{
						g.Clear(Color.Black);
						g.DrawImage(bmp, new Rectangle(0, 0, Width, Height));
					}
				}
				DisplayFrame(frame);
			}
		}

		/// <summary>
		/// While exporting, VideoPlayer records the play and stop commands of the aux events
		/// instead of showing; pixel effects record no frames.
		/// </summary>
		public void ExportEvents(int lastMs, int currentMs)
		{
			PlayEvents(currentMs, false);
		}

		public void Stopped()
		{
			List<IGridObject> stops;
			lock (playing)
			{
				stopped = true;
				stops = playing.ToList();
				playing.Clear();
			}
			stops.ForEach(StopEvent);
		}
		#endregion

		#region Xml
		public string toXml()
		{
			string xml = "<AuxChannel Name=\"" + Show.HtmlEncode(name) + "\" ScreenId=\"" + DefaultScreenId.ToString() + "\" Width=\"" + Width.ToString() + "\" Height=\"" + Height.ToString() + "\" >\r\n";
			foreach (IGridObject obj in objects)
				xml += obj.toXml();
			return xml + "</AuxChannel>\r\n";
		}

		public void InitialiseFromXml(XmlNode node)
		{
			if (node.Name != "AuxChannel")
				throw new Exception("Invalid file format - AuxChannel Expected");
			foreach (XmlAttribute attr in node.Attributes)
			{
				switch (attr.Name)
				{
					case "Name": Name = attr.Value; break;
					case "ScreenId": DefaultScreenId = Convert.ToInt32(attr.Value); break;
					case "Width": Width = Convert.ToInt32(attr.Value); break;
					case "Height": Height = Convert.ToInt32(attr.Value); break;
				}
			}
			// Aux events and the pixel effects drawn on the row; unknown elements are skipped.
			foreach (XmlNode child in node.ChildNodes)
			{
				IGridObject obj = child.Name == "Event_Aux" ? new AuxEvent() : PixelUtilities.PixelEffectFactory(child.Name, this, -1, -1) as IGridObject;
				if (obj == null) continue;
				obj.InitialiseFromXml(child);
				Add(obj);
			}
		}
		#endregion

		public override string ToString()
		{
			return name;
		}
	}
}
