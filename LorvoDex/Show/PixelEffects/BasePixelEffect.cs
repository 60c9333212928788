/*
 * Abstract base for timed pixel effects placed in a grid row. It keeps each effect's start time
 * and duration inside the parent grid and clear of the other objects in that row, and it renders
 * frames into a reused bitmap through the subclass's DrawFrame, then applies a mask and
 * transitions. Playback runs BeginEffect first, then PlayNextFrame or SkipFrame once per frame,
 * reads the result with GetBitmap, and finishes with EndEffect, which disposes the bitmap. Beats
 * switch the effect's public properties between a captured default set and up to three sparse
 * override sets. SerializeObject and DeserializeObject turn those property values into strings and
 * back, and the base XML helpers use them when saving and loading.
 */
using LorvoDex.Generic;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Linq;
using System.Reflection;
using System.Xml;
using System.Xml.Linq;

namespace LorvoDex.Show.PixelEffects
{
	#region __________IPixelEffect__________

	/// <summary>
	/// Fields marked NonSerialized get default values after binary deserialization rather than
	/// their initializers. For example, frameInvervalMs is 0 until BeginEffect sets it.
	/// </summary>
	[Serializable]
	public abstract class BasePixelEffect : IPixelEffect, IGridObject
	{
		#region =========Properties=========

		public abstract string Name { get; }

		/// <summary>
		/// This is static, so it applies to every effect at once. While it is true, the StartTime
		/// and Duration setters store values directly, with no overlap or grid-bounds checks.
		/// </summary>
		public static bool isLoading = false;
		private int _startTime;

		/// <summary>
		/// When the effect is attached to a grid, a new value is stored only if no other object in
		/// the row overlaps [value, value + Duration] and the whole range fits in the grid.
		/// Otherwise the set is ignored silently. Example: with a grid of 0..1000 and Duration 200,
		/// setting 900 needs 1100 and is ignored, while setting 800 is stored.
		/// </summary>
		public int StartTime
		{
			get { return _startTime; }
			set
			{
				if (!isLoading && ParentRow != null && ParentRow.ParentGrid != null)
				{
					// If any object in the range other than this one is returned, the set is
					// abandoned with nothing changed.
					foreach (var item in ParentRow.GetObjectsAt(value, value + Duration, true, false))
					{
						if (item != this) return;
					}
					// The lower bound is the grid start and the upper bound is the grid end. Both
					// must hold for the value to be stored.
					if (value >= ParentRow.ParentGrid.StartTime && value + Duration <= ParentRow.ParentGrid.StartTime
																	+ ParentRow.ParentGrid.Duration)
					{
						_startTime = value;
						ParentRow.Modified = true;
                        // Animations are told to rebuild because the effect's timing has changed.
                        if (ParentRow.ParentGrid is IAnimation) ((IAnimation)ParentRow.ParentGrid).RebuildRequired = true;
                    }
				}
				else _startTime = value;
			}
		}
		private int _duration;

		/// <summary>
		/// This uses the same overlap check as StartTime, measured from the current StartTime.
		/// </summary>
		public int Duration
		{
			get { return _duration; }
			set
			{
				if (!isLoading && ParentRow != null && ParentRow.ParentGrid != null)
				{
					foreach (var item in ParentRow.GetObjectsAt(StartTime, StartTime + value, true, false))
					{
						if (item != this) return;
					}
					// No lower bound is checked here. A value that runs past the grid end is
					// clamped to the end instead of rejected, and the clamped path does not mark
					// the row modified. Example: with a grid of 0..1000, StartTime 800 and value
					// 300, the stored duration is 1000 - 800 = 200.
					if (StartTime + value <= ParentRow.ParentGrid.StartTime
										   + ParentRow.ParentGrid.Duration)
					{
						_duration = value;
						ParentRow.Modified = true;
                        if (ParentRow.ParentGrid is IAnimation) ((IAnimation)ParentRow.ParentGrid).RebuildRequired = true;
                    }
					else _duration = ParentRow.ParentGrid.StartTime + ParentRow.ParentGrid.Duration - StartTime;
				}
				else _duration = value;
			}
		}
		public ITransition Transition { get; set; }
		public Mask Mask { get; set; }
		public BeatAction BeatMarkerA { get; set; }
		public BeatAction BeatMarkerB { get; set; }
		public BeatAction BeatMarkerC { get; set; }
		public BeatAction BeatMarkerD { get; set; }
		/// <summary>
		/// These three transitions are applied in PlayNextFrame only while ManualInProgress reports
		/// true.
		/// </summary>
		public Transition TransitionSetting1 { get; set; }
		public Transition TransitionSetting2 { get; set; }
		public Transition TransitionSetting3 { get; set; }
		/// <summary>
		/// Each set maps a property name to a serialized value. SaveSettings stores only the values
		/// that differ from DefaultSettings, and LoadSettings applies the defaults first and then
		/// overlays the chosen set.
		/// </summary>
		public Dictionary<string, string> Settings1 { get; set; }
		public Dictionary<string, string> Settings2 { get; set; }
		public Dictionary<string, string> Settings3 { get; set; }
		/// <summary>
		/// LoadSettings fills this lazily from the current property values. Because it is excluded
		/// from binary serialization, a deserialized effect recaptures its defaults from whatever
		/// values it holds at its next LoadSettings call.
		/// </summary>
		[field: NonSerialized]
		public Dictionary<string, string> DefaultSettings { get; set; }
		public string RowName { get { return ParentRow.Name; } }
		[NonSerialized]
		private IGridRow _parentRow = null;
		public IGridRow ParentRow { get { return _parentRow; } set { _parentRow = value; } }
		/// <summary>
		/// 0 selects DefaultSettings, and 1 to 3 select Settings1 to Settings3. It is changed only
		/// by LoadSettings and ToggleSettings.
		/// </summary>
		private int settingsInUse = 0;
		public int SettingInUse { get { return settingsInUse; } }
		private bool fadein;
		#endregion
		#region _________variables_________

