// Stand-in for the DevExpress WinForms controls (DevExpress.XtraEditors.CheckedListBoxControl),
// written from the program's calls: a CheckedListBox whose items carry their own CheckState.
using System.ComponentModel;
using System.Windows.Forms;

namespace DevExpress.XtraEditors
{
    public class CheckedListBoxControl : CheckedListBox, ISupportInitialize
    {
        public CheckedListBoxControl() { Items = new CheckedItems(this); }

        public new CheckedItems Items { get; }
        public int ItemCount => base.Items.Count;

        public void BeginInit() { }
        public void EndInit() { }

        /// <summary>The items; each index gives an item whose CheckState is the list's.</summary>
        public class CheckedItems
        {
            readonly CheckedListBoxControl owner;
            internal CheckedItems(CheckedListBoxControl owner) { this.owner = owner; }
            public int Count => ((CheckedListBox)owner).Items.Count;
            public int Add(object value) => ((CheckedListBox)owner).Items.Add(value);
            public void Clear() => ((CheckedListBox)owner).Items.Clear();
            public CheckedItem this[int index] => new CheckedItem(owner, index);
        }

        public class CheckedItem
        {
            readonly CheckedListBoxControl owner;
            readonly int index;
            internal CheckedItem(CheckedListBoxControl owner, int index) { this.owner = owner; this.index = index; }
            public object Value => ((CheckedListBox)owner).Items[index];
            public CheckState CheckState
            {
                get => owner.GetItemCheckState(index);
                set => owner.SetItemCheckState(index, value);
            }
        }
    }
}
