// Stand-in for Infragistics.Win.UltraWinTree (the Infragistics WinForms library is not available here):
// a TreeView whose nodes have keys and can be hidden without being removed.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Shared;

namespace Infragistics.Win.UltraWinTree
{
    /// <summary>
    /// Stand-in: a tree of <see cref="UltraTreeNode"/>s shown by a TreeView. Each node's TreeNode has the node
    /// in its Tag (e.g. in NodeMouseClick: <c>e.Node.Tag as UltraTreeNode</c>).
    /// </summary>
    public class UltraTree : TreeView
    {
        private int updateCount;

        public UltraTree()
        {
            this.Nodes = new TreeNodesCollection(this, null);
        }

        /// <summary>The top-level nodes.</summary>
        public new TreeNodesCollection Nodes { get; private set; }

        internal TreeNodeCollection ViewNodes { get { return base.Nodes; } }

        /// <summary>The selected node, or null.</summary>
        public UltraTreeNode ActiveNode
        {
            get { return SelectedNode == null ? null : SelectedNode.Tag as UltraTreeNode; }
            set { SelectedNode = value == null ? null : value.view; }
        }

        /// <summary>Holds back repainting until the matching EndUpdate (calls may nest).</summary>
        public new void BeginUpdate()
        {
            if (updateCount++ == 0)
            {
                base.BeginUpdate();
            }
        }

        public new void EndUpdate()
        {
            if (updateCount > 0 && --updateCount == 0)
            {
                base.EndUpdate();
            }
        }

        /// <summary>The node with that key anywhere in the tree (hidden ones too; case-insensitive), or null.</summary>
        public UltraTreeNode GetNodeByKey(string key)
        {
            return Find(Nodes, key);
        }

        private static UltraTreeNode Find(TreeNodesCollection nodes, string key)
        {
            foreach (UltraTreeNode node in nodes)
            {
                UltraTreeNode found = string.Equals(node.Key, key, StringComparison.OrdinalIgnoreCase) ? node : Find(node.Nodes, key);
                if (found != null)
                {
                    return found;
                }
            }
            return null;
        }

        /// <summary>The shown node at that point (client coordinates), or null.</summary>
        public UltraTreeNode GetNodeFromPoint(Point point)
        {
            TreeNode node = GetNodeAt(point);
            return node == null ? null : node.Tag as UltraTreeNode;
        }
    }

    /// <summary>Stand-in: a node with a key; a hidden node keeps its place and comes back there.</summary>
    public class UltraTreeNode
    {
        internal readonly TreeNode view = new TreeNode();
        internal TreeNodesCollection collection;
        internal bool shown;
        private bool visible = true;

        public UltraTreeNode(string key, string text)
        {
            this.Key = key;
            view.Name = key;
            view.Text = text;
            view.Tag = this;
            this.Nodes = new TreeNodesCollection(null, this);
        }

        public string Key { get; private set; }
        public string Text { get { return view.Text; } set { view.Text = value; } }
        public object Tag { get; set; }
        public TreeNodesCollection Nodes { get; private set; }
        public UltraTreeNode Parent { get; internal set; }

        public bool Expanded
        {
            get { return view.IsExpanded; }
            set { if (value) view.Expand(); else view.Collapse(); }
        }

        public bool Visible
        {
            get { return visible; }
            set
            {
                visible = value;
                if (collection != null)
                {
                    collection.ShowOrHide(this);
                }
            }
        }
    }

    /// <summary>Stand-in: the child nodes of a tree or node, by key (direct children only).</summary>
    public class TreeNodesCollection : KeyedList<UltraTreeNode>
    {
        private readonly UltraTree tree;
        private readonly UltraTreeNode parent;

        internal TreeNodesCollection(UltraTree tree, UltraTreeNode parent)
        {
            this.tree = tree;
            this.parent = parent;
        }

        private TreeNodeCollection View { get { return parent != null ? parent.view.Nodes : tree.ViewNodes; } }

        internal override string KeyOf(UltraTreeNode item) { return item.Key; }

        public UltraTreeNode Add(string key, string text)
        {
            UltraTreeNode node = new UltraTreeNode(key, text);
            Add(node);
            return node;
        }

        public void Add(UltraTreeNode node)
        {
            CheckNew(node.Key);
            node.collection = this;
            node.Parent = parent;
            list.Add(node);
            ShowOrHide(node);
        }

        public void Remove(UltraTreeNode node)
        {
            if (list.Remove(node))
            {
                if (node.shown)
                {
                    View.Remove(node.view);
                }
                node.shown = false;
                node.collection = null;
                node.Parent = null;
            }
        }

        public void Clear()
        {
            foreach (UltraTreeNode node in list.ToList())
            {
                Remove(node);
            }
        }

        // A visible node goes back after the visible nodes that come before it.
        internal void ShowOrHide(UltraTreeNode node)
        {
            if (node.Visible && !node.shown)
            {
                View.Insert(list.Take(list.IndexOf(node)).Count(n => n.shown), node.view);
            }
            else if (!node.Visible && node.shown)
            {
                View.Remove(node.view);
            }
            node.shown = node.Visible;
        }
    }
}
