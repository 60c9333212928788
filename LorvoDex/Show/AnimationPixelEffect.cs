using System;
using System.Collections.Generic;
using System.Linq;
using LorvoDex.Generic;
using System.Xml;
using System.Windows.Forms;
using LorvoDex.Show.PixelEffects;
using System.Drawing;
using System.ComponentModel;

namespace LorvoDex.Show
{
	[Serializable]
	public class AnimationPixelEffect : Animation, IPlayBeat
	{
		List<PixelEffectLayer> layers;

		[NonSerialized] int playDirectWidth = 10;
		[NonSerialized] int playDirectHeight = 10;
		[NonSerialized] List<IPixelLayout> playDirectPixelItems;
		[NonSerialized] List<IPlayPixelEffect> playDirectEffects;
		int playDirectLastMs = 0;

		public override Type RowType { get { return typeof(PixelEffectLayer); } }

		public List<string> AdditionalPixelItems { get; set; }
		public int FrameIntervalMs { get; set; }
		public bool SuppressEventBuilding { get; set; }

		// ---------------------------------------------------------------
		// Construction
		// ---------------------------------------------------------------
		public AnimationPixelEffect( IGridDisplay owner ) : base( owner )
		{
			layers = new List<PixelEffectLayer>();
			AdditionalPixelItems = new List<string>();
			FrameIntervalMs = 50;
			SuppressEventBuilding = false;
		}

		// Deep copy constructor.
		public AnimationPixelEffect( AnimationPixelEffect orig ) : base(orig.Owner, orig.StartTime, orig.duration, null )
		{
			layers = new List<PixelEffectLayer>();
			foreach ( PixelEffectLayer s in orig.layers )
			{
				PixelEffectLayer clip = s.Clone();
				clip.ParentGrid = this;
				layers.Add( clip );
			}

			AdditionalPixelItems = new List<string>();
			foreach ( string s in orig.AdditionalPixelItems )
			{
				AdditionalPixelItems.Add( s );
			}
			FrameIntervalMs = orig.FrameIntervalMs;
			SuppressEventBuilding = orig.SuppressEventBuilding;

			this.Modified = true;
			this.RebuildRequired = true;
		}

		public AnimationPixelEffect( IGridDisplay owner, int StartTime, int Duration )
			: base( owner, StartTime, Duration, null )
		{
			layers = new List<PixelEffectLayer>();
			AdditionalPixelItems = new List<string>();
			FrameIntervalMs = 50;
			SuppressEventBuilding = false;
		}

		public override Animation Clone() { return new AnimationPixelEffect( this ); }

		// ---------------------------------------------------------------
		// IGridItem
		// ---------------------------------------------------------------

		public override List<IGridRow> GetRows() { return layers.ConvertAll<IGridRow>( x => x ); }
		public override int GetRowCount() { return layers.Count(); }
		public override IGridRow GetRow( string rowName ) { return layers.Where( x => x.Name == rowName ).FirstOrDefault(); }

		public override void Add( IGridRow row, int position = -1 )
		{
			if ( row is PixelEffectLayer )
			{
				layers.Add( row as PixelEffectLayer );
				Modified = true;
			}
		}

		public override void Remove( IGridRow row )
		{
			if ( row is PixelEffectLayer )
			{
				// Removing a layer forces a rebuild only when it held objects.
				if ( row.GetObjects().Count() > 0 )
					RebuildRequired = true;

				layers.Remove( row as PixelEffectLayer );
				Modified = true;
			}
		}

		public override string toXml()
		{
			string includes = "";
			if ( AdditionalPixelItems != null )
			{
				foreach ( string s in AdditionalPixelItems )
				{
					// Names are HTML-encoded and joined with commas. A name containing a comma
					// will therefore split into two entries when loaded.
					includes += ( includes == "" ? Show.HtmlEncode( s ) : "," + Show.HtmlEncode( s ) );
				}
			}

			string xml = "<AnimationPixelEffect ";

			xml += "Include=\"" + includes.ToString() + "\" ";
			xml += "Start=\"" + StartTime.ToString() + "\" ";
			xml += "FrameMs=\"" + FrameIntervalMs.ToString() + "\" ";
			xml += "Suppress=\"" + (SuppressEventBuilding ? "1" : "0") + "\" ";
			xml += "Duration=\"" + Duration.ToString() + "\" >\r\n";

			// Now add the layers
			foreach ( PixelEffectLayer row in layers )
			{
				xml += row.toXml();
			}

			xml += "</AnimationPixelEffect>\r\n";

			return xml;
		}

