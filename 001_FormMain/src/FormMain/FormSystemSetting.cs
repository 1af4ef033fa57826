/*
 * Shows the project's device tree in a TreeView and lets the user add, rename, remove and
 * configure boats, unmanned boats and their sensors. Each TreeNode's Tag holds the matching
 * device-tree Node, so every edit changes the view and the model together. Node levels are root
 * (0), boat (1), device group (2) and sensor (3). A right-click builds a menu that depends on the
 * level, and a double-click or the set item opens the settings form for the node. Settings forms
 * are cached in fields and reused while not disposed, and closing this form saves SystemConfig.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Telerik.WinControls.UI;
using GARVIVEX.Common;
using GARVIVEX.HydroNav.Common;
using GARVIVEX.HydroNav.UI;
using GARVIVEX.HydroNav.Communication;

namespace FormMain
{
public class FormSystemSetting : RadForm
{
	/// <summary>
	/// Device model taken from the current project; its Root's children are the boats and unmanned
	/// boats mirrored under the view's root node.
	/// </summary>
	private SensorTree tree;

	private ISounder sounderPb;

	/// <summary>
	/// The cached settings forms below are reused by set, setGps and setSounder until they are
	/// disposed, so at most one of each kind is held at a time.
	/// </summary>
	private FormGPSSetting formGPSSetting = null;

	private FormDepthSounder formDepthSounder = null;

	private FormGyroSetting formGyroSetting = null;

	private FormUnmannedBoatSetting formUnmannedBoat = null;

	/// <summary>
	/// Set by a double mouse-down and consumed by the next BeforeExpand or BeforeCollapse, so a
	/// double-click opens settings without also toggling the node.
	/// </summary>
	private bool flag;

	private IContainer components = null;

	private System.Windows.Forms.TreeView treeView;

	private System.Windows.Forms.ToolStripMenuItem setToolStripMenuItem;

	private System.Windows.Forms.ToolStripMenuItem removeToolStripMenuItem;

	private System.Windows.Forms.ToolStripMenuItem renameToolStripMenuItem;

	private System.Windows.Forms.ToolStripMenuItem addToolStripMenuItem;

	private System.Windows.Forms.ToolStripMenuItem addBoatToolStripMenuItem;

	private System.Windows.Forms.ToolStripMenuItem addUnmannedBoatToolStripMenuItem;

	private System.Windows.Forms.ToolStripMenuItem toggleToolStripMenuItem;

	public ISounder SounderPb
	{
		get
		{
			return sounderPb;
		}
		set
		{
			sounderPb = value;
		}
	}

	/// <summary>
	/// Created here rather than in InitializeComponent; its items are rebuilt on each open, and its
	/// Tag holds the clicked TreeNode that the menu handlers read.
	/// </summary>
	private System.Windows.Forms.ContextMenuStrip contextMenuStrip = new System.Windows.Forms.ContextMenuStrip();

	public FormSystemSetting()
	{
		InitializeComponent();
		// The root TreeView node comes from resources, so Nodes[0] exists right after
		// InitializeComponent.
		tree =  ProjectManager.HydroNavProject.DeviceTree;
		TreeNode treeNode = this.treeView.Nodes[0];
		treeNode.Tag = this.tree.Root;
		Constant.BoatTotalCnt = this.tree.Root.Length;
		// An empty model gets one default ship with a GPS and a sounder group, each holding one
		// sensor; otherwise the model is mirrored into the view.
		if (this.tree.Root.Length == 0)
		{
			this.createShip(treeNode, false);
		}
		else
		{
			this.loadTree(this.tree.Root);
		}
		this.treeView.ExpandAll();
	}

	/// <summary>
	/// The int parameter flag hides the field of the same name. With flag equal to 1 nothing is
	/// loaded and only the root node is shown.
	/// </summary>
	public FormSystemSetting(bool visible, int flag = 0)
	{
		InitializeComponent();
		ShowInTaskbar = visible;
		WindowState = FormWindowState.Minimized;
		tree =  ProjectManager.HydroNavProject.DeviceTree;
		TreeNode treeNode = this.treeView.Nodes[0];
		treeNode.Tag = this.tree.Root;
		Constant.BoatTotalCnt = this.tree.Root.Length;
		if (flag != 1) {
			if (this.tree.Root.Length == 0) {
				this.createShip(treeNode, false);
			}
			else this.loadTreeAuto(this.tree.Root);
		}
		
		this.treeView.ExpandAll();
		this.treeView.SelectedNode = null;
		
	}

	/// <summary>
	/// Mirrors the model without building settings forms. A boat's item[0] is its GPS group and
	/// item[1] its sounder group, matching the child order createShip uses. An unmanned boat's
	/// item[0] is its unmanned group. Children of these groups become level-3 sensor nodes, and
	/// root children of any other type are skipped.
	/// </summary>
	private void loadTree(Node root)
	{
		foreach (Node item in root.Children)
		{
			if (item.Type == NodeType.Boat)
			{
				TreeNode treeNode = new TreeNode(item.Name);
				treeNode.Tag = item;
				this.treeView.Nodes[0].Nodes.Add(treeNode);
				TreeNode treeNode2 = new TreeNode(global::GARVIVEX.HydroNav.Common.Properties.Resources.StrGPS);
				treeNode2.Tag = item[0];
				treeNode.Nodes.Add(treeNode2);
				foreach (INode child in ((Node)item[0]).Children)
				{
					TreeNode treeNode3 = new TreeNode(child.Name);
					treeNode3.Tag = child;
					treeNode2.Nodes.Add(treeNode3);
				}
				TreeNode treeNode4 = new TreeNode(global::GARVIVEX.HydroNav.Common.Properties.Resources.StrSounder);
				treeNode4.Tag = item[1];
				treeNode.Nodes.Add(treeNode4);
				foreach (INode child2 in ((Node)item[1]).Children)
				{
					TreeNode treeNode5 = new TreeNode(child2.Name);
					treeNode5.Tag = child2;
					treeNode4.Nodes.Add(treeNode5);
				}
			}
			else if (item.Type == NodeType.UnManned)
			{
				TreeNode treeNode6 = new TreeNode(item.Name);
				treeNode6.Tag = item;
				treeView.Nodes[0].Nodes.Add(treeNode6);
				TreeNode treeNode7 = new TreeNode(global::GARVIVEX.HydroNav.Common.Properties.Resources.StrUnmannedBoat);
				treeNode7.Tag = item[0];
				treeNode6.Nodes.Add(treeNode7);
				foreach (INode child3 in ((Node)item[0]).Children)
				{
					TreeNode treeNode8 = new TreeNode(child3.Name);
					treeNode8.Tag = child3;
					treeNode7.Nodes.Add(treeNode8);
				}
			}
		}
	}

	/// <summary>
	/// Same mirroring as loadTree, but the sounder group is added before the GPS group, so it
	/// becomes each boat's FirstNode. The gyro branch of set reads FirstNode.
	/// </summary>
	private void loadTreeAuto(Node root)
	{
		foreach (Node item in root.Children)
		{
			if (item.Type == NodeType.Boat)
			{
				TreeNode treeNode = new TreeNode(item.Name);
				treeNode.Tag = item;
				this.treeView.Nodes[0].Nodes.Add(treeNode);
				TreeNode treeNode4 = new TreeNode(global::GARVIVEX.HydroNav.Common.Properties.Resources.StrSounder);
				treeNode4.Tag = item[1];
				treeNode.Nodes.Add(treeNode4);
				foreach (INode child2 in ((Node)item[1]).Children)
				{
					TreeNode treeNode5 = new TreeNode(child2.Name);
					treeNode5.Tag = child2;
					treeNode4.Nodes.Add(treeNode5);
					this.setSounder(child2);
				}
				TreeNode treeNode2 = new TreeNode(global::GARVIVEX.HydroNav.Common.Properties.Resources.StrGPS);
				treeNode2.Tag = item[0];
				treeNode.Nodes.Add(treeNode2);
				foreach (INode child in ((Node)item[0]).Children)
				{
					TreeNode treeNode3 = new TreeNode(child.Name);
					treeNode3.Tag = child;
					treeNode2.Nodes.Add(treeNode3);
					this.setGps(child);
				}
			}
			else if (item.Type == NodeType.UnManned)
			{
				TreeNode treeNode6 = new TreeNode(item.Name);
				treeNode6.Tag = item;
				treeView.Nodes[0].Nodes.Add(treeNode6);
				TreeNode treeNode7 = new TreeNode(global::GARVIVEX.HydroNav.Common.Properties.Resources.StrUnmannedBoat);
				treeNode7.Tag = item[0];
				treeNode6.Nodes.Add(treeNode7);
				foreach (INode child3 in ((Node)item[0]).Children)
				{
					TreeNode treeNode8 = new TreeNode(child3.Name);
					treeNode8.Tag = child3;
					treeNode7.Nodes.Add(treeNode8);
				}
			}
		}
	}

	/// <summary>
	/// Numbers the new ship one above the highest number found among children named StrShip plus a
	/// space and digits. Children numbered 1 and 3 give 4: gaps are not refilled and other names
	/// are ignored. The model boat gets GPS, Sounder and Compass children in that order, plus USBL
	/// only when flag is true. Only the GPS and sounder groups are added to the view; the compass
	/// and USBL TreeNodes are tagged but never attached.
	/// </summary>
	private void createShip(TreeNode treeNode, bool flag)
	{
		int num = 0;
		int result = 0;
		foreach (TreeNode node in treeNode.Nodes)
		{
			if (node.Text.StartsWith(GARVIVEX.HydroNav.Common.Properties.Resources.StrShip + " ") && int.TryParse(node.Text.Substring(GARVIVEX.HydroNav.Common.Properties.Resources.StrShip.Length + 1), out result) && result > num)
			{
				num = result;
			}
		}
		TreeNode treeNode2 = new TreeNode(global::GARVIVEX.HydroNav.Common.Properties.Resources.StrGPS);
		TreeNode treeNode3 = new TreeNode(global::GARVIVEX.HydroNav.Common.Properties.Resources.StrSounder);
		TreeNode treeNode4 = new TreeNode(global::GARVIVEX.HydroNav.Common.Properties.Resources.StrCompass);
		_ = new TreeNode(global::GARVIVEX.HydroNav.Common.Properties.Resources.StrGyro);
		TreeNode treeNode5 = new TreeNode(global::GARVIVEX.HydroNav.Common.Properties.Resources.StrUSBL);
		TreeNode treeNode6 = new TreeNode(string.Format(global::GARVIVEX.HydroNav.Common.Properties.Resources.StrShip + " {0}", (object)(num + 1)), new TreeNode[2]
		{
			treeNode2,
			treeNode3
		});
		Node node2 = Node.CreateNode<Node>(NodeType.Boat, treeNode6.Text, tree.Root);
		Node node3 = Node.CreateNode<Node>(NodeType.GPS, treeNode2.Text, node2);
		Node node4 = Node.CreateNode<Node>(NodeType.Sounder, treeNode3.Text, node2);
		Node node6 = Node.CreateNode<Node>(NodeType.Compass, treeNode4.Text, node2);
		Node node5 = null;
		if (flag)
		{
			node5 = Node.CreateNode<Node>(NodeType.USBL, treeNode5.Text, node2);
		}
		treeNode2.Tag = node3;
		treeNode3.Tag = node4;
		treeNode4.Tag = node6;
		treeNode6.Tag = node2;
		if (flag)
		{
			treeNode5.Tag = node5;
		}
		createGPS(treeNode2);
		// A new group has no children, so the cap of ten in createSounder cannot trigger here and
		// the returned node is not null.
		createSounder(treeNode3).RecordeType=RecordContent.All;
		treeNode6.ExpandAll();
		treeNode.Nodes.Add(treeNode6);
		// Recounted from the view's boat nodes, which include unmanned boats.
		Constant.BoatTotalCnt = treeNode.Nodes.Count;
	}

	/// <summary>
	/// Uses the same numbering as createShip with the StrUnmannedBoat prefix and a space. Both the
	/// boat and its group node are UnmannedNode with type UnManned. The sensor inside them comes
	/// from createUnmannedBoat, and the flag parameter is not read.
	/// </summary>
	private void createUnmannedShip(TreeNode treeNode, bool flag)
	{
		int num = 0;
		int result = 0;
		foreach (TreeNode node1 in treeNode.Nodes)
		{
			if (node1.Text.StartsWith(GARVIVEX.HydroNav.Common.Properties.Resources.StrUnmannedBoat + " ") && int.TryParse(node1.Text.Substring(GARVIVEX.HydroNav.Common.Properties.Resources.StrUnmannedBoat.Length + 1), out result) && result > num)
			{
				num = result;
			}
		}
		TreeNode treeNode2 = new TreeNode(global::GARVIVEX.HydroNav.Common.Properties.Resources.StrUnmannedBoat);
		TreeNode treeNode3 = new TreeNode(string.Format(global::GARVIVEX.HydroNav.Common.Properties.Resources.StrUnmannedBoat + " {0}", (object)(num + 1)), new TreeNode[1]
		{
			treeNode2
		});
		Node node = Node.CreateNode<UnmannedNode>(NodeType.UnManned, treeNode3.Text, tree.Root);
		Node node2 = Node.CreateNode<UnmannedNode>(NodeType.UnManned, treeNode2.Text, node);
		treeNode2.Tag = node2;
		treeNode3.Tag = node;
		createUnmannedBoat(treeNode2).RecordeType=RecordContent.All;
		treeNode.Nodes.Add(treeNode3);
		Constant.BoatTotalCnt = treeNode.Nodes.Count;
		treeNode3.ExpandAll();
	}

	/// <summary>
	/// Counts only names starting with the literal GPS or ГНСС. The Substring offsets 3 and 4 equal
	/// those prefix lengths, so GPS1 and GPS2 give 3. The new name is StrGPS followed directly by
	/// the number with no space, and the model parent is the group Node in the TreeNode's Tag.
	/// </summary>
	private void createGPS(TreeNode treeNode)
	{
		int num = 0;
		int result = 0;
		foreach (TreeNode node in treeNode.Nodes)
		{
			if (((node.Text.StartsWith("GPS") && int.TryParse(node.Text.Substring(3), out result)) || (node.Text.StartsWith("ГНСС") && int.TryParse(node.Text.Substring(4), out result))) && result > num)
			{
				num = result;
			}
		}
		TreeNode treeNode2 = new TreeNode(string.Format(global::GARVIVEX.HydroNav.Common.Properties.Resources.StrGPS + "{0}",(object) (num + 1)));
		treeNode.Nodes.Add(treeNode2);
		treeNode2.Tag = Node.CreateNode<GNSSNode>(NodeType.Sensor, treeNode2.Text, (Node)treeNode.Tag);
	}

	/// <summary>
	/// A group already holding ten sensors shows a message and returns null. Otherwise numbering
	/// works as in createGPS, using the prefixes Sounder and Эхолот with offsets 7 and 6.
	/// </summary>
	private SounderNode createSounder(TreeNode treeNode)
	{
		if (treeNode.Nodes.Count == 10)
		{
			MessageBoxEx.Show(global::GARVIVEX.HydroNav.Common.Properties.Resources.MsgSounderTen);
			return null;
		}
		int num = 0;
		int result = 0;
		foreach (TreeNode node in treeNode.Nodes)
		{
			if (((node.Text.StartsWith("Sounder") && int.TryParse(node.Text.Substring(7), out result)) || (node.Text.StartsWith("Эхолот") && int.TryParse(node.Text.Substring(6), out result))) && result > num)
			{
				num = result;
			}
		}
		TreeNode treeNode2 = new TreeNode(string.Format(global::GARVIVEX.HydroNav.Common.Properties.Resources.StrSounder + "{0}", (object)(num + 1)));
		treeNode.Nodes.Add(treeNode2);
		SounderNode sounderNode = Node.CreateNode<SounderNode>(NodeType.Sensor, treeNode2.Text, (Node)treeNode.Tag);
		treeNode2.Tag = sounderNode;
		return sounderNode;
	}

	private SounderNode createSounder1(TreeNode treeNode)
	{
		// Always names the sensor StrSounder followed by 1, without scanning existing names; the
		// format string has no placeholder.
		TreeNode treeNode2 = new TreeNode(string.Format(global::GARVIVEX.HydroNav.Common.Properties.Resources.StrSounder + 1.ToString()));
		treeNode.Nodes.Add(treeNode2);
		SounderNode sounderNode = Node.CreateNode<SounderNode>(NodeType.Sensor, treeNode2.Text, (Node)treeNode.Tag);
		treeNode2.Tag = sounderNode;
		return sounderNode;
	}

	/// <summary>
	/// Numbering uses the prefixes Motion and Перемещение with offsets 6 and 11, and the sensor is
	/// a MotionNode.
	/// </summary>
	private void createGyro(TreeNode treeNode)
	{
		int num = 0;
		int result = 0;
		foreach (TreeNode node in treeNode.Nodes)
		{
			if (((node.Text.StartsWith("Motion") && int.TryParse(node.Text.Substring(6), out result)) || (node.Text.StartsWith("Перемещение") && int.TryParse(node.Text.Substring(11), out result))) && result > num)
			{
				num = result;
			}
		}
		TreeNode treeNode2 = new TreeNode(string.Format(global::GARVIVEX.HydroNav.Common.Properties.Resources.StrGyro + "{0}", (object)(num + 1)));
		treeNode.Nodes.Add(treeNode2);
		treeNode2.Tag = Node.CreateNode<MotionNode>(NodeType.Sensor, treeNode2.Text, (Node)treeNode.Tag);
	}

	/// <summary>
	/// Numbering uses the prefixes UnmannedBoat and БПВА with offsets 12 and 4. The new sensor
	/// starts with CommType.None, so it has no communication until configured.
	/// </summary>
	private UnmannedNode createUnmannedBoat(TreeNode treeNode)
	{
		int num = 0;
		int result = 0;
		foreach (TreeNode node in treeNode.Nodes)
		{
			if (((node.Text.StartsWith("UnmannedBoat") && int.TryParse(node.Text.Substring(12), out result)) || (node.Text.StartsWith("БПВА") && int.TryParse(node.Text.Substring(4), out result))) && result > num)
			{
				num = result;
			}
		}
		TreeNode treeNode2 = new TreeNode(string.Format(global::GARVIVEX.HydroNav.Common.Properties.Resources.StrUnmannedBoat + "{0}", (object)(num + 1)));
		treeNode.Nodes.Add(treeNode2);
		UnmannedNode unmannedNode = Node.CreateNode<UnmannedNode>(NodeType.Sensor, treeNode2.Text, (Node)treeNode.Tag);
		unmannedNode.CommunicateOption.CommunicationType = CommType.None;
		treeNode2.Tag = unmannedNode;
		return unmannedNode;
	}

	/// <summary>
	/// The expand or collapse that a double-click would trigger is cancelled through the flag field
	/// set by cancelToggle.
	/// </summary>
	private void treeView_TreeNodeDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
	{
		treeView.SelectedNode = null;
		set(e.Node);
	}

	private void treeView_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
	{
		// e.Location is relative to the tree view, which is why the tree view is passed as the
		// control the menu is shown against.
		if (e.Button == MouseButtons.Right)
		{
			contextMenu(e.Node, treeView, e.Location);
		}
		treeView.SelectedNode = null;
	}

	private void setToolStripMenuItem_Click(object sender, EventArgs e)
	{
		set((TreeNode)contextMenuStrip.Tag);
	}

	private void removeToolStripMenuItem_Click(object sender, EventArgs e)
	{
		TreeNode treeNode = (TreeNode)contextMenuStrip.Tag;
		// Removes both the view node and its model Node. The boat count is then recounted from
		// level 1, even when only a sensor was removed.
		treeNode.Remove();
		((Node)treeNode.Tag).Remove();
		treeView.SelectedNode = null;
		Constant.BoatTotalCnt = treeView.Nodes[0].Nodes.Count;
	}

	private void renameToolStripMenuItem_Click(object sender, EventArgs e)
	{
		((TreeNode)contextMenuStrip.Tag).BeginEdit();
	}

	/// <summary>
	/// addToolStripMenuItem is wired to this handler too, so adding a sensor to a level-2 group
	/// also goes through addBoat, which dispatches on the group's type.
	/// </summary>
	private void addBoatToolStripMenuItem_Click(object sender, EventArgs e)
	{
		TreeNode treeNode = (TreeNode)contextMenuStrip.Tag;
		addBoat(treeNode);
	}
     
	private void addUnmannedBoatToolStripMenuItem_Click(object sender, EventArgs e)
	{
		TreeNode treeNode = (TreeNode)contextMenuStrip.Tag;
		addUnmannedBoat(treeNode);
	}

	private void toggleToolStripMenuItem_Click(object sender, EventArgs e)
	{
		TreeNode treeNode = (TreeNode)contextMenuStrip.Tag;
		if (treeNode.IsExpanded)
		{
			treeNode.Collapse();
		}
		else
		{
			treeNode.Expand();
		}
	}

	/// <summary>
	/// A null label means the edit ended without a change.
	/// </summary>
	private void treeView_AfterLabelEdit(object sender, NodeLabelEditEventArgs e)
	{
		TreeNode node = e.Node;
		if (e.Label == null)
		{
			return;
		}
		if (string.IsNullOrEmpty(e.Label.Trim()))
		{
			MessageBoxEx.Show(global::GARVIVEX.HydroNav.Common.Properties.Resources.MsgNameEmpty);
			e.CancelEdit = true;
			return;
		}
		// Compares the untyped, untrimmed label with every sibling, including the node itself, so
		// confirming an unchanged name is cancelled silently.
		foreach (TreeNode node2 in node.Parent.Nodes)
		{
			if (node2.Text == e.Label)
			{
				e.CancelEdit = true;
				return;
			}
		}
		if (e.Label.Trim().Length > 12)
		{
			MessageBoxEx.Show(global::GARVIVEX.HydroNav.Common.Properties.Resources.MsgMoreThan12);
			e.CancelEdit = true;
			return;
		}
		// The edit is cancelled even on success so the view does not take the raw label; the
		// trimmed text is applied to both the view and the model. For example, a label of spaces,
		// Ship 2, spaces is stored as Ship 2.
		e.CancelEdit = true;
		node.Text = e.Label.Trim();
		((Node)node.Tag).Name = e.Label.Trim();
	}

	private void cancelToggle(object sender, TreeViewCancelEventArgs e)
	{
		// Any expand or collapse clears the flag, so only the one following a double mouse-down is
		// cancelled.
		if (flag)
		{
			e.Cancel = true;
		}
		flag = false;
	}

	/// <summary>
	/// MouseDown fires before the TreeView's own double-click expand, which lets the flag be set in
	/// time.
	/// </summary>
	private void cancelToggle(object sender, MouseEventArgs e)
	{
		if (e.Clicks == 2)
		{
			flag = true;
		}
	}

	/// <summary>
	/// Clearing the selection on focus keeps no node highlighted, matching the click handlers.
	/// </summary>
	private void unselect(object sender, EventArgs e)
	{
		treeView.SelectedNode = null;
	}

	private void contextMenu(TreeNode node, Control control, Point position)
	{
		// The item list is rebuilt on every open with the items of the clicked level. Enabled
		// states are reset first, then narrowed by level.
		contextMenuStrip.Items.Clear();
		contextMenuStrip.Tag = node;
		if (node.IsExpanded)
		{
			toggleToolStripMenuItem.Text = GARVIVEX.HydroNav.Common.Properties.Resources.StrCollapse;
		}
		else
		{
			toggleToolStripMenuItem.Text = GARVIVEX.HydroNav.Common.Properties.Resources.StrExpand;
		}
		setToolStripMenuItem.Enabled = true;
		removeToolStripMenuItem.Enabled = true;
		renameToolStripMenuItem.Enabled = true;
		addBoatToolStripMenuItem.Enabled = true;
		addUnmannedBoatToolStripMenuItem.Enabled = true;
		addToolStripMenuItem.Enabled = true;
		toggleToolStripMenuItem.Enabled = true;
		switch (node.Level)
		{
		// Root: adding boats is blocked while the device tree is running.
		case 0:
			if (((Node)node.Tag).Tree.Running)
			{
				addBoatToolStripMenuItem.Enabled = false;
				addUnmannedBoatToolStripMenuItem.Enabled = false;
			}
			contextMenuStrip.Items.AddRange(new ToolStripItem[2] { addBoatToolStripMenuItem, addUnmannedBoatToolStripMenuItem });
			break;
		case 1:
			// Boat: removal is blocked for the only boat and while the tree is running.
			if (node.Parent.Nodes.Count == 1 || ((Node)node.Tag).Tree.Running)
			{
				removeToolStripMenuItem.Enabled = false;
			}
			contextMenuStrip.Items.AddRange(new ToolStripItem[4]
			{
				setToolStripMenuItem,
				renameToolStripMenuItem,
				toggleToolStripMenuItem,
				removeToolStripMenuItem
			});
			break;
		case 2:
		{
			Node node2 = (Node)node.Tag;
			// Groups of unmanned boats get no items. Other groups can add a sensor unless the tree
			// is running or a GPS group already has four sensors; createGPS itself has no such
			// cap.
			if (node2.Type != NodeType.UnManned)
			{
				if (((Node)node.Tag).Tree.Running)
				{
					addToolStripMenuItem.Enabled = false;
				}
				if (node2.Type == NodeType.GPS && node2.Children.Count == 4)
				{
					addToolStripMenuItem.Enabled = false;
				}
				contextMenuStrip.Items.Add(addToolStripMenuItem);
			}
			break;
		}
		case 3:
			// Sensor: removal is blocked for the last sensor in its group and while the tree is
			// running.
			if (node.Parent.Nodes.Count == 1 || ((Node)node.Tag).Tree.Running)
			{
				removeToolStripMenuItem.Enabled = false;
			}
			contextMenuStrip.Items.AddRange(new ToolStripItem[3] { setToolStripMenuItem, renameToolStripMenuItem, removeToolStripMenuItem });
			break;
		}
		// Levels not listed above leave the menu empty, but it is still shown.
		contextMenuStrip.Show(control, position);
	}

	private void set(TreeNode treeNode)
	{
		// Child forms open just to the right of this form.
		Point location = new Point(base.Location.X + base.Size.Width, base.Location.Y);
		INode INode = (INode)treeNode.Tag;
		INode parent = INode.Parent;
		try
		{
			// Every level-1 node, boat or unmanned boat, has the root as its parent, so both open
			// the modal FormBoatSetting.
			if (treeNode.Level == 1 && parent.Type == NodeType.Default)
			{
				FormBoatSetting formBoatSetting = new FormBoatSetting(location, INode);
				formBoatSetting.ShowDialog();
			}
			// For sensors the parent group's type chooses the form. The GPS, sounder and gyro
			// forms are modeless: an existing one is restored and activated instead of being
			// rebuilt.
			if (treeNode.Level == 3)
			{
				switch (parent.Type)
				{
				case NodeType.GPS:
				if (formGPSSetting == null || formGPSSetting.IsDisposed)
				{
					formGPSSetting = new FormGPSSetting(location, (IGNSS)INode);
					formGPSSetting.Show();
				}
				else
				{
					formGPSSetting.WindowState = FormWindowState.Normal;
					formGPSSetting.Activate();
				}
				break;
				case NodeType.Sounder:
				if (formDepthSounder == null || formDepthSounder.IsDisposed)
				{
					formDepthSounder = new FormDepthSounder(location, (ISounder)INode);
					formDepthSounder.Show();
				}
				else
				{
					formDepthSounder.WindowState = FormWindowState.Normal;
					formDepthSounder.Activate();
				}
				break;
				case NodeType.Gyro:
				{
					// Collects the names of the sensors under each boat's first group and passes
					// them to the gyro form.
					List<string> list = new List<string>();
					foreach (object node in treeView.Nodes[0].Nodes)
					{
						foreach (TreeNode node2 in ((TreeNode)node).FirstNode.Nodes)
						{
							list.Add(node2.Text);
						}
					}
					if (formGyroSetting == null || formGyroSetting.IsDisposed)
					{
						formGyroSetting = new FormGyroSetting(location, (IMotion)INode, list);
						formGyroSetting.Show();
					}
					else
					{
						formGyroSetting.WindowState = FormWindowState.Normal;
						formGyroSetting.Activate();
					}
					break;
				}
				case NodeType.UnManned:
				if (formUnmannedBoat == null || formUnmannedBoat.IsDisposed) {
					formUnmannedBoat = new FormUnmannedBoatSetting(location, (IUnmanned)INode);
					formUnmannedBoat.ShowDialog();
					// A closed modal form is only hidden; disposed, the next double-click opens it again.
					formUnmannedBoat.Dispose();
				}
				else {
					formUnmannedBoat.WindowState = FormWindowState.Normal;
					formUnmannedBoat.Activate();
				}
				break;
				}
			}
		}
		catch (Exception ex)
		{
			// Any exception while opening a form is logged with this prefix and swallowed, so the
			// tree view stays usable.
			Log.WriteLog("SystemSetting" + ex.Message);
		}
	}

	/// <summary>
	/// Builds the GPS settings form for the node without a location and closes it without showing
	/// it. A cached form that is still alive is restored and activated instead.
	/// </summary>
	private void setGps(INode node)
	{
		try
		{
			if (formGPSSetting == null || formGPSSetting.IsDisposed)
			{
				formGPSSetting = new FormGPSSetting((IGNSS)node);
				formGPSSetting.Close();
			}
			else
			{
				formGPSSetting.WindowState = FormWindowState.Normal;
				formGPSSetting.Activate();
			}
		}
		catch (Exception ex)
		{
			Log.WriteLog("SystemSetting" + ex.Message);
		}
	}

	/// <summary>
	/// Works the same way as setGps for the depth-sounder form; loadTreeAuto calls it once per
	/// sounder sensor.
	/// </summary>
	private void setSounder(INode node)
	{
		try
		{
			if (formDepthSounder == null || formDepthSounder.IsDisposed)
			{
				formDepthSounder = new FormDepthSounder((ISounder)node);
				formDepthSounder.Close();
			}
			else
			{
				formDepthSounder.WindowState = FormWindowState.Normal;
				formDepthSounder.Activate();
			}
		}
		catch (Exception ex)
		{
			Log.WriteLog("SystemSetting" + ex.Message);
		}
	}

	private void addBoat(TreeNode treeNode)
	{
		int count = treeNode.Nodes.Count;
		// Dispatches on the model type of the clicked node. At the root, one existing boat yields
		// a ship without USBL, while zero or two or more existing boats yield one with a USBL
		// model child. Other group types, such as UnManned, add nothing but still expand.
		switch (((Node)treeNode.Tag).Type)
		{
		case NodeType.Default:
			if (count == 1)
			{
				createShip(treeNode, flag: false);
			}
			else
			{
				createShip(treeNode, flag: true);
			}
			break;
		case NodeType.GPS:
			createGPS(treeNode);
			break;
		case NodeType.Sounder:
			createSounder(treeNode);
			break;
		case NodeType.Gyro:
			createGyro(treeNode);
			break;
		}
		treeNode.Expand();
	}

	private void addUnmannedBoat(TreeNode treeNode)
	{
		_ = treeNode.Nodes.Count;
		// Unmanned boats are only added at the root, whose model type is Default.
		if (((Node)treeNode.Tag).Type == NodeType.Default)
		{
			createUnmannedShip(treeNode, flag: false);
		}
		treeNode.Expand();
	}

	private void treeView_BeforeLabelEdit(object sender, NodeLabelEditEventArgs e)
	{
		// Only boat and sensor names can be edited.
		if (e.Node.Level != 1 && e.Node.Level != 3)
		{
			e.CancelEdit = true;
		}
	}

	private void FormSystemSetting_FormClosing(object sender, FormClosingEventArgs e)
	{
		// The system configuration is saved on every close, whatever the close reason.
		SystemConfig.SaveConfig();
	}

	public void closeCommunication()
	{
		// Unchecks chkPiling on the cached depth-sounder form when this field holds one.
		if (formDepthSounder != null)
		{
			formDepthSounder.chkPiling.Checked = false;
		}
	}

	protected override void Dispose(bool disposing)
	{
		if (disposing && components != null)
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	/// <summary>
	/// The single root TreeView node is loaded from resources. MouseDown, BeforeExpand and
	/// BeforeCollapse all feed the cancelToggle pair, and addToolStripMenuItem shares the addBoat
	/// click handler.
	/// </summary>
	private void InitializeComponent()
	{
		System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormSystemSetting));
		this.setToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
		this.removeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
		this.renameToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
		this.addToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
		this.addBoatToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
		this.addUnmannedBoatToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
		this.toggleToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
		this.treeView = new System.Windows.Forms.TreeView();
		((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
		this.SuspendLayout();
		// 
		// setToolStripMenuItem
		// 
		resources.ApplyResources(this.setToolStripMenuItem, "setToolStripMenuItem");
		this.setToolStripMenuItem.Name = "setToolStripMenuItem";
		this.setToolStripMenuItem.Click += new System.EventHandler(this.setToolStripMenuItem_Click);
		// 
		// removeToolStripMenuItem
		// 
		resources.ApplyResources(this.removeToolStripMenuItem, "removeToolStripMenuItem");
		this.removeToolStripMenuItem.Name = "removeToolStripMenuItem";
		this.removeToolStripMenuItem.Click += new System.EventHandler(this.removeToolStripMenuItem_Click);
		// 
		// renameToolStripMenuItem
		// 
		resources.ApplyResources(this.renameToolStripMenuItem, "renameToolStripMenuItem");
		this.renameToolStripMenuItem.Name = "renameToolStripMenuItem";
		this.renameToolStripMenuItem.Click += new System.EventHandler(this.renameToolStripMenuItem_Click);
		// 
		// addToolStripMenuItem
		// 
		resources.ApplyResources(this.addToolStripMenuItem, "addToolStripMenuItem");
		this.addToolStripMenuItem.Name = "addToolStripMenuItem";
		this.addToolStripMenuItem.Click += new System.EventHandler(this.addBoatToolStripMenuItem_Click);
		// 
		// addBoatToolStripMenuItem
		// 
		resources.ApplyResources(this.addBoatToolStripMenuItem, "addBoatToolStripMenuItem");
		this.addBoatToolStripMenuItem.Name = "addBoatToolStripMenuItem";
		this.addBoatToolStripMenuItem.Click += new System.EventHandler(this.addBoatToolStripMenuItem_Click);
		// 
		// addUnmannedBoatToolStripMenuItem
		// 
		resources.ApplyResources(this.addUnmannedBoatToolStripMenuItem, "addUnmannedBoatToolStripMenuItem");
		this.addUnmannedBoatToolStripMenuItem.Name = "addUnmannedBoatToolStripMenuItem";
		this.addUnmannedBoatToolStripMenuItem.Click += new System.EventHandler(this.addUnmannedBoatToolStripMenuItem_Click);
		// 
		// toggleToolStripMenuItem
		// 
		resources.ApplyResources(this.toggleToolStripMenuItem, "toggleToolStripMenuItem");
		this.toggleToolStripMenuItem.Name = "toggleToolStripMenuItem";
		this.toggleToolStripMenuItem.Click += new System.EventHandler(this.toggleToolStripMenuItem_Click);
		// 
		// treeView
		// 
		resources.ApplyResources(this.treeView, "treeView");
		this.treeView.BackColor = System.Drawing.Color.FromArgb(67, 74, 89);
		this.treeView.BorderStyle = System.Windows.Forms.BorderStyle.None;
		this.treeView.ForeColor = System.Drawing.SystemColors.ControlLightLight;
		this.treeView.LabelEdit = true;
		this.treeView.Name = "treeView";
		this.treeView.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
			((System.Windows.Forms.TreeNode)(resources.GetObject("treeView.Nodes")))});
		this.treeView.ShowLines = false;
		this.treeView.ShowRootLines = false;
		this.treeView.BeforeLabelEdit += new System.Windows.Forms.NodeLabelEditEventHandler(this.treeView_BeforeLabelEdit);
		this.treeView.AfterLabelEdit += new System.Windows.Forms.NodeLabelEditEventHandler(this.treeView_AfterLabelEdit);
		this.treeView.BeforeCollapse += new System.Windows.Forms.TreeViewCancelEventHandler(this.cancelToggle);
		this.treeView.BeforeExpand += new System.Windows.Forms.TreeViewCancelEventHandler(this.cancelToggle);
		this.treeView.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.treeView_NodeMouseClick);
		this.treeView.NodeMouseDoubleClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.treeView_TreeNodeDoubleClick);
		this.treeView.GotFocus += new System.EventHandler(this.unselect);
		this.treeView.MouseDown += new System.Windows.Forms.MouseEventHandler(this.cancelToggle);
		// 
		// FormSystemSetting
		// 
		resources.ApplyResources(this, "$this");
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.BackColor = System.Drawing.Color.FromArgb(67, 74, 89);
		this.Controls.Add(this.treeView);
		this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
		this.MaximizeBox = false;
		this.MinimizeBox = false;
		this.Name = "FormSystemSetting";
		this.RootElement.ApplyShapeToControl = true;
		this.ThemeName = "VisualStudio2012Dark";
		this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormSystemSetting_FormClosing);
		((System.ComponentModel.ISupportInitialize)(this)).EndInit();
		this.ResumeLayout(false);
	}
}
}
