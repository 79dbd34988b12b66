// Stand-in for DevComponents DotNetBar's AdvTree, written from the project's callers: a tree of
// Node objects shown through a System.Windows.Forms.TreeView (each Node keeps its TreeNode).
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace DevComponents.AdvTree
{
    public enum eTreeAction { Code }
    public enum eNodeExpandVisibility { Auto, Visible, Hidden }

    public delegate void AdvTreeNodeCancelEventHandler(object sender, AdvTreeNodeCancelEventArgs e);
    public class AdvTreeNodeCancelEventArgs : CancelEventArgs { }

    /// <summary>Mouse data of a node click; X and Y are client coordinates of the tree.</summary>
    public class TreeNodeMouseEventArgs : MouseEventArgs
    {
        public TreeNodeMouseEventArgs(MouseEventArgs e) : base(e.Button, e.Clicks, e.X, e.Y, e.Delta) { }
    }

    public class NodeConnector { }

    /// <summary>
    /// A click (left or right) on an enabled node selects it and raises its NodeClick; code selects
    /// with Node.SetSelectedCell, which raises nothing. Disabled or hidden-expander nodes can't be
    /// selected or expanded by the user.
    /// </summary>
    public class AdvTree : Control
    {
        readonly TreeView view = new TreeView { Dock = DockStyle.Fill, HideSelection = false, ImageList = new ImageList { ColorDepth = ColorDepth.Depth32Bit } };
        bool byCode;

        public AdvTree()
        {
            Nodes = new NodeCollection(null, this);
            view.ImageList.Images.Add(new Bitmap(16, 16));
            Controls.Add(view);
            view.BeforeSelect += (s, e) => e.Cancel = !byCode && !((Node)e.Node.Tag).Enabled;
            view.BeforeExpand += (s, e) =>
            {
                Node n = (Node)e.Node.Tag;
                AdvTreeNodeCancelEventArgs a = new AdvTreeNodeCancelEventArgs { Cancel = !byCode && (!n.Enabled || n.ExpandVisibility == eNodeExpandVisibility.Hidden) };
                if (!a.Cancel) BeforeExpand?.Invoke(this, a);
                e.Cancel = a.Cancel;
            };
            view.NodeMouseClick += (s, e) =>
            {
                Node n = (Node)e.Node.Tag;
                if (!n.Enabled || view.HitTest(e.Location).Location == TreeViewHitTestLocations.PlusMinus) return;
                Select(n);
                n.OnNodeClick(new TreeNodeMouseEventArgs(e));
            };
        }

        public NodeCollection Nodes { get; }
        public Node SelectedNode => view.SelectedNode?.Tag as Node;
        public event AdvTreeNodeCancelEventHandler BeforeExpand;

        internal TreeNodeCollection TreeNodes => view.Nodes;

        internal void ByCode(Action action)
        {
            byCode = true;
            try { action(); }
            finally { byCode = false; }
        }

        internal void Select(Node n) => ByCode(() => view.SelectedNode = n.TreeNode);

        internal string ImageKey(Image image)
        {
            if (image == null) return "";
            string key = RuntimeHelpers.GetHashCode(image).ToString();
            if (!view.ImageList.Images.ContainsKey(key)) view.ImageList.Images.Add(key, image);
            return key;
        }
    }

    public class Node
    {
        internal readonly TreeNode TreeNode = new TreeNode();
        internal AdvTree Tree;
        Image image;
        bool enabled = true;
        ElementStyle style;

        public Node()
        {
            TreeNode.Tag = this;
            Nodes = new NodeCollection(this, null);
            Cells = new CellCollection { new Cell(this) };
        }

        public string Text { get => TreeNode.Text; set => TreeNode.Text = value; }
        public string Name { get => TreeNode.Name; set => TreeNode.Name = value; }
        public object Tag { get; set; }
        public NodeCollection Nodes { get; }
        public CellCollection Cells { get; }
        public Node Parent { get; internal set; }
        public bool HasChildNodes => Nodes.Count > 0;
        /// <summary>
        /// In this stub DragDropEnabled is only stored and nothing reads it, so no node can be
        /// dragged, whereas DotNetBar's AdvTree lets the user drag nodes that allow it.
        /// </summary>
        public bool DragDropEnabled { get; set; }
        public eNodeExpandVisibility ExpandVisibility { get; set; }
        public event EventHandler NodeClick;

        internal AdvTree TreeControl => Parent != null ? Parent.TreeControl : Tree;
        NodeCollection Siblings => Parent != null ? Parent.Nodes : Tree?.Nodes;

        public Node NextNode
        {
            get
            {
                NodeCollection s = Siblings;
                int i = s == null ? -1 : s.IndexOf(this);
                return i >= 0 && i + 1 < s.Count ? s[i + 1] : null;
            }
        }

        public void Remove() => Siblings?.Remove(this);

        public Image Image
        {
            get => image;
            set { image = value; ShowImages(); }
        }

        public bool Enabled
        {
            get => enabled;
            set { enabled = value; TreeNode.ForeColor = value ? Color.Empty : SystemColors.GrayText; }
        }

        /// <summary>Only the back colour is shown.</summary>
        public ElementStyle Style
        {
            get => style;
            set { style = value; TreeNode.BackColor = value?.BackColor ?? Color.Empty; }
        }

        public bool Expanded
        {
            get => TreeNode.IsExpanded;
            set
            {
                Action a = () => { if (value) TreeNode.Expand(); else TreeNode.Collapse(); };
                if (TreeControl == null) a(); else TreeControl.ByCode(a);
            }
        }

        public void Expand(eTreeAction action) => Expanded = true;

        /// <summary>Selects the cell's node without raising NodeClick.</summary>
        public void SetSelectedCell(Cell cell, eTreeAction action) => cell.Parent.TreeControl?.Select(cell.Parent);

        internal void OnNodeClick(EventArgs e) => NodeClick?.Invoke(this, e);

        /// <summary>Puts this node's and its children's images into the tree's image list.</summary>
        internal void ShowImages()
        {
            AdvTree tree = TreeControl;
            if (tree == null) return;
            TreeNode.ImageKey = TreeNode.SelectedImageKey = tree.ImageKey(image);
            foreach (Node n in Nodes) n.ShowImages();
        }
    }

    /// <summary>Children of a node, or the tree's top nodes; kept in step with the TreeView.</summary>
    public class NodeCollection : Collection<Node>
    {
        readonly Node owner;
        readonly AdvTree tree;

        internal NodeCollection(Node owner, AdvTree tree) { this.owner = owner; this.tree = tree; }
        TreeNodeCollection Target => owner != null ? owner.TreeNode.Nodes : tree.TreeNodes;

        protected override void InsertItem(int index, Node item)
        {
            base.InsertItem(index, item);
            item.Parent = owner;
            item.Tree = tree;
            Target.Insert(index, item.TreeNode);
            item.ShowImages();
        }

        protected override void RemoveItem(int index)
        {
            Node n = this[index];
            base.RemoveItem(index);
            n.TreeNode.Remove();
            n.Parent = null;
            n.Tree = null;
        }

        protected override void ClearItems()
        {
            while (Count > 0) RemoveItem(Count - 1);
        }
    }

    public class Cell
    {
        internal Cell(Node parent) { Parent = parent; }
        public Node Parent { get; }
    }

    public class CellCollection : Collection<Cell> { }
}
