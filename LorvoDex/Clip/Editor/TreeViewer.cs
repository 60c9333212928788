using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Xml;

namespace Lorvodex.Clip.Editor
{
    /// <summary>
    /// The clip's object tree: the clip at the root, its objects in Z order below it, and under
    /// each object its group members and its animations. Each node's Tag is the saved object (or
    /// the Animation), never the playing copy.
    /// </summary>
    public class TreeViewer : UserControl
    {
        private readonly TreeView tree = new TreeView();
        private readonly ImageList images = new ImageList();
        private ClipMaster master;

        /// <summary>
        /// Copy buffer shared by every editor: XML of one object with its animations, or of one
        /// animation.
        /// </summary>
        private static string clipboard;

        public event EventHandler<object> SelectionChanged;
        public event EventHandler<object> DeleteRequest;

        public TreeViewer()
        {
            tree.Dock = DockStyle.Fill;
            tree.HideSelection = false;
            tree.ImageList = images;
            tree.AfterSelect += (s, e) => SelectionChanged?.Invoke(this, e.Node != null ? e.Node.Tag : null);
            tree.KeyDown += Tree_KeyDown;
            tree.NodeMouseClick += (s, e) => { if (e.Button == MouseButtons.Right) tree.SelectedNode = e.Node; };
            Controls.Add(tree);
        }

        public object SelectedObject
        {
            get { return tree.SelectedNode != null ? tree.SelectedNode.Tag : null; }
        }

        public void InitTreeView(ClipMaster master)
        {
            this.master = master;
            BindTree();
        }

        /// <summary>
        /// Rebuilds the nodes from the clip and keeps the selection and the expanded nodes.
        /// </summary>
        public void BindTree()
        {
            if (master == null)
                return;

            object selected = SelectedObject;
            HashSet<object> expanded = new HashSet<object>(AllNodes(tree.Nodes).Where(n => n.IsExpanded && n.Tag != null).Select(n => n.Tag));

            tree.BeginUpdate();
            tree.Nodes.Clear();
            TreeNode root = NewNode("Clip (" + master.ScreenWidth + " x " + master.ScreenHeight + ", " + master.Duration + " ms)", master, null);
            tree.Nodes.Add(root);
            foreach (IClipObject obj in master.ClipManager.GetClips().OrderByDescending(o => o.ZOrder))
                root.Nodes.Add(ObjectNode(obj));
            root.Expand();
            foreach (TreeNode n in AllNodes(tree.Nodes).Where(n => expanded.Contains(n.Tag)))
                n.Expand();
            tree.EndUpdate();

            TreeNode sel = FindNode(selected);
            if (sel != null)
                tree.SelectedNode = sel;
        }

        private TreeNode ObjectNode(IClipObject obj)
        {
            TreeNode node = NewNode(obj.Name, obj, obj.GetIcon());
            ClipObjectGroup group = obj as ClipObjectGroup;
            if (group != null)
            {
                foreach (IClipObject child in group.Items)
                    node.Nodes.Add(ObjectNode(child));
            }
            foreach (Animation anim in master.GetChains().Where(a => a.ClipObjectName == obj.Name))
                node.Nodes.Add(NewNode(anim.ToString(), anim, anim.GetIcon()));
            return node;
        }

        private TreeNode NewNode(string text, object tag, Bitmap icon)
        {
            TreeNode node = new TreeNode(text) { Tag = tag };
            string key = tag.GetType().Name + (tag is Animation && ((Animation)tag).Transform != null ? "." + ((Animation)tag).Transform.GetType().Name : "");
            if (icon != null)
            {
                if (!images.Images.ContainsKey(key))
                    images.Images.Add(key, icon);
                node.ImageKey = key;
                node.SelectedImageKey = key;
            }
            return node;
        }

        private static IEnumerable<TreeNode> AllNodes(TreeNodeCollection nodes)
        {
            foreach (TreeNode n in nodes)
            {
                yield return n;
                foreach (TreeNode c in AllNodes(n.Nodes))
                    yield return c;
            }
        }

        /// <summary>
        /// Finds the node of an object. Clip objects also match by name, so the playing copy that
        /// the canvas hands over finds the node of its saved object.
        /// </summary>
        private TreeNode FindNode(object obj)
        {
            if (obj == null)
                return null;
            TreeNode node = AllNodes(tree.Nodes).FirstOrDefault(n => n.Tag == obj);
            if (node == null && obj is IClipObject)
                node = AllNodes(tree.Nodes).FirstOrDefault(n => n.Tag is IClipObject && ((IClipObject)n.Tag).Name == ((IClipObject)obj).Name);
            return node;
        }