		[NonSerialized]
		protected List<IPixelLayout> pixelItems;
		[NonSerialized]
		protected Bitmap bmp;
		/// <summary>
		/// Elapsed time inside the effect in milliseconds, measured from StartTime rather than from
		/// the start of the show.
		/// </summary>
		[NonSerialized]
		protected int currentMs = 0;
		/// <summary>
		/// The step added per frame when no absolute time is supplied. BeginEffect overwrites it.
		/// </summary>
		[NonSerialized]
		protected int frameInvervalMs = 50;
		#endregion
		#region =========Methods===========
		/// <summary>
		/// ParentRow is assigned first so that the setters validate against the grid. StartTime is
		/// set while Duration is still 0, so its overlap check uses a zero-length range. Duration
		/// is then validated from the new StartTime.
		/// </summary>
		protected BasePixelEffect(IGridRow parent, int startTime = 0, int duration = 100)
		{
			ParentRow = parent;
			StartTime = startTime;
			Duration = duration;
		}

		/// <summary>
		/// Draws the timeline cell. It fills a purple block, draws a square icon whose side equals
		/// rect.Height at the left, and writes the name just to the right of it. The icon is found
		/// by matching the registered DisplayName against Name.
		/// </summary>
		public virtual void Paint(Graphics g, RectangleF rect)
		{
			try
			{
				var pxfx = PixelUtilities.GetPixelEffectsInfo().Where(i => i.DisplayName == Name).FirstOrDefault();
				g.SetClip(rect);
				g.FillRectangle(Brushes.Purple, rect);
				g.DrawString(Name, new Font(FontFamily.GenericSerif, 14), Brushes.White, rect.X + rect.Height + 2, 0);
				if (pxfx != null && pxfx.Icon != null)
				{
					// The source rectangle uses Icon.Width for both sides, so the icon is sampled
					// as a square. The destination is drawn at y = 0, not at rect.Y.
					g.DrawImage(pxfx.Icon, new Rectangle((int)rect.X, 0, (int)rect.Height, (int)rect.Height)
						, new Rectangle(0, 0, pxfx.Icon.Width, pxfx.Icon.Width), GraphicsUnit.Pixel);
				}
			}
			catch (Exception ex)
			{
				System.Diagnostics.Trace.TraceError("Error in Paint " + ex.Message);
			}

		}

		public abstract string toXml();
		public abstract void InitialiseFromXml(XmlNode node);

		/// <summary>
		/// Resets playback to 0 ms and draws the first frame. The validation exceptions are caught
		/// below along with everything else, so a caller never sees them. In that case bmp can stay
		/// null, and later frame calls then return early.
		/// </summary>
		public virtual void BeginEffect(List<IPixelLayout> pixelItems, int layoutWidth, int layoutHeight, int frameIntervalMs = 50, bool forScreenOnly = false, bool bottomLayer = false)
		{
			try
			{
				frameInvervalMs = frameIntervalMs;
				currentMs = 0;
				this.pixelItems = pixelItems;

				if (frameInvervalMs <= 0)
				{
					throw new Exception("Invalid frame interval");
				}

				if (layoutWidth < 1 || layoutHeight < 1)
				{
					throw new Exception("Invalid layout size");
				}

				// The bitmap is created only when absent. A later call with a different layout
				// size keeps the old bitmap until EndEffect disposes it.
				if (bmp == null)
					bmp = new Bitmap(layoutWidth, layoutHeight, PixelFormat.Format32bppArgb);
				using (Graphics gc = Graphics.FromImage(bmp))
				{
					gc.SetClip(new Rectangle(0, 0, bmp.Width, bmp.Height));
					// A bottom layer starts as opaque black. Any other layer starts fully
					// transparent so that the layers below it show through.
					if (bottomLayer)
						gc.Clear(Color.FromArgb(255, 0, 0, 0));
					else
						gc.Clear(Color.FromArgb(0, 0, 0, 0));
					DrawFrame(gc, true);
					// The mask is initialised from the first frame here. PlayNextFrame calls Apply
					// on it for later frames.
					if (Mask != null && Mask.Style != Mask.MaskStyle.NONE)
						Mask.Init(gc, bmp);
				}
				// The transition's returned bitmap replaces bmp, so later frames draw into that
				// bitmap.
				if (Transition != null) bmp = Transition.Apply(bmp, currentMs, Duration);
			}
			catch (Exception ex)
			{
				System.Diagnostics.Trace.TraceError("Error in BeginEffect " + ex.Message);
			}
		}

