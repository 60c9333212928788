/*
 * Declares the enumerations that describe a show element: its direction, its group rank, its beat
 * response and its kind. It also declares an interface for objects whose colour can be changed.
 * Description attributes on some members give readable labels for display, while members without
 * one have no such label.
 */
using System.Xml.Serialization;
using LorvoDex.Generic;
using LorvoDex.Wave;

namespace LorvoDex.Show
{
    public enum ElementOrientation
    {
        /// <summary>
        /// First member, so None is the default value (0) of any ElementOrientation field that is
        /// not set.
        /// </summary>
        None,
        [System.ComponentModel.Description("Left to Right")]
        LEFT_RIGHT,
        [System.ComponentModel.Description("Right To Left")]
        RIGHT_LEFT,
        [System.ComponentModel.Description("Top to Bottom")]
        TOP_BOTTOM,
        [System.ComponentModel.Description("Bottom To Top")]
        BOTTOM_TOP,
        [System.ComponentModel.Description("Front To Back")]
        FRONT_BACK,
        [System.ComponentModel.Description("Back To Front")]
        BACK_FRONT,
        [System.ComponentModel.Description("Inner to Outer")]
        INNER_OUTER,
        [System.ComponentModel.Description("Outter to Inner")]
        OUTER_INNER,
        Clockwise,
        AnitiClockwise
    }
    public enum GroupDenomination
    {
        /// <summary>
        /// First member, so Undefined is the default value (0) of a GroupDenomination.
        /// </summary>
        Undefined,
        [System.ComponentModel.Description("Primary Item")]
        Primary,
        [System.ComponentModel.Description("Secondary Item")]
        Secondary,
        [System.ComponentModel.Description("Tertiary Item")]
        Tertiary,
        [System.ComponentModel.Description("Quaternary Item")]
        Quaternary,
    }

    public enum BeatAction
    {
        /// <summary>
        /// First member, so BEAT_NONE is the default value (0) of a BeatAction.
        /// </summary>
        BEAT_NONE,
        BEAT_PROPERTIES_DEFAULT_1,
        BEAT_PROPERTIES_DEFAULT_2,
        BEAT_PROPERTIES_DEFAULT_3,
        BEAT_PROPERTIES_1_2,
        BEAT_PROPERTIES_1_3,
        BEAT_PROPERTIES_2_3
    }

    /// <summary>
    /// What a lighting element is e.g. tree, windows etc.
    /// </summary>
    public enum ElementType
    {
        /// <summary>
        /// First member, so Other is the default value (0) of an ElementType.
        /// </summary>
        Other,
        [System.ComponentModel.Description("House Windows/Doors")]
        Windows,
        [System.ComponentModel.Description("House Outline")]
        Outline,
        Arch,
        Tree,
        MegaTree,
        Star,
        [System.ComponentModel.Description("Line of Trees")]
        Trees,
        [System.ComponentModel.Description("Line of Stars")]
        Stars,
        Trellis,
        [System.ComponentModel.Description("Post or Pole")]
        PostOrPole,
        Bell,
        Clump,
        [System.ComponentModel.Description("Figurine or Silhouette")]
        Figurine,
        Strobes,
        [System.ComponentModel.Description("Pixel Grid")]
        PixelGrid
    }

    public interface IChangeColour
    {
        /// <summary>
        /// The colour is passed as object, so each implementer decides which colour types it
        /// accepts and how it converts them.
        /// </summary>
        void ChangeColour(object colour);
    }
}
