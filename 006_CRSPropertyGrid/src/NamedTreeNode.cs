using System;
using System.Runtime.Serialization;
using System.Windows.Forms;

namespace CRSPropertyGrid
{
    /// <summary>
    /// The nodes of the control's tree as its resources hold them. The control tells its pages
    /// apart by node name, and Mono's TreeNode does not read the name back from serialized data,
    /// so this node reads it itself.
    /// </summary>
    [Serializable]
    public class NamedTreeNode : TreeNode
    {
        protected NamedTreeNode(SerializationInfo info, StreamingContext context) : base(info, context)
        {
            Name = info.GetString("Name");
        }
    }
}
