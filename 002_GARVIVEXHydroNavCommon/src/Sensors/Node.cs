using System;
using System.Collections.Generic;

namespace GARVIVEX.HydroNav.Common
{
    /// <summary>
    /// Node of the sensor tree: root, then boats, then sensor groups (GNSS, sounder, compass, ...),
    /// then the sensors. Every node knows its tree and its parent.
    /// </summary>
    [Serializable]
    public class Node : INode
    {
        protected SensorTree _tree;
        private NodeType _type;
        private string _name = "";
        private Node _parent;
        private List<INode> _children = new List<INode>();

        public INode this[int index]
        {
            get { return _children[index]; }
            set
            {
                _children[index] = value;
                Adopt(value);
            }
        }

        public int Length
        {
            get { return _children.Count; }
        }

        public NodeType Type
        {
            get { return _type; }
            set { _type = value; }
        }

        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        public SensorTree Tree
        {
            get { return _tree; }
            set { _tree = value; }
        }

        public INode Parent
        {
            get { return _parent; }
        }

        public List<INode> Children
        {
            get { return _children; }
        }

        /// <summary>
        /// Position among the parent's children; 0 for the root.
        /// </summary>
        public int Index
        {
            get { return _parent == null ? 0 : _parent._children.IndexOf(this); }
        }

        public void Remove()
        {
            if (_parent == null)
                return;
            _parent._children.Remove(this);
            _parent = null;
        }

        public void Add(INode node)
        {
            _children.Add(node);
            Adopt(node);
        }

        private void Adopt(INode node)
        {
            Node child = node as Node;
            if (child == null)
                return;
            child._parent = this;
            child._tree = _tree;
        }

        /// <summary>
        /// Creates the root node of a tree.
        /// </summary>
        public static T CreateNode<T>(SensorTree tree) where T : Node, new()
        {
            T node = new T();
            node._type = NodeType.Root;
            node._tree = tree;
            return node;
        }

        /// <summary>
        /// Creates a node under parent, in parent's tree.
        /// </summary>
        public static T CreateNode<T>(NodeType type, string name, Node parent) where T : Node, new()
        {
            T node = new T();
            node._type = type;
            node._name = name;
            parent.Add(node);
            return node;
        }
    }
}
