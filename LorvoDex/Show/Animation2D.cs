/*
 * Wraps a 2D pixel animation manager in a show Animation block, so that the manager can be timed,
 * cloned and saved along with other blocks. The block's Duration is copied into the manager by the
 * two timing constructors and by every set of Duration. Assigning an Owner that is a PixelItem
 * also gives that item to the manager as its pixel grid. Saving nests the manager's own XML inside
 * an Animation2D element, and loading reads it back from a child named Animation. BuildEvents
 * builds nothing and only clears the modified and rebuild flags.
 */
using System;
using System.Xml;
using System.ComponentModel;
using LorvoDex.Generic;
using LorvoDex.Pixel2D;

namespace LorvoDex.Show
{
    [Serializable()]
    public class Animation2D : Animation
    {
        public override IGridDisplay Owner {
            get { return base.Owner; }
            set {
                base.Owner = value;
                // Only a PixelItem owner reaches the manager; any other owner leaves the manager's
                // current grid unchanged.
                if (value is PixelItem) animationManager.PixelGrid =  value as PixelItem;
            }
        }
   
        
        
        
        public Pixel2D.Animation2DManager animationManager = new Pixel2D.Animation2DManager();
        
        



        public Animation2D(IGridDisplay owner) : base(owner)
        {
            animationManager.Duration = Duration;
            animationManager.onPixelGridChange += new LorvoDex.Pixel2D.Animation2DManager.PixelGridChange(animationManager_onPixelGridChange);
        }

        void animationManager_onPixelGridChange(LorvoDex.Show.PixelItem pixelGrid)
        {
        }

        public Animation2D(IGridDisplay owner, int StartTime, int Duration) : base(owner, StartTime, Duration, null)
        {
            animationManager.Duration = Duration;
            animationManager.onPixelGridChange += new LorvoDex.Pixel2D.Animation2DManager.PixelGridChange(animationManager_onPixelGridChange);
            
        }
        /// <summary>
        /// Copies the clock speed directly, then fills the new manager by loading XML written from
        /// the original's manager, so the copy's contents come from parsed XML rather than from the
        /// original's objects.
        /// </summary>
        public Animation2D(Animation2D orig) : base(orig)
        {
            animationManager.ClockSpeed = orig.animationManager.ClockSpeed;
            animationManager.onPixelGridChange += new LorvoDex.Pixel2D.Animation2DManager.PixelGridChange(animationManager_onPixelGridChange);
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(orig.animationManager.toXml());
            // FirstChild is passed as the root, so this depends on the manager's XML starting with
            // its own element.
            animationManager.InitialiseFromXml(doc.FirstChild);
         }

        public override int Duration
        {
            get { return duration; }
            // Forwards each new value so the manager's duration follows the block's duration.
            set { duration = value; if (animationManager != null) animationManager.Duration = Duration; }
        }

        public override void BuildEvents(BackgroundWorker bg = null)
        {
            Modified=false;
            RebuildRequired=false;
        }

        public override string toXml()
        {
            string xml = "<Animation2D ";
            xml += this.GetXmlAttributes();
            xml += ">\r\n";

            if (animationManager != null)
                xml += animationManager.toXml();

            xml += "</Animation2D>\r\n";
            return xml;
            
        }
        public override string GetXmlAttributes()
        {
            string attrs = base.GetXmlAttributes(); ;
            return attrs;
            
        }
        public override void InitialiseFromXml(XmlNode node)
        {
            // Any other element name stops the load with a plain Exception before any attributes
            // are read.
            if (node.Name != "Animation2D") throw new Exception("Invalid file format - Animation_2D Expected");
            SetXmlAttributes(node);
            if (node.HasChildNodes)
            {
                for (XmlNode child = node.FirstChild; child != null; child = child.NextSibling)
                {
                    // Only children named Animation go to the manager; other children are skipped,
                    // and if several match, each is loaded in turn.
                    if (child.Name == "Animation")
                    {
                        animationManager.InitialiseFromXml(child);
                    }
                }
            }
            Modified = true;
        }

        public override void SetXmlAttributes(XmlNode node)
        {
            base.SetXmlAttributes(node);
            foreach (XmlAttribute attr in node.Attributes)
            {
                string name = attr.Name;
            }
            Modified = true;
        }

        public override string ToString()
        {
            return "2D Animation Block";
        }

        public override Animation Clone()
        {
            return new Animation2D(this);
        }

        /// <summary>
        /// Returns a fixed minimum of 5, whatever the manager holds.
        /// </summary>
        public override int GetMinDuration()
        {
            return 5;
        }

        /// <summary>
        /// Joins the animation names with commas and stops after the fourth, adding "..."; for
        /// example, five animations give "a, b, c, d...". Exactly four also end in "...", because
        /// the check runs after the name is added.
        /// </summary>
        public string GetDescription()
        {
            string s = "";
            int count = 0;
            foreach(Base2DAnimation a in animationManager.GetAnimationList())
            {
                s += ((s.Length>0)?", " : "") + a.ToString();
                if(count++ >= 3)
                {
                    s += "...";break;
                }
            }
            return "2D Animation " + Environment.NewLine+ "(Deprecated)"+Environment.NewLine + s;
        }
    }

    

}