		protected abstract void DrawFrame(Graphics gc, bool firstframe);

		/// <summary>
		/// Advances time and redraws, but applies no mask, clip or transitions. Time wraps to 0
		/// once it passes Duration. Example: with interval 50 and Duration 120, currentMs goes 50,
		/// 100, then 150 &gt; 120 resets it to 0.
		/// </summary>
		public virtual void SkipFrame()
		{
			try
			{
				currentMs += frameInvervalMs;
				if (currentMs > Duration)
					currentMs = 0;
				if (bmp == null) return;
				using (var gc = Graphics.FromImage(bmp))
				{
					gc.Clear(Color.FromArgb(0, 0, 0, 0));
					DrawFrame(gc, false);

				}
			}
			catch (Exception ex)
			{
				System.Diagnostics.Trace.TraceError("Error in SkipFrame " + ex.Message);
			}
		}

		/// <summary>
		/// A positive actualMs is absolute show time and is made relative by subtracting StartTime,
		/// with no wrapping. Example: actualMs 1500 with StartTime 1000 gives currentMs 500. An
		/// actualMs of 0 or less steps by the interval instead, and wraps like SkipFrame.
		/// </summary>
		public virtual void PlayNextFrame(bool forScreenOnly = false, int actualMs = -1, bool bottomLayer = false)
		{
			try
			{
				if (actualMs > 0)
				{
					currentMs = actualMs - StartTime;
				}
				else
				{
					currentMs += frameInvervalMs;
					if (currentMs > Duration)
						currentMs = 0;
				}
				if (bmp == null) return;
				using (var gc = Graphics.FromImage(bmp))
				{
					if (bottomLayer)
						gc.Clear(Color.FromArgb(255, 0, 0, 0));
					else
						gc.Clear(Color.FromArgb(0, 0, 0, 0));
					gc.SetClip(new Rectangle(0, 0, bmp.Width, bmp.Height));
					// DrawFrame runs after the clear and clip, and the mask is applied to what it
					// drew.
					DrawFrame(gc, false);
					if (Mask != null && Mask.Style != Mask.MaskStyle.NONE)
						Mask.Apply(gc, bmp);
				}
				// The transitions are chained: each one receives the previous one's output. The
				// main transition runs first, then manual transitions 1, 2 and 3 in that order.
				if (Transition != null) bmp = Transition.Apply(bmp, currentMs, Duration);
				if (TransitionSetting1 != null && TransitionSetting1.ManualInProgress()) bmp = TransitionSetting1.ManualApply(bmp, currentMs);
				if (TransitionSetting2 != null && TransitionSetting2.ManualInProgress()) bmp = TransitionSetting2.ManualApply(bmp, currentMs);
				if (TransitionSetting3 != null && TransitionSetting3.ManualInProgress()) bmp = TransitionSetting3.ManualApply(bmp, currentMs);
			}
			catch (Exception ex)
			{
				System.Diagnostics.Trace.TraceError("Error in Play Next Frame " + ex.Message);
			}
		}

		/// <summary>
		/// Returns the live bitmap, which the next frame overwrites. It is null before BeginEffect
		/// and after EndEffect.
		/// </summary>
		public virtual Bitmap GetBitmap()
		{
			return bmp;
		}

		/// <summary>
		/// Runs under a lock on this instance. Every AuxChannel item is sent a null frame, the
		/// bitmap is disposed, and the settings return to the defaults.
		/// </summary>
		public virtual void EndEffect()
		{
			try
			{
				lock (this)
				{
					if (pixelItems != null)
					{
						foreach (var auxPixel in pixelItems.Where(x => x is AuxChannel).ToList())
						{
							((AuxChannel)auxPixel).DisplayFrame(null);
						}
					}
					if (bmp != null)
						bmp.Dispose();
					bmp = null;
					// ToggleSettings(0, 0) always ends on set 0, whichever set is current, and
					// reloads the defaults.
					this.ToggleSettings(0, 0);
				}
			}
			catch (Exception ex)
			{
				System.Diagnostics.Trace.TraceError("Error in EndEffect " + ex.Message);
			}
		}

