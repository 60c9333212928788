/*
 * Builds clips in code the way the editor does and plays them through the pixel-effect path. Add
 * puts a shape into the clip's ClipManager, and Animate attaches an Animation named after the
 * shape, spanning the whole clip duration, with an optional trigger. Begin must run before any
 * frame is played: it makes a grid PixelItem of the clip's screen size and calls BeginEffect.
 * Frame then plays one frame at a show time and copies the result, and EndEffect closes the run.
 * IsColour compares with a tolerance so edge smoothing does not fail a check. Other tests cover
 * XML export and import, cloning, colour serialisation, duration and screen scaling, and shape
 * geometry.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using Lorvodex.Clip;
using LorvoDex.Generic;
using PixelItem = LorvoDex.Show.PixelItem;
using RGB_Controller = LorvoDex.Pixel2D.RGB_Controller;
using ClassFactory = LorvoDex.Show.PixelEffects.ClassFactory;
using Transition = LorvoDex.Show.PixelEffects.Transition;
using Xunit;

namespace LorvoDex.Tests
{
    /// <summary>
    /// Clips (part 012): built in code as the editor builds them, played as a pixel effect.
    /// </summary>
    public class ClipTests
    {
        /// <summary>
        /// The animation refers to its shape by Name, not by reference, so the shape needs its
        /// final name before this call; without a trigger it keeps its default one.
        /// </summary>
        private static Animation Animate(ClipMaster clip, IClipObject obj, ITransformation transform, ITrigger trigger = null)
        {
            var anim = new Animation(obj.Name, transform, clip.Duration);
            if (trigger != null)
                anim.Trigger = trigger;
            clip.Add(anim);
            return anim;
        }

        private static IClipObject Add(ClipMaster clip, IClipObject obj)
        {
            clip.ClipManager.AddClip(obj);
            return obj;
        }

        /// <summary>Plays the clip on a layout of the screen's size and returns a copy of the frame at that show time.</summary>
        private static Bitmap Frame(ClipMaster clip, int showMs)
        {
            clip.PlayNextFrame(false, showMs);
            // Copies the bitmap so the caller owns and disposes its own frame, independent of what
            // the clip draws next.
            return new Bitmap(clip.GetBitmap());
        }

        /// <summary>Begins the clip as a show does, on a pixel grid item of the clip's screen size.</summary>
        private static void Begin(ClipMaster clip)
        {
            // One controller holding one LED per screen pixel, e.g. 100 × 100 = 10000, laid out as
            // a grid of the same width and height.
            var grid = new PixelItem(new LorvoDex.Show.Show(), "Grid", new List<RGB_Controller> { new RGB_Controller("1", clip.ScreenWidth * clip.ScreenHeight, "NONE") },
                PixelLayout.GRID, null, clip.ScreenWidth, clip.ScreenHeight);
            clip.BeginEffect(new List<IPixelLayout> { grid }, grid.Width, grid.Height);
        }

        private static bool IsColour(Bitmap bmp, int x, int y, Color c)
        {
            Color p = bmp.GetPixel(x, y);
            // Counts a pixel as the colour when it is nearly opaque (alpha above 200) and each
            // channel is within 19, e.g. (240, 10, 5) passes for red.
            return p.A > 200 && Math.Abs(p.R - c.R) < 20 && Math.Abs(p.G - c.G) < 20 && Math.Abs(p.B - c.B) < 20;
        }

        private static ClipMaster Reload(ClipMaster clip)
        {
            // Clone gives a separate ClipMaster; tests use it where a clip is read back or kept as
            // a backup.
            return (ClipMaster)clip.Clone();
        }

        [Fact]
        public void PlayedClipMovesFadesRotatesAndResizesShapes()
        {
            var clip = new ClipMaster(null, 100, 100, 1000);
            var moving = Add(clip, new Lorvodex.Clip.Rectangle(10, 10, 6, 6, Color.Empty, Color.Red));
            // Moves the red 6 × 6 box from (10, 10) to (90, 10) over 1000 ms; at 250 ms x = 10 +
            // 80 × 0.25 = 30, which the quarter frame checks.
            Animate(clip, moving, new Movement(10, 10, 90, 10));
            var fading = Add(clip, new Circle(25, 50, 10, 10, Color.Empty, Color.Blue));
            // Fades 255 to 0 over the clip; at 250 ms alpha is about 255 − 255 × 0.25 ≈ 191,
            // inside the 170–210 checked below.
            Animate(clip, fading, new Fade(255, 0));
            var turning = Add(clip, new Lorvodex.Clip.Rectangle(75, 50, 30, 4, Color.Empty, Color.Lime));
            // The 30 × 4 bar starts flat, so (87, 50) on its right end is lit; a quarter into the
            // clip it stands upright, lighting (75, 62) instead.
            Animate(clip, turning, new Rotator(1, 0));
            var growing = Add(clip, new Circle(50, 85, 6, 6, Color.Empty, Color.Yellow));
            // The 6 × 6 circle at (50, 85) spans y 82–88 at the start, so (50, 81) is dark; at
            // 1000 ms it has grown to cover that point.
            Animate(clip, growing, new Resize() { Factor = 1 });

            Begin(clip);
            using (var start = Frame(clip, 0))
            {
                Assert.True(IsColour(start, 10, 10, Color.Red));
                Assert.True(IsColour(start, 25, 50, Color.Blue));
                Assert.True(IsColour(start, 87, 50, Color.Lime));
                Assert.False(IsColour(start, 50, 81, Color.Yellow));
            }
            using (var quarter = Frame(clip, 250))
            {
                Assert.True(IsColour(quarter, 30, 10, Color.Red));
                Assert.False(IsColour(quarter, 10, 10, Color.Red));
                Assert.InRange(quarter.GetPixel(25, 50).A, 170, 210);
                Assert.True(IsColour(quarter, 75, 62, Color.Lime));
                Assert.False(IsColour(quarter, 87, 50, Color.Lime));
            }
            using (var end = Frame(clip, 1000))
            {
                Assert.True(IsColour(end, 90, 10, Color.Red));
                // Fully transparent at the end of the fade.
                Assert.Equal(0, end.GetPixel(25, 50).A);
                Assert.True(IsColour(end, 50, 81, Color.Yellow));
            }
            clip.EndEffect();
        }

        [Fact]
        public void RepeatersDrawCopiesOfTheShape()
        {
            var clip = new ClipMaster(null, 100, 100, 1000);
            var star = Add(clip, new Star(50, 50, 5, 3, Color.Empty, Color.Lime));
            // Ten stars; the pattern count is checked after the frames.
            Animate(clip, star, new Starfield() { NumberOfStars = 10 });
            var flake = Add(clip, new Circle(25, 25, 4, 4, Color.Empty, Color.Blue));
            Animate(clip, flake, new Snowing() { NumberOfFlakes = 10, MinScale = 1 });
            var dot = Add(clip, new Circle(10, 10, 6, 6, Color.Empty, Color.Red));
            // Copies step 6 + 4 = 10 pixels, so the 3 × 2 grid puts dots at x 10, 20, 30 and y 10,
            // 20; x 40 would be a fourth column and must stay dark.
            Animate(clip, dot, new Multiply() { Columns = 3, Rows = 2, GapX = 4, GapY = 4 });

            Begin(clip);
            using (var frame = Frame(clip, 500))
            {
                foreach (var p in new[] { new Point(10, 10), new Point(20, 10), new Point(30, 10), new Point(10, 20), new Point(30, 20) })
                    Assert.True(IsColour(frame, p.X, p.Y, Color.Red));
                Assert.False(IsColour(frame, 40, 10, Color.Red));
            }
            // Pattern gives the copy positions for a 100 × 100 screen; the snowing pattern is read
            // before and after a later frame to see the flakes move.
            var starPattern = ((IReapeater)clip.GetChains().First(a => a.Transform is Starfield).Transform).Pattern(star, 100, 100);
            var flakesEarly = ((IReapeater)clip.GetChains().First(a => a.Transform is Snowing).Transform).Pattern(flake, 100, 100);
            Frame(clip, 600).Dispose();
            var flakesLater = ((IReapeater)clip.GetChains().First(a => a.Transform is Snowing).Transform).Pattern(flake, 100, 100);
            Assert.Equal(10, starPattern.Count);
            // Between 500 and 600 ms every flake must move down, or have wrapped above the top
            // (negative Y).
            Assert.True(flakesEarly.Zip(flakesLater, (a, b) => b.Y > a.Y || b.Y < 0).All(x => x));
            clip.EndEffect();
        }

        [Fact]
        public void TriggersRunOnceRepeatOnBeatsAndOnAChannelColour()
        {
            var clip = new ClipMaster(null, 100, 80, 2000);
            var once = Add(clip, new Circle(0, 10, 4, 4, Color.Empty, Color.Red));
            // Each circle moves 0 to 100 over its trigger's 100 ms, so 50 ms into a run it is at x
            // 50; this one starts at 500 ms, so it is still at 0 at 50 ms and at 50 by 550 ms.
            Animate(clip, once, new Movement(0, 10, 100, 10), new TriggerOnce() { StartTime = 500, DurationMs = 100 });
            var repeat = Add(clip, new Circle(0, 30, 4, 4, Color.Empty, Color.Red));
            // Runs start at 0 and later every 100 ms; the check at 250 ms expects 50, i.e. halfway
            // through a run begun at 200 ms.
            Animate(clip, repeat, new Movement(0, 30, 100, 30), new TriggerRepeat() { StartTime = 0, DurationMs = 100, RepeatInterval = 100, NumberOfRepeats = 2 });
            var beat = Add(clip, new Circle(0, 50, 4, 4, Color.Empty, Color.Red));
            // Only BEAT_B starts it: the BEAT_A at 600 ms leaves it at 0, while the BEAT_B at 700
            // ms puts it at 50 by 750 ms.
            Animate(clip, beat, new Movement(0, 50, 100, 50), new TriggerBeat() { BeatType = EBeatType.BEAT_B, DurationMs = 100 });
            var channel = Add(clip, new Circle(0, 70, 4, 4, Color.Empty, Color.Red));
            // Starts when segment "Top" of item "Tree" changes colour; the clip lists that pair as
            // needing notification, and a change at 800 ms gives x 25 by 825 ms.
            Animate(clip, channel, new Movement(0, 70, 100, 70), new TriggerChannel() { DisplayItem = "Tree", Segment = "Top", MaxOnDuration = 100 });

            // Reads the playing copy's X, since playback moves that copy and not the object handed
            // to Add.
            Func<IClipObject, float> x = o => clip.ClipManager.GetPlayingClip(o.Name).X;
            Begin(clip);
            clip.PlayNextFrame(false, 50);
            Assert.Equal(0, x(once));
            Assert.Equal(50, x(repeat), 1);
            clip.PlayNextFrame(false, 250);
            Assert.Equal(50, x(repeat), 1);
            clip.PlayNextFrame(false, 550);
            Assert.Equal(50, x(once), 1);

            Assert.True(clip.HasBeatTigger(EBeatType.BEAT_B));
            Assert.Equal(0, x(beat));
            clip.PlayBeat(EBeatType.BEAT_A, 600);
            clip.PlayNextFrame(false, 650);
            Assert.Equal(0, x(beat));
            clip.PlayBeat(EBeatType.BEAT_B, 700);
            clip.PlayNextFrame(false, 750);
            Assert.Equal(50, x(beat), 1);

            Assert.Contains(new KeyValuePair<string, string>("Tree", "Top"), clip.GetItemsRequiringNotification());
            Assert.Equal(0, x(channel));
            clip.NotifyColourChanged(this, new SegmentColorChangedEventArgs("Tree", "Top", new List<Color> { Color.White }, 800));
            clip.PlayNextFrame(false, 825);
            Assert.Equal(25, x(channel), 1);
            clip.EndEffect();
        }

        [Fact]
        public void EveryKindOfShapeAndAnimationSurvivesExportAndImport()
        {
            // Sets the static factory before the export and import run; it is global state shared
            // with anything else in the process.
            Factory.classFactory = new ClassFactory();
            var clip = new ClipMaster(null, 300, 200, 3000) { StartTime = 1000 };
            clip.Transition = new Transition() { InStyle = TransitionStyle.FadeIn, InDuration = 500, StepOnBeat = EBeatType.BEAT_B, StepsIn = 3 };
            var shapes = new IClipObject[]
            {
                new Lorvodex.Clip.Rectangle(10, 10, 20, 10, Color.Green, Color.Yellow),
                new Circle(30, 30, 10, 10, Color.Red, Color.Yellow),
                new Polygon(50, 50, 3, 10, Color.Red, Color.Yellow),
                new Polygon(70, 50, 7, 10, Color.Red, Color.Yellow) { Regular = false },
                new Star(90, 50, 5, 10, Color.Red, Color.Yellow),
                new Text(120, 50, "Hello & <bye>", new Font(FontFamily.GenericSansSerif, 10), Color.White),
                new Line(150, 50, 5, 20, Color.Red, Color.Yellow),
                new IrregularShape(200, 50, 30, 30, Color.Red, Color.Yellow),
                new ClipImage(250, 50, 20, 20, "pictures/none"),
            };
            foreach (var s in shapes)
                Add(clip, s);
            var group = new ClipObjectGroup() { Name = "Tom & \"Jerry\" <1>" };
            group.Add(new Circle(20, 150, 10, 10, Color.Red, Color.Blue));
            group.Add(new Lorvodex.Clip.Rectangle(40, 160, 10, 10, Color.Red, Color.Blue));
            Add(clip, group);

            Animate(clip, shapes[0], new Movement(10, 10, 100, 100) { IsSpline = true, FinalState = EFinalState.ORIGINAL });
            Animate(clip, shapes[1], new Rotator(3, 45) { rotateStyle = Rotator.ERotateAxis.X });
            Animate(clip, shapes[2], new Stretch(5, 50), new TriggerRepeat() { StartTime = 10, DurationMs = 20, RepeatInterval = 30, NumberOfRepeats = 4, Stepped = true });
            Animate(clip, shapes[3], new ColorChange(), new TriggerBeat() { BeatType = EBeatType.BEAT_C | EBeatType.BEAT_D, EveryBeat = false, DurationMs = 70 });
            Animate(clip, shapes[4], new Fade(200, 10), new TriggerChannel() { DisplayItem = "Arch", Segment = "Left", MaxOnDuration = 400 });
            Animate(clip, shapes[5], new Visibility() { Visible = true });
            Animate(clip, shapes[6], new Pulse() { Factor = 3 });
            Animate(clip, shapes[7], new Resize() { Factor = 0.5f, FinalState = EFinalState.INVISIBLE });
            Animate(clip, group, new Multiply() { Columns = 2 });
            Animate(clip, group, new Starfield() { NumberOfStars = 7 });
            Animate(clip, group, new Snowing() { Seed = 5 });

            string file = Path.Combine(Path.GetTempPath(), "clip-" + Guid.NewGuid() + ".xml");
            try
            {
                Assert.True(clip.Export(file));
                var imported = ClipMaster.Import(file);
                Assert.NotNull(imported);
                // The whole XML of both clips must match; the checks after it look at single
                // values.
                Assert.Equal(clip.toXml(), imported.toXml());
                Assert.Equal(1000, imported.StartTime);
                Assert.Equal(TransitionStyle.FadeIn, imported.Transition.InStyle);
                Assert.Equal(EFinalState.ORIGINAL, ((Movement)imported.GetChains().First(a => a.Transform is Movement).Transform).FinalState);
                // Eleven animations: one on each of the eight shapes 0–7 and three on the group.
                Assert.Equal(11, imported.GetChains().Count());
                // Ten objects at top level: nine shapes plus the group; its two children are not
                // counted here.
                Assert.Equal(10, imported.ClipManager.GetClips().Count());
            }
            finally
            {
                File.Delete(file);
            }
        }

        [Fact]
        public void SemiTransparentColoursKeepTheirAlphaWhenSavedAndReadBack()
        {
            var half = Color.FromArgb(128, 255, 0, 0);
            // A colour with alpha 128 must keep that alpha through serialising, alone and inside a
            // list.
            var read = (Color)SerialisationHelper.DeserializeObject(SerialisationHelper.SerializeObject(half), typeof(Color));
            Assert.Equal(half.ToArgb(), read.ToArgb());
            var list = (List<Color>)SerialisationHelper.DeserializeObject(SerialisationHelper.SerializeObject(new List<Color> { half, Color.Red }), typeof(List<Color>));
            Assert.Equal(new[] { half.ToArgb(), Color.Red.ToArgb() }, list.Select(c => c.ToArgb()));
            // opaque colours keep the form older files hold
            Assert.Equal("#102030", SerialisationHelper.SerializeObject(Color.FromArgb(16, 32, 48)));
        }

        [Fact]
        public void ClipSavedInAShowLoadsBackAndClonesPlayTheSame()
        {
            var clip = new ClipMaster(null, 100, 100, 1000) { StartTime = 300 };
            var box = Add(clip, new Lorvodex.Clip.Rectangle(10, 50, 10, 10, Color.Empty, Color.Red));
            Animate(clip, box, new Movement(10, 50, 90, 50));
            // StartTime goes back to 0 before saving, so the loaded clip must report 0, not the
            // earlier 300.
            clip.StartTime = 0;

            var doc = new XmlDocument();
            // Wraps the clip in a Row element, and InitialiseFromXml then gets the clip's own
            // element through FirstChild.
            doc.LoadXml("<Row>" + clip.toXml() + "</Row>");
            var loaded = new ClipMaster();
            loaded.InitialiseFromXml(doc.DocumentElement.FirstChild);
            var clone = Reload(loaded);

            Assert.Equal(0, loaded.StartTime);
            foreach (var c in new[] { clip, loaded, clone })
            {
                Begin(c);
                using (var frame = Frame(c, 500))
                    Assert.True(IsColour(frame, 50, 50, Color.Red));
                c.EndEffect();
            }
        }

        [Fact]
        public void CopyingAClipWithoutTransitionDropsTheTransitionOfTheCopy()
        {
            var clip = new ClipMaster(null, 100, 100, 1000);
            // The backup is taken while the clip has no transition.
            var backup = Reload(clip);
            // as the editor does when a transition is set, before Cancel puts the backup back
            clip.Transition = new Transition() { InStyle = TransitionStyle.FadeIn, InDuration = 500 };
            // CopyFrom must replace the transition with the backup's null, not keep the one set
            // above.
            clip.CopyFrom(backup);
            Assert.Null(clip.Transition);
        }

        [Fact]
        public void MovementWithOriginalFinalStateReturnsHomeAfterReload()
        {
            var clip = new ClipMaster(null, 100, 100, 1000);
            var box = Add(clip, new Lorvodex.Clip.Rectangle(10, 50, 10, 10, Color.Empty, Color.Red));
            // The move runs only from 0 to 500 ms; playing 250 ms first shifts the box off its
            // start, so a return to x 10 at 900 ms shows the ORIGINAL final state.
            Animate(clip, box, new Movement(10, 50, 90, 50) { FinalState = EFinalState.ORIGINAL }, new TriggerOnce() { DurationMs = 500 });
            var copy = Reload(clip);

            Begin(copy);
            copy.PlayNextFrame(false, 250);
            copy.PlayNextFrame(false, 900);
            Assert.Equal(10, copy.ClipManager.GetPlayingClip(box.Name).X);
            // A Stretch made with no arguments reports FINAL as its final state.
            Assert.Equal(EFinalState.FINAL, new Stretch().FinalState);
        }

        [Fact]
        public void RoundedMovementBetweenTwoPointsMovesTheShapeAlongItsCurrentEnds()
        {
            var clip = new ClipMaster(null, 100, 100, 1000);
            var box = Add(clip, new Lorvodex.Clip.Rectangle(10, 50, 10, 10, Color.Empty, Color.Red));
            var move = new Movement(10, 50, 90, 50) { IsSpline = true };
            Animate(clip, box, move);

            Begin(clip);
            clip.PlayNextFrame(false, 500);
            // With two points the curve's midpoint is the straight midpoint: (10 + 90) / 2 = 50.
            Assert.Equal(50, clip.ClipManager.GetPlayingClip(box.Name).X, 0);
            // an end moved in the property grid takes the curve with it
            move.XEnd = 170;
            clip.PlayNextFrame(false, 500);
            // After XEnd becomes 170 the same time gives (10 + 170) / 2 = 90, so the curve is
            // rebuilt from the current ends.
            Assert.Equal(90, clip.ClipManager.GetPlayingClip(box.Name).X, 0);
        }

        [Fact]
        public void ChangingTheDurationStretchesTheAnimations()
        {
            var clip = new ClipMaster(null, 100, 100, 1000);
            var box = Add(clip, new Lorvodex.Clip.Rectangle(10, 50, 10, 10, Color.Empty, Color.Red));
            Animate(clip, box, new Movement(10, 50, 90, 50), new TriggerOnce() { StartTime = 200, DurationMs = 400 });

            // Doubling 1000 to 2000 ms scales the trigger's 200–600 ms to 400–1200 ms; at 800 ms
            // that is halfway, so x = 10 + 80 × 0.5 = 50.
            clip.ChangeDuration(2000);

            Assert.Equal(2000, clip.Duration);
            Begin(clip);
            clip.PlayNextFrame(false, 800);
            Assert.Equal(50, clip.ClipManager.GetPlayingClip(box.Name).X, 1);
        }

        [Fact]
        public void ScalingToAnotherScreenKeepsTheLayout()
        {
            var clip = new ClipMaster(null, 200, 100, 1000);
            var box = Add(clip, new Lorvodex.Clip.Rectangle(100, 50, 40, 20, Color.Empty, Color.Red));
            Animate(clip, box, new Movement(100, 50, 200, 50));

            // From 200 × 100 to 100 × 100 only x halves: the box's x goes 100 to 50, its width 40
            // to 20, and the move's end 200 to 100.
            clip.ScaleToTargetScreen(100, 100);

            Begin(clip);
            using (var frame = Frame(clip, 0))
            {
                // The frame takes the new screen width; 50 and 59 fall inside the 20-wide box, 62
                // outside, and at 1000 ms it sits near x 100.
                Assert.Equal(100, frame.Width);
                Assert.True(IsColour(frame, 50, 50, Color.Red));
                Assert.True(IsColour(frame, 59, 50, Color.Red));
                Assert.False(IsColour(frame, 62, 50, Color.Red));
            }
            using (var frame = Frame(clip, 1000))
                Assert.True(IsColour(frame, 98, 50, Color.Red));
        }

        [Fact]
        public void ShapesScaleOnOneAxisAndImagesScaleOnceOrLeaveTheGraphicsAsTheyWere()
        {
            string file = Path.Combine(Path.GetTempPath(), "clip-" + Guid.NewGuid() + ".png");
            using (var img = new Bitmap(10, 10))
            {
                using (var g = Graphics.FromImage(img))
                    g.Clear(Color.Red);
                img.Save(file);
            }
            try
            {
                var shapes = new IClipObject[] { new Lorvodex.Clip.Rectangle(0, 0, 10, 10, Color.Empty, Color.Red), new ClipImage(0, 0, 10, 10, file) };
                foreach (var shape in shapes)
                {
                    using (var bmp = new Bitmap(100, 100))
                    using (var g = Graphics.FromImage(bmp))
                    {
                        // The asserts read this draw as twice as wide but no taller: the 10 × 10
                        // shape covers about x 40–60 around (50, 50), so x 41 and 58 are red, x 62
                        // is not, and y 57 lies below it.
                        shape.Draw(g, 50, 50, 2, 1);
                        Assert.True(IsColour(bmp, 41, 50, Color.Red));
                        Assert.True(IsColour(bmp, 58, 50, Color.Red));
                        Assert.False(IsColour(bmp, 62, 50, Color.Red));
                        Assert.False(IsColour(bmp, 50, 57, Color.Red));
                    }
                }
                // a flat image fails to draw and leaves the graphics as it found them
                using (var g = Graphics.FromImage(new Bitmap(10, 10)))
                {
                    // A zero x scale gives a flat image; the graphics transform must be back to
                    // identity afterwards.
                    shapes[1].Draw(g, 50, 50, 0, 1);
                    Assert.True(g.Transform.IsIdentity);
                }
            }
            finally
            {
                File.Delete(file);
            }
        }

        [Fact]
        public void ChildrenOfAnAddedGroupGetNamesOfTheirOwn()
        {
            var clip = new ClipMaster(null, 100, 100, 1000);
            var group = new ClipObjectGroup();
            var first = new Circle(20, 20, 10, 10, Color.Empty, Color.Red);
            var second = new Circle(40, 20, 10, 10, Color.Empty, Color.Blue);
            group.Add(first);
            group.Add(second);
            Add(clip, group);

            Assert.NotEqual(first.Name, second.Name);
            // Looking up the second child by its own name finds it, so children are registered
            // with the manager, not only the group.
            Assert.Same(second, clip.ClipManager.GetClip(second.Name));
        }

        [Fact]
        public void AVerticalLineWidensWithoutLosingItsPoints()
        {
            var line = new Line(50, 10, 50, 40, Color.Red, Color.Yellow);
            // Both ends share x 50, so the line starts with width 0.
            Assert.Equal(0, line.Width);

            line.Width = 10;

            // Widening from zero width must leave every point finite, with no NaN or infinity.
            Assert.All(line.ShapePoints, p => Assert.False(float.IsNaN(p.X) || float.IsInfinity(p.X)));
            // The height stays 40 − 10 = 30.
            Assert.Equal(30, line.Height, 1);
        }

        [Fact]
        public void ARegularPolygonOffersOnlyTheAskedHandlesAndReportsItsOldSideCount()
        {
            var pentagon = new Polygon(50, 50, 5, 10, Color.Red, Color.Yellow);
            // Asking only for drag points must return no other kind of handle.
            Assert.All(pentagon.GetGrabPoints(GrabPointInfo.EGrabPointType.DRAG_POINT), g => Assert.Equal(GrabPointInfo.EGrabPointType.DRAG_POINT, g.GrabPointType));
            object before = null;
            // Keeps the value the change event reports as the old one, which must be the former
            // side count, 5.
            pentagon.PropertyChanging += (s, e) => before = ((PropertyChangingCancelEventArgs)e).OriginalValue;
            pentagon.NumberOfSides = 7;
            Assert.Equal(5, before);
        }

        [Fact]
        public void FadeBeyondTheAlphaRangeStopsAtOpaque()
        {
            var clip = new ClipMaster(null, 100, 100, 1000);
            var disc = new Circle(50, 50, 40, 40, Color.Empty, Color.Red);
            disc.FillingColor.BlendToColor = Color.Blue;
            Add(clip, disc);
            // Fades towards alpha 400, beyond 255; by 1000 ms both the fill colour and its blend
            // colour must stop at fully opaque, 255.
            Animate(clip, disc, new Fade(0, 400));

            Begin(clip);
            clip.PlayNextFrame(false, 500);
            clip.PlayNextFrame(false, 1000);
            var playing = (Circle)clip.ClipManager.GetPlayingClip(disc.Name);
            Assert.Equal(255, playing.FillingColor.Color.A);
            Assert.Equal(255, playing.FillingColor.BlendToColor.A);
        }
    }
}
