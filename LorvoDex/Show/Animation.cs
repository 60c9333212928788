/*
 * Models a timed block on a grid, owned by an IGridDisplay (a row or a grid), carrying a colour
 * list plus an effect type and speed. Row and grid queries are forwarded to the owner. Moving or
 * resizing the block first checks for clashes with the owner's objects and rows. It then shifts or
 * removes system-generated events and flags RebuildRequired, which BuildEvents clears. State is
 * saved and restored as XML attributes. Selection is a lighter span with the same timing fields
 * but no clash checks, no XML, and colours gathered from the owner's rows; ChangeDuration does not
 * count a Selection as a clash.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using LorvoDex.Generic;
using System.Xml;
using System.Drawing;
using System.ComponentModel;
using LorvoDex.Protocols;

namespace LorvoDex.Show
{
	/// <summary>
	/// Owner, Modified, the events and the rebuild state are all NonSerialized, so a deserialized
	/// Animation has no owner until one is assigned again.
	/// </summary>
	[Serializable]
	public class Animation : IGridObject, IGridDisplay, IFilter , IAnimation
	{

		[field: NonSerialized] 
		public bool Modified { get; set; }
		public string Name { get; set; }
		
		/// <summary>
		/// The StartTime setter goes through ChangeStartTime, while SetXmlAttributes and the copy
		/// constructor write this field directly and skip all clash checks.
		/// </summary>
		[Category("Animation Settings"), Description("Animation start time (Microseconds)")]
		private int startTime;

		/// <summary>
		/// The Duration setter routes through ChangeDuration; constructors and SetXmlAttributes'
		/// Start case bypass it.
		/// </summary>
		[Category("Animation Settings"), Description("Duration (Microseconds)")]
		protected int duration;
		public static int uniqueid = 0;
		/// <summary>
		/// Every construction, copies included, takes the next value of the shared counter, so a
		/// clone gets a different Id from its original.
		/// </summary>
		int id = uniqueid++;

		[NonSerialized]
		private IGridDisplay owner;

		protected List<Color> colours = null;

		public EffectType effectType { get; set; }
		public byte effectSpeed { get; set; }

		/// <summary>
		/// Starts with an empty colour list and marks itself Modified; timing fields stay zero.
		/// </summary>
		public Animation(IGridDisplay owner)
		{
			this.Owner = owner;
			colours = new List<Color>();
			this.Modified=true;
			
		}

		/// <summary>
		/// Reads and writes the same owner field as Owner and ParentRow.
		/// </summary>
		public IGridDisplay ParentGrid
		{
			get
			{
				return owner;
			}
			set
			{
				owner = value;
			}
		}

		/// <summary>
		/// Copy constructor (doesn't copy the previous parent!)
		/// </summary>
		public Animation(Animation orig)
		{
			// Colours are copied element by element, so the clone's list can change without
			// affecting the original; owner, events and Id are not carried over.
			colours=new List<Color>();
			foreach (Color c in orig.colours) {
				colours.Add(c);
			}
			this.startTime=orig.startTime;
			this.duration=orig.Duration;
			effectSpeed=orig.effectSpeed;
			effectType=orig.effectType;
			this.Modified=true;
		}
		
		public virtual Type RowType {
			get { return typeof (Segment);}
		}
		

		/// <summary>
		/// CopyTo goes through this virtual method, so an override decides what type of copy is
		/// added.
		/// </summary>
		public virtual Animation Clone()
		{
			return new Animation(this);
		}

		public void CopyTo(IGridRow tgtDi)
		{
			// The clone has no owner at this point; the target row's Add is what places it.
			Animation ai = this.Clone();
			tgtDi.Add(ai);
		}

		public Animation(IGridDisplay owner, int StartTime, int Duration, object colour)
			: this(owner)
		{
			startTime = StartTime;
			duration = Duration;
			// colour may be a single Color (one-item list), a List<Color> (copied), or null
			// (owner's available colours if the owner is IColorSupport, else empty); any other
			// type keeps the empty list from this(owner).
			if (colour is Color)
			{
				colours = new List<Color>();
				colours.Add((Color)colour);
			}
			else if (colour is List<Color>)
			{
				colours = new List<Color>((List<Color>)colour);
			}
			else if (colour == null)
			{
				//Can we get the available colours from the IColorSupport interface?
				if (owner is IColorSupport)
				{
					colours = ((IColorSupport)owner).GetAvailableColours();
				}
				else
				{
					colours = new List<Color>();
				}
			}
			// This overload always starts as Static with speed 0; the next overload takes both
			// explicitly.
			this.effectType = EffectType.Static;
			this.effectSpeed = 0;
		}

		public Animation(IGridDisplay owner, int StartTime, int Duration, object colour, EffectType effectType, byte effectSpeed)
			: this(owner)
		{
			startTime = StartTime;
			duration = Duration;
			if (colour is Color)
			{
				colours = new List<Color>();
				colours.Add((Color)colour);
			}
			else if (colour is List<Color>)
			{
				colours = new List<Color>((List<Color>)colour);
			}
			else if (colour == null)
			{
				//Can we get the available colours from the IColorSupport interface?
				if (owner is IColorSupport)
				{
					colours = ((IColorSupport)owner).GetAvailableColours();
				}
				else
				{
					colours = new List<Color>();
				}
			}
			this.effectType = effectType;
			this.effectSpeed = effectSpeed;
		}


		/// <summary>
		/// An Animation holds no grid objects itself, so these queries return an empty list or
		/// null.
		/// </summary>
		public List<IGridObject> GetObjects()
		{
			return new List<IGridObject>();
		}

		public List<IGridObject> GetObjectsAt(float startMs, float endMs, bool includeSystemGenerated, bool includeNestedObjects)
		{
			return new List<IGridObject>();
		}

		public IGridObject GetObjectAt(float startMs, float endMs)
		{
			return null;
		}

		public void Paint(Graphics g, RectangleF rect)
		{
			//Do nothing!
		}

		/// <summary>
		/// A rejected change in the setter is silent; call ChangeStartTime directly to skip clash
		/// checking.
		/// </summary>
		public int StartTime
		{
			get { return startTime; }
			set
			{
                ChangeStartTime(value);
			}
		}

		/// <summary>
		/// Change the start time of this animation. If checkForClash is TRUE (the default) then only a change without clashes will be effected, 
		/// otherwise the animation is left unchanged.
		/// </summary>
		/// <param name="value"></param>
		/// <param name="checkForClash"></param>
        public virtual void ChangeStartTime(int value, bool checkForClash=true)
        {
            // Negative or unchanged values return at once, before any event fires.
            if (value < 0) return;
            if (value == startTime) return;

			int startOffset;
			int systemStart;
			// Clash checks run only with an owner that has a parent grid. E.g. grid duration 1000,
			// duration 200, value 900: 1100 > 1000, so nothing changes.
			if (owner != null && owner.ParentGrid!=null && checkForClash) {
                //Check that changing the start time would not clash with an existing animation
                if (value + duration > ((IGridDisplay)owner.ParentGrid).Duration) return;
				// System-generated objects are excluded, so this block's own generated events
				// never count as a clash; any other object in the new range does.
				foreach(IGridObject obj in owner.GetObjectsAt(value , value+duration,  false, false)) {
					if (obj!=this) return;
				}
				foreach (IGridRow r in owner.GetRows())
				{
					List<IGridObject> lio;
					//Detect other non-system generated events
					lio = r.GetObjectsAt(value, value + duration,  false, false);
					foreach (IGridObject o in lio)
					{
						// In the rows only user-created Events block the move; other object types
						// there are ignored.
						if (o is Event && !((Event)o).SystemGenerated) return;
					}
				}
            }

            // Raised after the clash checks but before any state changes, so handlers still see
            // the old startTime alongside the new value.
            if (startTimeChanging != null) startTimeChanging(this, value);

            this.Modified = true;
            if (ParentGrid!=null) ParentGrid.Modified = true;
            // E.g. moving from 100 to 250 gives an offset of 150, applied to every moved object.
            startOffset = (value - startTime);
            if (owner != null)
            {
                //Adjust any system-generated events for the new start time
                //Update ALL rows in the grid!!
                foreach (IGridRow r in owner.GetRows())
                {
                    List<IGridObject> lio;
                    // The old range is queried here because startTime has not been updated yet;
                    // each system-generated Event is moved with clash checking off.
                    lio = r.GetObjectsAt(startTime, startTime + duration,  true, false);
                    foreach (IGridObject o in lio)
                    {
                        //If the event is system generated, adjust it appropriately
                        if (o is Event && ((Event)o).SystemGenerated)
                        {
                            ((Event)o).ChangeStartTime(o.StartTime + startOffset, false);
                        }
                    }
                }
            }
			// The old start is kept so the next pass can still find objects in the range the block
			// is leaving.
			systemStart = startTime;
            startTime = value;
            // GetRows delegates to Owner, so this walks the same rows again, this time moving
            // IPlayPixelEffect objects through their StartTime setter.
            foreach (IGridRow r in GetRows())
            {
                List<IGridObject> lio;
                lio = r.GetObjectsAt(systemStart, systemStart + duration, true, false);
                foreach (IGridObject o in lio)
                {
                    if (o is IPlayPixelEffect)
                    {
                        IGridRow pi = o.ParentRow;
                        o.StartTime = o.StartTime + startOffset;
                    }
                }
            }

            // Setting this to true also stamps LastRebuildModification.
            this.RebuildRequired = true;
        }

        /// <summary>
        /// Attempt to change the duration of this animation.  If clashes are detected then no change will occur.
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public virtual bool ChangeDuration(int value, bool checkForClash=true) {
			// An unchanged value or one below 1 returns false. The track-length check that follows
			// applies even when checkForClash is false: start 800, grid duration 1000, value 300
			// gives 1100 > 1000 and is rejected.
			if (duration == value || value < 1) return false;

			//Ensure we are still within the length of the track
			if (owner != null && owner.ParentGrid != null && this.StartTime + value > owner.ParentGrid.Duration)
				return false;

			// Growing checks the newly covered tail in the owning row, where a Selection is
			// allowed, then any other object of the owner across the whole new span. Shrinking
			// only enforces GetMinDuration, and without clash checks any value of at least 1
			// passes.
			if (checkForClash)
			{
				//Check that the proposed duration would not clash with other events
				if (value > duration)
				{
					//Check for clashes after this event
					if (owner is IGridRow)
					{
						IGridObject io = ((IGridRow)Owner).GetObjectAt(startTime + Duration + 1, startTime + value);
						if (io != null && !(io is Selection))
						{
							return false;
						}
					}
					//Check for cashes with other animations
					if (Owner != null)
					foreach (IGridObject obj in Owner.GetObjectsAt(StartTime, StartTime + value, false, false))
					{
						if (obj != this) return false;
					}
				}
				else if (value < GetMinDuration())
				{
					return false;
				}
			}
			// Kept to find the tail that a shrink drops.
			int oldDuration = duration;
			duration = value;

			// Handlers run after the field is updated and receive the new value.
			if (durationChanged != null)
				durationChanged(value);

			this.Modified = true;
			if (ParentGrid != null) ParentGrid.Modified = true;

			//Remove any system-generated events which are now out of scope
			if (value < oldDuration)
			{
				if (owner != null)
				foreach (IGridRow r in owner.GetRows())
				{
					foreach (IGridObject o in r.GetObjectsAt(startTime + value, startTime + oldDuration, true, false))
					{
						if (o is Event && ((Event)o).SystemGenerated)
						{
							r.Remove(o);
						}
					}
				}
			}
			else
			{
				//Duration has been increased - rebulid the animation
				this.RebuildRequired = true;
			}
			return true;
		}

		/// <summary>
		/// Result follows list1's order and keeps list1's duplicates: [Red, Red, Blue] with [Red]
		/// gives [Red, Red]. System.Drawing's Color equality also compares whether a colour is
		/// named, so Color.Red does not match an ARGB-built red.
		/// </summary>
		protected List<Color> intersect(List<Color> list1, List<Color> list2)
		{
			List<Color> col = new List<Color>();
			foreach (Color c1 in list1)
			{
				foreach (Color c2 in list2)
				{
					if (c1 == c2)
					{
						col.Add(c1);
						break;
					}
				}
			}
			return col;
		}

	

		public int EndTime 
		{ 
			get { return startTime + duration; } 
		}

		[field:NonSerialized]
        public event DurationChanged durationChanged;
		/// <summary>
		/// A rejected value in the setter leaves duration unchanged without any error.
		/// </summary>
		public virtual int Duration
		{
			get
			{
				return duration;
			}
			set
			{
				ChangeDuration(value);
			}
		}

		/// <summary>
		/// Lower bound used only when ChangeDuration shrinks with clash checking on.
		/// </summary>
		public virtual int GetMinDuration() {
			return 5;
		}

		public int Id
		{
			get
			{
				return id;
			}
		}

		public virtual IGridDisplay Owner
		{
			get
			{
				return owner;
			}
			set
			{
				owner = value;
			}
		}

		#region IGridRow Members

		/// <summary>
		/// Dereferences Owner without a null check, so an owner must be set; GetRowCount, GetRow,
		/// Add(row) and Reposition have the same need.
		/// </summary>
		public string RowName
		{
			get
			{
				return Owner.Name;
			}
		}

		/// <summary>
		/// Getter returns null when the owner is not a row; setting a value that is not an
		/// IGridDisplay sets the owner to null.
		/// </summary>
		public IGridRow ParentRow 
		{
			get
			{
				return owner as IGridRow;
			}
			set
			{
				owner = value as IGridDisplay;
			}
		}

		/// <summary>
		/// The base version only clears both flags; bg is not used here.
		/// </summary>
		public virtual void BuildEvents(System.ComponentModel.BackgroundWorker bg = null)
		{
            Modified = false;
            RebuildRequired = false;
		}

		/// <summary>
		/// Forwards to the object's own ParentRow, not to this animation; an object with no
		/// ParentRow is ignored.
		/// </summary>
		public void Add(IGridObject obj)
		{
			if (obj != null && obj.ParentRow != null)
			{
				obj.ParentRow.Add(obj);
			}
		}

		public void Remove(IGridObject obj)
		{
			if (obj != null && obj.ParentRow != null)
			{
				obj.ParentRow.Remove(obj);
			}
		}

		public virtual List<IGridRow> GetRows()
		{
			// With no owner an empty list comes back, so ChangeStartTime's second pass does
			// nothing.
			if (this.Owner == null)
				return new List<IGridRow>(); return Owner.GetRows(); }

		public virtual int GetRowCount()
		{
			return Owner.GetRowCount();
		}


		public bool Reposition(string srcRow, string tgtRow)
		{
			Modified = true;
			// Needs both Owner and Owner.ParentGrid; Modified is set even if the reposition fails.
			return Owner.ParentGrid.Reposition(srcRow, tgtRow);
		}
		#endregion

		#region IGridDisplay Members

		public virtual IGridRow GetRow(string rowName)
		{
			return Owner.GetRow(rowName);
		}

        [field: NonSerialized]
        public event StartTimeChangingHandler startTimeChanging;

		public virtual void Add(IGridRow row, int position = -1)
		{
			Owner.Add(row, position);
			Modified = true;
		}

		/// <summary>
		/// Removal goes through the row's own ParentGrid; a row without one is ignored and Modified
		/// is left alone.
		/// </summary>
		public virtual void Remove(IGridRow row)
		{
			if (row != null && row.ParentGrid != null)
			{
				row.ParentGrid.Remove(row);
				Modified = true;
			}
		}

        [field: NonSerialized]
        public event RowChanged RowAdded;

        [field: NonSerialized]
        public event RowChanged RowRemoved;

		#endregion

		// Save and Restore

		public virtual string GetXmlAttributes()
		{
			// Colours are comma-joined, named ones by Name and others by their ARGB integer, e.g.
			// Colour="Red,-256". SetXmlAttributes splits on commas to read them back.
			string strXml = "";

			strXml += "Start=\"" + startTime.ToString() + "\" ";
			strXml += "Duration=\"" + duration.ToString() + "\" ";
			string sColour = "";
			foreach (Color c in colours)
			{
				if (sColour.Length > 0) sColour += ",";
				if (c.IsNamedColor) sColour += c.Name;
				else sColour += c.ToArgb().ToString();
			}
			strXml += " Colour=\"" + sColour + "\" ";
			// The enum's TypeConverter writes the value as text that SetXmlAttributes parses back
			// with the same converter.
			var effectTypeConverter = TypeDescriptor.GetConverter(typeof(EffectType));
			strXml += " EffectType=\"" + effectTypeConverter.ConvertToString(effectType) + "\"";
			strXml += " EffectSpeed=\"" + effectSpeed + "\"";
			return strXml;
		}

		public virtual string toXml()
		{
			// Everything is held in attributes, so the element has no child content.
			string strXml = "<Animation " + GetXmlAttributes() + " >\r\n";
			strXml += "</Animation>\r\n";

			return strXml;
		}

		public virtual void InitialiseFromXml(XmlNode node)
		{
			SetXmlAttributes(node);
			this.Modified=true;
		}

		public virtual void SetXmlAttributes(XmlNode node)
		{
			// Attributes are handled in document order and unknown names are skipped.
			foreach (XmlAttribute att in node.Attributes)
			{
				TypeConverter c;
				switch (att.Name)
				{
					case "EffectType":
						c = TypeDescriptor.GetConverter(typeof(EffectType));
						this.effectType = (EffectType)c.ConvertFromString(att.Value);
						break;
					case "EffectSpeed":
						// Convert.ToByte throws for text that is not a number from 0 to 255.
						this.effectSpeed = Convert.ToByte(att.Value);
						break;
					case "Start":
						// Written directly, so a loaded start neither checks for clashes nor moves
						// any events.
						this.startTime = Convert.ToInt32(att.Value);
						break;
					case "Duration":
						// Goes through ChangeDuration, so with an owner and parent grid the value
						// can be rejected, checked against whatever startTime holds at that point;
						// a Start attribute after Duration is not yet applied.
						Duration = Convert.ToInt32(att.Value);
						break;
					case "Colour":
						string[] sCol = att.Value.Split(new char[] { ',' });
						c = TypeDescriptor.GetConverter(typeof(Color));
						foreach (string s in sCol)
						{
							// Parsed colours are appended to the existing list rather than
							// replacing it.
							colours.Add((Color)c.ConvertFromString(s));
						}
						break;
				}
			}

			//Ensure that the speed for flashing is at least 4
			if (this.effectType==EffectType.Flashing && this.effectSpeed < 4)
				this.effectSpeed = 4;
			this.Modified = true;
		}


		#region IGridDisplay Members

		/// <summary>
		/// The getter hands out a copy, but the setter stores the caller's list itself, so later
		/// edits to that list show up here.
		/// </summary>
		public List<Color> Colours
		{
			get
			{
				return new List<Color>(colours);
			}
			set
			{
				colours = value;
				Modified = true;
			}
		}

		#endregion

		#region IGridDisplay Members


		public void Merge(Animation anim)
		{
			// Different owners are ignored. Otherwise the earlier-starting block always ends up as
			// the receiver (on equal starts this one), which only marks itself Modified.
			if (anim.Owner != this.Owner) return;

			if (anim.StartTime < this.StartTime)
			{
				anim.Merge(this);
				return;
			}

			Modified = true;
		}

		#endregion

		/// <summary>
		/// Removes system-generated Events overlapping this block, first from the owner and then
		/// from each of its rows; user-created events stay.
		/// </summary>
		public virtual void ClearGeneratedEvents()
		{
			if (owner != null)
			foreach (IGridObject io1 in owner.GetObjectsAt(startTime, EndTime, true, false))
			{
				if (io1 is Event && ((Event)io1).SystemGenerated)
					owner.Remove(io1);
			}
			if (owner != null)
			{
				List<IGridRow> lir = owner.GetRows();
				for (int transitionIndex = 0; transitionIndex < lir.Count; transitionIndex++)
				{
					foreach (IGridObject io in lir[transitionIndex].GetObjectsAt(startTime, EndTime, true, false))
					{
						if (io is Event && ((Event)io).SystemGenerated)
							lir[transitionIndex].Remove(io);
					}
				}
			}
		}

		/// <summary>
		/// Same sweep as ClearGeneratedEvents, but removes every Event, user-created ones included.
		/// </summary>
		public virtual void ClearAllEvents()
		{
			if (owner != null)
			foreach (IGridObject io1 in owner.GetObjectsAt(startTime, EndTime, true, false))
			{
				if (io1 is Event)
					owner.Remove(io1);
			}
			if (owner != null)
			{
				List<IGridRow> lir = owner.GetRows();
				for (int transitionIndex = 0; transitionIndex < lir.Count; transitionIndex++)
				{
					foreach (IGridObject io in lir[transitionIndex].GetObjectsAt(startTime, EndTime, true, false))
					{
						if (io is Event)
							lir[transitionIndex].Remove(io);
					}
				}
			}
		}

		public override string ToString()
		{
			return "Custom Animation Block";
		}

		#region IFilter Members

		public List<string> GetFilter()
		{
			// Own colours come first; the owner's available colours are appended only if the owner
			// supports any colour, skipping names already listed.
			List<string> filterColours = new List<string>();
			foreach (Color c in colours)
			{
				filterColours.Add(c.DisplayName());
			}

			//Presentation: Are there any other colours available?
			if (Owner is IColorSupport)
			{
				if (((IColorSupport)Owner).SupportsAnyColour())
				{
					foreach (Color c in ((IColorSupport)Owner).GetAvailableColours())
					{
						string cName = c.DisplayName();
						if (!filterColours.Contains(cName))
							filterColours.Add(cName);
					}
				}
			}

			return filterColours;
		}

		public bool MatchFilter(string filter)
		{
			//Colour
			Color colFilter = filter.ToColor();
			// A hit on a colour or on a substring of the owner's name counts; string.Contains is
			// case-sensitive.
			if (colours.Contains(colFilter))
				return true;
			if (owner != null && owner.Name.Contains(filter))
                return true;
			//No..
			return false;
		}

		#endregion

        [NonSerialized]
        private bool _rebuildRequired = false;
        [field: NonSerialized]
        public DateTime LastRebuildModification { get; private set; }

        /// <summary>
        /// Setting true stamps the current local time; setting false keeps the last stamp.
        /// </summary>
        public bool RebuildRequired
        {
            get
            {
                return _rebuildRequired;
            }
            set
            {
                _rebuildRequired = value;
                if (value)
                {
                    LastRebuildModification = DateTime.Now;
                }
            }
        }

	}

	/// <summary>
	/// Timing setters here set isModified, not Modified, and do no clash checks or event moves.
	/// </summary>
	public class Selection : IGridDisplay, IGridObject, IFilter
	{

		public string Name { get; set; }
		
		public bool Modified { get; set; }

		public bool isModified { get; set; }

		#region Object Attributes

		[Category("Animation Settings"), Description("Animation start time (Microseconds)")]
		private int startTime;

		[Category("Animation Settings"), Description("Duration (Microseconds)")]
		protected int duration;

		[NonSerialized]
		private IGridDisplay owner;

		#endregion

		#region Construction

		/// <summary>
		/// Values are stored without validation, so negative or zero spans are accepted.
		/// </summary>
		public Selection(IGridDisplay owner, int StartTime, int Duration)
		{
			this.owner = owner;
			startTime = StartTime;
			duration = Duration;
		}

		public IGridDisplay ParentGrid
		{
			get
			{
				return owner;
			}
			set
			{
				owner = value;
			}
		}

		public Type RowType
		{
			// Delegates to the owner, so it needs an owner.
			get { return owner.RowType; }
		}


		#endregion

		#region IGridDisplay Members

		public string toXml()
		{
			return "";
		}

		public void InitialiseFromXml(XmlNode node)
		{
		}

		#endregion

		#region IGridDisplay Members


		public void Paint(Graphics g, RectangleF rect)
		{
			throw new Exception("TODO!");
		}

		#endregion

		#region IGridDisplay Members

		/// <summary>
		/// Written directly with no range or clash check and no event.
		/// </summary>
		public int StartTime
		{
			get { return startTime; }
			set
			{
				isModified = true;
				startTime = value;
			}
		}

		public int EndTime { get { return startTime + duration; } }

		[field:NonSerialized]
        public event DurationChanged durationChanged;
        /// <summary>
        /// durationChanged fires only when the value actually differs; no minimum is enforced, so
        /// GetMinDuration is not consulted.
        /// </summary>
        public virtual int Duration
		{
			get
			{
				return duration;
			}
			set
			{
				if (duration != value)
				{
					duration = value;
					if (durationChanged != null)
						durationChanged(value);
					isModified = true;
				}
			}
		}

		public virtual int GetMinDuration()
		{
			return 5;
		}

		public virtual IGridDisplay Owner
		{
			get
			{
				return owner;
			}
			set
			{
				owner = value;
			}
		}

		#endregion

		#region IGridRow Members

		public string RowName
		{
			get
			{
				// Uses the owner's ToString rather than its Name, unlike Animation.RowName.
				return owner.ToString();
			}
		}

		public IGridRow ParentRow
		{
			get
			{
				return owner as IGridRow;
			}
			set
			{
				owner = value as IGridDisplay;
			}
		}

		public void Add(IGridObject obj)
		{
			// Forwards straight to the owner, unlike Animation.Add, which forwards to the object's
			// own ParentRow.
			owner.Add(obj);
		}

		public void Remove(IGridObject obj)
		{
			owner.Remove(obj);
		}

		public List<IGridRow> GetRows()
		{
			return Owner.GetRows();
		}

		public int GetRowCount() { return Owner.GetRowCount(); }


		public List<IGridObject> GetObjects()
		{
			return new List<IGridObject>();
		}

		public List<IGridObject> GetObjectsAt(float startMs, float endMs, bool includeSystemGenerated, bool includeNestedObjects)
		{
			return new List<IGridObject>();
		}

		public IGridObject GetObjectAt(float startMs, float endMs)
		{
			return null;
		}

		public bool Reposition(string srcRow, string tgtRow)
		{
			isModified = true;
			return Owner.Reposition(srcRow, tgtRow);
		}
		#endregion

		#region IGridDisplay Members

		public IGridRow GetRow(string rowName)
		{
			return Owner.GetRow(rowName);
		}

        [field: NonSerialized]
        public event StartTimeChangingHandler startTimeChanging;

		/// <summary>
		/// Nested delegate type; its handler receives an Animation and the proposed start.
		/// </summary>
		public delegate void StartTimeChangingHandler(Animation anim, int newValue);

		public void Add(IGridRow row, int position =-1)
		{
			owner.Add(row, position);
		}

		public void Remove(IGridRow row)
		{
			owner.Remove(row);
		}

        [field: NonSerialized]
        public event RowChanged RowAdded;

        [field: NonSerialized]
        public event RowChanged RowRemoved;

		#endregion

		#region IGridDisplay Members

		public List<Color> Colours
		{
			get
			{
				// Union of available colours from the owner's rows that implement IColorSupport,
				// in first-seen order: rows [Red, Green] and [Green, Blue] give [Red, Green,
				// Blue]. Recomputed on every read; the setter ignores its value.
				List<Color> cols = new List<Color>();
				foreach (IGridRow ig in owner.GetRows())
				{
					if (ig is IColorSupport)
					{
						foreach (Color c in ((IColorSupport)ig).GetAvailableColours())
						{
							if (!cols.Contains(c))
							{
								cols.Add(c);
							}
						}
					}
				}
				return cols;
			}
			set
			{
				//Do nothing!
			}
		}

		#endregion

		public override string ToString()
		{
			return "Custom Animation Block";
		}

		#region IFilter Members

		public List<string> GetFilter()
		{
			List<string> fcols = new List<string>();
			
			foreach (IGridRow ig in owner.GetRows())
			{
				if (ig is IColorSupport)
				{
					foreach (Color c in ((IColorSupport)ig).GetAvailableColours())
					{
						if (!fcols.Contains(c.DisplayName()))
						{
							fcols.Add(c.DisplayName());
						}
					}
				}
			}
			// For a grid-laid-out PixelItem with Width 3 and Height 2 this adds "Column 0" to
			// "Column 2" and "Row 0" to "Row 1", without duplicate checks.
			if (owner is PixelItem)
			{
				PixelItem pi = owner as PixelItem;
				if (pi.IsGridLayout)
				{
					for (int i = 0; i < pi.Width; i++)
					{
						fcols.Add("Column " + i);
					}
					for (int i = 0; i < pi.Height; i++)
					{
						fcols.Add("Row " + i);
					}
				}
			}
			return fcols;
		}

		public bool MatchFilter(string filter)
		{
			// Rebuilds the colour union by walking all rows on each call.
			List<Color> list1 = this.Colours;
			//Colours
			Color colFilter = filter.ToColor();
			if (list1.Contains(colFilter)) return true;

			//No..?
			if (owner != null && owner.ToString().Contains(filter))
                return true;

            //No..?
            return false;
		}

		#endregion
    }
}