		/// <summary>
		/// Builds attribute text of the form name="value", separated and followed by spaces, for a
		/// subclass's toXml to embed. The transition is packed into seven comma-separated fields in
		/// the order that SetBaseXmlAttributes reads them back. If anything throws, an empty string
		/// is returned.
		/// </summary>
		public string GetBaseXmlAttributes()
		{
			try
			{
				string xml = "";
				xml += "StartTime=\"" + this.StartTime.ToString() + "\" ";
				xml += "Duration=\"" + this.Duration.ToString() + "\" ";
				if (Transition != null)
					xml += "Transition=\"" + Transition.InDuration.ToString() + "," + Transition.InStyle.ToString() + "," + Transition.OutDuration.ToString() + "," + Transition.OutStyle.ToString() + "," + Transition.StepOnBeat.ToString() + "," + Transition.StepsIn.ToString() + "," + Transition.StepsOut.ToString() + "\" ";
				// The mask is always written as two comma-separated parts, even when not CUSTOM,
				// so that the reader's two-part check passes.
				if (Mask != null)
				{
					if (Mask.Style == Mask.MaskStyle.CUSTOM)
					{
						xml += "Mask=\"" + Mask.Style.ToString() + "," + Show.HtmlEncode(Mask.CustomMaskFilename) + "\" ";
					}
					else
					{
						xml += "Mask=\"" + Mask.Style.ToString() + ",\" ";
					}
				}
				// Beat markers are written by name every time. SetBaseXmlAttributes reads them
				// back with Enum.Parse.
				xml += "BeatA=\"" + BeatMarkerA.ToString() + "\" ";
				xml += "BeatB=\"" + BeatMarkerB.ToString() + "\" ";
				xml += "BeatC=\"" + BeatMarkerC.ToString() + "\" ";
				xml += "BeatD=\"" + BeatMarkerD.ToString() + "\" ";
				return xml;
			}
			catch (Exception ex)
			{
				System.Diagnostics.Trace.TraceError("Error in GetBaseXmlAttributes -" + ex.Message);
			}
			return "";
		}
		/// <summary>
		/// Each settings set that is not null becomes an element whose children are named by the
		/// dictionary keys (property names) and hold the values as text. An empty dictionary still
		/// produces an empty element. The elements are concatenated with no separator.
		/// </summary>
		public string GetBaseXmlNodes()
		{
			try
			{
				string xmlnodes = "";

				if (Settings1 != null)
				{
					var setXml = new XElement("Settings1",
                    from kv in Settings1
                    select new XElement(kv.Key, kv.Value));
					xmlnodes += setXml.ToString();
				}
				if (Settings2 != null)
				{
					var setXml = new XElement("Settings2",
                    from kv in Settings2
                    select new XElement(kv.Key, kv.Value));
					xmlnodes += setXml.ToString();
				}
				if (Settings3 != null)
				{
					var setXml = new XElement("Settings3",
                    from kv in Settings3
                    select new XElement(kv.Key, kv.Value));
					xmlnodes += setXml.ToString();
				}
				return xmlnodes;
			}
			catch (Exception ex)
			{
				System.Diagnostics.Trace.TraceError("Error in GetBaseXmlNodes -" + ex.Message);
			}
			return "";
		}

