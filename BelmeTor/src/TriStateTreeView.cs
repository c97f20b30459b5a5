using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;

namespace BelmeTor
{
    /// <summary>
    /// A TreeView whose nodes carry a three-state check box in their state image: StateImageIndex 0 unchecked,
    /// 1 checked, 2 mixed (some children checked). Clicking the box (or Space on the selected node) checks or
    /// unchecks the node: the AfterCheck handlers run first, while StateImageIndex still shows the old state, then
    /// the node's children take its state and its parents become checked, unchecked or mixed.
    /// </summary>
    public class TriStateTreeView : TreeView
    {
        public enum TriStateStyles
        {
            Standard,
        }

        public TriStateStyles TriStateStyleProperty { get; set; } = TriStateStyles.Standard;

        bool cascading;

        public TriStateTreeView()
        {
            StateImageList = new ImageList { ImageSize = new Size(16, 16) };
            foreach (CheckBoxState state in new[] { CheckBoxState.UncheckedNormal, CheckBoxState.CheckedNormal, CheckBoxState.MixedNormal })
            {
                Bitmap image = new Bitmap(16, 16);
                using (Graphics graphics = Graphics.FromImage(image))
                    CheckBoxRenderer.DrawCheckBox(graphics, new Point(2, 2), state);
                StateImageList.Images.Add(image);
            }
        }

        /// <summary>Checks the node when it is not checked (unchecked or mixed), else unchecks it.</summary>
        public void ToggleNode(TreeNode node)
        {
            bool check = node.StateImageIndex != 1;
            if (node.Checked != check)
                node.Checked = check;
            else
                OnAfterCheck(new TreeViewEventArgs(node, TreeViewAction.ByMouse));
        }

        protected override void OnAfterCheck(TreeViewEventArgs e)
        {
            if (cascading)
                return;
            base.OnAfterCheck(e);
            cascading = true;
            try
            {
                SetState(e.Node, e.Node.Checked ? 1 : 0);
                for (TreeNode parent = e.Node.Parent; parent != null; parent = parent.Parent)
                {
                    int state = parent.Nodes[0].StateImageIndex;
                    foreach (TreeNode sibling in parent.Nodes)
                        if (sibling.StateImageIndex != state)
                            state = 2;
                    parent.StateImageIndex = state;
                    parent.Checked = state == 1;
                }
            }
            finally
            {
                cascading = false;
            }
        }

        static void SetState(TreeNode node, int state)
        {
            node.StateImageIndex = state;
            node.Checked = state == 1;
            foreach (TreeNode child in node.Nodes)
                SetState(child, state);
        }

        protected override void OnBeforeExpand(TreeViewCancelEventArgs e)
        {
            base.OnBeforeExpand(e);
            // A node with no check state yet shows no box, so its +/- would lie where the box is looked for: expanding
            // gives it and its children the unchecked box first.
            foreach (TreeNode node in new[] { e.Node }.Concat(e.Node.Nodes.Cast<TreeNode>()))
                if (node.StateImageIndex < 0)
                    node.StateImageIndex = 0;
        }

        protected override void OnNodeMouseClick(TreeNodeMouseClickEventArgs e)
        {
            base.OnNodeMouseClick(e);
            // The state image sits just left of the node's text (and of its image, when the tree has an ImageList).
            int boxRight = e.Node.Bounds.Left - (ImageList != null ? ImageList.ImageSize.Width + 3 : 0);
            if (e.Button == MouseButtons.Left && e.X < boxRight && e.X >= boxRight - 20)
                ToggleNode(e.Node);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.KeyCode == Keys.Space && SelectedNode != null)
                ToggleNode(SelectedNode);
        }
    }
}