		public void InitialiseFromXml( XmlNode node )
		{
			// Layers are cleared before the node name is checked, so a wrong node leaves the
			// animation empty.
			layers.Clear();

			if ( node.Name != "AnimationPixelEffect" )
				throw new Exception( "Invalid file format - AnimationPixelEffect Expected" );

			foreach ( XmlNode Attributenode in node.Attributes)
			{
				switch ( Attributenode.Name )
				{
					case "Start":
						StartTime = Int32.Parse( Attributenode.Value );
						break;

					case "Duration":
						this.Duration = Int32.Parse( Attributenode.Value );
						break;

					case "Include":
						try
						{
							// The Include attribute replaces the list. An empty value produces one
							// empty name, which the name lookup simply does not find.
							AdditionalPixelItems = new List<string>( Attributenode.Value.Split( new char[] { ',' } ) );
						}
						catch
						{
						}
						break;

					case "FrameMs":
						FrameIntervalMs = Int32.Parse( Attributenode.Value );
						// Loaded frame intervals below 30 ms are raised to 30.
						if ( FrameIntervalMs < 30 )
							FrameIntervalMs = 30;
						break;

					case "Suppress":
						SuppressEventBuilding = Attributenode.Value == "1";
						break;
				}
			}


			if ( node.HasChildNodes )
			{
				// Now create the layers
				for ( XmlNode childnode = node.FirstChild; childnode != null; childnode = childnode.NextSibling )
				{
					if ( childnode.Name == "Layer" )
					{
						PixelEffectLayer layer = new PixelEffectLayer();
                        layer.ParentGrid = this;
						layer.InitialiseFromXml( childnode );
						layers.Add( layer );
					}
				}
			}
		}

		/// <summary>
		/// This returns the latest effect end relative to StartTime, and never less than 5.
		/// </summary>
		public override int GetMinDuration()
		{
			int minEnd = 5;

			foreach ( PixelEffectLayer layer in layers )
			{
				foreach ( IPlayPixelEffect effect in layer.effects )
				{
					int end = effect.StartTime + effect.Duration;
					if ( end - StartTime > minEnd )
						minEnd = end - StartTime;
				}
			}
			return minEnd;
		}

		public override void ClearGeneratedEvents()
		{
			if ( ParentGrid is PixelItem )
			{
				foreach ( Pixel pixel in ( ParentGrid as PixelItem ).Pixels )
				{
                    pixel.ClearEvents( StartTime, EndTime, false);
				}

				this.Modified = true;
			}

			if ( AdditionalPixelItems != null )
			{
				// Additional items are looked up by name in the Show. Names that are not found, or
				// that are not PixelItems, are ignored.
				Show show = ( ParentGrid.ParentGrid as Show );

				if ( show != null )
				{
					foreach ( string s in AdditionalPixelItems )
					{
						IGridRow row = show.GetRow( s );
						if ( row != null && row is PixelItem )
						{
							foreach ( Pixel pixel in ( row as PixelItem ).Pixels )
							{
                                pixel.ClearEvents( StartTime, EndTime, false);
							}
							row.Modified = true;
						}
					}
				}
			}
		}