		/// <summary>
		/// Reads the attributes written by GetBaseXmlAttributes and ignores unknown names.
		/// StartTime goes straight to its backing field, skipping validation. Duration goes through
		/// its setter, so its checks apply unless isLoading is true.
		/// </summary>
		public void SetBaseXmlAttributes(XmlNode node)
		{
		try
			{
				foreach (XmlNode att in node.Attributes)
				{
					switch (att.Name)
					{
						case "StartTime":
							_startTime = int.Parse(att.Value);
							break;
						case "Duration":
							Duration = int.Parse(att.Value);
							break;
						// Fewer than four parts leaves Transition unchanged. Four to six parts set
						// only the durations and styles, and exactly seven also set the beat
						// stepping. Any parse failure clears Transition to null.
						case "Transition":
							string[] parts = att.Value.Split(',');
							if (parts.Count() >= 4)
							{
								try
								{
									Transition = new Transition();
									Transition.InDuration = int.Parse(parts[0]);
									Transition.InStyle = (LorvoDex.Generic.TransitionStyle)Enum.Parse(typeof(LorvoDex.Generic.TransitionStyle), parts[1]);
									Transition.OutDuration = int.Parse(parts[2]);
									Transition.OutStyle = (LorvoDex.Generic.TransitionStyle)Enum.Parse(typeof(LorvoDex.Generic.TransitionStyle), parts[3]);
									if (parts.Count() == 7)
									{
										Transition.StepOnBeat = (LorvoDex.Generic.EBeatType)Enum.Parse(typeof(LorvoDex.Generic.EBeatType), parts[4]);
										Transition.StepsIn = int.Parse(parts[5]);
										Transition.StepsOut = int.Parse(parts[6]);
									}
								}
								catch (Exception ex)
								{
									System.Diagnostics.Trace.TraceError("Error in SetBaseXmlAttributes -Transition" + ex.Message);
									Transition = null;
								}
							}
							break;
						// These four attributes each set one part of the transition and create a
						// Transition if there is none. Any style text that is not recognised
						// becomes CUT.
						case "TransitionIn":
							if (Transition == null) Transition = new Transition();
							if (att.Value == "Left")
								Transition.InStyle = LorvoDex.Generic.TransitionStyle.LEFT;
							else if (att.Value == "Right")
								Transition.InStyle = LorvoDex.Generic.TransitionStyle.RIGHT;
							else if (att.Value == "Up")
								Transition.InStyle = LorvoDex.Generic.TransitionStyle.UP;
							else if (att.Value == "Down")
								Transition.InStyle = LorvoDex.Generic.TransitionStyle.DOWN;
							else if (att.Value == "Fade")
								Transition.InStyle = LorvoDex.Generic.TransitionStyle.FADE;
							else
								Transition.InStyle = LorvoDex.Generic.TransitionStyle.CUT;
							break;
						case "TransitionOut":
							if (Transition == null) Transition = new Transition();
							if (att.Value == "Left")
								Transition.OutStyle = LorvoDex.Generic.TransitionStyle.LEFT;
							else if (att.Value == "Right")
								Transition.OutStyle = LorvoDex.Generic.TransitionStyle.RIGHT;
							else if (att.Value == "Up")
								Transition.OutStyle = LorvoDex.Generic.TransitionStyle.UP;
							else if (att.Value == "Down")
								Transition.OutStyle = LorvoDex.Generic.TransitionStyle.DOWN;
							else if (att.Value == "Fade")
								Transition.OutStyle = LorvoDex.Generic.TransitionStyle.FADE;
							else
								Transition.OutStyle = LorvoDex.Generic.TransitionStyle.CUT;
							break;
						case "TransitionInDuration":
							if (Transition == null) Transition = new Transition();
							Transition.InDuration = int.Parse(att.Value);
							break;
						case "TransitionOutDuration":
							if (Transition == null) Transition = new Transition();
							Transition.OutDuration = int.Parse(att.Value);
							break;
						// The mask needs exactly two parts, and the second is used only for
						// CUSTOM. A style name that fails to parse clears Mask to null.
						case "Mask":
							string[] maskParts = att.Value.Split(',');
							if (maskParts.Count() == 2)
							{
								try
								{
									Mask = new Mask();
									Mask.Style = (Mask.MaskStyle)Enum.Parse(typeof(Mask.MaskStyle), maskParts[0]);
									if (Mask.Style == Mask.MaskStyle.CUSTOM)
									{
										Mask.CustomMaskFilename = maskParts[1];
									}
								}
								catch (Exception ex)
								{
									Mask = null;
									System.Diagnostics.Trace.TraceError("Error in SetBaseXmlAttributes -Mask" + ex.Message);
								}
							}
							break;
						// An invalid name is traced, and the marker keeps its previous value.
						case "BeatA":
							try
							{
								BeatMarkerA = (BeatAction)Enum.Parse(typeof(BeatAction), att.Value);
							}
							catch (Exception ex)
							{
								System.Diagnostics.Trace.TraceError("Error in SetBaseXmlAttributes -BeatMarkerA" + ex.Message);
							}
							break;
						case "BeatB":
							try
							{
								BeatMarkerB = (BeatAction)Enum.Parse(typeof(BeatAction), att.Value);
							}
							catch (Exception ex)
							{
								System.Diagnostics.Trace.TraceError("Error in SetBaseXmlAttributes -BeatMarkerB" + ex.Message);
							}
							break;
						case "BeatC":
							try
							{
								BeatMarkerC = (BeatAction)Enum.Parse(typeof(BeatAction), att.Value);
							}
							catch (Exception ex)
							{
								System.Diagnostics.Trace.TraceError("Error in SetBaseXmlAttributes -BeatMarkerC" + ex.Message);
							}
							break;
						case "BeatD":
							try
							{
								BeatMarkerD = (BeatAction)Enum.Parse(typeof(BeatAction), att.Value);
							}
							catch (Exception ex)
							{
								System.Diagnostics.Trace.TraceError("Error in SetBaseXmlAttributes -BeatMarkerD" + ex.Message);
							}
							break;
					}
				}

				// Each child element becomes one key/value pair. The dictionary is replaced before
				// it is filled, so a duplicate element name throws partway through and leaves a
				// partly filled set.
				foreach (XmlNode nd in node.ChildNodes)
				{
					switch (nd.Name)
					{
						case "Settings1":
							try
							{
								XElement settings = XElement.Parse(nd.OuterXml);
								Settings1 = new Dictionary<string, string>();
								foreach (XElement kv in settings.Elements())
								{
									Settings1.Add(kv.Name.LocalName, kv.Value);
								}
							}
							catch (Exception ex)
							{
								System.Diagnostics.Trace.TraceError("Error in SetBaseXmlAttributes -Settings 1" + ex.Message);
							}
							break;
						case "Settings2":
							try
							{
								XElement settings = XElement.Parse(nd.OuterXml);
								Settings2 = new Dictionary<string, string>();
								foreach (XElement kv in settings.Elements())
								{
									Settings2.Add(kv.Name.LocalName, kv.Value);
								}
							}
							catch (Exception ex)
							{
								System.Diagnostics.Trace.TraceError("Error in SetBaseXmlAttributes -Settings 2" + ex.Message);
							}
							break;
						case "Settings3":
							try
							{
								XElement settings = XElement.Parse(nd.OuterXml);
								Settings3 = new Dictionary<string, string>();
								foreach (XElement kv in settings.Elements())
								{
									Settings3.Add(kv.Name.LocalName, kv.Value);
								}
							}
							catch (Exception ex)
							{
								System.Diagnostics.Trace.TraceError("Error in SetBaseXmlAttributes -Settings 3" + ex.Message);
							}
							break;
					}
				}
			}
			catch (Exception ex)
			{
				System.Diagnostics.Trace.TraceError("Error in SetBaseXmlAttributes -" + ex.Message);
			}
		}

