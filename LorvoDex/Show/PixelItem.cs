/*
 * Models one lighting element as a list of pixels, placed on a grid, a single string or a
 * free-form shape, and mapped onto the channels of one or more RGB controllers. It also holds the
 * timed animations placed on that element. SetGridSize, CreatePixelShape and
 * ControllerConfigChanged build or trim the pixel list and then call AssignToChannels, which walks
 * the pixels in list order and gives each one a controller index and channel number. In playback,
 * PlayInit resets colours and controllers. PlayEvents then runs the animations that overlap each
 * time window, lets pixels and groups apply their own events, and pushes changed colours to the
 * controllers through SendChanges. The XML and CSV methods save and rebuild the controllers,
 * pixels, groups and animations, and most accesses to the shared playingPixelEffects list from
 * playback tasks are made under a lock on that list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Xml;
using LorvoDex.Generic;
using LorvoDex.Pixel2D;
using LorvoDex.Protocols;
using System.Windows.Forms;
using System.Drawing;
using System.Text;
using System.Threading.Tasks;
using System.Security;
using LorvoDex.Wave;
using DevComponents.DotNetBar;

namespace LorvoDex.Show
{
	/// <summary>
	/// Acts as a grid display whose rows are the pixel groups followed by the pixels, as a playable
	/// item and as a colour target for drawing text and backgrounds. Its structure can only be
	/// changed through the layout methods, not through the row-editing interface members.
	/// </summary>
	public class PixelItem : IPixelLayout, IGridRow, IGridDisplay, IPlay, IColorSupport, IStopNotify, IFilter,
		 IPlayBeat, ITransmit
	{
		string name;
		/// <summary>
		/// Invoked with the proposed name before it is stored; MatchFilter reads the backing field
		/// directly rather than the property.
		/// </summary>
		[NonSerialized]
		NameChangingHandler nameChanging;

		public MBitmap mBmp;

		public string Name
		{
			get
			{
				return name;
			}
			set
			{
				// The handler runs before the field is written, so a handler that throws stops the
				// rename, and the empty catch leaves both the old name and Modified untouched.
				try
				{
					if (nameChanging != null)
					{
						nameChanging(this, value);
					}
					name = value;
					this.Modified = true;
				}
				catch { }
			}
		}

		public event NameChangingHandler NameChanging
		{
			add
			{
				// Combining and removing delegates replaces the field, so the lock keeps two
				// concurrent subscribers from losing one another's handler.
				lock (this)
				{
					this.nameChanging += value;
				}
			}
			remove
			{
				lock (this)
				{
					this.nameChanging -= value;
				}
			}
		}

		public List<Pixel> Pixels { get; set; }

		public List<PixelGroup> Groups { get; set; }

		/// <summary>
		/// Assigned only in PlayInit; it holds every pixel except those in groups flagged
		/// ExcludeFromEffects, and stays null until the first PlayInit.
		/// </summary>
		public List<Pixel> PixelsForEffects { get; private set; }

		public bool Modified { get; set; }

		public PixelLayout Layout { get; set; }
		public IGridDisplay ParentGrid { get; set; }

		public Type RowType { get { return typeof(Pixel); } }

		public delegate void LedColourChanged(PixelItem grid);
		public event LedColourChanged OnLedColourChanged = null;

		/// <summary>
		/// Width is the largest X plus one, so pixels at X 0 through 9 give 10. An empty item
		/// reports 1, and the same fallback applies to Height and the model bounds below.
		/// </summary>
		public int Width
		{
			get
			{
				if (Pixels.Count() == 0)
				{
					return 1;
				}
				return Pixels.Max(x => x.X) + 1;
			}
		}

		public int Height
		{
			get
			{
				if (Pixels.Count() == 0)
				{
					return 1;
				}
				return Pixels.Max(x => x.Y) + 1;
			}
		}

		/// <summary>
		/// Smallest ModelX over all pixels, forming the left edge of the bounding box whose right
		/// edge is MaxModelX.
		/// </summary>
		public int ModelX
		{
			get
			{
				if (Pixels.Count() == 0)
				{
					return 1;
				}
				return Pixels.Min(x => x.ModelX);
			}
		}

		public int ModelY
		{
			get
			{
				if (Pixels.Count() == 0)
				{
					return 1;
				}
				return Pixels.Min(x => x.ModelY);
			}
		}

		public int MaxModelX
		{
			get
			{
				if (Pixels.Count() == 0)
				{
					return 1;
				}
				return Pixels.Max(x => x.ModelX);
			}
		}

		public int MaxModelY
		{
			get
			{
				if (Pixels.Count() == 0)
				{
					return 1;
				}
				return Pixels.Max(x => x.ModelY);
			}
		}

		public int NumberOfPixels
		{
			get
			{
				return Pixels.Count;
			}
		}

		/// <summary>
		/// True for both GRID and STRING, so only SHAPE items keep free pixel positions and have
		/// pixels added or removed by ControllerConfigChanged.
		/// </summary>
		public bool IsGridLayout
		{
			get
			{
				return (Layout != PixelLayout.SHAPE);
			}
		}

		public List<RGB_Controller> controllers { get; private set; }

		//Animation display
		public int StartTime
		{
			// Timing belongs to the parent display. With no parent the getter reports 0 and the
			// setter does nothing, so Modified is not raised.
			get
			{
				if (ParentGrid == null)
				{
					return 0;
				}
				return ParentGrid.StartTime;
			}
			set
			{
				if (ParentGrid != null)
				{
					ParentGrid.StartTime = value;
					Modified = true;
				}
			}
		}

		public int Duration
		{
			get
			{
				if (ParentGrid == null)
				{
					return 0;
				}
				return ParentGrid.Duration;
			}
			// The new value goes to the parent; Modified is set only when a durationChanged
			// handler is attached, right after that handler runs.
			set
			{
				if (ParentGrid != null)
				{
					ParentGrid.Duration = value;
					if (durationChanged != null)
					{
						durationChanged(value);
						Modified = true;
					}
				}
			}
		}

		public ElementType ElementType { get; set; }

		public event ObjectDeletedHandler OnObjectRemoved;

		/// <summary>
		/// Add(IAnimation) and Add(IGridObject) re-sort this list by StartTime after each insert,
		/// and it is replaced with a new list each time rather than sorted in place.
		/// </summary>
		public List<IAnimation> animation = new List<IAnimation>();
		/// <summary>
		/// Pixel effects currently being played directly, shared between the per-animation tasks in
		/// PlayEvents, EndAnimation, PlayInit and Stopped.
		/// </summary>
		private List<IAnimation> playingPixelEffects = new List<IAnimation>();

		/// <summary>
		/// Groups is left null here; the methods that read Groups check for null first.
		/// </summary>
		public PixelItem()
		{
			Pixels = new List<Pixel>();
			controllers = new List<RGB_Controller>();
			Layout = PixelLayout.GRID;
		}

		public PixelItem(IGridDisplay parentShow)
		{
			Pixels = new List<Pixel>();
			controllers = new List<RGB_Controller>();
			ParentGrid = parentShow;
			Layout = PixelLayout.GRID;
		}

		/// <summary>
		/// Setting Name through the property marks the new item Modified. Passed pixels are
		/// re-parented to this item before the layout decides whether they are kept, extended or
		/// regenerated.
		/// </summary>
		public PixelItem(IGridDisplay parentShow, string name, List<RGB_Controller> controllers, PixelLayout layout, List<Pixel> pixels = null, int gridWidth = -1, int gridHeight = -1)
		{
			this.ParentGrid = parentShow;
			this.controllers = controllers;
			this.Layout = layout;
			this.Name = name;
			if (pixels == null)
			{
				Pixels = new List<Pixel>();
			}
			else
			{
				this.Pixels = pixels;
				foreach (var pixel in Pixels)
				{
					pixel.ParentGrid = this;
				}
			}

			switch (layout)
			{
				case PixelLayout.GRID:
					// Builds a gridWidth by gridHeight rectangle, so 3 by 2 yields six pixels with
					// ids 1 to 6, filled column by column.
					SetGridSize(gridWidth, gridHeight, controllers);
					return;

				case PixelLayout.SHAPE:
					if (Pixels.Count == 0)
					{
						CreatePixelShape(controllers);
						return;
					}
					ControllerConfigChanged(controllers);
					return;

				case PixelLayout.STRING:
					if (Pixels.Count == 0)
					{
						// A string is one row as long as the total channel count, so controllers
						// with 50 and 30 channels give an 80 by 1 item.
						int numberOfPixels = controllers.Sum(c => c.channels);
						SetGridSize(numberOfPixels, 1, controllers);
						return;
					}
					// Supplied string pixels keep the channels they came with, because
					// AssignToChannels is not called on this path.
					return;

				default:
					throw new Exception("Undefined pixel layout type");
			}
		}

		/// <summary>
		/// Copies the structure only: controllers are rebuilt from id, channel count, network and
		/// data mode, and pixels keep position, channel, controller index and id but get no parent.
		/// Colours and animations are not carried over, and Groups always ends up as a list, never
		/// null.
		/// </summary>
		public PixelItem(PixelItem original)
		{
			this.ParentGrid = null;

			Name = original.Name;
			controllers = new List<RGB_Controller>();
			foreach (RGB_Controller controller in original.controllers)
			{
				controllers.Add(new RGB_Controller(controller.controllerId, controller.channels, controller.networkId, controller.DataMode, 0));
			}
			Layout = original.Layout;
			Name = original.Name;
			Pixels = new List<Pixel>();
			foreach (Pixel p in original.Pixels)
			{
				Pixels.Add(new Pixel(null, p.X, p.Y, p.channelId, p.ctrlIdx, p.uniqueId));
			}

			Groups = new List<PixelGroup>();
			if (original.Groups != null)
			{
				for (int idx = 0; idx < original.Groups.Count(); idx++)
				{
					PixelGroup g = original.Groups[idx];
					PixelGroup newGroup = new PixelGroup(this);
					newGroup.Name = g.Name;
					// A new list is made so that edits to the copy's indexes leave the original
					// group unchanged.
					newGroup.PixelIndexes = new List<int>(g.PixelIndexes);
					newGroup.ExcludeFromEffects = g.ExcludeFromEffects;
					Groups.Add(newGroup);
				}
			}
		}

		//create a simple pixel shape example

		void CreatePixelShape(List<RGB_Controller> controllers)
		{
			// Pixels are spaced 20 units apart starting at (20,20). Past X 100 the next one jumps
			// to 500, and past 600 a new row starts 20 lower. This gives rows at 20, 40, 60, 80,
			// 100 and 500 to 600, eleven pixels per row. Channels restart at 1 for each
			// controller, while uniqueId runs on across all of them.
			int uniqueId = 1;
			int x = 20;
			int y = 20;

			//Create pixels based on the specified controller list.
			for (int ctrlIdx = 0; ctrlIdx < controllers.Count(); ctrlIdx++)
			{
				for (int c = 1; c <= controllers[ctrlIdx].channels; c++)
				{
					Pixel pixel = new Pixel(this);
					pixel.uniqueId = uniqueId++;
					pixel.X = x;
					pixel.Y = y;
					pixel.channelId = c;
					pixel.ctrlIdx = ctrlIdx;
					Pixels.Add(pixel);
					x += 20;
					if (x > 100 && x < 500)
					{
						x = 500;
					}
					if (x > 600)
					{
						x = 20;
						y += 20;
					}
				}
			}
		}

		/// <summary>
		/// For shape layouts the pixel count follows the change in total channel count, measured
		/// against the old controller list before it is replaced. For grid and string layouts the
		/// pixel list and stored controllers are left as they are and only the channel assignment
		/// is rerun.
		/// </summary>
		public void ControllerConfigChanged(List<RGB_Controller> list)
		{
			if (!IsGridLayout)
			{
				int numberOfNewChannels = list.Sum(x => x.channels) - controllers.Sum(x => x.channels);

				//.. update the controller list:
				controllers = list;

				if (numberOfNewChannels > 0)
				{
					// Requires at least one existing pixel, since Max over an empty list throws
					// InvalidOperationException; the constructor only reaches here when pixels
					// exist.
					int uniqueId = Pixels.Max(p => p.uniqueId) + 1;
					int x = Pixels.Max(p => p.X) + 20;
					int startX = x;
					int y = 20;

					// New pixels form a block to the right of the rightmost pixel, at x, x+20 up
					// to x+200, so eleven fit in a row before wrapping 20 units down.
					for (int c = 0; c < numberOfNewChannels; c++)
					{
						Pixel pixel = new Pixel(this);
						pixel.uniqueId = uniqueId++;
						pixel.X = startX;
						pixel.Y = y;

						Pixels.Add(pixel);
						startX += 20;
						if (startX > (x + 200))//limit to 10 per row.
						{
							startX = x;
							y += 20;
						}
					}
				}
				else
				{
					//remove pixels from list and from animations.
					if (Pixels.Count() > 0)
					{
						// Shrinking trims from the end of the list, so a drop from 100 to 90
						// channels removes the last ten pixels in list order, whatever their
						// positions.
						numberOfNewChannels = Math.Abs(numberOfNewChannels);
						for (int c = 0; c < numberOfNewChannels; c++)
						{
							Pixels.Remove(Pixels.Last());
						}
					}
				}
			}

			AssignToChannels();
		}


		/// <summary>
		/// Drops pixels that fall outside the new bounds, fills every empty cell with a new pixel
		/// and then reassigns channels. For example, shrinking a 4 by 3 grid to 3 by 3 deletes
		/// column X 3. New pixels are appended to the end of the list, so their channels follow the
		/// existing pixels rather than their grid position.
		/// </summary>
		public void SetGridSize(int newWidth, int newHeight, List<RGB_Controller> controllers)
		{
			this.controllers = controllers;
			if (newWidth < Width || newHeight < Height)
			{
				//remove any pixels out of bounds:

				for (int x = newWidth; x <= Width; x++)
				{
					// ToList takes a snapshot first; removing from Pixels while enumerating the
					// live Where query would throw InvalidOperationException.
					foreach (Pixel pxl in Pixels.Where(pxl => pxl.X == x).ToList())
					{
						Pixels.Remove(pxl);
					}
				}

				for (int y = newHeight; y <= Height; y++)
				{
					foreach (Pixel pxl in Pixels.Where(pxl => pxl.Y == y).ToList())
					{
						Pixels.Remove(pxl);
					}
				}
			}
			int nextUniqueId = 1;
			if (Pixels.Count > 0)
			{
				// Ids continue after the largest existing one, so ids already in use are never
				// reused.
				nextUniqueId = Pixels.Max(p => p.uniqueId) + 1;
			}

			//Fill missing pixels:
			for (int x = 0; x < newWidth; x++)
			{
				for (int y = 0; y < newHeight; y++)
				{
					// Each cell is checked against the whole list, so filling a grid costs width
					// times height times pixel count comparisons.
					if (!Pixels.Any(pxl => (pxl.X == x && pxl.Y == y)))
					{
						Pixel newPxl = new Pixel(this);
						newPxl.uniqueId = nextUniqueId++;
						newPxl.X = x;
						newPxl.Y = y;
						Pixels.Add(newPxl);
					}
				}
			}
			//and finally allocate pixels to controller channels...
			AssignToChannels();
		}

		/// <summary>
		/// Hands out controller channels to pixels in list order, filling one controller before
		/// moving to the next. Reverse-wired controllers count down from their channel count to 1.
		/// For example, controller A with 3 normal channels and B with 2 reversed, given six
		/// pixels, produce A1, A2, A3, B2, B1. The sixth pixel, and every pixel when there are no
		/// controllers, gets controller index -1 and channel -1.
		/// </summary>
		public void AssignToChannels()
		{
			//We are going to reassign channels to individual pixels based on the various controllers:

			Int32 currentControllerIdx = -1;
			Int32 currentChannelNumber = -1;
			if (controllers.Count > 0)
			{
				currentControllerIdx = 0;
				currentChannelNumber = (controllers[currentControllerIdx].ReverseWired ? controllers[currentControllerIdx].channels : 1);
			}

			foreach (var pxl in Pixels)
			{
				pxl.ctrlIdx = currentControllerIdx;
				pxl.channelId = currentChannelNumber;

				if (currentControllerIdx >= 0)
				{
					if (controllers[currentControllerIdx].ReverseWired)
					{
						//decrement
						currentChannelNumber -= 1;
						if (currentChannelNumber <= 0)
						{
							currentControllerIdx++;
							if (currentControllerIdx >= controllers.Count)
							{
								currentControllerIdx = -1;
								currentChannelNumber = -1;
							}
							else
							{
								currentChannelNumber = (controllers[currentControllerIdx].ReverseWired ? controllers[currentControllerIdx].channels : 1);
							}
						}
					}
					else
					{
						//increment forwards
						currentChannelNumber += 1;
						if (currentChannelNumber > controllers[currentControllerIdx].channels)
						{
							currentControllerIdx++;
							if (currentControllerIdx >= controllers.Count)
							{
								currentControllerIdx = -1;
								currentChannelNumber = -1;
							}
							else
							{
								currentChannelNumber = (controllers[currentControllerIdx].ReverseWired ? controllers[currentControllerIdx].channels : 1);
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Raises OnLedColourChanged so listeners can redraw the item once a batch of colour
		/// changes is complete.
		/// </summary>
		public void UpdateCompleted()
		{
			if (this.OnLedColourChanged != null)
			{
				OnLedColourChanged(this);
			}
		}

		/// <summary>
		/// Only one of the two colour fields is cleared, and controllers are not touched; PlayInit
		/// switches them off separately.
		/// </summary>
		public void AllLedsOff(bool useScreenOnly = false)
		{
			if (useScreenOnly)
			{
				foreach (Pixel pixel in Pixels)
				{
					pixel.colourForScreenOnly = Color.Black;
				}
			}
			else
			{
				foreach (Pixel pixel in Pixels)
				{
					pixel.colour = Color.Black;
				}
			}
		}

		/// <summary>
		/// Positions with no pixel, such as gaps in a shape or text running off the edge, are
		/// ignored, so drawing is clipped to the existing pixels. Both the transmitted colour and
		/// the on-screen copy get the same value.
		/// </summary>
		public void SetColour(int x, int y, Color colour)
		{
			Pixel target = Pixels.Where(p => p.X == x && p.Y == y).FirstOrDefault();
			if (target != null)
			{
				target.colour = colour;
				target.colourForScreenOnly = colour;
			}
		}

		/// <summary>
		/// Returns the transmitted colour, not the on-screen copy, and null when no pixel sits at
		/// (x, y).
		/// </summary>
		public Color? GetColour(int x, int y, bool useCopy = false)
		{
			Pixel target = Pixels.Where(p => p.X == x && p.Y == y).FirstOrDefault();
			if (target != null)
			{
				return target.colour;
			}
			return null;
		}

		public void SetColour(int idx, Color colour)
		{
			// idx is the position in the Pixels list, not the pixel's uniqueId.
			if (idx >= 0 && idx < Pixels.Count())
			{
				Pixel target = Pixels[idx];
				if (target != null)
				{
					target.colour = colour;
					target.colourForScreenOnly = colour;
					// channelId is 1-based and SetLed takes a 0-based index. This overload also
					// writes to the controller, which the (x,y) overload does not. Pixels left
					// without a channel are not written to a controller.
					if (target.ctrlIdx >= 0 && target.ctrlIdx < controllers.Count)
					{
						controllers[target.ctrlIdx].SetLed(target.channelId - 1, colour);
					}
				}
			}
		}

		public Color? GetColour(int idx)
		{
			if (idx >= 0 && idx < Pixels.Count())
			{
				Pixel target = Pixels[idx];
				if (target != null)
				{
					return target.colour;
				}
			}
			return null;
		}

		/// <summary>
		/// Reports the owning controller's modified state for this pixel's channel, and false when
		/// no pixel exists at the position or its channel is negative.
		/// </summary>
		public bool IsModified(int x, int y)
		{
			Pixel target = Pixels.Where(p => p.X == x && p.Y == y).FirstOrDefault();
			if (target != null)
			{
				if (target.channelId >= 0 && target.ctrlIdx <= controllers.Count)
				{
					return controllers[target.ctrlIdx].IsModified(target.channelId);
				}
			}
			return false;
		}

		public bool HasValue(int x, int y)
		{
			Pixel target = Pixels.Where(p => p.X == x && p.Y == y).FirstOrDefault();
			if (target != null)
			{
				return (target.channelId >= 0 && target.ctrlIdx <= controllers.Count && controllers[target.ctrlIdx].HasValue(target.channelId));
			}
			return false;
		}

		/// <summary>
		/// Only the first controller's network is checked. The result is true only when that
		/// network is one of the two LorvoDex protocol types and is open, and any exception counts
		/// as false.
		/// </summary>
		public bool CanTransmit()
		{
			try
			{
				if (controllers.Count > 0)
				{
					IProtocol netwk = Manager.GetNetwork(controllers[0].networkId);
					if (netwk is LorvoDex_v1)
					{
						LorvoDex_v1 v1 = netwk as LorvoDex_v1;
						if (v1 != null)
						{
							if (v1.isOpen())
							{
								return true;
							}
						}
					}

					else if (netwk is LorvoDex_v1_Ethernet)
					{
						LorvoDex_v1_Ethernet v1e = netwk as LorvoDex_v1_Ethernet;
						if (v1e != null)
						{
							if (v1e.isOpen())
							{
								return true;
							}
						}
					}
				}
			}
			catch { }
			return false;
		}

		/// <summary>
		/// The first controller's network decides the path for every controller. On a LorvoDex_v1
		/// network the result is false only when a discardable frame is skipped; an Ethernet
		/// network always returns true. Any other protocol, or no controllers, returns false,
		/// although LED values are still staged for the first case.
		/// </summary>
		public bool TransmitRS485(bool canDiscard)
		{
			if (controllers != null && controllers.Count > 0)
			{
				IProtocol prot = Manager.GetNetwork(controllers[0].networkId);
				if (prot is LorvoDex_v1)
				{
					bool txRequired = true;
					LorvoDex_v1 net = prot as LorvoDex_v1;
					if (net != null)
					{
						//First of all if this can be discarded, check if the transmit queue already has stuff in it.
						//if it has more than a small number we should skip this transmit.

						if (net.isOpen())
						{
							if (canDiscard)
							{
								// With canDiscard set, a queue of 2 pending sends still transmits,
								// while 3 or more skips the frame and leaves the controllers' LED
								// buffers as they were.
								txRequired = (net.SendQueueSize() < 3);
							}


							if (txRequired)
							{
								//First reset the LED values based on current pixel colours:
								foreach (Pixel p in Pixels)
								{
									if (p.ctrlIdx >= 0 && p.ctrlIdx < controllers.Count)
									{
										// SetLed takes a 0-based index while pixel channels start
										// at 1, and unassigned pixels with index -1 are left out.
										controllers[p.ctrlIdx].SetLed(p.channelId - 1, p.colour);
									}
								}

								//then queue up an asynchronous transmit
								Task.Run(() =>
								{
									foreach (RGB_Controller controller in controllers)
									{
										controller.SendChanges(net);
									}
								});
							}
						}
						else
						{
							// When the port is closed, the LED buffers are still brought up to
							// date with the pixel colours, but nothing is sent.
							foreach (Pixel p in Pixels)
							{
								if (p.ctrlIdx >= 0 && p.ctrlIdx < controllers.Count)
								{
									controllers[p.ctrlIdx].SetLed(p.channelId - 1, p.colour);
								}
							}

						}
					}
					return txRequired;
				}
				else if (prot is LorvoDex_v1_Ethernet)
				{
					//First reset the LED values based on current pixel colours:
					foreach (Pixel p in Pixels)
					{
						if (p.ctrlIdx >= 0 && p.ctrlIdx < controllers.Count)
						{
							controllers[p.ctrlIdx].SetLed(p.channelId - 1, p.colour);
						}
					}

					//then queue up an asynchronous transmit
					Task.Run(() =>
					{
						foreach (RGB_Controller controller in controllers)
						{
							controller.SendChanges(prot as LorvoDex_v1_Ethernet);
						}
					});
					return true;
				}
				else
				{
					foreach (Pixel p in Pixels)
					{
						if (p.ctrlIdx >= 0 && p.ctrlIdx < controllers.Count)
						{
							controllers[p.ctrlIdx].SetLed(p.channelId - 1, p.colour);
						}
					}

				}
			}
			return false;
		}

		/// <summary>
		/// Forwards the flag to every controller; PlayInit calls it with true right after the
		/// switched-off state has been sent.
		/// </summary>
		public void ResetBits(bool resetModified)
		{
			foreach (RGB_Controller c in controllers)
			{
				c.ResetBits(resetModified);
			}
		}

		/// <summary>
		/// Any animation overlapping the new one's time span is removed first, which also clears
		/// the pixel events in that span. This happens before the insert so the new animation is
		/// not caught by its own overlap check. Adding an animation already in the list changes
		/// nothing but still sets Modified.
		/// </summary>
		public void Add(IAnimation anim)
		{
			if (!animation.Contains(anim))
			{
				anim.Owner = this;
				anim.Modified = true;
				RemoveAnimations(anim.StartTime, anim.EndTime);
				animation.Add(anim);
				animation = animation.OrderBy(x => x.StartTime).ToList();
			}
			Modified = true;
		}

		/// <summary>
		/// Notifies listeners through OnObjectRemoved, which needs anim to also be an IGridObject
		/// or the cast throws InvalidCastException. Pixel events are then cleared over the removed
		/// animation's span on every pixel.
		/// </summary>
		public void Remove(IAnimation anim)
		{
			animation.Remove(anim);

			if (OnObjectRemoved != null)
			{
				OnObjectRemoved(this, (IGridObject)anim);
			}

			foreach (Pixel p in Pixels)
			{
				p.ClearEvents(anim.StartTime, anim.EndTime, true);
			}

			Modified = true;
		}


		void RemoveAnimations(int startTime, int endTime)
		{
			// GetAnimations returns a separate list, so Remove can change the animation list
			// during this loop without breaking the enumeration.
			List<IAnimation> anims = GetAnimations(startTime, endTime);
			foreach (IAnimation a in anims)
			{
				Remove(a);
			}

			Modified = true;
		}

		public List<IAnimation> GetAnimations(int startTime, int endTime)
		{
			// Overlap test: an animation at 1000 lasting 500 matches the window 1400 to 1600 and
			// the window 900 to 1000, because the window end is inclusive. It does not match the
			// window 1500 to 1600, because the animation's end is exclusive.
			return animation.Where(a => startTime < (a.StartTime + a.Duration) && endTime >= a.StartTime).ToList();
		}

		//If any of the animations are a pixel effect, and they use graphic equalizer, we need to load in the wave data.

		public bool RequiresWaveData()
		{
			foreach (var item in animation)
			{
				if (item is AnimationPixelEffect)
				{
					AnimationPixelEffect pxEffect = (AnimationPixelEffect)item;
					//at least one layer.
					foreach (var layer in pxEffect.GetRows())
					{
						if (layer is PixelEffectLayer)
						{
							if (((PixelEffectLayer)layer).GetObjects().Any(x => (x is PixelEffects.GraphicEqualiser)))
							{
								return true;
							}
						}
					}
				}
			}
			return false;
		}

		/// <summary>
		/// Each drawn character advances x by its width plus one blank column, so 5-wide glyphs
		/// starting at 0 land at 0, 6, 12. Characters the font lacks are skipped without advancing,
		/// and a null font draws nothing.
		/// </summary>
		public void DrawString(string text, int x, int y, LEDFont font, Color colour)
		{
			if (font == null)
			{
				return;
			}
			foreach (char c in text)
			{
				Character ch = font.GetCharacter(c);
				if (ch != null)
				{
					DrawCharacter(ch, x, y, colour);
					x += (ch.Width + 1);
				}
			}
		}

		public void DrawString(string text, int x, int y, LEDFont font, IColourEffect effect)
		{
			if (font == null)
			{
				return;
			}
			foreach (char c in text)
			{
				Character ch = font.GetCharacter(c);
				if (ch != null)
				{
					DrawCharacter(ch, x, y, effect);
					x += (ch.Width + 1);
				}
			}
		}

		/// <summary>
		/// Data is read row by row, Width entries per row, for Height rows. Set bits paint a pixel,
		/// and clear bits leave whatever colour is already there.
		/// </summary>
		public void DrawCharacter(Character c, int x, int y, Color colour)
		{
			if (c != null)
			{
				bool[] chArray = c.Data;
				int ix = 0;
				for (int j = 0; j < c.Height; j++)
				{
					for (int i = 0; i < c.Width; i++)
					{
						if (chArray[ix++])
						{
							this.SetColour(x + i, y + j, colour);
						}
					}
				}
			}
		}


		public void DrawCharacter(Character c, int x, int y, IColourEffect effect)
		{
			if (c != null)
			{
				bool[] chArray = c.Data;
				int ix = 0;
				for (int j = 0; j < c.Height; j++)
				{
					for (int i = 0; i < c.Width; i++)
					{
						if (chArray[ix++])
						{
							// The effect is sampled at absolute item coordinates, so its pattern
							// stays fixed to the pixel grid and does not restart for each
							// character.
							this.SetColour(x + i, y + j, effect.GetShade(x + i, y + j));
						}
					}
				}
			}
		}


		/// <summary>
		/// Only pixels still black receive the background shade, so this must run after the
		/// foreground has been drawn or the background would cover it. The result is true when
		/// there is no effect or when AdvanceOrigin returns true.
		/// </summary>
		public bool DrawBackground(IColourEffect backgroundEffect, bool useScreenOnly)
		{
			foreach (Pixel p in Pixels)
			{
				if (useScreenOnly)
				{
					if (p.colourForScreenOnly == Color.Black)
					{
						p.colourForScreenOnly = backgroundEffect.GetShade(p.X, p.Y);
					}
				}
				else
				{
					if (p.colour == Color.Black)
					{
						p.colour = backgroundEffect.GetShade(p.X, p.Y);
					}
				}
			}
			return (backgroundEffect == null || backgroundEffect.AdvanceOrigin());
		}

		//export layout to a file:
		public bool ExportLayout(string filename)
		{
			StreamWriter stream = null;
			try
			{
				stream = File.CreateText(filename);
				stream.WriteLine("<?xml version=\"1.0\" encoding=\"utf-8\"?>");
				StringBuilder sb = new StringBuilder();

				sb.Append("<PixelItem ");
				sb.Append("Name=\"" + SecurityElement.Escape(this.Name) + "\" ");
				sb.Append("Layout=\"" + ((int)this.Layout).ToString() + "\" ");

				sb.Append("Controllers=\"");
				for (int c = 0; c < controllers.Count; c++)
				{
					sb.Append((c == 0 ? "" : ",") + controllers[c].controllerId + "|" + controllers[c].channels.ToString() + "|" + controllers[c].networkId + "|" + ((int)controllers[c].DataMode).ToString());
				}
				sb.Append("\" >");

				foreach (Pixel p in Pixels)
				{
					sb.Append(p.LayoutToXml());
				}

				//should we export groups too?
				if (Groups != null)
				{
					foreach (PixelGroup group in Groups)
					{
						sb.Append(group.toXml(false));
					}
				}

				sb.Append("</PixelItem>");
				stream.WriteLine(sb.ToString());
				return true;
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "Error exporting layout", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			finally
			{
				if (stream != null)
				{
					stream.Close();
				}
			}
			return false;
		}


		/// <summary>
		/// A .PIX file is read as XML with the resolver cleared so no external resources are
		/// fetched, and a .CSV file is read as a channel map. Any other extension, or any
		/// exception, returns false, and exceptions are also shown to the user.
		/// </summary>
		public bool ImportLayout(string filename)
		{
			try
			{
				if (Path.GetExtension(filename).ToUpper() == ".PIX")
				{
					XmlTextReader reader = new XmlTextReader(filename);
					reader.XmlResolver = null;
					XmlDocument doc = new XmlDocument();
					doc.Load(reader);
					reader.Close();

					// Because this is a PixelItem, the call binds to the copy constructor rather
					// than the IGridDisplay one, which is why Groups exists and can be cleared.
					// ChildNodes[1] skips the XML declaration that ExportLayout writes first. Only
					// the layout fields are copied back, so this item's animations are kept.
					PixelItem newGrid = new PixelItem(this);
					newGrid.Groups.Clear();
					newGrid.InitialiseFromXml(doc.ChildNodes[1]);
					Name = newGrid.Name;
					Pixels = newGrid.Pixels;
					controllers = newGrid.controllers;
					Layout = newGrid.Layout;
					Groups = newGrid.Groups;
					return true;
				}
				else if (Path.GetExtension(filename).ToUpper() == ".CSV")
				{
					FileStream stream = new FileStream(filename, FileMode.Open, FileAccess.Read);
					int row = 1;
					int uniqueId = 1;
					Pixels.Clear();
					using (StreamReader reader = new StreamReader(stream, Encoding.UTF8))
					{
						string line;
						while ((line = reader.ReadLine()) != null)
						{
							int column = 1;
							// Each line is a row and each comma field a column, both counted from
							// 1, and empty or non-numeric cells still take up a column. For
							// example, the line "1,,2" gives channel 1 at (1,1) and channel 2 at
							// (3,1).
							string[] pixelData = line.Split(',');
							foreach (string p in pixelData)
							{
								if (!string.IsNullOrEmpty(p))
								{
									int channel = 0;
									if (int.TryParse(p, out channel))
									{
										Pixel pixel = new Pixel(ParentGrid, column, row, channel, 0, uniqueId++);
										Pixels.Add(pixel);
									}
								}
								column++;
							}
							row++;
						}
					}
					stream.Close();

					// Sorting by channel puts the list in wiring order, so a later
					// AssignToChannels hands out channels in the same sequence as the file.
					Pixels = (from t in Pixels orderby t.channelId select t).ToList();
					Layout = PixelLayout.SHAPE;
					Name = Path.GetFileNameWithoutExtension(filename);
					int numberOfNewChannels = Pixels.Count();

					MessageBoxEx.Show(numberOfNewChannels.ToString() + " Pixels imported", "Import Complete", MessageBoxButtons.OK);

					return true;
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "Error Importing item layout", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			return false;
		}

		/// <summary>
		/// Full save of the item: attributes, then groups, pixels and animations in that order.
		/// Controllers are written in the four-field form without wiring direction or offset;
		/// InitialiseFromXml accepts this form as well as the longer one written by
		/// toXml(StreamWriter).
		/// </summary>
		public string toXml()
		{
			StringBuilder sb = new StringBuilder();

			sb.Append("<PixelItem ");
			sb.Append("Name=\"" + SecurityElement.Escape(this.Name) + "\" ");
			sb.Append("Layout=\"" + ((int)this.Layout).ToString() + "\" ");

			sb.Append("Element=\"" + ((int)this.ElementType).ToString() + "\" ");

			sb.Append("Controllers=\"");
			for (int c = 0; c < controllers.Count; c++)
			{
				sb.Append((c == 0 ? "" : ",") + controllers[c].controllerId + "|" + controllers[c].channels.ToString() + "|" + controllers[c].networkId + "|" + ((int)controllers[c].DataMode).ToString());
			}
			sb.Append("\" >");

			//Write out the groups first:
			if (Groups != null)
			{
				foreach (PixelGroup p in Groups)
				{
					sb.Append(p.toXml());
				}
			}

			//Now display each pixel:
			foreach (Pixel p in Pixels)
			{
				sb.Append(p.toXml());
			}

			//Finally Animations
			foreach (IAnimation anim in animation)
			{
				sb.Append(anim.toXml());
			}

			sb.Append("</PixelItem>");
			return sb.ToString();
		}

		/// <summary>
		/// Streams the same content as toXml() but writes pixels before groups and adds NORM or
		/// REVS to each controller entry.
		/// </summary>
		public bool toXml(StreamWriter stream)
		{
			stream.Write("<PixelItem ");
			stream.Write("Name=\"" + SecurityElement.Escape(this.Name) + "\" ");
			stream.Write("Layout=\"" + ((int)this.Layout).ToString() + "\" ");

			stream.Write("Element=\"" + ((int)this.ElementType).ToString() + "\" ");

			stream.Write("Controllers=\"");
			for (int c = 0; c < controllers.Count; c++)
			{
				// The offset field is written only above 1, and the reader uses 1 when the sixth
				// field is missing, so the default survives a round trip.
				if (controllers[c].StartOffset > 1)
				{
					stream.Write((c == 0 ? "" : ",") + controllers[c].controllerId + "|" + controllers[c].channels.ToString() + "|" + controllers[c].networkId + "|" + ((int)controllers[c].DataMode).ToString() + "|" + (controllers[c].ReverseWired ? "REVS" : "NORM") + "|" + controllers[c].StartOffset.ToString());
				}
				else
				{
					stream.Write((c == 0 ? "" : ",") + controllers[c].controllerId + "|" + controllers[c].channels.ToString() + "|" + controllers[c].networkId + "|" + ((int)controllers[c].DataMode).ToString() + "|" + (controllers[c].ReverseWired ? "REVS" : "NORM"));
				}
			}

			stream.Write("\" >");

			foreach (Pixel p in Pixels)
			{
				p.toXml(stream);
			}

			//Write out the groups:
			if (Groups != null)
			{
				foreach (PixelGroup p in Groups)
				{
					p.toXml(stream);
				}
			}


			//Finally Animations
			foreach (IAnimation anim in animation)
			{
				stream.Write(anim.toXml());
			}

			stream.Write("</PixelItem>");
			return true;
		}


		/// <summary>
		/// Replaces the controllers and pixels but leaves existing groups and animations in place,
		/// adding to them, which is why ImportLayout clears Groups on the new copy first. Layout
		/// falls back to SHAPE when the attribute is absent, and setting Name through the property
		/// raises the name-changing handler and Modified.
		/// </summary>
		public void InitialiseFromXml(XmlNode node)
		{
			controllers.Clear();
			Pixels.Clear();
			Layout = PixelLayout.SHAPE;

			if (node.Name != "PixelItem")
			{
				throw new Exception("Invalid file format - PixelItem Expected");
			}

			foreach (XmlNode n in node.Attributes)
			{
				switch (n.Name)
				{
					case "Name":
						Name = n.Value;
						break;
					case "Layout":
						// A non-numeric Layout value throws FormatException and aborts the whole
						// load.
						Layout = (PixelLayout)Int16.Parse(n.Value);
						break;
					case "Element":
						int elementType = 0;
						if (int.TryParse(n.Value, out elementType))
						{
							ElementType = (ElementType)elementType;
						}
						break;
					case "Controllers":
						string[] controllerData = n.Value.Split(',');

						for (int ctrlIdx = 0; ctrlIdx < controllerData.Length; ctrlIdx++)
						{
							string[] pair = controllerData[ctrlIdx].Split('|');
							// Controller entries with the wrong field count or an unreadable
							// channel count are dropped silently. Pixels refer to controllers by
							// position, so dropping one shifts the index of every controller after
							// it.
							if (pair.Length == 4 || pair.Length == 5 || pair.Length == 6) //controllerId, channels, networkId, DataMode {,RVSD,startOffset}
							{
								int cid = 0;
								if (int.TryParse(pair[1], out cid))
								{
									RGB_Controller c = new RGB_Controller(pair[0], cid, pair[2], RGB_Controller.Mode.Raw);
									try
									{
										// Enum.Parse accepts the numeric text written by the save
										// methods; an unknown value leaves the controller in Raw
										// mode.
										c.DataMode = (RGB_Controller.Mode)Enum.Parse(typeof(RGB_Controller.Mode), pair[3]);
									}
									catch
									{
										//skip
									}
									//Set reverse wiring:

									if ((pair.Length >= 5) && (pair[4] == "REVS"))
									{
										c.ReverseWired = true;
									}
									else
									{
										c.ReverseWired = false;
									}

									int startOffset = 0;
									if ((pair.Length >= 6) && (int.TryParse(pair[5], out startOffset)))
									{
										c.StartOffset = startOffset;
									}
									else
									{
										c.StartOffset = 1;
									}

									controllers.Add(c);
								}
							}
						}
						break;
					default:
						break;
				}
			}

			if (node.HasChildNodes)
			{
				// Unknown child element names are ignored, and every other child is handled in
				// document order.
				for (XmlNode pNode = node.FirstChild; pNode != null; pNode = pNode.NextSibling)
				{
					switch (pNode.Name)
					{
						case "Pixel":
							Pixel newPixel = new Pixel(this);
							newPixel.InitialiseFromXml(pNode);
							Pixels.Add(newPixel);
							break;

						case "PixelGroup":
							PixelGroup newGroup = new PixelGroup(this);
							newGroup.InitialiseFromXml(pNode);
							if (Groups == null)
							{
								Groups = new List<PixelGroup>();
							}
							Groups.Add(newGroup);
							break;

						// Animation.Add hands the effect to its owner, this item, whose Add puts it
						// in the animation list sorted by start time.
						case "AnimationPixelEffect":
							AnimationPixelEffect newAPE = new AnimationPixelEffect(this);
							newAPE.InitialiseFromXml(pNode);
							newAPE.Add(newAPE);
							break;
						case "Animation_On":
							Animation newA_ON = new Animation_ON(this);
							newA_ON.InitialiseFromXml(pNode);
							// Other animation kinds are appended in file order with no sorting and
							// no overlap removal, unlike Add(IAnimation).
							animation.Add(newA_ON);
							break;
						case "Animation_Sweep":
							Animation newA_SW = new AnimationSweep(this);
							newA_SW.InitialiseFromXml(pNode);
							animation.Add(newA_SW);
							break;
						case "Animation_MorseCode":
							Animation newA_MC = new Animation_MorseCode(this);
							newA_MC.InitialiseFromXml(pNode);
							animation.Add(newA_MC);
							break;
						case "Animation_Transition":
							Animation newA_TR = new Animation_Transition(this);
							newA_TR.InitialiseFromXml(pNode);
							animation.Add(newA_TR);
							break;
						case "Animation_Cycle":
							Animation newA_CL = new Animation_CYCLE(this);
							newA_CL.InitialiseFromXml(pNode);
							animation.Add(newA_CL);
							break;
						case "Animation":
							Animation newA = new Animation(this);
							newA.InitialiseFromXml(pNode);
							animation.Add(newA);
							break;
						case "Animation2D":
							Animation newA2D = new Animation2D(this);
							newA2D.InitialiseFromXml(pNode);
							animation.Add(newA2D);
							break;
						case "Animation_Pattern":
							Animation newAPattern = new AnimationPattern(this);
							newAPattern.InitialiseFromXml(pNode);
							animation.Add(newAPattern);
							break;

						case "FrameAnimation":
							Animation newFA = new FrameAnimation(this);
							newFA.InitialiseFromXml(pNode);
							animation.Add(newFA);
							break;

						case "Animation_SuperEffects":
							Animation newA_SFX = new AnimationSuperEffects(this);
							newA_SFX.InitialiseFromXml(pNode);
							animation.Add(newA_SFX);
							break;

						case "AnimatedImage":
							Animation newImage = new AnimatedImage(this);
							newImage.InitialiseFromXml(pNode);
							animation.Add(newImage);
							break;

						case "AnimationLipSync":
							Animation newAnim = new AnimationLipSync(this);
							newAnim.InitialiseFromXml(pNode);
							animation.Add(newAnim);
							break;
					}
				}
			}
		}

		/// <summary>
		/// Reads a PixelGrid element. When a positive Channels attribute is present, it builds one
		/// controller and a plain grid through SetGridSize and ignores any pixel data. Otherwise it
		/// builds controllers from id|channels pairs sharing one NetworkId and reads pixels as
		/// x|y|controller|channel. Grid and PixelData fill the same array, so whichever attribute
		/// comes later wins.
		/// </summary>
		public void InitialiseFromOldXml(XmlNode node)
		{
			//Old file format:
			string[] grid = new string[] { };
			string[] controllerData = new string[] { };
			if (node.Name != "PixelGrid")
			{
				throw new Exception("Invalid file format - PixelGrid Expected");
			}

			string controllerId = "";
			int channels = -1;
			int width = 1;
			int height = 1;
			string networkId = "";

			foreach (XmlNode n in node.Attributes)
			{
				switch (n.Name)
				{
					case "Name":
						Name = n.Value;
						break;
					case "Width":
						width = Int16.Parse(n.Value);
						break;
					case "Height":
						height = Int16.Parse(n.Value);
						break;
					case "NetworkId":
						networkId = n.Value;
						break;
					case "ControllerId":
						controllerId = n.Value.ToString();
						break;
					case "Channels":
						channels = Int16.Parse(n.Value);
						break;
					case "Grid":
						grid = n.Value.Split(',');
						break;
					case "PixelData":
						grid = n.Value.Split(',');
						break;
					case "Controllers":
						controllerData = n.Value.Split(',');
						break;
				}
			}

			List<RGB_Controller> controllerList = new List<RGB_Controller>();
			if (channels > 0)
			{
				controllerList.Add(new RGB_Controller(controllerId, channels, networkId, RGB_Controller.Mode.Raw));
				this.SetGridSize(width, height, controllerList);
				return;
			}

			foreach (string x in controllerData)
			{
				string[] pair = x.Split('|');
				if (pair.Length == 2)
				{
					int cid = 0;
					if (int.TryParse(pair[1], out cid))
					{
						controllers.Add(new RGB_Controller(pair[0], cid, networkId, RGB_Controller.Mode.Raw));
					}
				}
			}

			int uniqueId = 1;
			foreach (string pixelDataString in grid)
			{
				string[] item = pixelDataString.Split('|');
				if (item.Length == 4)
				{
					float xPos = 0;
					float yPos = 0;
					int channelPos = 0;
					int ctrlIdx = 0;

					float.TryParse(item[0], out xPos);
					float.TryParse(item[1], out yPos);
					int.TryParse(item[2], out ctrlIdx);
					int.TryParse(item[3], out channelPos);

					// Coordinates are read as floats and truncated, so "2.7|1|0|5" becomes X 2, Y
					// 1, controller 0, channel 5.
					Pixel pixel = new Pixel(this, (int)xPos, (int)yPos, channelPos, ctrlIdx, uniqueId++);

					// That example pixel is kept only if the grid is wider than 2 and taller than
					// 1 and controller 0 has at least five channels. Channels come from the file,
					// not from AssignToChannels.
					if (pixel.X < width && pixel.X >= 0 && pixel.Y >= 0 && pixel.Y < height && pixel.ctrlIdx >= 0 && pixel.ctrlIdx < controllers.Count && pixel.channelId > 0 && pixel.channelId <= controllers[pixel.ctrlIdx].channels)
					{
						Pixels.Add(pixel);
					}
				}
			}
		}

		/// <summary>
		/// Groups come first, then pixels, and row positions in a grid view follow this order.
		/// </summary>
		public List<IGridRow> GetRows()
		{
			List<IGridRow> rows = new List<IGridRow>();
			if (Groups != null)
			{
				rows.AddRange(Groups.ConvertAll<IGridRow>(x => x).ToList());
			}

			if (Pixels != null)
			{
				rows.AddRange(Pixels.ConvertAll<IGridRow>(x => x).ToList());
			}

			return rows;
		}

		/// <summary>
		/// Group names are searched before pixel names, so a group wins when both share a name.
		/// </summary>
		public IGridRow GetRow(string rowName)
		{
			IGridRow row = null;
			if (Groups != null)
			{
				row = Groups.Where(x => x.Name == rowName).FirstOrDefault();
			}

			if (row == null && Pixels != null)
			{
				row = Pixels.Where(x => x.Name == rowName).FirstOrDefault();
			}

			return row;
		}

		public int GetRowCount()
		{
			int value = 0;
			if (Groups != null)
			{
				value += Groups.Count();
			}
			if (Pixels != null)
			{
				value += Pixels.Count();
			}

			return value;
		}

		/// <summary>
		/// Rows cannot be edited through the grid interface; pixels change only through
		/// SetGridSize, ControllerConfigChanged and the import methods.
		/// </summary>
		public void Add(IGridRow row, int position)
		{
			throw new Exception("Cannot add Pixels dynamically.");
		}

		public void Remove(IGridRow row)
		{
			throw new Exception("Cannot remove Pixels dynamically.");
		}

		public bool Reposition(string srcRow, string tgtRow)
		{
			//Cannot reposition pixels.
			throw new Exception("Cannot reposition Pixels dynamically.");
		}

		/// <summary>
		/// Events go to the first top-level animation whose RowName matches, or else to the pixel
		/// with that name. An event with no matching row is dropped and Modified stays unchanged.
		/// Animations added here are appended and re-sorted without the overlap removal that
		/// Add(IAnimation) performs.
		/// </summary>
		public void Add(IGridObject obj)
		{
			if (obj is IEvent)
			{
				IEvent ev = ((IEvent)obj);

				//first look in top level animations:
				foreach (IAnimation a in animation)
				{
					if (a.RowName == ev.RowName)
					{
						a.Add(obj);
						Modified = true;
						return;
					}
				}

				//Now try pixel level animations:
				foreach (Pixel p in Pixels)
				{
					if (p.Name == ev.RowName)
					{
						p.Add(obj);
						Modified = true;
						return;
					}
				}
			}
			else if (obj is IAnimation)
			{
				IAnimation ia = (IAnimation)obj;
				animation.Add(ia);
				animation = animation.OrderBy(x => x.StartTime).ToList();
				Modified = true;
			}
		}

		public void Remove(IGridObject obj)
		{
			if (obj is IEvent)
			{
				IEvent ev = ((IEvent)obj);
				// The event is removed through whichever group or pixel owns its row name, with
				// groups taking precedence as in GetRow.
				IGridRow row = GetRow(ev.RowName);
				if (row != null)
				{
					row.Remove(obj);
				}
				Modified = true;
			}
			else if (obj is IAnimation)
			{
				Remove((IAnimation)obj);
			}
		}

		//From Grid.  We need a list of objects which exist between the start and end points provided.
		public List<IGridObject> GetObjectsAt(float startMs, float endMs, bool includeSystemGenerated, bool includeNestedObjects)
		{
			try
			{
				// Both bounds are strict here, so an animation ending at 1500 is not returned for
				// a window starting at 1500, unlike GetAnimations.
				List<IGridObject> objects = animation.Where(a => (a.StartTime < endMs && a.EndTime > startMs)).ToList().ConvertAll<IGridObject>((o) => (IGridObject)o);
				if (includeNestedObjects)
				{
					if (objects == null)
					{
						objects = new List<IGridObject>();
					}
					bool foundObjects = true;

					foreach (Pixel ps in Pixels)
					{
						// Nested objects are collected from pixels only, with nesting turned off
						// for each pixel, and the merged list is re-sorted by start time. Any
						// exception yields an empty list.
						List<IGridObject> rowObjects = ps.GetObjectsAt(startMs, endMs, includeSystemGenerated, false);
						if (rowObjects != null && rowObjects.Count() > 0)
						{
							objects.AddRange(rowObjects);
							foundObjects = true;
						}
					}

					//Sort if we have added objects.
					if (foundObjects)
					{
						objects = objects.OrderBy(x => x.StartTime).ToList();
					}
				}
				return objects;
			}
			catch (Exception ex)
			{

			}
			return new List<IGridObject>();
		}

		public IGridObject GetObjectAt(float startMs, float endMs)
		{
			// Needs an exact match on both start and end, with the integer times compared against
			// the float arguments.
			return (IGridObject)animation.Where(a => a.StartTime == startMs && a.EndTime == endMs).FirstOrDefault();
		}

		public event DurationChanged durationChanged;
		public event RowChanged RowAdded;
		public event RowChanged RowRemoved;

		public List<IGridObject> GetObjects()
		{
			// The copy means callers can change the returned list without changing the animation
			// list.
			List<IAnimation> ga = new List<IAnimation>(animation);
			return ga.ConvertAll<IGridObject>((o) => (IGridObject)o); ;
		}

		//********************************************
		//IPlay implementation
		//********************************************

		public void PlayInit(int startMs, bool checkForRebuilds)
		{
			//clean everything up:
			lock (playingPixelEffects)
			{
				// Order matters here. Pixels and controllers are blacked out and that state is
				// sent, and only then are modified flags reset, so playback starts from an off
				// state that has actually been transmitted.
				playingPixelEffects.Clear();
			}
			AllLedsOff();

			foreach (RGB_Controller controller in controllers)
			{
				controller.AllLedsOff(true);
			}

			SendChanges();
			//Reset modified states:
			ResetBits(true);

			//Build the 'PixelsForEffects' (That is, pixels which are not members of one of the groups that 
			//have been flagged for exclusion).

			PixelsForEffects = Pixels.ToList();
			if (Groups != null)
			{
				var gQuery = Groups.Where(g => g.ExcludeFromEffects);

				foreach (PixelGroup g in gQuery)
				{
					foreach (int p in g.PixelIndexes)
					{
						// Group indexes count from 1, so index 1 means Pixels[0]; values of 0 or
						// less, or beyond the pixel count, are skipped.
						if (p > 0 && p <= Pixels.Count() && PixelsForEffects.Contains(Pixels[p-1]))
						{
							PixelsForEffects.Remove(Pixels[p - 1]);
						}
					}
				}
			}


			foreach (Pixel p in Pixels)
			{
				p.PlayInit(startMs, checkForRebuilds);
			}
			if (Groups != null)
			{
				foreach (PixelGroup p in Groups)
				{
					p.PlayInit(startMs, checkForRebuilds);
				}
			}

			//need to notify the grid it requires an update if in playback/export mode.
			if (ParentGrid != null && ParentGrid is Show)
			{
				Show s = (Show)ParentGrid;
				s.NotifyItemColourChange(Name);

				//Graphic Equaliser - Load in the wave form if required.
				if ((s.WaveFormData == null) && (!string.IsNullOrEmpty(s.MediaFile)) && RequiresWaveData())
				{
					// Only the first channel of the wave data is kept. It is stored on the show,
					// so it is loaded once and shared by every item that needs it.
					WaveReader reader = new WaveReader(s.MediaFile);
					s.WaveFormData = reader.Data[0];
					s.WaveFormSampleRate = reader.SampleRate;
				}
			}

			//Initialise and Playback any pixel effects.
			lock (playingPixelEffects)
			{
				playingPixelEffects.Clear();
			}

			// When resuming at more than 10 ms, the window startMs-10 to startMs picks up
			// animations that span the resume point; for example, 5000 checks 4990 to 5000.
			// Direct-play pixel effects are started and skipped forward so they resume part-way
			// through.
			if (startMs > 10)
			{
				//Play any pixel effects which start before the current playback point,  Skip forward quickly to where we are at.
				List<IAnimation> handledAnims = GetAnimations(startMs - 10, startMs);
				foreach (Animation a in handledAnims)
				{
					if ((a is AnimationPixelEffect) && ((AnimationPixelEffect)a).SuppressEventBuilding)
					{
						AnimationPixelEffect ape = a as AnimationPixelEffect;
						ape.PlayDirectStart();
						ape.PlayDirectSkipTo(startMs);
						lock (playingPixelEffects)
						{
							playingPixelEffects.Add(ape);
						}
					}
				}
			}
		}

		/// <summary>
		/// Forwards the beat to every effect currently playing directly that also implements
		/// IPlayBeat.
		/// </summary>
		public void PlayBeat(EBeatType beatType, int currentMs)
		{
			//Propogate to any effects supporting PlayBeat:
			foreach (var item in playingPixelEffects)
			{
				if (item is IPlayBeat)
				{
					((IPlayBeat)item).PlayBeat(beatType, currentMs);
				}
			}
		}


		/// <summary>
		/// Runs one playback tick. Effects that left the window are ended and each animation in the
		/// window is played, each on its own task, and any exception from those tasks is swallowed.
		/// Pixels and groups then apply their events, and if anything changed the show is notified
		/// and the colours are sent.
		/// </summary>
		public void PlayEvents(int lastMs, int currentMs)
		{
			bool playedDirect = false;
			List<IAnimation> anims = GetAnimations(lastMs, currentMs);
			List<Task> taskList = new List<Task>();
			List<IAnimation> lastPlayingEffects = null;

			lock (playingPixelEffects)
			{
				// The snapshot is taken under the lock because the end and play tasks below add to
				// and remove from the shared list.
				lastPlayingEffects = playingPixelEffects.Where(x => (!anims.Contains(x))).ToList();

			}

			foreach (Animation anim in lastPlayingEffects)
			{
				taskList.Add(Task.Run(() =>
				{
					EndAnimation(anim);
				}));
			}

			foreach (Animation anim in anims)
			{
				taskList.Add(Task.Run(() =>
				{
					PlayAnimation(anim, currentMs);
				}));
			}

			//Run all animations in turn:
			try
			{
				if (taskList.Count > 0)
				{
					Task.WaitAll(taskList.ToArray());
				}
			}
			catch (Exception) { }

			//Propogate events if required:
			if (!playedDirect)
			{
				Task.Run(() =>
				{
					bool modified = false;
					foreach (Pixel p in Pixels)
					{
						// Once one pixel reports a change, the remaining pixels still play their
						// events but their results are no longer needed. Groups are always
						// combined into the flag.
						if (modified)
						{
							p.PlayEvents(currentMs);
						}
						else
						{
							modified |= p.PlayEvents(currentMs);
						}
					}

					if (Groups != null)
					{
						foreach (PixelGroup g in Groups)
						{
							modified |= g.PlayEvents(currentMs);
						}
					}

					if (modified)
					{
						if (ParentGrid != null && ParentGrid is Show)
						{
							Show s = (Show)ParentGrid;
							s.NotifyItemColourChange(Name);
						}

						SendChanges();
					}
				}).Wait();
			}
		}

		/// <summary>
		/// Only pixel effects need ending: the effect is told it stopped, it leaves the playing
		/// list, and this item plus any extra items it drives are flagged for redraw.
		/// </summary>
		private void EndAnimation(Animation anim)
		{
			//PixelEffects must know when they are no longer playing so any change is retained.
			if (anim is AnimationPixelEffect)
			{
				((AnimationPixelEffect)anim).PlayDirectEnd();

				lock (playingPixelEffects)
				{
					playingPixelEffects.Remove(anim);
				}

				//need to notify the grid it requires an update if in playback/export mode.
				if (ParentGrid != null && ParentGrid is Show)
				{
					Show s = (Show)ParentGrid;
					s.NotifyItemColourChange(Name);
				}

				if (((AnimationPixelEffect)anim).AdditionalPixelItems != null && ((AnimationPixelEffect)anim).AdditionalPixelItems.Count() > 0)
				{
					foreach (string itemName in ((AnimationPixelEffect)anim).AdditionalPixelItems)
					{
						((Show)ParentGrid).NotifyItemColourChange(itemName);
					}
				}
			}
		}

		/// <summary>
		/// Only pixel effects that suppress event building are played here; other animations act
		/// through the pixel events applied later in PlayEvents. An effect is started once, when
		/// first seen, and after that only frames are played. A true result from PlayDirectFrame
		/// triggers redraw notices for this item and any additional items.
		/// </summary>
		private void PlayAnimation(Animation anim, int currentMs)
		{
			if ((anim is AnimationPixelEffect) && ((AnimationPixelEffect)anim).SuppressEventBuilding)
			{
				AnimationPixelEffect ape = (AnimationPixelEffect)anim;

				//add to 'playing pixel effect' list.
				bool exists = false;

				//Check if already added (i.e. always playing)
				lock (playingPixelEffects)
				{
					exists = playingPixelEffects.Contains(ape);
				}

				if (!exists)
				{
					ape.PlayDirectStart();
					lock (playingPixelEffects)
					{
						playingPixelEffects.Add(ape);
					}
				}
				if (ape.PlayDirectFrame(currentMs) && ParentGrid != null && ParentGrid is Show)
				{
					//need to notify the grid it requires an update if in playback/export mode.
					Show s = (Show)ParentGrid;
					s.NotifyItemColourChange(Name);
					if (ape.AdditionalPixelItems != null && ape.AdditionalPixelItems.Count() > 0)
					{
						foreach (string itemName in ape.AdditionalPixelItems)
						{
							s.NotifyItemColourChange(itemName);
						}
					}
				}
			}
		}

		public void Stopped()
		{
			//Give any pixel effect playing a chance to end gracefully:
			lock (playingPixelEffects)
			{
				// Ends each playing effect and empties the list under one lock, so a running tick
				// cannot add to the list halfway through.
				foreach (Animation anim in playingPixelEffects)
				{
					if (anim is AnimationPixelEffect)
					{
						((AnimationPixelEffect)anim).PlayDirectEnd();
					}
				}
				playingPixelEffects.Clear();
			}
		}

		/// <summary>
		/// Each controller looks up its own network, so controllers on different networks are each
		/// sent their changes. Ethernet is tested first, and controllers on any other protocol are
		/// skipped.
		/// </summary>
		private void SendChanges()
		{
			foreach (RGB_Controller controller in controllers)
			{
				IProtocol netwk = Manager.GetNetwork(controller.networkId);
				if (netwk is LorvoDex_v1_Ethernet)
				{
					controller.SendChanges((LorvoDex_v1_Ethernet)netwk);
				}
				else if (netwk is LorvoDex_v1)
				{
					controller.SendChanges((LorvoDex_v1)netwk);
				}
			}
		}

		/// <summary>
		/// Used when exporting: only pixel events are applied, without direct-play effects or
		/// groups, and the result is always sent.
		/// </summary>
		public void ExportEvents(int lastMs, int currentMs)
		{
			foreach (Pixel p in Pixels)
			{
				p.PlayEvents(currentMs);
			}
			SendChanges();
		}

		//******************************************
		//IColorSupport
		//******************************************

		public List<Color> GetAvailableColours()
		{
			//For now limit to the named colours:
			return (new List<Color>() { Color.White, Color.Red, Color.Green, Color.Blue, Color.Cyan, Color.Yellow, Color.Magenta, Color.Orange });
		}

		public bool SupportsAnyColour()
		{
			return true;
		}

		//******************************************
		//IFilter
		//******************************************
		public List<string> GetFilter()
		{
			List<string> colourNames = new List<string>();
			foreach (Color c in GetAvailableColours())
			{
				colourNames.Add(c.Name);
			}
			return colourNames;
		}

		/// <summary>
		/// A filter that names one of the eight colours, such as "Red", matches every item, and an
		/// item with a null name matches any filter. Otherwise the filter must appear in the name,
		/// compared case-sensitively, so "Tree" matches "Tree 1".
		/// </summary>
		public bool MatchFilter(string filter)
		{
			Color c = Color.FromName(filter);
			if (GetAvailableColours().Contains(c))
			{
				return true;
			}

			if (name == null)
			{
				return true;
			}

			if (Name.Contains(filter))
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Updates the group named originalName, or creates a new group when that name is empty or
		/// not found. Indexes are parsed from the description text, and duplicate group names are
		/// not checked.
		/// </summary>
		public void UpdateGroup(string originalName, string newName, string PixelDescString, bool excludeFromEffects)
		{
			if (Groups == null)
			{
				Groups = new List<PixelGroup>();
			}

			PixelGroup target = null;
			//If the update is to an existing group:
			if (!string.IsNullOrEmpty(originalName))
			{
				var query = Groups.Where(x => x.Name == originalName);
				target = query.FirstOrDefault();
				if (target != null)
				{
					target.Name = newName;
					target.PixelIndexes = PixelGroup.GetIndexesFromDescription(PixelDescString);
					target.ExcludeFromEffects = excludeFromEffects;
				}
			}

			//or creating a new group:
			if (target == null)
			{
				target = new PixelGroup(this, newName, PixelGroup.GetIndexesFromDescription(PixelDescString));
				target.ExcludeFromEffects = excludeFromEffects;
				Groups.Add(target);
			}
		}

		public List<IPixel> GetPixels()
		{
			// Returns a new list each call, so adding to or removing from it leaves Pixels
			// unchanged.
			return Pixels.Cast<IPixel>().ToList();
		}

		/// <summary>
		/// Builds the same layout XML as ExportLayout, but as a string ending in a newline, with
		/// groups before pixels and toLayoutXml used for each pixel. Errors are passed on to the
		/// caller instead of being shown in a message box.
		/// </summary>
		public string toLayoutXML()
		{
			try
			{
				StringBuilder sb = new StringBuilder();

				sb.Append("<PixelItem ");
				sb.Append("Name=\"" + SecurityElement.Escape(this.Name) + "\" ");
				sb.Append("Layout=\"" + ((int)this.Layout).ToString() + "\" ");

				sb.Append("Controllers=\"");
				for (int c = 0; c < controllers.Count; c++)
				{
					sb.Append((c == 0 ? "" : ",") + controllers[c].controllerId + "|" + controllers[c].channels.ToString() + "|" + controllers[c].networkId + "|" + ((int)controllers[c].DataMode).ToString());
				}
				sb.Append("\" >");

				//should we export groups too?
				if (Groups != null)
				{
					foreach (PixelGroup group in Groups)
					{
						sb.Append(group.toXml(false));
					}
				}

				foreach (Pixel p in Pixels)
				{
					sb.Append(p.toLayoutXml());
				}

				sb.Append("</PixelItem>" + Environment.NewLine);
				return sb.ToString();
			}
			catch (Exception ex)
			{
				throw ex;
			}
		}
	}
}