		/// <summary>
		/// BuildEvents is called from LightShow when it comes across an animation
		/// in the timeline.
		/// </summary>
		public override void BuildEvents( BackgroundWorker bg = null )
		{
			// BuildEvents begins with CopyBlack off. It is switched on before each
			// CopyImageToPixels call in the frame loop.
			PixelUtilities.CopyBlack = false;	// Only copy black in preview (we don't need additive blending)

			// We cant build effects on the timeline
			if ( !( Owner is PixelItem ) )
			{
				RebuildRequired = false;
				Modified = true;
				Owner.Modified = true;
				return;
			}

			/// We can play effects on multiple items at the same time (controllers and/or aux channels)
			List<IPixelLayout> pixelItems = new List<IPixelLayout>();

			pixelItems.Add( Owner as IPixelLayout );
		    Show show = ( Owner.ParentGrid as Show );

			if ( show != null && AdditionalPixelItems != null )
			{
				foreach ( string name in AdditionalPixelItems )
				{
					IGridRow row = show.GetRow( name );
					if ( row != null && row is PixelItem )
					{
						pixelItems.Add( ( row as PixelItem ) );
					}
				}
			}


			// Work out the size of the bitmap required to span the virtual pixels across
			// all the items.  We know we have at least one item as the Effect is running
			// from one PixelItem (could be a Controller or a Aux Channel).  This is the effect
			// item and when there are additional items we'll calculate the extents we need.
			int bmpWidth = 10;
			int bmpHeight = 10;

			// With more than one item, the bitmap covers the combined model extents. For example,
			// items spanning X 0..9 and 10..19 give a width of 1 + 19 - 0 = 20. Width and height
			// are never less than 1.
			if ( pixelItems.Count() > 1 && pixelItems[0] is PixelItem)
			{
				bmpWidth = 1 + pixelItems.Max( d => d.MaxModelX ) - pixelItems.Min( d => d.ModelX );
				bmpHeight = 1 + pixelItems.Max( d => d.MaxModelY ) - pixelItems.Min( d => d.ModelY );
				if ( bmpWidth < 1 )
					bmpWidth = 1;
				if ( bmpHeight < 1 )
					bmpHeight = 1;
			}
			else
			{
				// With a single item, the owner's own width and height are used.
				bmpWidth = ( Owner as PixelItem ).Width;
				bmpHeight = ( Owner as PixelItem ).Height;
			}

			// Earlier generated events in this time span are cleared first, so a rebuild replaces
			// them rather than layering on top.
			this.ClearGeneratedEvents();

			// Early out if we aren't generating effects
			if ( SuppressEventBuilding )
			{
				RebuildRequired = false;
				Modified = true;
				Owner.Modified = true;
				return;
			}

			// Frames shorter than 30 ms are raised to 30, matching the floor applied when loading.
			int frameMs = this.FrameIntervalMs;
			if ( frameMs < 30 )
				frameMs = 30;

			List<IPlayPixelEffect> playingEffects = new List<IPlayPixelEffect>();
			// If rebuild is requested, store a timestamp so we can see whether more changes
			// come along while this is generating...
			DateTime buildTime = DateTime.Now;

			// Time runs in frameMs steps from 0 up to, but not including, Duration. With Duration
			// 1000 and frameMs 50 that gives frames at 0, 50, ... 950, so 20 frames. Each time is
			// relative to StartTime.
			for ( int time = 0; time < this.Duration; time += frameMs )
			{
				if ( bg != null )
				{
					// Progress is time divided by EndTime, which is absolute. When StartTime is
					// above zero, the percentage therefore stays below 100.
					bg.ReportProgress( time * 100 / EndTime );
					if ( bg.CancellationPending )
						return;
				}

				// Restart generation if something has been added to the gid since we kicked off.
				if ( this.LastRebuildModification > buildTime )
				{
					time = 0;
					playingEffects.Clear();
					this.ClearGeneratedEvents();
					buildTime = DateTime.Now;
				}

				// We build a full sized image from the virtual pixels of *all* used items.
				// Create effect frame bmp
				Bitmap bmp = null;

				foreach ( PixelEffectLayer layer in layers )
				{
					// An effect is active when the absolute frame time lies within its start and
					// end, inclusive at both ends.
					foreach ( IPlayPixelEffect effect in layer.effects.Where( x => time + StartTime >= x.StartTime && time + StartTime <= x.StartTime + x.Duration ).ToList() )
					{
						// An effect is started once, on its first active frame, with BeginEffect.
						// After that it only advances with PlayNextFrame.
						if ( playingEffects.Contains( effect ) )
						{
							effect.PlayNextFrame( false );
						}
						else
						{
							effect.BeginEffect( pixelItems, bmpWidth, bmpHeight, frameMs );
							playingEffects.Add( effect );
						}

						// The first active effect's bitmap becomes the composite. Later effects,
						// in layer order, are drawn over it at the origin.
						if ( bmp == null )
						{
							bmp = effect.GetBitmap();
						}
						else
						{
							using ( Graphics g = Graphics.FromImage( bmp ) )
							{
								g.DrawImage( effect.GetBitmap(), new Point( 0, 0 ) );
							}
						}
					}
				}

				// Clear all pixels if the bmp wasn't used
				if ( bmp != null )
				{
                    PixelUtilities.CopyBlack = true;
					PixelUtilities.CopyImageToPixels( bmp, pixelItems, false );
				}
				else
				{
					foreach ( IPixelLayout pixelItem in pixelItems )
						( pixelItem as PixelItem ).AllLedsOff( false );
				}

				// See which pixels are on and create events for them
				foreach ( IPixelLayout pixelItem in pixelItems )
				{
					foreach ( Pixel pixel in ( pixelItem as PixelItem ).Pixels )
					{
						// Any pixel whose R, G and B are all 20 or less counts as off and produces
						// no event. This keeps near-black output from creating a flood of events.
						if ( !( pixel.colour.R <= 20 && pixel.colour.G <= 20 && pixel.colour.B <= 20 ) )
							CreateEvent( pixel, time, frameMs, pixel.colour );
					}
				}
			}

			// All effect playing has finished...
			foreach ( PixelEffectLayer layer in layers )
			{
				foreach ( IPlayPixelEffect effect in layer.effects )
				{
					effect.EndEffect();

					// Unsubscribe from any colour changes we were listening for...
					INotifyColourChange cc = effect as INotifyColourChange;
					if ( cc != null )
					{
						List<KeyValuePair<string, string>> items = cc.GetItemsRequiringNotification();

						if ( cc != null && show != null )
							foreach ( KeyValuePair<string, string> item in items )
							{
								Segment seg = show.GetRow( item.Key, item.Value ) as Segment;
								if ( seg != null )
									seg.OnSegmentColourChanged -= cc.NotifyColourChanged;
							}
					}
				}
			}

			( Owner as PixelItem ).AllLedsOff( false );

			// RebuildRequired is only cleared if nothing changed after this build began. A change
			// that arrives during the final frames leaves the flag set so another build follows.
			if ( LastRebuildModification < buildTime )
				RebuildRequired = false;

			Modified = true;
			Owner.Modified = true;
		}