		/// <summary>
		/// Produces the text form that DeserializeObject reads back; null stays null. Lists and
		/// arrays are joined with commas, for example {1, 2, 3} becomes "1,2,3". Types not listed
		/// here fall back to ToString.
		/// </summary>
		public string SerializeObject(object objectInstance)
		{
			try
			{
				if (objectInstance == null)
				{
					return null;
				}
				else if (objectInstance is Color)
				{
					return ColorTranslator.ToHtml((Color)objectInstance);
				}
				else if (objectInstance is Font)
				{
					System.Drawing.FontConverter converter = new FontConverter();
					return converter.ConvertToString((Font)objectInstance);
				}
				else if (objectInstance is List<Color>)
				{
					string s = "";
					foreach (Color colour in (List<Color>)objectInstance)
					{
						s += ColorTranslator.ToHtml(colour) + ",";
					}
					if (s.Length > 0) s = s.TrimEnd(',');
					return s;
				}
				else if (objectInstance is int[])
				{
					string s = "";
					foreach (int i in (int[])objectInstance)
					{
						s += i.ToString() + ",";
					}
					if (s.Length > 0) s = s.TrimEnd(',');
					return s;
				}
				else if (objectInstance is List<SpiralData>)
				{
					string s = "";
					foreach (SpiralData spiralItem in (List<SpiralData>)objectInstance)
					{
						// Each spiral entry is written as angle, depth and then its colour list,
						// all comma-separated, and entries are joined with '|'.
						s += spiralItem.angle.ToString() + "," + spiralItem.Depth.ToString() + "," + SerializeObject(spiralItem.Colours) + "|";
					}
					if (s.Length > 0) s = s.TrimEnd('|');
					return s;
				}
				else
					return objectInstance.ToString();
			}
			catch (Exception ex)
			{
				System.Diagnostics.Trace.TraceError("Error in SerializeObject -" + ex.Message);
			}
			return "";
		}
		/// <summary>
		/// Parses objectData according to the requested type. A type that is not handled (and is
		/// not an enum) yields null, as does any parse failure, which is traced. A null Font string
		/// also returns null.
		/// </summary>
		public object DeserializeObject(string objectData, Type type)
		{
			object instance = null;
			try
			{
				if (type == typeof(Byte))
					instance = Byte.Parse(objectData);
				else if (type == typeof(SByte))
					instance = SByte.Parse(objectData);
				else if (type == typeof(Int16))
					instance = Int16.Parse(objectData);
				else if (type == typeof(UInt16))
					instance = UInt16.Parse(objectData);
				else if (type == typeof(Int32))
					instance = Int32.Parse(objectData);
				else if (type == typeof(UInt32))
					instance = UInt32.Parse(objectData);
				else if (type == typeof(Int64))
					instance = Int64.Parse(objectData);
				else if (type == typeof(UInt64))
					instance = UInt64.Parse(objectData);
				else if (type == typeof(float))
					instance = float.Parse(objectData);
				else if (type == typeof(double))
					instance = Double.Parse(objectData);
				else if (type == typeof(decimal))
					instance = decimal.Parse(objectData);
				else if (type == typeof(Boolean))
					instance = Boolean.Parse(objectData);
				else if (type == typeof(Color))
					instance = ColorTranslator.FromHtml(objectData);
				else if (type == typeof(Font))
				{
					if (objectData != null)
					{
						System.Drawing.FontConverter converter = new FontConverter();
						return converter.ConvertFromString(objectData);
					}
				}
				else if (type == typeof(int[]))
				{
					List<int> ints = new List<int>();
					foreach (string s in objectData.Split(','))
					{
						ints.Add(int.Parse(s));
					}
					instance = ints.ToArray();
				}
				else if (type == typeof(List<Color>))
				{
					List<Color> colors = new List<Color>();
					foreach (string s in objectData.Split(','))
					{
						colors.Add(ColorTranslator.FromHtml(s));
					}
					instance = colors;
				}
				else if (type == typeof(List<SpiralData>))
				{
					List<SpiralData> spiralData = new List<SpiralData>();
					foreach (string s in objectData.Split('|'))
					{
						string[] fields = s.Split(',');
						int angle = int.Parse(fields[0]);
						int depth = int.Parse(fields[1]);
						//split colourlist
						int listStart = s.IndexOf(',', s.IndexOf(',') + 1) + 1;
						string listData = s.Substring(listStart);

						SpiralData newSpiralItem = new SpiralData(DeserializeObject(listData, typeof(List<Color>)) as List<Color>, depth, angle);
						spiralData.Add(newSpiralItem);
					}
					instance = spiralData;
				}
				else if (type == typeof(String))
					instance = objectData;
				else if (type.IsEnum)
					instance = Enum.Parse(type, objectData);
				return instance;
			}
			catch (Exception ex)
			{
				System.Diagnostics.Trace.TraceError("Error in DeserializeObject -" + ex.Message);
			}
			return null;
		}