        /// <summary>
        /// Shows an object or animation just added to the clip. Returns the Z order a new clip
        /// object takes: above every other object.
        /// </summary>
        public int Add(object obj)
        {
            int zOrder = 0;
            if (obj is IClipObject && master != null)
            {
                var others = master.ClipManager.GetClips().Where(o => o != obj).ToList();
                zOrder = others.Count > 0 ? others.Max(o => o.ZOrder) + 1 : 0;
                ((IClipObject)obj).ZOrder = zOrder;
            }
            BindTree();
            return zOrder;
        }

        public void SelectObject(object obj)
        {
            TreeNode node = FindNode(obj);
            if (node != null)
            {
                node.EnsureVisible();
                tree.SelectedNode = node;
            }
        }

        public void DeleteObject(object obj)
        {
            TreeNode node = FindNode(obj);
            if (node != null)
                node.Remove();
        }

        /// <summary>
        /// Copies a clip object (with its animations when includeAnimations is set) or an
        /// animation.
        /// </summary>
        public void CopyToClipboard(object obj, bool includeAnimations)
        {
            if (master == null)
                return;
            if (obj is Animation)
            {
                clipboard = "<ClipCopy><Animations>" + ((Animation)obj).toXml() + "</Animations></ClipCopy>";
            }
            else if (obj is IClipObject)
            {
                IClipObject clip = master.ClipManager.GetClip(((IClipObject)obj).Name) ?? (IClipObject)obj;
                string xml = "<ClipCopy><Clips>" + clip.toXml() + "</Clips><Animations>";
                if (includeAnimations)
                {
                    foreach (Animation a in master.GetAllChainsForObject(clip))
                        xml += a.toXml();
                }
                clipboard = xml + "</Animations></ClipCopy>";
            }
        }

        /// <summary>
        /// Pastes the copied object 10 units down and right, renamed where its name is taken, with
        /// its animations. A copied animation goes onto the selected object.
        /// </summary>
        public void PasteFromClipboard()
        {
            if (master == null || string.IsNullOrEmpty(clipboard))
                return;

            XmlDocument doc = new XmlDocument();
            doc.LoadXml(clipboard);
            XmlNode clips = doc.DocumentElement["Clips"];
            XmlNode animations = doc.DocumentElement["Animations"];

            Dictionary<string, string> names = new Dictionary<string, string>();
            object toSelect = null;
            string target = null;
            if (clips != null)
            {
                foreach (XmlNode child in clips.ChildNodes)
                {
                    Type type = Type.GetType("Lorvodex.Clip." + child.Name);
                    IClipObject obj = type != null ? Activator.CreateInstance(type) as IClipObject : null;
                    if (obj == null)
                        continue;
                    obj.InitialiseFromXml(child);
                    obj.X += 10;
                    obj.Y += 10;
                    names = master.ClipManager.AddClip(obj);
                    Add(obj);
                    toSelect = obj;
                }
            }
            else
            {
                IClipObject selected = SelectedObject as IClipObject;
                if (selected == null && SelectedObject is Animation)
                    selected = master.ClipManager.GetClip(((Animation)SelectedObject).ClipObjectName);
                if (selected == null)
                    return;
                target = selected.Name;
            }

            if (animations != null)
            {
                foreach (XmlNode child in animations.ChildNodes)
                {
                    if (child.Name != "Animation")
                        continue;
                    Animation anim = new Animation();
                    anim.InitialiseFromXml(child);
                    if (target != null)
                        anim.ClipObjectName = target;
                    else if (names.ContainsKey(anim.ClipObjectName))
                        anim.ClipObjectName = names[anim.ClipObjectName];
                    master.Add(anim);
                    if (toSelect == null)
                        toSelect = anim;
                }
            }

            master.SetMs(master.currentMs);
            BindTree();
            SelectObject(toSelect);
        }

        private void Tree_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete && SelectedObject != null)
                DeleteRequest?.Invoke(this, SelectedObject);
            else if (e.Control && e.KeyCode == Keys.C && SelectedObject != null)
                CopyToClipboard(SelectedObject, true);
            else if (e.Control && e.KeyCode == Keys.V)
                PasteFromClipboard();
        }
    }
}
