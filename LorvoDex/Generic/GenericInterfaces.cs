/*
 * Declares the shared contracts used across the program: grids, rows and timed objects,
 * animations, pixel layouts and pixel effects, transitions, beat flags, and playback, export and
 * transmit hooks, along with the delegates their events carry. The grid types form a hierarchy in
 * which an IGridDisplay holds IGridRow items and IGridObject items, and each row or object points
 * back to its parent through ParentGrid or ParentRow. Several interfaces pair a toXml method with
 * InitialiseFromXml, which is how their state is saved and restored.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Xml;
using LorvoDex.Protocols;

namespace LorvoDex.Generic
{
    /// <summary>
    /// Carries the new duration to handlers of the durationChanged events on IAnimation and
    /// IGridDisplay.
    /// </summary>
    public delegate void DurationChanged(int duration);

    /// <summary>
    /// Only the first four members have their own values, 0 to 3, and every alias below reuses one
    /// of them. A saved alias name therefore parses to the same number. Converting a value back
    /// with ToString may return any of the names that share it, so code should compare values
    /// rather than names.
    /// </summary>
    public enum Direction
    {
        Left = 0,
        Right = 1,
        Up = 2,
        Down = 3,
        // The same directions under the names the 2D animations and pixel effects use (also the
        // names saved in their settings).
        N2S = Down,
        S2N = Up,
        E2W = Left,
        W2E = Right,
        Clockwise = Right,
        Falling = Down,
        TopToBottom = Down,
        BottomToTop = Up,
        RightToLeft = Left,
        LeftToRight = Right,
        LefttoRight = Right,
    }

    /// <summary>
    /// EndTime has no setter, so an animation is moved or resized only through StartTime and
    /// Duration.
    /// </summary>
    public interface IAnimation
    {
        string Name { get; set; }
        Type RowType { get; }
        int StartTime { get; set; }
        int EndTime { get; }
        event DurationChanged durationChanged;
        int Duration { get; set; }
        int GetMinDuration();
        int Id { get; }
        IGridDisplay Owner { get; set; }
        string RowName { get; }
        IGridRow ParentRow { get; set; }
        /// <summary>
        /// Raised with the animation and the proposed new start time, through
        /// StartTimeChangingHandler declared further down.
        /// </summary>
        event StartTimeChangingHandler startTimeChanging;
        bool Modified { get; set; }
        void Add(IGridObject obj);
        bool RebuildRequired { get; set; }
        String toXml();
    }

    /// <summary>
    /// The eighteen base styles are numbered 0 to 17 in order, from NONE = 0 to JUMP = 17. Each in
    /// and out alias shares its value with its counterpart: FadeIn and FadeOut are both FADE = 1. A
    /// stored value therefore says nothing about direction; that comes from whether it sits in
    /// InStyle or OutStyle.
    /// </summary>
    public enum TransitionStyle
    {
        NONE,
        FADE,
        LEFT,
        RIGHT,
        UP,
        DOWN,
        LEFT_FADE,
        RIGHT_FADE,
        UP_FADE,
        DOWN_FADE,
        SWIPE_LEFT,
        SWIPE_RIGHT,
        SWIPE_UP,
        SWIPE_DOWN,
        EXPLODE,
        ZOOM_IN,
        ZOOM_OUT,
        JUMP,
        // The same styles under the names the pixel effect transition uses for its in and out
        // halves.
        None = NONE,
        CUT = NONE,
        FadeIn = FADE,
        FadeOut = FADE,
        SlideInFromLeft = LEFT,
        FadeSlideInFromLeft = LEFT_FADE,
        WipeInFromLeft = SWIPE_LEFT,
        SlideInFromRight = RIGHT,
        FadeSlideInFromRight = RIGHT_FADE,
        WipeInFromRight = SWIPE_RIGHT,
        SlideInFromTop = UP,
        FadeSlideInFromTop = UP_FADE,
        WipeInFromTop = SWIPE_UP,
        SlideInFromBottom = DOWN,
        FadeSlideInFromBottom = DOWN_FADE,
        WipeInFromBottom = SWIPE_DOWN,
        SlideOutToLeft = LEFT,
        FadeSlideOutToLeft = LEFT_FADE,
        WipeOutToLeft = SWIPE_LEFT,
        SlideOutToRight = RIGHT,
        FadeSlideOutToRight = RIGHT_FADE,
        WipeOutToRight = SWIPE_RIGHT,
        SlideOutToTop = UP,
        FadeSlideOutToTop = UP_FADE,
        WipeOutToTop = SWIPE_UP,
        SlideOutToBottom = DOWN,
        FadeSlideOutToBottom = DOWN_FADE,
        WipeOutToBottom = SWIPE_DOWN,
        ExplodeIn = EXPLODE,
        ExplodeOut = EXPLODE,
        ZoomIn = ZOOM_IN,
        ZoomOut = ZOOM_OUT,
        JumpIn = JUMP,
        JumpOut = JUMP,
    }

    /// <summary>
    /// Each half of a transition has its own style, duration and step count. StepOnBeat holds
    /// EBeatType flags, so several beat types can be combined.
    /// </summary>
    public interface ITransition
    {
        TransitionStyle InStyle { get; set; }
        int InDuration { get; set; }
        TransitionStyle OutStyle { get; set; }
        int OutDuration { get; set; }
        EBeatType StepOnBeat { get; set; }
        // Number of steps to apply transition
        int StepsIn { get; set; }
        int StepsOut { get; set; }

        // return the bitmap of the transitioned frame
        Bitmap Apply(Bitmap bmp, int offsetMs, int durationMs);
        /// <summary>
        /// Receives the beat flags together with the current position and the duration, the same
        /// timing pair that Apply takes.
        /// </summary>
        void PlayBeat(EBeatType beat, int currentMs, int durationMs);
    }

    /// <summary>
    /// Signature of RowAdded and RowRemoved on IGridDisplay; row is the row that was added or
    /// removed.
    /// </summary>
    public delegate void RowChanged(Object Sender, IGridRow row);

    public interface IGridDisplay
    {
        int StartTime { get; set; }
        int Duration { get; set; }
        string Name { get; set; }
        Type RowType { get; }
        bool Modified { get; set; }
        IGridDisplay ParentGrid { get; set; }
        List<IGridRow> GetRows();
        IGridRow GetRow(string rowName);
        int GetRowCount();
        void Add(IGridRow row, int position = -1);
        void Remove(IGridRow row);

        /// <summary>
        /// Move a row to be just after the target named row; if null then move to top
        /// </summary>
        /// <param name="srcRow">row to move</param>
        /// <param name="tgtRow">row to move before</param>
        /// <returns></returns>
        bool Reposition(string srcRow, string tgtRow);
        void Add(IGridObject obj);
        void Remove(IGridObject obj);
        List<IGridObject> GetObjects();
        /// <summary>
        /// Filters objects by a start and end time window. The two flags control whether
        /// system-generated and nested objects are included. GetObjectAt returns one object for the
        /// window instead of a list.
        /// </summary>
        List<IGridObject> GetObjectsAt(float startMs, float endMs, bool includeSystemGenerated, bool includeNestedObjects);
        IGridObject GetObjectAt(float startMs, float endMs);
        event DurationChanged durationChanged;
        event RowChanged RowAdded;
        event RowChanged RowRemoved;
    }

    /// <summary>
    /// Numbering starts at 1, so a PixelLayout field that has never been assigned holds 0, which
    /// matches no named layout.
    /// </summary>
    public enum PixelLayout
    {
        GRID = 1,
        SHAPE = 2,
        STRING = 3,
        MEGATREE = 4,
        HALF_MEGATREE = 5,
    }

    /// <summary>
    /// Pixels are addressed by x and y inside Width by Height. The Model properties are separate
    /// from the grid size.
    /// </summary>
    public interface IPixelLayout
    {
        int Width { get; }
        int Height { get; }
        void AllLedsOff(bool useScreenOnly = false);
        void SetColour(int x, int y, Color colour);
        List<IPixel> GetPixels();
        bool IsGridLayout { get; }
        int ModelX { get; }
        int ModelY { get; }
        int MaxModelX { get; }
        int MaxModelY { get; }
        PixelLayout Layout { get; set; }
    }

    /// <summary>
    /// Paint draws the object into the rectangle it is given. toXml and InitialiseFromXml are the
    /// save and load halves of the same state.
    /// </summary>
    public interface IGridObject
    {
        int StartTime { get; set; }
        int Duration { get; set; }
        void Paint(System.Drawing.Graphics g, System.Drawing.RectangleF rect);
        string RowName { get; }
        IGridRow ParentRow { get; set; }
        string toXml();
        void InitialiseFromXml(XmlNode node);
    }

    public delegate void NameChangingHandler(IGridRow gridRow, string newValue);
    /// <summary>
    /// Raised by a row after an object has been removed from it, passing both the row and the
    /// object.
    /// </summary>
    public delegate void ObjectDeletedHandler(IGridRow gridRow, IGridObject deletedObj);
    public interface IGridRow
    {
        string Name { get; set; }
        event NameChangingHandler NameChanging;
        event ObjectDeletedHandler OnObjectRemoved;
        bool Modified { get; set; }
        void Add(IGridObject obj);
        void Remove(IGridObject obj);
        List<IGridObject> GetObjects();
        List<IGridObject> GetObjectsAt(float startMs, float endMs, bool includeSystemGenerated, bool includeNestedObjects);
        IGridObject GetObjectAt(float startMs, float endMs);
        IGridDisplay ParentGrid { get; set; }
        String toXml();
    }

    /// <summary>
    /// Because the enum is marked Flags, beats combine bitwise. ALL is 1|2|4|8 = 15 = 0x0F, and a
    /// single beat is tested with (value &amp; BEAT_B) != 0.
    /// </summary>
    [Flags]
    public enum EBeatType
    {
        NONE = 0,
        BEAT_A = 0x01, // Kick
        BEAT_B = 0x02, //snare
        BEAT_C = 0x04, //hihat
        BEAT_D = 0x08, // Xtra
        ALL = 0x0F
    }

    public interface IPlayBeat
    {
        void PlayBeat(EBeatType beatType, int currentMs);
    }
    public interface IColorSupport
    {
        List<Color> GetAvailableColours();
        bool SupportsAnyColour();
    }

    public interface IFilter
    {
        bool MatchFilter(string filter);
        List<string> GetFilter();
    }

    public interface IModel
    {
        int ModelX { get; set; }
        int ModelY { get; set; }
        int ModelZ { get; set; }
    }

    public interface IPixel
    {
        int X { get; set; }
        int Y { get; set; }
        Color colour { get; set; }
        /// <summary>
        /// ctrlIdx is stored per pixel, alongside its X and Y position and its colour.
        /// </summary>
        int ctrlIdx { get; set; }
    }

    public interface IClassFactory
    {
        ITransition CreateTransition();
    }


    public interface IImageLibrary
    {
        List<string> GetNames(); // names of images, in same order as library width x height 
        Image LoadImage(string name);
    }

    /// <summary>
    /// Has two toXml overloads: one returns the XML as a string, the other writes it to a stream
    /// and returns a bool.
    /// </summary>
    public interface IEvent
    {
        int StartTime { get; set; }
        int Duration { get; set; }
        bool SystemGenerated { get; set; }
        string RowName { get; }
        List<Color> Colours { get; set; }
        void Paint(System.Drawing.Graphics g, System.Drawing.RectangleF r);
        String toXml();
        bool toXml(StreamWriter stream);
    }

    /// <summary>
    /// Clone returns another IPlayPixelEffect, so a configured effect can be copied without knowing
    /// its concrete type.
    /// </summary>
    public interface IPlayPixelEffect
    {
        ITransition Transition { get; set; }

        IPlayPixelEffect Clone();

        int StartTime { get; set; }
        int Duration { get; set; }

        IGridRow ParentRow { get; set; }
        string Name { get; }


        /// <summary>
        /// Receives every layout the effect spans plus the overall layout size. When omitted, the
        /// frame interval defaults to 50 and both flags to false.
        /// </summary>
        void BeginEffect(List<IPixelLayout> pixelItems, int layoutWidth, int layoutHeight, int frameIntervalMs = 50, bool forScreenOnly = false, bool bottomLayer = false);
        /// <summary>
        /// actualMs defaults to -1 when the caller passes no time.
        /// </summary>
        void PlayNextFrame(bool forScreenOnly = false, int actualMs = -1, bool bottomLayer = false);

        /// <summary>
        /// For effects that preserve its current frame between renders this will flag the effect to force re-render of next frame
        /// </summary> 
        void SkipFrame();

        void EndEffect();

        Bitmap GetBitmap();
        String toXml();
        void InitialiseFromXml(XmlNode node);
    }

    public interface ISetableColour
    {
        List<System.Drawing.Color> Colours { get; set; }
    }

    public interface IFlashEffect
    {
        EffectType effectType { get; set; }
        byte effectSpeed { get; set; }

    }

    public interface ISetableBrightness
    {
        byte brightness { get; set; }
    }

    /// <summary>
    /// Same signature as IAnimation.GetMinDuration, so non-animation types can expose a minimum
    /// duration on their own.
    /// </summary>
    public interface IMinDuration
    {
        int GetMinDuration();
    }

    public delegate void StartTimeChangingHandler(IAnimation anim, int newValue);

    /// <summary>
    /// Returns its items as pairs of strings; NotifyColourChanged receives the sender and a
    /// SegmentColorChangedEventArgs.
    /// </summary>
    public interface INotifyColourChange
    {
        List<System.Collections.Generic.KeyValuePair<String, String>> GetItemsRequiringNotification();
        void NotifyColourChanged(object sender, SegmentColorChangedEventArgs args);
    }

    /// <summary>
    /// Playback is driven by PlayInit at a start time, then PlayEvents over successive windows from
    /// lastMs to currentMs, then Stopped.
    /// </summary>
    public interface IShow
    {
        void PlayInit(int startMs, bool checkForRebuilds);
        void PlayEvents(int lastMs, int currentMs);
        void Stopped();

        string MediaFile { get; set; }
        string Filename { get; set; }
        int Duration { get; set; }
    }

    /// <summary>
    /// Shares PlayInit and PlayEvents with IShow and adds ExportEvents, which takes the same lastMs
    /// to currentMs window.
    /// </summary>
    public interface IPlay
    {
        void PlayInit(int startMs, bool checkForRebuilds);
        void PlayEvents(int lastMs, int currentMs);
        void ExportEvents(int lastMs, int currentMs);
    }

    public interface IFramePlayed
    {
        void FramePlayed();
    }

    public interface IValueChangeNotification
    {
        event EventHandler<EventArgs> OnValuesChanged;
    }

    public interface ITransmit
    {
        bool CanTransmit();
        /// <summary>
        /// The canDiscard argument is passed along with each transmit request.
        /// </summary>
        bool TransmitRS485(bool canDiscard);
    }

    public interface ISaveProperties
    {
        bool Save();
    }
}