		/// <summary>
		/// Deep-copies the transitions, mask and settings into clone, and copies the beat markers
		/// as values. A null transition is copied as null, but a null Mask or null settings set
		/// leaves the clone's existing value in place. Timing and ParentRow are not copied.
		/// </summary>
		public void CopyTo(IPixelEffect clone)
		{
			try
			{
				if (clone == null) return;
				if (Transition == null) clone.Transition = null; else clone.Transition = new Transition(Transition);
				if (TransitionSetting1 == null) clone.TransitionSetting1 = null; else clone.TransitionSetting1 = new Transition(TransitionSetting1);
				if (TransitionSetting2 == null) clone.TransitionSetting2 = null; else clone.TransitionSetting2 = new Transition(TransitionSetting2);
				if (TransitionSetting3 == null) clone.TransitionSetting3 = null; else clone.TransitionSetting3 = new Transition(TransitionSetting3);
				if (DefaultSettings != null) clone.DefaultSettings = new Dictionary<string, string>(DefaultSettings);
				if (Settings1 != null) clone.Settings1 = new Dictionary<string, string>(Settings1);
				if (Settings2 != null) clone.Settings2 = new Dictionary<string, string>(Settings2);
				if (Settings3 != null) clone.Settings3 = new Dictionary<string, string>(Settings3);
				clone.BeatMarkerA = BeatMarkerA;
				clone.BeatMarkerB = BeatMarkerB;
				clone.BeatMarkerC = BeatMarkerC;
				clone.BeatMarkerD = BeatMarkerD;
				if (Mask != null) clone.Mask = new Mask(Mask);
			}
			catch (Exception ex)
			{
				System.Diagnostics.Trace.TraceError("Error in CopyTo -" + ex.Message);
			}
		}

		/// <summary>
		/// The currentMs parameter hides the field and is absolute show time, so StartTime is
		/// subtracted before the transition steps. The transition steps only when its StepOnBeat
		/// matches this beat. The marker for the beat type then runs.
		/// </summary>
		public void PlayBeat(EBeatType beatType, int currentMs)
		{
			try
			{
				if (Transition != null && Transition.StepOnBeat == beatType)
				{
					Transition.PlayBeat(beatType, currentMs - StartTime, Duration);
				}
				if (beatType == EBeatType.BEAT_A)
				{
					DoBeat(BeatMarkerA);
				}
				else if (beatType == EBeatType.BEAT_B)
				{
					DoBeat(BeatMarkerB);
				}
				else if (beatType == EBeatType.BEAT_C)
				{
					DoBeat(BeatMarkerC);
				}
				else if (beatType == EBeatType.BEAT_D)
				{
					DoBeat(BeatMarkerD);
				}
			}
			catch (Exception ex)
			{
				System.Diagnostics.Trace.TraceError("Error Applying Beat -" + ex.Message);
			}
		}

