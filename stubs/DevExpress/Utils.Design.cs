// Stand-in for the DevExpress WinForms controls (DevExpress.Utils.Design), written from the
// program's calls: the tree view of the design-time library, a TreeView (its selection mode is
// kept, one node is selected at a time; a click on a check box selects its node).
using System.Windows.Forms;

namespace DevExpress.Utils.Design
{
    public enum DXTreeSelectionMode { SingleSelect, MultiSelect, MultiSelectSameLevel, MultiSelectSameRootBranch, Multiple, MultiSelectFollwingCheckBoxes }

    /// <summary>A tree of nodes.</summary>
    public class DXTreeView : TreeView
    {
        public DXTreeSelectionMode SelectionMode { get; set; }

        /// <summary>Raised when the selected node changes.</summary>
        public event System.EventHandler SelectionChanged;
        protected override void OnAfterSelect(TreeViewEventArgs e)
        {
            base.OnAfterSelect(e);
            SelectionChanged?.Invoke(this, e);
        }

        /// <summary>A click on a node's check box selects the node too, then ticks it: the Click
        /// handlers read the node clicked as the selected one.</summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            TreeViewHitTestInfo hit = HitTest(e.Location);
            if (hit.Location == TreeViewHitTestLocations.StateImage) SelectedNode = hit.Node;
            base.OnMouseDown(e);
        }
    }
}
