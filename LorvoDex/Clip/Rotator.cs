namespace Lorvodex.Clip
{
    using System;
    using System.ComponentModel;
    using System.Xml;

    /// <summary>The class for the Rotate Style</summary>
    [Serializable]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class Rotator : IPropertyTransform, ITransformation, ISerialiseXml
    {
        /// <summary>The rotation dispaly and internal states </summary>
        public enum ERotateAxis
        {
            NORMAL = 0,
            X = 1,
            Y = 2,
        }

        [NonSerializedAttribute()]
        private System.Drawing.SizeF origSize = System.Drawing.SizeF.Empty;

        /// <summary>
        /// Initializes a new instance of the <see cref="Rotator"/> class.
        /// </summary>
        /// <param name="rotations">The rotations<see cref="int"/></param>
        /// <param name="startAngle">The startAngle<see cref="int"/></param>
        public Rotator(int rotations, int startAngle)
        {
            this.NumberOfRotations = rotations;
            this.StartAngle = startAngle;
            this.rotateStyle = ERotateAxis.NORMAL;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Rotator"/> class.
        /// </summary>
        public Rotator()
        {
            this.NumberOfRotations = 1;
            this.StartAngle = 0;
            this.rotateStyle = ERotateAxis.NORMAL;
        }

        /// <summary>
        /// Gets or sets the NumberOfRotations
        /// </summary>
        [Category("Rotation"), Description("Specifies Number of rotations"), DisplayName("Number of Rotations")]
        public float NumberOfRotations { get; set; }

        [Category("Rotation"), Description("Specifies Start angle"), DisplayName("Start Angle")]
        public float StartAngle { get; set; }

        /// <summary>
        /// Gets or sets the rotation direction
        /// </summary>
        [Category("Rotation"), Description("Direction of Rotation"), DisplayName("Anti-Clockwise")]
        public bool AntiClockwise { get; set; }

        /// <summary>
        /// Gets or sets the Axis of Rotation
        /// </summary>
        [Category("Rotation"), Description("Axis of Rotation"), DisplayName("Rotation Axis")]
        public ERotateAxis rotateStyle { get; set; }
        /// <summary>
        /// Transform this rotation - normal or x or y
        /// </summary>
        /// <param name="obj">The obj<see cref="IClipObject"/></param>
        /// <param name="precentComplete">The precentComplete<see cref="float"/></param>
        /// <returns>The <see cref="bool"/></returns>
        public bool Transform(IClipObject obj, float precentComplete)
        {
            // Takes the object's size at the start; X and Y flips measure from it, since they
            // overwrite Width or Height on every call.
            if(precentComplete == 0 || this.origSize == System.Drawing.SizeF.Empty)
            {
                this.origSize = new System.Drawing.SizeF(obj.Width, obj.Height);
            }

            if (this.rotateStyle == ERotateAxis.NORMAL)
            {
                if (obj is IRotatable)
                {
                    var rotator = obj as IRotatable;
                    // Degrees turned per percent; 2 rotations give 7.2, so 50 percent is 360 past
                    // StartAngle.
                    var rotationAmount = this.NumberOfRotations * 360 / 100;
                    var newAngle = 0.0f;

                    // A negative count turns the other way: 360 is added before the modulo so the
                    // result stays positive for moderate values.
                    if (rotationAmount > 0)
                    {
                        newAngle = ((this.StartAngle + (rotationAmount * precentComplete)) % 360);
                    }
                    else
                    {
                        newAngle = ((this.StartAngle + 360 - (Math.Abs(rotationAmount) * precentComplete)) % 360);
                    }

                    if (this.AntiClockwise)
                    {
                        // Mirrors the angle, so anticlockwise flips whichever direction the sign
                        // gave.
                        newAngle = 360 - newAngle;
                    }

                    rotator.RotateAngle = newAngle;

                    return true;
                }
            }
            else if (this.rotateStyle == ERotateAxis.X)
            {
                // Each rotation covers 100 units of scaled percent; with 2 rotations, 75 percent
                // gives 150 % 100 = 50.
                var ratetedPercent = precentComplete * this.NumberOfRotations % 100;
                if (ratetedPercent < 50)
                {
                    // In the first half the height shrinks by twice the original over 50 units,
                    // reaching its negative (mirrored) at 50; the second half brings it back
                    // toward the original.
                    var amount = this.origSize.Height * 2 / 50 * ratetedPercent;
                    obj.Height = this.origSize.Height - amount;
                }
                else
                {
                    var amount = this.origSize.Height * 2 / 50 * (ratetedPercent - 50);
                    obj.Height = -this.origSize.Height + amount;
                }
            }
            else if (this.rotateStyle == ERotateAxis.Y)
            {
                var ratetedPercent = precentComplete * this.NumberOfRotations % 100;

                if (ratetedPercent < 50)
                {
                    var amount = this.origSize.Width * 2 / 50 * ratetedPercent;
                    obj.Width = this.origSize.Width - amount;
                }
                else
                {
                    var amount = this.origSize.Width * 2 / 50 * (ratetedPercent - 50);
                    obj.Width = -this.origSize.Width + amount;
                }
            }

            // Only the normal rotation on an IRotatable returns true; the flips change the size
            // but still return false.
            return false;

        }

        /// <summary>This function defines what name the user sees</summary>
        /// <returns>The <see cref="string"/>.</returns>
        public string DisplayName()
        {
            return "Rotate";
        }

        /// <summary>
        /// override To string function
        /// </summary>
        /// <returns>The <see cref="string"/></returns>
        public override string ToString()
        {
            return this.NumberOfRotations == 1 ? "Rotate Once" : "Rotate " + this.NumberOfRotations + " times";
        }

        #region ISerialiseXml Members
        /// <summary>
        /// The toXml
        /// </summary>
        /// <returns>The <see cref="string"/></returns>
        public virtual string toXml()
        {
            // Uses the shared property serialiser, unlike Movement, which writes its own
            // attributes.
            return SerialisationHelper.Serialise(this);
        }
        /// <summary>
        /// Initializes the from an XML
        /// </summary>
        /// <param name="node">The node<see cref="XmlNode"/></param>
        public void InitialiseFromXml(XmlNode node)
        {
            if (node.Name != GetType().Name)
            {
                throw new Exception("Invalid file format");
            }

            SerialisationHelper.SetPropertiesFromXml(this, node);
        }

        #endregion

        #region IResources Members

        public System.Drawing.Bitmap GetIcon()
        {
            return Icon;
        }

        public static System.Drawing.Bitmap Icon
        {
            get
            {
                return Lorvodex.Clip.Properties.Resources.rotate;
            }
        }

        #endregion
    }
}
