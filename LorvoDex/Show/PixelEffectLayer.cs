/*
 * Holds a named row of pixel effects for a grid and saves it to and loads it from XML. Add and
 * Remove change the effect list, mark the layer modified and, when the parent grid is an
 * Animation, flag it for a rebuild. Add keeps effects ordered by start time, which the time-range
 * lookups rely on for "first" results. The copy constructor and Clone build a layer from clones of
 * another layer's effects.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Windows.Forms;
using LorvoDex.Generic;
using LorvoDex.Show.PixelEffects;

namespace LorvoDex.Show
{
    [Serializable]
    public class PixelEffectLayer : IGridRow
    {
        public event ObjectDeletedHandler OnObjectRemoved;

        public string Name { get; set; }

        [field: NonSerialized]
        public event NameChangingHandler NameChanging;

        /// <summary>
        /// Starts true, so a newly built layer counts as unsaved; the field is not serialized.
        /// </summary>
        [NonSerialized]
        private bool _modified = true;
        public bool Modified
        {
            get
            {
                return _modified;
            }
            set
            {
                _modified = value;
            }
        }

        /// <summary>
        /// Not serialized and not copied by the copy constructor, so a deserialized or cloned layer
        /// has no parent until one is assigned.
        /// </summary>
        [NonSerialized]
        private IGridDisplay _parentGrid;
        public IGridDisplay ParentGrid
        {
            get
            {
                return _parentGrid;
            }
            set
            {
                _parentGrid = value;
            }
        }

        public List<IPlayPixelEffect> effects = new List<IPlayPixelEffect>();

        /// <summary>
        /// Constructor
        /// </summary>
        public PixelEffectLayer()
        {
        }

        /// <summary>
        /// Effects whose Clone returns null are dropped; each kept copy is reparented to the new
        /// layer.
        /// </summary>
        public PixelEffectLayer(PixelEffectLayer orig)
        {
            Name = orig.Name;
            foreach (IPlayPixelEffect evt in orig.effects)
            {
                IPlayPixelEffect dupe = evt.Clone();
                if (dupe != null)
                {
                    dupe.ParentRow = this;
                    effects.Add(dupe);
                }
            }

        }

        public void Add(IGridObject obj)
        {
            try
            {
                // Objects that are not pixel effects are ignored, and any exception is swallowed,
                // so Add never throws.
                if (obj is IPlayPixelEffect)
                {
                    effects.Add(obj as IPlayPixelEffect);

                    // OrderBy is stable, so effects with equal start times stay in insertion
                    // order: adding one at 100 to [0, 200] gives [0, 100, 200].
                    effects = effects.OrderBy(x => (x as IPlayPixelEffect).StartTime).ToList();

                    Modified = true;
                    if (ParentGrid is Animation)
                        (ParentGrid as Animation).RebuildRequired = true;
                }
            }
            catch
            {

            }
        }

        public void Remove(IGridObject obj)
        {
            if (obj is IPlayPixelEffect)
            {
                effects.Remove((obj as IPlayPixelEffect));

                Modified = true;
                if (ParentGrid is Animation)
                    (ParentGrid as Animation).RebuildRequired = true;
            }
        }

        public List<IGridObject> GetObjects()
        {
            return effects.ConvertAll(x => x as IGridObject);
        }

        /// <summary>
        /// Returns effects whose span [StartTime, StartTime + Duration) overlaps the query; an
        /// effect at 100 lasting 50 matches 149–200 but not 150–200. Both flags are ignored.
        /// </summary>
        public List<IGridObject> GetObjectsAt(float startMs, float endMs, bool includeSystemGenerated, bool includeNestedObjects)
        {
            return effects.Where(e => e.StartTime < endMs &&
                            (e.StartTime + e.Duration) > startMs).ToList().ConvertAll(o => (IGridObject)o);
        }


        /// <summary>
        /// Same overlap test; returns the first match in list order, which is the earliest start
        /// after Add's sorting.
        /// </summary>
        public IGridObject GetObjectAt(float startMs, float endMs)
        {
            return effects.Where(e => e.StartTime < endMs &&
                (e.StartTime + e.Duration) > startMs).FirstOrDefault() as IGridObject;
        }

        /// <summary>
        /// Save to an Xml string
        /// </summary>
        public string toXml()
        {

            string str = "<Layer Name=\"" + System.Security.SecurityElement.Escape(Name) + "\" >\r\n";

            foreach (IPlayPixelEffect effect in effects)
            {
                str += effect.toXml();
            }

            str += "</Layer>\r\n";
            return str;
        }

        /// <summary>
        /// Load from an Xml node
        /// </summary>
        /// <param name="node"></param>
        public void InitialiseFromXml(XmlNode node)
        {
            // The list is cleared before the node name is checked, so a wrong node leaves the
            // layer empty.
            effects.Clear();
            if (node.Name != "Layer")
                throw new Exception("Invalid file format - Layer Expected");

            // "Layer" is the name kept when no Name attribute is present.
            Name = "Layer";
            foreach (XmlNode child in node.Attributes)
            {
                switch (child.Name)
                {
                    case "Name":
                        Name = child.Value;
                        break;

                    default:
                        break;
                }
            }

            // Add new style events
            foreach (XmlNode child in node.ChildNodes)
            {
                // parse it and init from the XML

                IPlayPixelEffect effect = PixelUtilities.PixelEffectFactory(child.Name, this, -1, -1);
                // Children for which the factory returns null are skipped; loaded effects are
                // appended in document order without re-sorting.
                if (effect != null)
                {
                    effect.InitialiseFromXml(child);
                    effects.Add(effect);
                }
            }
        }

        public PixelEffectLayer Clone()
        {
            return new PixelEffectLayer(this);
        }
    }
}
