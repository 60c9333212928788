/*
 * Keeps two parallel sets of clip objects: `clips` holds the stored defaults, and `playingClips`
 * holds XML-cloned copies that get changed at run time. Adding a clip first makes its name, and
 * the names of any nested group items, unique, then stores the original and a clone of it. Lookups
 * match by name and search depth-first into `ClipObjectGroup` items, so names act as the link
 * between a playing copy and its default. Edits flow both ways: `PlayingClipEdited` copies chosen
 * properties from a playing copy to its default, and `RestoreDefaults`/`DefaultClipEdited` reload
 * a playing copy from its default's XML.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

namespace Lorvodex.Clip
{
    [Serializable]
    public class ClipManager
    {
        protected List<IClipObject> clips = new List<IClipObject>();
        protected List<IClipObject> playingClips = new List<IClipObject>();
        /// <summary>
        /// Not serialised, so it is null after deserialisation until the next `AddClip`;
        /// `EnsureUniqueNames` checks for null before using it.
        /// </summary>
        [NonSerialized]
        private HashSet<string> assignedNames;

        public IEnumerable<IClipObject> GetClips()
        {
            return clips.OfType<IClipObject>();
        }

        public IEnumerable<IClipObject> GetPlayingClips()
        {
            return playingClips.OfType<IClipObject>();
        }

        public IEnumerator<IClipObject> GetEnumerator()
        {
            return clips.OfType<IClipObject>().GetEnumerator();
        }

        public IClipObject GetPlayingClip(string name)
        {
            return SearchClips(playingClips, name);
        }

        public IClipObject GetClip(string name)
        {
            return SearchClips(clips, name);
        }

        /// <summary>
        /// Checks this level first and returns the first direct match; only then does it recurse
        /// into each group in list order, so a top-level clip wins over a nested clip with the same
        /// name. Returns null if nothing matches.
        /// </summary>
        private IClipObject SearchClips(IEnumerable<IClipObject> list, string name)
        {
            IClipObject c = list.Where(co => co.Name == name).FirstOrDefault();
            if (c == null)
            {
                var groups = list.Where(o => o is ClipObjectGroup).ToList();
                foreach (var group in groups)
                {
                    c = SearchClips(((ClipObjectGroup)group).Items, name);
                    if (c != null)
                        return c;
                }
            }

            return c;
        }

        /// <summary>
        /// Same search, but `parentGroup` is set to the group that directly holds the match.
        /// Example: if C sits inside group B, which sits inside A, the inner call returns B and the
        /// outer call keeps it. The result is null when the match is at this level or there is no
        /// match.
        /// </summary>
        private IClipObject SearchClips(IEnumerable<IClipObject> list, string name, out IClipObject parentGroup)
        {
            IClipObject c = list.Where(co => co.Name == name).FirstOrDefault();
            if (c == null)
            {
                var groups = list.Where(o => o is ClipObjectGroup).ToList();
                foreach (var group in groups)
                {
                    c = SearchClips(((ClipObjectGroup)group).Items, name, out parentGroup);
                    if (c != null)
                    {
                        if (parentGroup == null)
                            parentGroup = group;
                        return c;
                    }
                }
            }

            // Reached when the match is at this level, or when nothing matched anywhere.
            parentGroup = null;
            return c;
        }

        /// <summary>
        /// Falls back to top-level defaults only, not nested ones, and adds that same instance to
        /// `playingClips` rather than a clone.
        /// </summary>
        internal IClipObject GetPlayingObject(string clipObjectName)
        {
            IClipObject cu = SearchClips(playingClips, clipObjectName);
            if (cu == null)
            {
                cu = clips.Where(c => c.Name == clipObjectName).FirstOrDefault();
                if (cu != null)
                    playingClips.Add(cu);
            }

            return cu;
        }

        /// <summary>
        /// `X`/`Y` are treated as the centre, with inclusive bounds; X=10, Width=4 matches x from 8
        /// to 12. Only top-level playing clips are tested, and the highest `ZOrder` comes first.
        /// </summary>
        public List<IClipObject> GetPlayingClipAtLocation(float x, float y)
        {
            return playingClips.Where(co =>
                x >= co.X - (co.Width / 2) && x <= (co.X + (co.Width / 2)) &&
                y >= (co.Y - (co.Height / 2)) && y <= (co.Y + (co.Height / 2))).OrderByDescending(o => o.ZOrder).ToList();
        }

        /// <summary>
        /// Deep-copies by round-tripping through the object's own XML. `Activator.CreateInstance`
        /// needs a public parameterless constructor on the runtime type.
        /// </summary>
        public static IClipObject QuickClone(IClipObject orig)
        {
            IClipObject r = null;
            string xml = orig.toXml();
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(xml);
            XmlNode node = doc.DocumentElement;
            r = (IClipObject)Activator.CreateInstance(orig.GetType());
            ISerialiseXml ixml = r as ISerialiseXml;
            if (ixml != null)
                ixml.InitialiseFromXml(node);
            else
                SerialisationHelper.SetPropertiesFromXml(r, node);

            return r;
        }

        /// <summary>
        /// Returns a map from old name to new name for every renamed clip or nested item. Renaming
        /// happens before the clip is added, so the clip never clashes with itself, and the clone
        /// is made after renaming, so it carries the new name.
        /// </summary>
        public virtual Dictionary<string, string> AddClip(IClipObject clip)
        {
            Dictionary<string, string> changedNames = new Dictionary<string, string>();
            // A fresh set for each call tracks the names handed out during this call, so siblings
            // inside a group cannot be given the same name.
            assignedNames = new HashSet<string>();
            EnsureUniqueNames(clip, ref changedNames); // rename the clip if there is a clash
            clips.Add(clip);
            playingClips.Add(QuickClone(clip));
            return changedNames;
        }

        /// <summary>
        /// Unlike the other overload, no renaming is done; a negative index becomes 0, and the
        /// clone is appended to the end of `playingClips`.
        /// </summary>
        public virtual void AddClip(IClipObject clip, int index)
        {
            clips.Insert(index < 0 ? 0 : index, clip);
            playingClips.Add(QuickClone(clip));
        }

        /// <summary>
        /// Removes by name from both trees, each independently; a match inside a group is removed
        /// from its direct parent group rather than from the top-level list.
        /// </summary>
        public virtual void RemoveClip(IClipObject clip)
        {
            IClipObject parent;
            IClipObject playingParent;
            var playingClip = SearchClips(playingClips, clip.Name, out playingParent);
            var cu = SearchClips(clips, clip.Name, out parent);
            if (cu != null)
            {
                if (parent == null)
                    clips.Remove(cu);
                else
                {
                    if (parent is ClipObjectGroup group)
                        group.Remove(cu);
                }
            }

            if (playingClip != null)
            {
                if (playingParent == null)
                    playingClips.Remove(playingClip);
                else
                {
                    if (playingParent is ClipObjectGroup parentGroup)
                        parentGroup.Remove(playingClip);
                }
            }
        }

        internal void ClearAll()
        {
            playingClips.Clear();
            clips.Clear();
        }

        /// <summary>
        /// Does nothing for null or when no default has the same name; otherwise re-initialises the
        /// playing object in place from the default's XML, so references to it stay valid.
        /// </summary>
        public void RestoreDefaults(IClipObject playing)
        {
            if (playing == null)
                return;

            IClipObject original = SearchClips(clips, playing.Name);
            if (original == null)
                return;

            string xml = original.toXml();
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(xml);
            XmlNode node = doc.DocumentElement;
            playing.InitialiseFromXml(node);
        }

        /// <summary>
        /// An empty name starts from `DisplayName()` plus " 01", since the format " 00" adds a
        /// space and pads to two digits. Each clash moves the suffix on (" 02", " 03", …), and a
        /// named clip that clashes is renamed to `DisplayName()` plus " 02" onward. A name clashes
        /// if it is in `clips`, already used as a new name in this call, or already assigned in
        /// this call.
        /// </summary>
        private void EnsureUniqueNames(IClipObject clip, ref Dictionary<string, string> namechanges)
        {
            if (namechanges == null)
                namechanges = new Dictionary<string, string>();

            string name = "";
            int count = 1;
            if (string.IsNullOrEmpty(clip.Name))
            {
                name = clip.DisplayName() + count.ToString(" 00");
            }
            else
                name = clip.Name;

            while (SearchClips(clips, name) != null || namechanges.ContainsValue(name) ||
                (assignedNames != null && assignedNames.Contains(name)))
            {
                name = clip.DisplayName() + (++count).ToString(" 00");
            }
            if (assignedNames != null)
                assignedNames.Add(name);

            if (name != clip.Name)
            {
                // Only non-empty old names are recorded, and only the first rename of a given old
                // name is kept.
                if (!string.IsNullOrEmpty(clip.Name) && !namechanges.ContainsKey(clip.Name))
                    namechanges.Add(clip.Name, name);
                clip.Name = name;
            }

            // Group items are recursed with the same map and set, so nested names are unique
            // across the whole added tree.
            if (clip is ClipObjectGroup)
            {
                foreach (IClipObject item in ((ClipObjectGroup)clip).Items)
                {
                    EnsureUniqueNames(item, ref namechanges);
                }
            }
        }

        /// <summary>
        /// Resets every top-level playing clip to its stored default.
        /// </summary>
        internal void RestorePlayingClips()
        {
            foreach (var item in playingClips)
            {
                RestoreDefaults(item);
            }
        }

        /// <summary>
        /// Sorts each top-level group's items (one level deep) and then both top-level lists by
        /// ascending `ZOrder`; both lists are replaced with new `List` instances.
        /// </summary>
        public void Reorder()
        {
            foreach (var item in playingClips)
            {
                var group = item as ClipObjectGroup;
                if (group != null)
                {
                    group.Items = group.Items.OrderBy(o => o.ZOrder);
                }
            }

            foreach (var item in clips)
            {
                var group = item as ClipObjectGroup;
                if (group != null)
                {
                    group.Items = group.Items.OrderBy(o => o.ZOrder);
                }
            }

            clips = clips.OrderBy(o => o.ZOrder).ToList();
            playingClips = playingClips.OrderBy(o => o.ZOrder).ToList();
        }

        /// <summary>
        /// A kind of manipulation is allowed only while the playing copy still matches its
        /// top-level default within 2 units. Example: default X=100 and playing X=101.5 gives a
        /// difference of 1.5, so MOVE_OBJECT is set; playing X=103 would not set it. Returns NONE
        /// for null or when no top-level default has the name.
        /// </summary>
        public GrabPointInfo.EGrabPointType GetAllowedMovement(IClipObject playing)
        {
            GrabPointInfo.EGrabPointType t = GrabPointInfo.EGrabPointType.NONE;
            if (playing != null)
            {
                //First check if it has changed
                IClipObject original = clips.Where(c => c.Name == playing.Name).FirstOrDefault();
                if (original != null)
                {
                    float x = Math.Abs(original.X - playing.X);
                    float y = Math.Abs(original.Y - playing.Y);
                    float w = Math.Abs(original.Width - playing.Width);
                    float h = Math.Abs(original.Height - playing.Height);

                    if (x < 2 && y < 2)
                        t |= GrabPointInfo.EGrabPointType.MOVE_OBJECT;
                    if (w < 2 && h < 2)
                        t |= GrabPointInfo.EGrabPointType.DRAG_POINT;
                    // Rotation needs both objects to be `IRotatable`, and when it passes it grants
                    // ANGLE and ROTATE_CENTER together.
                    if (playing is IRotatable && original is IRotatable &&
                        Math.Abs(((IRotatable)original).RotateAngle - ((IRotatable)playing).RotateAngle) < 2)
                        t |= GrabPointInfo.EGrabPointType.ANGLE | GrabPointInfo.EGrabPointType.ROTATE_CENTER;
                }
            }


            return t;
        }

        /// <summary>
        /// Copies from the playing copy to its top-level default only the properties named by the
        /// flags in `type`; nothing happens if no default has the name.
        /// </summary>
        public void PlayingClipEdited(IClipObject playing, GrabPointInfo.EGrabPointType type)
        {
            IClipObject original = clips.Where(c => c.Name == playing.Name).FirstOrDefault();
            if (original != null)
            {
                if (type.HasFlag(GrabPointInfo.EGrabPointType.ANGLE))
                {
                    if (original is IRotatable && playing is IRotatable)
                    {
                        ((IRotatable)original).RotateAngle = ((IRotatable)playing).RotateAngle;
                    }
                }

                if (type.HasFlag(GrabPointInfo.EGrabPointType.ROTATE_CENTER))
                {
                    if (original is IRotationCenter && playing is IRotationCenter)
                    {
                        ((IRotationCenter)original).RotationCenter = ((IRotationCenter)playing).RotationCenter;
                    }
                }

                if (type.HasFlag(GrabPointInfo.EGrabPointType.DRAG_POINT))
                {
                    original.Width = playing.Width;
                    original.Height = playing.Height;
                    if (original is ICustomShape)
                    {
                        ((ICustomShape)original).ShapePoints = ((ICustomShape)playing).ShapePoints;
                    }
                }

                // ROTATE_CENTER also copies position, since moving the rotation centre is paired
                // with X/Y here.
                if (type.HasFlag(GrabPointInfo.EGrabPointType.MOVE_OBJECT) ||
                    type.HasFlag(GrabPointInfo.EGrabPointType.ROTATE_CENTER))
                {
                    original.X = playing.X;
                    original.Y = playing.Y;
                }
            }
        }



        /// <summary>
        /// Call this after a default has been edited: it finds the playing copy by name (searching
        /// nested items) and reloads it; if none is found, `RestoreDefaults` returns on null.
        /// </summary>
        public void DefaultClipEdited(IClipObject selectedObject)
        {
            if (selectedObject != null)
            {
                IClipObject playingObject = GetPlayingClip(selectedObject.Name);
                RestoreDefaults(playingObject);
            }
        }
    }
}