		/// <summary>
		/// Each action names a pair of sets to switch between. Example: BEAT_PROPERTIES_1_2 moves
		/// from set 1 to 2, and from any other set to 1.
		/// </summary>
		protected virtual void DoBeat(BeatAction action)
		{
			try
			{
				switch (action)
				{
					case BeatAction.BEAT_PROPERTIES_DEFAULT_1:
						this.ToggleSettings(0, 1);
						break;
					case BeatAction.BEAT_PROPERTIES_DEFAULT_2:
						this.ToggleSettings(0, 2);
						break;
					case BeatAction.BEAT_PROPERTIES_DEFAULT_3:
						this.ToggleSettings(0, 3);
						break;
					case BeatAction.BEAT_PROPERTIES_1_2:
						this.ToggleSettings(1, 2);
						break;
					case BeatAction.BEAT_PROPERTIES_1_3:
						this.ToggleSettings(1, 3);
						break;
					case BeatAction.BEAT_PROPERTIES_2_3:
						this.ToggleSettings(2, 3);
						break;
					case BeatAction.BEAT_NONE:
					default:
						break;
				}
			}
			catch (Exception ex)
			{
				System.Diagnostics.Trace.TraceError("Error Applying Beat action -" + ex.Message);
			}
		}
		/// <summary>
		/// On the first call, this captures the current values of the writable public instance
		/// properties declared on the concrete runtime type itself as the defaults; inherited
		/// properties such as StartTime are excluded. On every call it reapplies all defaults and
		/// then overlays the chosen set. A set number outside 0 to 3, or an override set that is
		/// null, applies the defaults only.
		/// </summary>
		public void LoadSettings(int set)
		{
			try
			{
				if (DefaultSettings == null)
				{
					DefaultSettings = new Dictionary<string, string>();
					foreach (var prop in this.GetType().GetProperties(BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly))
					{
						var value = prop.GetValue(this, null);
						if (prop.CanWrite)
						{
							DefaultSettings.Add(prop.Name, SerializeObject(value));
						}
					}
				}
				Dictionary<string, string> customSettings = null;
				if (set == 0) customSettings = DefaultSettings;
				else if (set == 1) customSettings = Settings1;
				else if (set == 2) customSettings = Settings2;
				if (set == 3) customSettings = Settings3;
				settingsInUse = set;
				if (DefaultSettings != null)
				{
					foreach (var setting in DefaultSettings)
					{
						// A key that names no property makes prop null and throws. The catch below
						// then stops the remaining settings from being applied.
						PropertyInfo prop = this.GetType().GetProperty(setting.Key);
						if (prop.CanWrite)
						{
							object obj = DeserializeObject(setting.Value, prop.PropertyType);
							var olds = prop.GetValue(this);
							prop.SetValue(this, obj);
						}
					}
				}
				if (customSettings != null && settingsInUse != 0)
				{
					foreach (var setting in customSettings)
					{
						PropertyInfo prop = this.GetType().GetProperty(setting.Key);
						if (prop.CanWrite)
						{
							object obj = DeserializeObject(setting.Value, prop.PropertyType);
							var olds = prop.GetValue(this);
							prop.SetValue(this, obj);
						}
					}
				}
			}
			catch (Exception ex)
			{
				System.Diagnostics.Trace.TraceError("Error loading Settings -" + ex.Message);
			}

		}

		/// <summary>
		/// Snapshots the writable declared properties into the set in use. Set 0, or any set while
		/// no defaults exist, stores every value. Other sets store only values whose serialized
		/// text differs from the default, which keeps them as overlays for LoadSettings. Example: a
		/// default of "5" that is still "5" is left out, but "8" is stored.
		/// </summary>
		public void SaveSettings()
		{
			try
			{
				Dictionary<string, string> properties = new Dictionary<string, string>();
				foreach (var prop in this.GetType().GetProperties(BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly))
				{
					var value = prop.GetValue(this, null);
					if (prop.CanWrite)
					{
						if (settingsInUse == 0 || DefaultSettings == null)
						{
							properties.Add(prop.Name, SerializeObject(value));
						}
						else
						{
							string defValue=null;
							string curValue = SerializeObject(value);
							if (!DefaultSettings.TryGetValue(prop.Name, out defValue) || !object.Equals(defValue,curValue))
								properties.Add(prop.Name, curValue);
						}
					}
				}
				// Saving set 0 replaces the defaults, and that changes the base which every
				// override set is applied on top of.
				if (settingsInUse == 0) DefaultSettings = properties;
				else if (settingsInUse == 1) Settings1 = properties;
				else if (settingsInUse == 2) Settings2 = properties;
				else if (settingsInUse == 3) Settings3 = properties;
			}
			catch (Exception ex)
			{
				System.Diagnostics.Trace.TraceError("Error saving Settings -" + ex.Message);
			}

		}

		/// <summary>
		/// Switches to set2 when set1 is in use, and to set1 otherwise, then reloads. Example: (0,
		/// 2) goes from 0 to 2, from 2 to 0, and from 1 to 0.
		/// </summary>
		public void ToggleSettings(int set1, int set2)
		{
			try
			{
				if (set1 == settingsInUse) settingsInUse = set2; else settingsInUse = set1;
				LoadSettings(settingsInUse);
			}
			catch (Exception ex)
			{
				System.Diagnostics.Trace.TraceError("Error Toggling Settings -" + ex.Message);
			}
		}

		/// <summary>
		/// Copies the effect by round-tripping through toXml and InitialiseFromXml. Activator calls
		/// the parameterless constructor, so the concrete type needs one. Unlike the other methods,
		/// this one lets exceptions propagate.
		/// </summary>
		public virtual IPlayPixelEffect Clone()
		{
			string xml = toXml();
			XmlDocument xaml = new XmlDocument();
			xaml.LoadXml(xml);
			XmlNode node = xaml.DocumentElement;
			IPlayPixelEffect clone = (IPlayPixelEffect)Activator.CreateInstance(this.GetType());
			clone.InitialiseFromXml(node);
			return clone;
		}
		#endregion
	}
	#endregion
}