		private void CreateEvent( Pixel pixel, int timeOffset, int timeOn, Color c )
		{
			int time = StartTime + timeOffset;	// Relative time to absolute time.

			// Join events together if we can.
			if ( timeOffset > 0 )
			{
				// The window is 2 ms wide and ends at the frame start, so it only finds an event
				// that touches the previous frame.
				List<IGridObject> lastevents = pixel.GetObjectsAt( time - 2, time, true, false );
				if ( lastevents != null && lastevents.Count > 0 && lastevents[0] is BasicEvent &&
					( ( BasicEvent )lastevents[0] ).Colour == c && ( ( BasicEvent )lastevents[0] ).SystemGenerated )
				{
					lastevents[0].Duration += timeOn;
					return;
				}
			}

			Event evt = null;

			evt = new BasicEvent( pixel, time, timeOn, c );

			if ( evt != null )
			{
				evt.SystemGenerated = true;
				pixel.Add( evt );
			}
		}

		public override string ToString()
		{
			return "Pixel Animation";
		}

		public static List<IPixelLayout> CalculateBitmapSize( IPixelLayout pixelItem, List<string> additionalItemNames, out int bmpWidth, out int bmpHeight)
		{
			List<IPixelLayout> pixelItems = new List<IPixelLayout>();

			bmpWidth = 10;
			bmpHeight = 10;

			pixelItems.Add( pixelItem );

			if ( !( pixelItem is IGridDisplay ) )
				return pixelItems;

			Show show = ( ( pixelItem as IGridDisplay ).ParentGrid as Show );

			if ( show != null && additionalItemNames != null )
			{
				foreach ( string name in additionalItemNames )
				{
					IGridRow row = show.GetRow( name );
					if ( row != null && row is PixelItem )
					{
						pixelItems.Add( ( row as PixelItem ) );
					}
				}
			}


			// Work out the size of the bitmap required to span the virtual pixels across
			// all the items.  We know we have at least one item as the Effect is running
			// from one PixelItem (could be a Controller or a Aux Channel).  This is the effect
			// item and when there are additional items we'll calculate the extents we need.
			if ( pixelItems.Count() > 1 && pixelItems[0] is PixelItem )
			{
				bmpWidth = 1 + pixelItems.Max( d => d.MaxModelX ) - pixelItems.Min( d => d.ModelX );
				bmpHeight = 1 + pixelItems.Max( d => d.MaxModelY ) - pixelItems.Min( d => d.ModelY );
				if ( bmpWidth < 1 )
					bmpWidth = 1;
				if ( bmpHeight < 1 )
					bmpHeight = 1;
			}
			else
			{
				bmpWidth = pixelItem.Width;
				bmpHeight = pixelItem.Height;
			}

			return pixelItems;
		}

