using System;
using System.ComponentModel;
using System.Xml;
using System.Drawing;
using LorvoDex.Pixel2D;

namespace LorvoDex.Pixel2D
{
    /// <summary>
    /// Ways a colour effect can vary shade across a grid.
    /// </summary>
    public enum ColourEffectStyle
    {
        Horizontal,
        Vertical,
        Diagnal,
        Mosaic,
        Fade
    }

    /// <summary>
    /// Flag values are powers of two so they can be combined.
    /// </summary>
    [Flags]
    public enum DrawingFlags
    {
        None = 0,
        AdvanceAnimation = 1,
        Finishing = 2,
        // Names the animations test: Draw and Update mark the advancing pass, Early the finishing
        // one; RenderOnly is a pass that redraws in place, which Base2DAnimation never asks for.
        Draw = AdvanceAnimation,
        Update = AdvanceAnimation,
        Early = Finishing,
        RenderOnly = 4
    }

    public enum DrawingStatus
    {
        Running,
        CycleComplete,
        AnimationComplete
    }

    /// <summary>
    /// Shows its members as expandable properties in property editors.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public interface IColourEffect
    {
        /// <summary>
        /// Returns the colour for a position in the grid.
        /// </summary>
        Color GetShade(float xpos, float ypos);
        bool AdvanceOrigin();
        IColourEffect Clone();
        void Reset();
        void InitialiseFromXml(XmlNode node);
        String toXml();
    }

}
