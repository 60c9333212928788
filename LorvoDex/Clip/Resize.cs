/*
 * Grows a clip object from its size at the start of the run by a factor of that size, and offers
 * editor handles for setting the factor by dragging. Transform captures the object, its size and
 * its location when called at 0 percent or before anything is captured, and later calls scale from
 * that captured size. Draw, GetGrabPoints, GetGrabPoint and MoveGrabPoint all work from the same
 * captured object and size, so they draw nothing or return empty results until Transform has run.
 * Dragging a handle turns the dragged distance back into Factor, which the next Transform or Draw
 * uses.
 */
using System;
using System.Xml;
using Lorvodex.Clip.Properties;
using System.Drawing;
using System.ComponentModel;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Lorvodex.Clip
{
    /// <summary>
    /// Animate clip object using resize transition
    /// </summary>
    [Serializable, TypeConverter(typeof(ExpandableObjectConverter))]
    public class Resize : IPropertyTransform, IDrawable, IGrabPointSupport
    {
        #region Attributes
        /// <summary>
        /// Scaling factor for the animation
        /// </summary>
        [Category("Resize"), Description("Mutiplication factor for size"), DisplayName("Factor")]
        public float Factor { get; set; }

        /// <summary>
        /// Final state for the animation
        /// </summary>
        [Category("Resize"), Description("State after the animation"), DisplayName("Final State")]
        public EFinalState FinalState { get; set; }

        /// <summary>
        /// Object size at capture time; it is the base for every scaled size and for converting a
        /// dragged handle back into Factor.
        /// </summary>
        SizeF clipOrigSize;
        PointF clipOrigLocation;
        /// <summary>
        /// Last object captured by Transform; its X and Y are taken as the centre when drawing the
        /// outlines and placing handles.
        /// </summary>
        IClipObject clipObject;

        public event EventHandler<GrabPointInfo.EGrabPointType> GrabPointListModified;
        #endregion

        #region Constructors
        public Resize()
        {
            // Factor is added on top of the original size, so the default 2 makes the final size
            // three times the original.
            Factor = 2.0F;
            FinalState = EFinalState.FINAL;
        }
        #endregion

        #region Methods
        /// <summary>
        /// Apply new scaling factor to the object size
        /// </summary>
        /// <param name="percentComplete"></param>
        /// <returns></returns>
        public bool Transform(IClipObject obj, float percentComplete)
        {
            // Capture happens at 0 percent or when nothing has been captured yet, so a run that
            // begins partway through still scales from the object's size at its first call.
            if (percentComplete == 0 || clipOrigSize == SizeF.Empty)
            {
                clipOrigSize = new SizeF(obj.Width, obj.Height);
                clipOrigLocation = new PointF(obj.X, obj.Y);
                clipObject = obj;
            }

            if (percentComplete>0 && percentComplete < 99)
            {
                // Intermediate size grows linearly toward original × (1 + Factor). Example with
                // width 50, factor 2 and 50 percent: 50 + 50 × (0.02 × 50) = 100. A value of 0,
                // and values from 99 up to but not including 100, change no size.
                obj.Width = clipOrigSize.Width + (clipOrigSize.Width * ((Factor / 100) * percentComplete));
                obj.Height = clipOrigSize.Height + (clipOrigSize.Height * ((Factor / 100) * percentComplete));
            }
            else if (percentComplete == 100)
            {
                // At exactly 100 the final state decides the outcome: keep the full scaled size,
                // return to the captured size, or hide the object while leaving its size as it
                // was.
                if (FinalState == EFinalState.FINAL)
                {
                    // Example: width 50 with factor 2 ends at 50 + 50 × 2 = 150.
                    obj.Width = clipOrigSize.Width + clipOrigSize.Width * this.Factor;
                    obj.Height = clipOrigSize.Height + clipOrigSize.Height * this.Factor;
                }
                else if (FinalState == EFinalState.ORIGINAL)
                {
                    obj.Width = clipOrigSize.Width;
                    obj.Height = clipOrigSize.Height;
                }
                else // Hide
                {
                    obj.Visible = false;
                }
            }
            return true;
        }

        /// <summary>
        /// Get generic name for property transform
        /// </summary>
        /// <returns></returns>
        public string DisplayName()
        {
            return "Resize";
        }

        /// <summary>
        /// Get transform as string
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            return "Resize";
        }
        #endregion

        #region Serialisation/Deserialisation Interface Implementation
        /// <summary>
        /// Serialise the object properties to xml
        /// </summary>
        /// <returns></returns>
        public virtual string toXml()
        {
            return SerialisationHelper.Serialise(this, null);
        }

        /// <summary>
        /// Initialise object properties from xml
        /// </summary>
        /// <param name="node"></param>
        public void InitialiseFromXml(XmlNode node)
        {
            if (node.Name != GetType().Name)
                throw new Exception("Invalid file format");

            SerialisationHelper.SetPropertiesFromXml(this, node);
        }
        #endregion

        #region ISlidecastIconSupport Implementation

        public Bitmap GetIcon()
        {
            return Icon;
        }

        public static Bitmap Icon
        {
            get { return Resources.resize; }
        }
        #endregion

        public void Draw(Graphics e)
        {
            if (clipOrigSize != Size.Empty && clipObject != null)
            {
                // The object is drawn first so the two magenta outlines sit on top of it.
                clipObject.Draw(e);

                // The inner outline shows the captured size and the outer one the final size, both
                // centred on the object's current position.
                SizeF newSize = new SizeF(clipOrigSize.Width + clipOrigSize.Width * this.Factor,
                                          clipOrigSize.Height + clipOrigSize.Height * this.Factor);
                RectangleF origRect = new RectangleF(clipObject.X - clipOrigSize.Width / 2, clipObject.Y - clipOrigSize.Height / 2, clipOrigSize.Width, clipOrigSize.Height);
                RectangleF newRect = new RectangleF(clipObject.X - newSize.Width / 2, clipObject.Y - newSize.Height / 2, newSize.Width, newSize.Height);

                e.DrawRectangle(Pens.Magenta, origRect.X, origRect.Y, origRect.Width, origRect.Height);
                e.DrawRectangle(Pens.Magenta, newRect.X, newRect.Y, newRect.Width, newRect.Height);
            }
        }

        public List<GrabPointInfo> GetGrabPoints(GrabPointInfo.EGrabPointType grabPointType = GrabPointInfo.EGrabPointType.ALL)
        {
            List<GrabPointInfo> points = new List<GrabPointInfo>();

            // Handles exist only after a size has been captured; an empty list tells the caller
            // there is nothing to drag yet.
            if (clipOrigSize != Size.Empty)
            {
                if (grabPointType.HasFlag(GrabPointInfo.EGrabPointType.DRAG_POINT))
                {
                    // These tag strings are the keys that GetGrabPoint and MoveGrabPoint switch
                    // on, so all three methods must use the same four names.
                    points.Add(new GrabPointInfo("N", Cursors.SizeAll, GrabPointInfo.EGrabPointType.DRAG_POINT));
                    points.Add(new GrabPointInfo("W", Cursors.SizeAll, GrabPointInfo.EGrabPointType.DRAG_POINT));
                    points.Add(new GrabPointInfo("E", Cursors.SizeAll, GrabPointInfo.EGrabPointType.DRAG_POINT));
                    points.Add(new GrabPointInfo("S", Cursors.SizeAll, GrabPointInfo.EGrabPointType.DRAG_POINT));
                }
            }

            return points;
        }

        public PointF GetGrabPoint(GrabPointInfo.EGrabPointType grabPointType, object tag)
        {
            if (clipOrigSize != Size.Empty)
            {
                // Handles sit at the middle of each edge of the final-size rectangle, the same
                // rectangle that Draw outlines.
                string tagStr = tag.ToString();
                SizeF newSize = new SizeF(clipOrigSize.Width + clipOrigSize.Width * this.Factor,
                                          clipOrigSize.Height + clipOrigSize.Height * this.Factor);
                RectangleF newRect = new RectangleF(clipObject.X - newSize.Width / 2, clipObject.Y - newSize.Height / 2, newSize.Width, newSize.Height);

                float newTop = newRect.Top;
                float newBottom = newRect.Bottom;
                float newLeft = newRect.Left;
                float newRight = newRect.Right;
                float centerX = clipObject.X;
                float centerY = clipObject.Y;

                switch (tagStr)
                {
                    case "N":
                        if (grabPointType.HasFlag(GrabPointInfo.EGrabPointType.DRAG_POINT))
                        {
                            return new PointF(centerX, newTop);
                        }
                        break;

                    case "W":
                        if (grabPointType.HasFlag(GrabPointInfo.EGrabPointType.DRAG_POINT))
                        {
                            return new PointF(newLeft, centerY);
                        }
                        break;

                    case "E":
                        if (grabPointType.HasFlag(GrabPointInfo.EGrabPointType.DRAG_POINT))
                        {
                            return new PointF(newRight, centerY);
                        }
                        break;

                    case "S":
                        if (grabPointType.HasFlag(GrabPointInfo.EGrabPointType.DRAG_POINT))
                        {
                            return new PointF(centerX, newBottom);
                        }
                        break;
                }
            }
            // Unknown tags, or a type without the drag flag, fall through to the empty point.
            return Point.Empty;
        }

        public bool MoveGrabPoint(GrabPointInfo info, PointF oldPoint, PointF newPoint, bool isComplete)
        {
            // Guarded by the captured object because the new size is measured from its centre.
            if (clipObject != null)
            {
                string tagStr = info.Tag.ToString();
                switch (tagStr)
                {
                    case "N":
                        {
                            // An edge handle sits half the size away from the centre, so the new
                            // height is twice the distance. Vertical handles round to three
                            // decimals, horizontal ones to whole units.
                            float newH = (float)Math.Round(2 * (clipObject.Y - newPoint.Y), 3);
                            Factor = (newH - clipOrigSize.Height) / clipOrigSize.Height;
                            break;
                        }
                    case "W":
                        {
                            float newW = (float)Math.Round((2 * (clipObject.X - newPoint.X)));
                            // Factor is recovered as (new − original) / original, the inverse of
                            // the final-size formula. Example: centre X 100, original width 50,
                            // handle dragged to X 25 gives width 150 and factor 2.
                            Factor = (newW - clipOrigSize.Width) / clipOrigSize.Width;
                            break;
                        }
                    case "E":
                        {
                            float newW = (float)Math.Round((2 * (newPoint.X - clipObject.X)));
                            Factor = (newW - clipOrigSize.Width) / clipOrigSize.Width;
                            break;
                        }
                    case "S":
                        {
                            float newH = (float)Math.Round(2 * (newPoint.Y - clipObject.Y), 3);
                            Factor = (newH - clipOrigSize.Height) / clipOrigSize.Height;
                            break;
                        }
                    default:
                        break;
                }
                // Returns true for any tag, including unknown ones that change nothing.
                return true;
            }
            return false;
        }
    }
}
