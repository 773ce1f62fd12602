// Stand-in for the Infragistics control library (Infragistics.Win.UltraWinTree): written from the program's calls only.
// UltraTree keeps a model of keyed nodes (hidden ones included) and mirrors the visible ones into a TreeView.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinTree
{
    /// <summary>
    /// UltraTree is a TreeView subclass here, whereas the library's tree is its own drawn control.
    /// Node state lives in UltraTreeNode, and TreeNodesCollection.Resync creates or removes
    /// TreeView nodes to match the visible ones, putting that work off while BeginUpdate is in
    /// effect. Only what TreeView can show appears on screen: one image per node, two-state check
    /// boxes and one highlighted node.
    /// </summary>
    public enum NodeConnectorStyle { Default, None, Dotted, Solid }
    public enum NodeStyle { Standard, CheckBox }
    public enum SelectType { None, Extended, SingleAutoDrag }
    public enum TipStyleCell { Hide }
    public enum UltraTreeDisplayStyle { WindowsVista }
    public enum UpdateMode { OnActiveNodeChange, OnCellChange }
    public enum NodePosition { Next, Previous }

    public class Override
    {
        internal Action Changed;
        NodeStyle nodeStyle;
        public Override() { NodeAppearance.Changed += (s, e) => Changed?.Invoke(); }
        public Appearance NodeAppearance { get; set; } = new Appearance();
        public NodeStyle NodeStyle { get => nodeStyle; set { nodeStyle = value; Changed?.Invoke(); } }
        public SelectType SelectionType { get; set; }
        public DefaultableBoolean ReserveImageSpace { get; set; }
    }

    public class UltraTreeColumnSettings
    {
        public TipStyleCell TipStyleCell { get; set; }
    }

    public class ImagesCollection : List<object>
    {
        internal Action Changed;
        public new void Add(object image) { base.Add(image); Changed?.Invoke(); }
        public new void Clear() { base.Clear(); Changed?.Invoke(); }
    }

    /// <summary>A keyed node; it shows in the tree's TreeView while it and its parents are visible.</summary>
    public class UltraTreeNode
    {
        string text; bool visible = true, expanded, enabled = true; CheckState checkedState;
        internal TreeNode View; internal UltraTree TreeInternal;
        public UltraTreeNode() : this(null, null) { }
        public UltraTreeNode(string key, string text)
        {
            Key = key; this.text = text;
            Nodes = new TreeNodesCollection(this);
            // A node's Override only restyles its colours and font here, and its NodeStyle changes
            // nothing. Check boxes follow the tree's Override for every node, unlike the library,
            // where a node's NodeStyle applies to that node.
            Override.Changed = Restyle; LeftImages.Changed = Restyle; RightImages.Changed = Restyle;
        }
        public string Key { get; private set; }
        public object Tag { get; set; }
        public TreeNodesCollection Nodes { get; }
        public UltraTreeNode Parent { get; internal set; }
        internal TreeNodesCollection Collection;
        public TreeNodesCollection ParentNodesCollection => Collection;
        public UltraTree Control => TreeInternal;
        public Override Override { get; } = new Override();
        public ImagesCollection LeftImages { get; } = new ImagesCollection();
        public ImagesCollection RightImages { get; } = new ImagesCollection();
        public int Index => Collection == null ? -1 : Collection.IndexOf(this);
        public int Level => Parent == null ? 0 : Parent.Level + 1;
        public bool IsRootLevelNode => Parent == null;
        public UltraTreeNode RootNode => Parent == null ? this : Parent.RootNode;
        public bool HasNodes => Nodes.Count > 0;
        public string FullPath => Parent == null ? Text : Parent.FullPath + (TreeInternal?.PathSeparator ?? "\\") + Text;
        public string Text { get => text; set { text = value; if (View != null) View.Text = value; } }
        public bool Enabled { get => enabled; set { enabled = value; Restyle(); } }
        public bool Visible
        {
            get => visible;
            set { if (visible == value) return; visible = value; Collection?.Resync(); }
        }
        public bool Expanded
        {
            get => expanded;
            set
            {
                if (expanded == value) return;
                expanded = value;
                if (View != null) { if (value) View.Expand(); else View.Collapse(); }
                else TreeInternal?.RaiseExpand(this, value);
            }
        }
        internal void SetExpandedFromView(bool v) => expanded = v;
        public bool Selected
        {
            get => TreeInternal != null && TreeInternal.SelectedNodes.Contains(this);
            set { if (TreeInternal == null) return; if (value) TreeInternal.SelectNode(this, true); else TreeInternal.SelectedNodes.Remove(this); }
        }
        public CheckState CheckedState
        {
            get => checkedState;
            set
            {
                if (checkedState == value) return;
                checkedState = value;
                // The TreeView box has only two states, so Indeterminate shows as an unchecked
                // box. The library can draw a third state with its tri-state node style.
                if (View != null && View.Checked != (value == CheckState.Checked)) View.Checked = value == CheckState.Checked;
                TreeInternal?.RaiseCheck(this);
            }
        }
        internal void SetCheckedFromView(bool on) { checkedState = on ? CheckState.Checked : CheckState.Unchecked; }
        public void BringIntoView() => View?.EnsureVisible();
        /// <summary>Shows the node's current text and appearance.</summary>
        public void Update() { if (View != null) View.Text = text ?? ""; Restyle(); }
        public void ExpandAll() { Expanded = true; foreach (var n in Nodes) n.ExpandAll(); }
        public void CollapseAll() { foreach (var n in Nodes) n.CollapseAll(); Expanded = false; }
        public bool IsAncestorOf(UltraTreeNode node) { for (var p = node?.Parent; p != null; p = p.Parent) if (p == this) return true; return false; }
        public void Remove() => Collection?.Remove(this);
        public void Reposition(TreeNodesCollection nodes) => Reposition(nodes, nodes.Count);
        public void Reposition(TreeNodesCollection nodes, int index)
        {
            var tree = TreeInternal;
            Collection?.Detach(this);
            nodes.Insert(Math.Min(index, nodes.Count), this);
            tree?.KeysAdd(this);
        }
        public void Reposition(UltraTreeNode node, NodePosition pos)
        {
            var target = node.Collection;
            if (target == null) return;
            Collection?.Detach(this);
            int i = target.IndexOf(node);
            target.Insert(pos == NodePosition.Next ? i + 1 : i, this);
        }
        internal void Restyle()
        {
            if (View == null) return;
            var a = Override.NodeAppearance;
            View.ForeColor = !enabled ? SystemColors.GrayText : a.ForeColor;
            View.BackColor = a.BackColor;
            View.NodeFont = a.FontData.IsDefault || TreeInternal == null ? null : a.FontData.ToFont(TreeInternal.Font);
            // Only the last left image is shown, and right images are never drawn, whereas the
            // library shows every left and right image of a node.
            View.ImageKey = TreeInternal?.ImageKeyFor(LeftImages.Count > 0 ? LeftImages[LeftImages.Count - 1] : null);
            View.SelectedImageKey = View.ImageKey;
        }
        public override string ToString() => Text;
    }

    /// <summary>Child nodes of a node (or the root nodes of a tree).</summary>
    public class TreeNodesCollection : IEnumerable<UltraTreeNode>
    {
        readonly List<UltraTreeNode> list = new List<UltraTreeNode>();
        internal UltraTreeNode Owner; internal UltraTree Tree;
        internal TreeNodesCollection(UltraTreeNode owner) { Owner = owner; }
        internal TreeNodesCollection(UltraTree tree) { Tree = tree; }
        UltraTree TreeOf => Tree ?? Owner?.TreeInternal;
        public int Count => list.Count;
        public UltraTreeNode this[int i] => list[i];
        public UltraTreeNode Add(string key) => Add(key, key);
        public UltraTreeNode Add(string key, string text) => Add(new UltraTreeNode(key, text));
        public UltraTreeNode Add(UltraTreeNode node) { Insert(list.Count, node); return node; }
        internal int IndexOf(UltraTreeNode n) => list.IndexOf(n);
        internal void Insert(int index, UltraTreeNode node)
        {
            if (node.Collection != null) node.Collection.Detach(node);
            node.Collection = this; node.Parent = Owner;
            list.Insert(index, node);
            var t = TreeOf;
            if (t != null) { t.Attach(node); Resync(); }
        }
        internal void Remove(UltraTreeNode node)
        {
            if (!list.Contains(node)) return;
            Detach(node); TreeOf?.KeysRemove(node);
        }
        public void Clear() { foreach (var n in list.ToArray()) Remove(n); }
        internal void Detach(UltraTreeNode node)
        {
            list.Remove(node);
            node.View?.Remove(); node.View = null;
            node.Collection = null; node.Parent = null;
            Resync();
        }
        /// <summary>Brings the TreeView children of the owner in line with the visible nodes.</summary>
        internal void Resync()
        {
            var t = TreeOf;
            if (t == null || t.Updating) return;
            TreeNodeCollection views;
            if (Owner == null) views = t.ViewNodes;
            else if (Owner.View != null) views = Owner.View.Nodes;
            else return;
            int vi = 0;
            foreach (var n in list)
            {
                if (!n.Visible) { if (n.View != null) { n.View.Remove(); n.View = null; } continue; }
                if (n.View == null) t.CreateView(n);
                if (vi >= views.Count || views[vi] != n.View) { n.View.Remove(); views.Insert(vi, n.View); }
                vi++;
            }
            while (views.Count > vi) views.RemoveAt(vi);
        }
        public NodeEnumerator GetEnumerator() => new NodeEnumerator(list);
        IEnumerator<UltraTreeNode> IEnumerable<UltraTreeNode>.GetEnumerator() => list.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => list.GetEnumerator();
    }

    public class NodeEnumerator : IEnumerator<UltraTreeNode>
    {
        readonly List<UltraTreeNode> list; int i = -1;
        internal NodeEnumerator(List<UltraTreeNode> l) { list = l.ToList(); }
        public UltraTreeNode Current => list[i];
        object IEnumerator.Current => Current;
        public bool MoveNext() => ++i < list.Count;
        public void Reset() => i = -1;
        public void Dispose() { }
    }

    public class SelectedNodesCollection : IEnumerable<UltraTreeNode>
    {
        readonly List<UltraTreeNode> list = new List<UltraTreeNode>();
        internal UltraTree Tree;
        public int Count => list.Count;
        public UltraTreeNode this[int i] => list[i];
        internal bool Contains(UltraTreeNode n) => list.Contains(n);
        internal void Add(UltraTreeNode n) { if (!list.Contains(n)) list.Add(n); }
        internal void Remove(UltraTreeNode n) => list.Remove(n);
        public void Clear() => list.Clear();
        public UltraTreeNode GetItem(int i) => list[i];
        public IEnumerator<UltraTreeNode> GetEnumerator() => list.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => list.GetEnumerator();
        internal SelectedNodesCollection Copy() { var c = new SelectedNodesCollection(); c.list.AddRange(list); return c; }
    }

    public class NodeEventArgs : EventArgs
    {
        public NodeEventArgs(UltraTreeNode node) { TreeNode = node; }
        public UltraTreeNode TreeNode { get; }
    }
    public delegate void AfterNodeChangedEventHandler(object sender, NodeEventArgs e);
    public class SelectEventArgs : EventArgs
    {
        public SelectEventArgs(SelectedNodesCollection n) { NewSelections = n; }
        public SelectedNodesCollection NewSelections { get; }
    }
    public delegate void AfterNodeSelectEventHandler(object sender, SelectEventArgs e);
    public class BeforeSelectEventArgs : CancelEventArgs
    {
        public BeforeSelectEventArgs(SelectedNodesCollection n) { NewSelections = n; }
        public SelectedNodesCollection NewSelections { get; }
    }
    public delegate void BeforeNodeSelectEventHandler(object sender, BeforeSelectEventArgs e);

    /// <summary>The tree: a TreeView over a model of keyed nodes.</summary>
    public class UltraTree : TreeView, ISupportInitialize
    {
        readonly Dictionary<string, UltraTreeNode> keys = new Dictionary<string, UltraTreeNode>();
        readonly Dictionary<object, string> imageKeys = new Dictionary<object, string>();
        int updating; bool syncing;

        public UltraTree()
        {
            Nodes = new TreeNodesCollection(this);
            SelectedNodes = new SelectedNodesCollection { Tree = this };
            Override = new Override();
            HideSelection = false;
            ImageList = new ImageList { ColorDepth = ColorDepth.Depth32Bit, ImageSize = new Size(16, 16) };
            base.BeforeSelect += (s, e) =>
            {
                if (syncing || !(e.Node?.Tag is UltraTreeNode n)) return;
                var sel = new SelectedNodesCollection(); sel.Add(n);
                var a = new BeforeSelectEventArgs(sel); BeforeSelect?.Invoke(this, a); e.Cancel = a.Cancel;
            };
            base.AfterSelect += (s, e) => { if (!syncing && e.Node?.Tag is UltraTreeNode n) SelectNode(n, false); };
            base.AfterExpand += (s, e) => { if (e.Node?.Tag is UltraTreeNode n) { n.SetExpandedFromView(true); if (!syncing) AfterExpand?.Invoke(this, new NodeEventArgs(n)); } };
            base.AfterCollapse += (s, e) => { if (e.Node?.Tag is UltraTreeNode n) { n.SetExpandedFromView(false); if (!syncing) AfterCollapse?.Invoke(this, new NodeEventArgs(n)); } };
            base.AfterCheck += (s, e) => { if (e.Node?.Tag is UltraTreeNode n && n.CheckedState != (e.Node.Checked ? CheckState.Checked : CheckState.Unchecked)) { n.SetCheckedFromView(e.Node.Checked); AfterCheck?.Invoke(this, new NodeEventArgs(n)); } };
            ItemDrag += (s, e) => SelectionDragStart?.Invoke(this, EventArgs.Empty);
            NodeMouseClick += (s, e) => { if (e.Button == MouseButtons.Right && e.Node?.Tag is UltraTreeNode n) SelectedNode = e.Node; };
            // a node is active on mouse down (before the click the program handles), not only on mouse up
            MouseDown += (s, e) =>
            {
                var hit = HitTest(e.Location);
                if (e.Button == MouseButtons.Left && hit.Node?.Tag is UltraTreeNode && (hit.Location == TreeViewHitTestLocations.Label || hit.Location == TreeViewHitTestLocations.Image)) SelectedNode = hit.Node;
            };
        }

        public new TreeNodesCollection Nodes { get; }
        internal TreeNodeCollection ViewNodes => base.Nodes;
        public SelectedNodesCollection SelectedNodes { get; }
        public Override Override { get => ovr; set { ovr = value ?? new Override(); ovr.Changed = OverrideChanged; OverrideChanged(); } }
        Override ovr;
        /// <summary>
        /// Check boxes are turned on or off for the whole TreeView at once.
        /// </summary>
        void OverrideChanged() => CheckBoxes = ovr.NodeStyle == NodeStyle.CheckBox;
        public UltraTreeColumnSettings ColumnSettings { get; } = new UltraTreeColumnSettings();
        public new UIElementBorderStyle BorderStyle { get; set; }
        public UltraTreeDisplayStyle DisplayStyle { get; set; }
        public DefaultableBoolean DrawsFocusRect { get; set; }
        public Color ImageTransparentColor { get; set; }
        public Color NodeConnectorColor { get; set; }
        /// <summary>
        /// Default, Dotted and Solid all just turn lines on, so reading the style back gives Solid
        /// or None rather than the value that was set, as the library would return.
        /// </summary>
        public NodeConnectorStyle NodeConnectorStyle { get => ShowLines ? NodeConnectorStyle.Solid : NodeConnectorStyle.None; set => ShowLines = value != NodeConnectorStyle.None; }
        /// <summary>
        /// Once any image is in the list, a new size is ignored here, and a zero width is always
        /// ignored. The library applies the size it is given.
        /// </summary>
        public Size LeftImagesSize { get => ImageList.ImageSize; set { if (ImageList.Images.Count == 0 && value.Width > 0) ImageList.ImageSize = value; } }
        public Size RightImagesSize { get; set; }
        public UpdateMode UpdateMode { get; set; }
        public DefaultableBoolean UseFlatMode { get; set; }
        public DefaultableBoolean UseOsThemes { get; set; }
        public UltraTreeNode TopNode => base.TopNode?.Tag as UltraTreeNode;
        public UltraTreeNode ActiveNode
        {
            get => SelectedNodes.Count > 0 ? SelectedNodes[SelectedNodes.Count - 1] : null;
            set { if (value == null) { SelectedNodes.Clear(); syncing = true; try { SelectedNode = null; } finally { syncing = false; } } else SelectNode(value, true); }
        }

        public new event AfterNodeSelectEventHandler AfterSelect;
        public new event BeforeNodeSelectEventHandler BeforeSelect;
        public new event AfterNodeChangedEventHandler AfterExpand;
        public new event AfterNodeChangedEventHandler AfterCollapse;
        public new event AfterNodeChangedEventHandler AfterCheck;
        public event EventHandler SelectionDragStart;
        public event UIElementEventHandler MouseEnterElement;
        public event UIElementEventHandler MouseLeaveElement;
        public void BeginInit() { }
        public void EndInit() { }

        public UltraTreeNode GetNodeByKey(string key) => key != null && keys.TryGetValue(key, out var n) ? n : null;
        public UltraTreeNode GetNodeFromPoint(Point p) => GetNodeAt(p)?.Tag as UltraTreeNode;
        public new void BeginUpdate() { updating++; base.BeginUpdate(); }
        public new void EndUpdate()
        {
            if (updating == 0) return;
            if (--updating == 0) ResyncAll(Nodes);
            base.EndUpdate();
        }
        internal bool Updating => updating > 0;
        void ResyncAll(TreeNodesCollection c) { c.Resync(); foreach (var n in c) if (n.View != null) ResyncAll(n.Nodes); }
        public new void ExpandAll() { foreach (var n in Nodes) n.ExpandAll(); }
        public new void CollapseAll() { foreach (var n in Nodes) n.CollapseAll(); }

        /// <summary>Registers a node (and its children) with this tree: keys are unique in a tree.</summary>
        internal void Attach(UltraTreeNode n)
        {
            if (n.TreeInternal != this) KeysAdd(n);
        }
        internal void KeysAdd(UltraTreeNode n)
        {
            n.TreeInternal = this;
            if (n.Key != null)
            {
                if (keys.TryGetValue(n.Key, out var other) && other != n) throw new ArgumentException("Key already exists: " + n.Key);
                keys[n.Key] = n;
            }
            foreach (var c in n.Nodes) KeysAdd(c);
        }
        internal void KeysRemove(UltraTreeNode n)
        {
            if (n.Key != null && keys.TryGetValue(n.Key, out var k) && k == n) keys.Remove(n.Key);
            SelectedNodes.Remove(n);
            n.TreeInternal = null;
            foreach (var c in n.Nodes) KeysRemove(c);
        }
        internal void CreateView(UltraTreeNode n)
        {
            n.View = new TreeNode(n.Text ?? "") { Tag = n, Checked = n.CheckedState == CheckState.Checked };
            n.Restyle();
            n.Nodes.Resync();
            if (n.Expanded) { syncing = true; try { n.View.Expand(); } finally { syncing = false; } }
        }
        internal string ImageKeyFor(object image)
        {
            if (!(image is Image img)) return null;
            if (!imageKeys.TryGetValue(img, out var k)) { k = "i" + imageKeys.Count; imageKeys[img] = k; ImageList.Images.Add(k, img); }
            return k;
        }
        internal void SelectNode(UltraTreeNode n, bool fromCode)
        {
            var sel = new SelectedNodesCollection(); sel.Add(n);
            if (fromCode)
            {
                var b = new BeforeSelectEventArgs(sel); BeforeSelect?.Invoke(this, b); if (b.Cancel) return;
            }
            // With Extended selection and Ctrl held, several nodes stay in SelectedNodes. Only the
            // TreeView's single SelectedNode is highlighted, though, unlike the library, which
            // highlights every selected node.
            if (Override.SelectionType != SelectType.Extended || (ModifierKeys & Keys.Control) == 0) SelectedNodes.Clear();
            SelectedNodes.Add(n);
            for (var p = n.Parent; p != null && fromCode; p = p.Parent) p.Expanded = true;
            if (n.View != null && SelectedNode != n.View) { syncing = true; try { SelectedNode = n.View; } finally { syncing = false; } }
            AfterSelect?.Invoke(this, new SelectEventArgs(SelectedNodes.Copy()));
        }
        internal void RaiseExpand(UltraTreeNode n, bool expanded) => (expanded ? AfterExpand : AfterCollapse)?.Invoke(this, new NodeEventArgs(n));
        internal void RaiseCheck(UltraTreeNode n) => AfterCheck?.Invoke(this, new NodeEventArgs(n));

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            var n = GetNodeAt(e.Location);
            if (n == hover) return;
            // Leaving and entering pass a bare element with no parent. On entering it carries only
            // the node's bounds, not the specific element under the mouse that the library
            // reports.
            if (hover != null) MouseLeaveElement?.Invoke(this, new UIElementEventArgs(new UIElement(null)));
            hover = n;
            if (n != null) MouseEnterElement?.Invoke(this, new UIElementEventArgs(new UIElement(null) { Rect = n.Bounds }));
        }
        TreeNode hover;

        /// <summary>Writes the nodes (key, text, simple tags, state, images) so another tree can load a copy.</summary>
        public void SaveAsBinary(Stream stream)
        {
            var w = new BinaryWriter(stream);
            void Save(TreeNodesCollection c)
            {
                w.Write(c.Count);
                foreach (var n in c)
                {
                    w.Write(n.Key ?? ""); w.Write(n.Text ?? ""); w.Write(n.Visible); w.Write(n.Expanded); w.Write(n.Enabled);
                    // Only enum tags and IConvertible tags are written. Any other tag is saved
                    // with an empty type code and loads back as no tag.
                    w.Write(n.Tag is Enum ? "E" + n.Tag.GetType().AssemblyQualifiedName : n.Tag is IConvertible cv ? Type.GetTypeCode(cv.GetType()).ToString() : ""); w.Write(n.Tag is IConvertible ? Convert.ToString(n.Tag, System.Globalization.CultureInfo.InvariantCulture) : "");
                    var a = n.Override.NodeAppearance; w.Write(a.ForeColor.ToArgb()); w.Write(a.BackColor.ToArgb()); w.Write((int)a.FontData.Bold); w.Write((int)a.FontData.Italic);
                    SaveImages(n.LeftImages); SaveImages(n.RightImages);
                    Save(n.Nodes);
                }
            }
            void SaveImages(ImagesCollection imgs)
            {
                var list = imgs.OfType<Image>().ToList(); w.Write(list.Count);
                foreach (var i in list) { using (var m = new MemoryStream()) { i.Save(m, System.Drawing.Imaging.ImageFormat.Png); w.Write((int)m.Length); w.Write(m.ToArray()); } }
            }
            Save(Nodes); w.Flush();
        }
        public void LoadFromBinary(Stream stream)
        {
            var r = new BinaryReader(stream);
            BeginUpdate();
            try
            {
                Nodes.Clear();
                void Load(TreeNodesCollection c)
                {
                    int count = r.ReadInt32();
                    for (int i = 0; i < count; i++)
                    {
                        var n = new UltraTreeNode(NullIfEmpty(r.ReadString()), r.ReadString());
                        bool vis = r.ReadBoolean(), exp = r.ReadBoolean(); n.Enabled = r.ReadBoolean();
                        string tc = r.ReadString(), tv = r.ReadString();
                        if (tc.StartsWith("E")) n.Tag = Enum.Parse(Type.GetType(tc.Substring(1)), tv);
                        else if (tc.Length > 0) n.Tag = Convert.ChangeType(tv, (TypeCode)Enum.Parse(typeof(TypeCode), tc), System.Globalization.CultureInfo.InvariantCulture);
                        var a = n.Override.NodeAppearance; int fc = r.ReadInt32(), bc = r.ReadInt32();
                        if (fc != 0) a.ForeColor = Color.FromArgb(fc); if (bc != 0) a.BackColor = Color.FromArgb(bc);
                        a.FontData.Bold = (DefaultableBoolean)r.ReadInt32(); a.FontData.Italic = (DefaultableBoolean)r.ReadInt32();
                        LoadImages(n.LeftImages); LoadImages(n.RightImages);
                        n.Visible = vis; n.Expanded = exp;
                        c.Add(n);
                        Load(n.Nodes);
                    }
                }
                void LoadImages(ImagesCollection imgs)
                {
                    int k = r.ReadInt32();
                    for (int i = 0; i < k; i++) { int len = r.ReadInt32(); imgs.Add(Image.FromStream(new MemoryStream(r.ReadBytes(len)))); }
                }
                Load(Nodes);
            }
            finally { EndUpdate(); }
        }
        static string NullIfEmpty(string s) => s.Length == 0 ? null : s;
    }
}