		// ------------------------------------------------------------------------------
		// Support for playing this animation directly.  Handy for testing and
		// for playing Clips that write back to AuxChannels.
		// ------------------------------------------------------------------------------
		public void PlayDirectStart()
		{
			lock ( this )
			{
				if ( !( Owner is IPixelLayout ) )
					return;

				// Direct play works out its bitmap size and items once, at the start. Changes to
				// AdditionalPixelItems after that take effect only on the next start.
				playDirectPixelItems = CalculateBitmapSize( Owner as IPixelLayout, AdditionalPixelItems, out playDirectWidth, out playDirectHeight );

				// Effects that are playing currently.
				playDirectEffects = new List<IPlayPixelEffect>();

				foreach ( IPixelLayout pixelItem in playDirectPixelItems )
					pixelItem.AllLedsOff( false );

				// Global tell all AuxChannels that a new frame is about to be generated.
				// This is so they can push bitmaps
				foreach ( IPixelLayout pixelItem in playDirectPixelItems.Where( x => x is AuxChannel ).ToList() )
					( pixelItem as AuxChannel ).DisplayFrame( null );

				// The frame clock starts at StartTime. Frames and effects are then compared in
				// absolute milliseconds.
				playDirectLastMs = StartTime;
			}
		}

		public void PlayDirectEnd()
		{
			lock ( this )
			{
				foreach ( PixelEffectLayer layer in layers )
				{
					foreach ( IPlayPixelEffect effect in layer.effects )
					{
						effect.EndEffect();
					}
				}

				foreach ( IPixelLayout pixelItem in playDirectPixelItems )
					if ( pixelItem is PixelItem )
						( pixelItem as PixelItem ).AllLedsOff( false );

				foreach ( IPixelLayout pixelItem in playDirectPixelItems )
					if ( pixelItem is PixelItem )
						( pixelItem as PixelItem ).TransmitRS485( true );

				foreach ( IPixelLayout pixelItem in playDirectPixelItems.Where( x => x is AuxChannel ).ToList() )
					( pixelItem as AuxChannel ).DisplayFrame( null );

				// The lists are cleared, not set to null. PlayDirectEnd still needs
				// PlayDirectStart to have run first, because the loops above use
				// playDirectPixelItems.
				if ( playDirectPixelItems != null )
					playDirectPixelItems.Clear();
				if ( playDirectEffects != null )
					playDirectEffects.Clear();
			}
		}

		public void PlayDirectSkipTo( int skipToMs )
		{
			lock ( this )
			{
				// Skipping advances in FrameIntervalMs steps until it reaches skipToMs. Effects
				// are begun or skipped along the way, but no pixels are written or transmitted.
				while ( playDirectLastMs < skipToMs )
				{
					// We're skipping through to the current when playing directly, we do not generate
					// any output (mainly used for Clips played from the Timeline Playhead)
					playDirectLastMs += FrameIntervalMs;
					foreach ( PixelEffectLayer layer in layers )
					{
						foreach ( IPlayPixelEffect effect in layer.effects.Where( x => playDirectLastMs >= x.StartTime && playDirectLastMs <= x.StartTime + x.Duration ).ToList() )
						{
							if ( playDirectEffects.Contains( effect ) )
							{
								effect.SkipFrame();
							}
							else
							{
								effect.BeginEffect( playDirectPixelItems, playDirectWidth, playDirectHeight, FrameIntervalMs, false, false );
								playDirectEffects.Add( effect );
							}
						}
					}
				}
			}
		}

