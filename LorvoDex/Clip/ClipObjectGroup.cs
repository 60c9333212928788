/*
 * Groups clip objects into one shape whose children keep their positions as centre offsets from
 * the group's X and Y. Add and Remove convert coordinates and call RecalculateBounds, which
 * re-centres the group on the union of its children and sets its size. The Width and Height
 * setters scale every child's offset and size by the change ratio. Drawing, bounds work and XML
 * writing lock the item list, and children are written to and read from XML through their own
 * toXml and InitialiseFromXml.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Xml;

namespace Lorvodex.Clip
{
    [Serializable]
    public class ClipObjectGroup : ShapeObject
    {
        /// <summary>
        /// Holds the children; each child's X and Y are its centre relative to the group's centre,
        /// not absolute positions.
        /// </summary>
        private List<IClipObject> items = new List<IClipObject>();

        public ClipObjectGroup()
            : base(100, 50, 200, 100)
        {
        }

        [System.ComponentModel.Category("Size"),
         System.ComponentModel.Description("Width of the Object"),
         System.ComponentModel.DisplayName("Width")]
        public override float Width
        {
            get
            {
                return _width;
            }
            set
            {
                // Values with magnitude 1 or less are ignored, and the change only goes ahead when
                // OnPropertyChanging returns true.
                if (value != _width
                    && Math.Abs(value) > 1
                    && OnPropertyChanging(_width, value, "Width"))
                {
                    // The ratio must be computed from the old width, so children are rescaled
                    // before _width is overwritten; e.g. 200 to 300 gives a ratio of 1.5.
                    ResizeItems(value / _width, 1);
                    _width = value;
                }
            }
        }

        [System.ComponentModel.Category("Size"),
         System.ComponentModel.Description("Height of the Object"),
         System.ComponentModel.DisplayName("Height")]
        public override float Height
        {
            get
            {
                return _height;
            }
            set
            {
                if (value != _height
                    && Math.Abs(value) > 1
                    && OnPropertyChanging(_height, value, "Height"))
                {
                    // Same ordering as Width: the ratio uses the old height, then the field is
                    // updated.
                    ResizeItems(1, value / _height);
                    _height = value;
                }
            }
        }

        public IEnumerable<IClipObject> Items
        {
            get
            {
                return items;
            }
            set
            {
                // Replaces the list with a copy of the sequence, without re-centring the group or
                // notifying listeners.
                items = value.ToList();
            }
        }

        public override Bitmap GetIcon()
        {
            return Icon;
        }
        public static Bitmap Icon
        {
            get
            {
                return Lorvodex.Clip.Properties.Resources.group;
            }
        }

        public override string DisplayName()
        {
            return "Group";
        }

        public override void Draw(Graphics g)
        {
            Draw(g, X, Y);
        }

        public override void Draw(Graphics g, float x, float y, float scaleX = 1.0F, float scaleY = 1.0F)
        {
            if (!Visible)
            {
                return;
            }
            GraphicsState state = g.Save();

            // The group origin becomes its centre, so each child's offset places it relative to
            // that point; scaling and rotation are then applied around it.
            g.TranslateTransform(x, y);
            // Scaling is applied when either factor differs from 1.
            if (scaleX != 1.0F || scaleY != 1.0F)
            {
                g.ScaleTransform(scaleX, scaleY);
            }
            if (RotateAngle > 0.0F && RotateAngle < 360.0F)
            {
                g.RotateTransform(RotateAngle);
            }

            lock (items)
            {
                foreach (IClipObject val in items)
                {
                    // Each child's offset is multiplied by the scale factors, and the same factors
                    // are passed down so nested content is drawn at the same scale.
                    val.Draw(g, val.X * scaleX, val.Y * scaleY, scaleX, scaleY);
                }
            }
            g.Restore(state);
        }

        /// <summary>
        /// Each child's rectangle is built in absolute coordinates from its centre offset and size,
        /// and the rectangles are united. For example, with the group at X=100 and 20-wide children
        /// at offsets -10 and 30, the spans 80..100 and 120..140 unite to 80..140. The centre is
        /// 110, so the children shift to -20 and 20, X becomes 110 and the width becomes 60. With
        /// no children the union stays empty, so the centre and size come out as zero.
        /// </summary>
        private void RecalculateBounds()
        {
            lock (items)
            {
                RectangleF itembounds = RectangleF.Empty;

                foreach (IClipObject item in items)
                {
                    RectangleF thisone = new RectangleF(X + item.X - item.Width / 2, Y + item.Y - item.Height / 2, item.Width, item.Height);
                    if (itembounds.IsEmpty)
                    {
                        itembounds = thisone;
                    }
                    else
                    {
                        itembounds = RectangleF.Union(itembounds, thisone);
                    }
                }
                float centerX = itembounds.X + itembounds.Width / 2;
                float centerY = itembounds.Y + itembounds.Height / 2;
                if (centerX != X || centerY != Y)
                {
                    foreach (IClipObject item in items)
                    {
                        // Shifting children opposite to the centre's move keeps their absolute
                        // positions unchanged while the group's X and Y move to the new centre.
                        item.X = item.X - (centerX - X);
                        item.Y = item.Y - (centerY - Y);
                    }
                    X = centerX;
                    Y = centerY;
                }

                this._width = itembounds.Width;
                this._height = itembounds.Height;
            }

        }

        /// <summary>
        /// Each child's top-left and bottom-right corners are scaled about the group centre, which
        /// scales its offset and its size together. For example, a ratio of 1.5 turns a child at
        /// X=20 with width 10 (corners 15 and 25) into corners 22.5 and 37.5, giving width 15 at
        /// X=30. Unlike the other list operations, this one takes no lock.
        /// </summary>
        private void ResizeItems(float ratioX, float ratioY)
        {
            Matrix matrix = new Matrix();
            matrix.Scale(ratioX, ratioY, MatrixOrder.Append);

            foreach (IClipObject item in items)
            {
                PointF[] transformPoints = new PointF[2];
                transformPoints[0] = new PointF(item.X - item.Width / 2, item.Y - item.Height / 2);
                transformPoints[1] = new PointF(transformPoints[0].X + item.Width, transformPoints[0].Y + item.Height);
                matrix.TransformPoints(transformPoints);
                // If any corner comes out NaN, the method throws before that child is changed;
                // children processed earlier keep their new values.
                if (float.IsNaN(transformPoints[0].X)
                    || float.IsNaN(transformPoints[0].Y)
                    || float.IsNaN(transformPoints[1].X)
                    || float.IsNaN(transformPoints[1].Y))
                {
                    throw new Exception("NAN");
                }
                item.Width = transformPoints[1].X - transformPoints[0].X;
                item.Height = transformPoints[1].Y - transformPoints[0].Y;
                item.X = transformPoints[0].X + item.Width / 2;
                item.Y = transformPoints[0].Y + item.Height / 2;
            }
        }

        public void Remove(IClipObject clip)
        {
            lock (items)
            {
                if (items.Contains(clip))
                {
                    items.Remove(clip);
                    RecalculateBounds();
                    OnGrabListChanged(this, GrabPointInfo.EGrabPointType.ALL);
                }
            }
        }

        /// <summary>
        /// The first child fixes the group position at its own location and sits at offset 0,0.
        /// Later children have their absolute coordinates turned into offsets from the current
        /// group centre. After adding, the group is re-centred and listeners are told to rebuild
        /// every grab point.
        /// </summary>
        public void Add(IClipObject co)
        {
            lock (items)
            {
                if (items.Count > 0)
                {
                    co.X = co.X - X;
                    co.Y = co.Y - Y;
                }
                else
                {
                    X = co.X;
                    Y = co.Y;

                    co.X = 0;
                    co.Y = 0;
                }

                // The coordinate conversion above runs before this membership check.
                if (!items.Contains(co))
                {
                    items.Add(co);
                    RecalculateBounds();
                    this.OnGrabListChanged(this, GrabPointInfo.EGrabPointType.ALL);
                }
            }
        }

        public override string toXml()
        {
            // Numbers are written with the current culture's default formatting, which is the same
            // culture that float.Parse uses when the file is read back.
            string ret = "";
            ret += "<ClipObjectGroup ";
            ret += "X=\"" + X + "\" ";
            ret += "Y=\"" + Y + "\" ";
            ret += "Width=\"" + Width + "\" ";
            ret += "Height=\"" + Height + "\" ";
            ret += "Name=\"" + SerialisationHelper.SerializeObject(Name) + "\" ";
            ret += "ZOrder=\"" + ZOrder + "\" ";
            ret += ">" + Environment.NewLine;
            ret += "<Clips>";
            lock (items)
            {
                foreach (IClipObject co in items)
                {
                    ret += co.toXml();
                }
            }
            ret += "</Clips>";
            ret += "</ClipObjectGroup>";

            return ret;
        }

        public override void InitialiseFromXml(XmlNode node)
        {
            if (node.Name != this.GetType().Name)
            {
                throw new Exception("Invalid file format");
            }

            // The attributes are applied before the list is cleared, so the Width and Height
            // setters rescale whatever children were present and those children are then
            // discarded.
            foreach (XmlNode attr in node.Attributes)
            {
                switch (attr.Name)
                {
                    case "X":
                        this.X = float.Parse(attr.Value);
                        break;
                    case "Y":
                        this.Y = float.Parse(attr.Value);
                        break;
                    case "Width":
                        this.Width = float.Parse(attr.Value);
                        break;
                    case "Height":
                        this.Height = float.Parse(attr.Value);
                        break;
                    case "Name":
                        this.Name = attr.Value;
                        break;
                    case "ZOrder":
                        this.ZOrder = int.Parse(attr.Value);
                        break;
                }
            }
            lock (items)
            {
                items.Clear();
            }
            // The Clips child element must exist. Parsed children are added directly with their
            // stored offsets, without re-centring, so the saved X, Y, Width and Height stay in
            // effect.
            foreach (XmlNode child in node["Clips"].ChildNodes)
            {
                bool bFound = false;
                // The element name is resolved as a type in the Lorvodex.Clip namespace, and it
                // must implement IClipObject.
                Type type = Type.GetType("Lorvodex.Clip." + child.Name);
                if (type != null && type.GetInterfaces().Contains(typeof(IClipObject)))
                {
                    // Activator.CreateInstance needs a public parameterless constructor on the
                    // resolved type.
                    IClipObject cl = Activator.CreateInstance(type) as IClipObject;
                    if (cl != null)
                    {
                        cl.InitialiseFromXml(child);
                        lock (items)
                        {
                            items.Add(cl);
                        }
                        bFound = true;
                    }
                }
                // An element that does not resolve to an IClipObject stops the load with an
                // exception, leaving the children read so far in the list.
                if (!bFound)
                {
                    throw new Exception("Failed to create " + child.Name);
                }
            }
        }
    }
}