		public bool PlayDirectFrame( int elapsedMs )
		{
			lock ( this )
			{
				// A frame is produced only once a full interval has passed since the last one. The
				// return value tells the caller whether output happened.
				if ( elapsedMs < playDirectLastMs + FrameIntervalMs )
					return false;

				// playDirectLastMs moves forward by exactly one interval, not up to elapsedMs, so
				// a late caller catches up one frame per call.
				playDirectLastMs += FrameIntervalMs;

				// Create effect frame bmp
				Bitmap bmp = null;
				// newFrame is true only for the first effect played in this frame. Effects after
				// it are told they are adding to the same frame.
				bool newFrame = true;

				foreach ( PixelEffectLayer layer in layers )
				{
					foreach ( IPlayPixelEffect effect in layer.effects.Where( x => elapsedMs >= x.StartTime && elapsedMs <= x.StartTime + x.Duration ).ToList() )
					{
						/* Play the Effect over the PixelItems.
						 * We may be playing on multiple items which are all of the same dimensions
						 * (one Controller - multiple AuxChannels) and would like the Effect to flow between
						 * them.  To achivee this we pass in a Bitmap whose width is the combined width of
						 * all pixelItems.  Effects then paint effects on the whole of their bitmap with
						 * results such as lightning flowing across multiple LED strands.  
						 * The bitmap we pass in as a bmp is NOT then just passed directly to the PixelItems.
						 * we have to copy the stretched and affected bitmap into the individual item
						 * bitmaps (take the portion that is over the item) and this auto
						 * transforms the pixels to match their unstretched position.
						 *
						 * At this point in the code we only need one bitmap as the idea is that
						 * subsequent Effects ADD onto the image (not overwrite).  This can all be
						 * done by using a DrawImage operator from one bitmap onto the other
						 * bitmap and  building a compositite bitmap easily.  We just need an attribute in
						 * the Effect to define whether we draw over the top (the Effect overwrites what
						 * is below it on the layer stack, clears the layer below it) or if we just add
						 * whats in the Effect to the effects below - just keep DrawImaging the layers
						 * underneath to build up and blend the image until we get to the last layer.
						 * 
						 * So, in a simplified implementation we just paint all the Effects into
						 * one bitmap.  It is drawn slowly over the lifetime of the Effect with
						 * Effects that paint things like fire doing their own thing and having
						 * to play with colours in the background table, fading things out, etc...
						 */

						// Effects are independent so need to track their own progress
						if ( playDirectEffects.Contains( effect ) )
						{
							effect.PlayNextFrame( false, elapsedMs, newFrame );
						}
						else
						{
							effect.BeginEffect( playDirectPixelItems, playDirectWidth, playDirectHeight, FrameIntervalMs, false, newFrame );
							playDirectEffects.Add( effect );

							// Register as a listener for colour changes in any item we now know we're listening to
							INotifyColourChange cc = effect as INotifyColourChange;
							// Colour-change listeners are attached when an effect first begins
							// during direct play. BuildEvents detaches them again.
							if ( cc != null )
							{
								List<KeyValuePair<string, string>> items = cc.GetItemsRequiringNotification();

								Show show = ( ParentGrid.ParentGrid as Show );

								if ( cc != null && show != null )
									foreach ( KeyValuePair<string, string> item in items )
									{
										Segment seg = show.GetRow( item.Key, item.Value ) as Segment;
										if ( seg != null )
											seg.OnSegmentColourChanged += cc.NotifyColourChanged;
									}
							}
						}

						newFrame = false;

						if ( bmp == null )
						{
							bmp = effect.GetBitmap();
						}
						else
						{
							using ( Graphics g = Graphics.FromImage( bmp ) )
							{
								g.DrawImage( effect.GetBitmap(), new Point( 0, 0 ) );
							}
						}
					}
				}

				// AuxChannels receive the composite bitmap before it is copied to pixels. A null
				// bitmap is passed when nothing is active.
				foreach ( IPixelLayout auxChannel in playDirectPixelItems.Where( x => x is AuxChannel ).ToList() )
				{
					( auxChannel as AuxChannel ).DisplayFrame( bmp );
				}

				// Clear all pixels if the bmp wasn't used
				if ( bmp != null )
				{
					PixelUtilities.CopyBlack = true;
					PixelUtilities.CopyImageToPixels( bmp, playDirectPixelItems );
				}
				else
				{
					foreach ( IPixelLayout pixelItem in playDirectPixelItems )
						pixelItem.AllLedsOff( false );
				}

				// Only PixelItems are transmitted. AuxChannels were already fed through
				// DisplayFrame.
				foreach ( IPixelLayout pixelItem in playDirectPixelItems )
				{
					if ( pixelItem is PixelItem )
						( pixelItem as PixelItem ).TransmitRS485( true );
				}
				return true;
			}
		}

		/// <summary>
		/// Beats are passed on to every effect that supports them, whether or not it is currently
		/// active. No lock is taken here.
		/// </summary>
		public void PlayBeat( EBeatType beatType, int currentMs )
		{

			foreach ( PixelEffectLayer layer in layers )
			{
				foreach ( IPlayPixelEffect effect in layer.effects )
				{
					if ( effect is IPlayBeat )
						( effect as IPlayBeat ).PlayBeat( beatType, currentMs );
				}
			}
		}
	}
}
